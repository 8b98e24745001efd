/*
 * Fills Fields with a fixed, ordered list of eleven import field entries when an instance is
 * constructed, adding each through the same addfield helper used for the dynamic definitions. The
 * entries differ only in the arguments passed, and their order is set by the sequence of calls.
 */
using System;
using EasyPay;

internal sealed class ImportFieldDefinitions {

	/// <summary>
	/// Public and assigned in the constructor, so callers can read, modify or replace it after
	/// construction.
	/// </summary>
	public System.Collections.Specialized.OrderedDictionary Fields;
	private EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(142712548));

	public ImportFieldDefinitions() {
		this.Fields = new System.Collections.Specialized.OrderedDictionary();

		// OrderedDictionary keeps insertion order, so reordering these calls changes the field
		// order that consumers of Fields see.
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143375850), StringTable.ResolveString(143023094), true, typeof(string), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143375830), StringTable.ResolveString(143023040), true, typeof(string), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143374950), StringTable.ResolveString(143023013), true, typeof(string), false);
		// This entry and the next are the only two that pass DateTime as the type; all the others
		// pass string.
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143285083), StringTable.ResolveString(143375523), true, typeof(DateTime), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143023035), StringTable.ResolveString(143022996), true, typeof(DateTime), false);
		// Only this call uses the longer form, passing an extra true flag and three more resolved
		// strings after the usual arguments.
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143022688), StringTable.ResolveString(143385523), true, typeof(string), false, true, StringTable.ResolveString(143022710), StringTable.ResolveString(143022672), StringTable.ResolveString(143022643));
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143022610), StringTable.ResolveString(143022845), true, typeof(string), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143022792), StringTable.ResolveString(143387864), true, typeof(string), false);
		// This entry and the last two pass false as the third argument, where the first eight
		// entries pass true.
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143022764), StringTable.ResolveString(143022770), false, typeof(string), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143270462), StringTable.ResolveString(143022722), false, typeof(string), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.Fields, StringTable.ResolveString(143270431), StringTable.ResolveString(143022749), false, typeof(string), false);
	}
}
