/*
 * Builds a layout for one FightNM value. The constructor queries DPremiumDf filtered by
 * strfightnm, then adds two fixed key fields and one optional string field for each returned row.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

internal sealed class TemplateImportLayout
{
	public OrderedDictionary ImportFields;

	private System.Data.DataTable premiumTable;

	private IDao dao = (IDao)ObjectFactory.CreateObject("io");

	private HybridDictionary query = new HybridDictionary();

	public TemplateImportLayout(string strfightnm)
	{
		ImportFields = new OrderedDictionary();
		query["TABLE_NM"] = "DPremiumDf";
		query["FightNM"] = strfightnm;
		string errmessage = string.Empty;
		premiumTable = dao.SelectData(query, out errmessage);
		DataImportTableDefinitionStore.addfield(ImportFields, "FightNM", "FightNM", primayKey: true, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "检核类型", "CheckITEM", primayKey: true, typeof(string), nullable: false);
		// Each row's PrevMAX and NextMAX become the first and second addfield arguments; when no
		// rows match, only FightNM and 检核类型 remain.
		for (int i = 0; i < premiumTable.Rows.Count; i++)
		{
			DataImportTableDefinitionStore.addfield(ImportFields, ValueConverter.Str(premiumTable.Rows[i]["PrevMAX"]), ValueConverter.Str(premiumTable.Rows[i]["NextMAX"]), primayKey: false, typeof(string), nullable: true);
		}
	}
}
