/*
 * Defines a fixed layout of eight import fields with no database lookup. FieldNM and DisplayName
 * are the only key fields. OrderIndex is the only int field and the only nullable one, and every
 * other field is a required string. Column order in ImportFields follows the order of the calls
 * below.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

internal sealed class DefaultImportLayout
{
	public OrderedDictionary ImportFields;

	private IDao dao = (IDao)ObjectFactory.CreateObject("io");

	public DefaultImportLayout()
	{
		ImportFields = new OrderedDictionary();
		// FieldNM passes hide plus three extra positional values straight through to addfield,
		// matching the same call in DatabaseImportLayout.
		DataImportTableDefinitionStore.addfield(ImportFields, "FieldNM", "FIELD_NM", primayKey: true, typeof(string), nullable: false, hide: true, "psgs_3", "editable", "textbox");
		DataImportTableDefinitionStore.addfield(ImportFields, "ENField", "F31", primayKey: false, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "TWField", "F32", primayKey: false, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "DisplayName", "F2", primayKey: true, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "Description", "F4", primayKey: false, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "DataType", "F7", primayKey: false, typeof(string), nullable: false);
		// Both names for this field come from StringTable lookups rather than literals, so they
		// are resolved when the constructor runs.
		DataImportTableDefinitionStore.addfield(ImportFields, StringTable.jj(143316159), StringTable.jj(143188878), primayKey: false, typeof(string), nullable: false);
		DataImportTableDefinitionStore.addfield(ImportFields, "OrderIndex", "F33", primayKey: false, typeof(int), nullable: true);
	}
}
