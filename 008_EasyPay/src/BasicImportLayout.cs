/*
 * Builds an ordered field map for imports keyed by two required string columns, FightNM and
 * DepartID, whose order in ImportFields follows the order of the addfield calls.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

internal sealed class BasicImportLayout
{
	public OrderedDictionary ImportFields;

	private IDao dao = (IDao)ObjectFactory.CreateObject("io");

	public BasicImportLayout()
	{
		ImportFields = new OrderedDictionary();
		DataImportTableDefinitionStore.addfield(ImportFields, "FightNM", "FightNM", primayKey: true, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "DepartID", "DepCD", primayKey: true, typeof(string), nullable: false);
	}
}
