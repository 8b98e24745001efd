/*
 * Builds the import field list partly from the database. Two fixed key fields come first, followed
 * by one required double field for each row the io DAO returns for the Difightdetail query, in the
 * order the rows come back.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

internal sealed class DatabaseImportLayout
{
	public OrderedDictionary ImportFields;

	private System.Data.DataTable columnTable;

	private IDao dao = (IDao)ObjectFactory.CreateObject("io");

	private HybridDictionary query = new HybridDictionary();

	public DatabaseImportLayout()
	{
		query["TABLE_NM"] = "Difightdetail";
		string errmessage = string.Empty;
		// The query runs inside the constructor, so each new instance reads the table again.
		columnTable = dao.SelectData(query, out errmessage);
		ImportFields = new OrderedDictionary();
		DataImportTableDefinitionStore.addfield(ImportFields, "FieldNM", "FIELD_NM", primayKey: true, typeof(string), nullable: false, hide: true, "psgs_3", "editable", "textbox");
		DataImportTableDefinitionStore.addfield(ImportFields, "PostDate", "Yearmonth", primayKey: true, typeof(System.DateTime), nullable: false);
		// Each row's columnNM and ColumnDESC become the first and second addfield arguments; with
		// zero rows only FieldNM and PostDate remain.
		for (int i = 0; i < columnTable.Rows.Count; i++)
		{
			DataImportTableDefinitionStore.addfield(ImportFields, ValueConverter.Str(columnTable.Rows[i]["columnNM"]), ValueConverter.Str(columnTable.Rows[i]["ColumnDESC"]), primayKey: false, typeof(double), nullable: false);
		}
	}
}
