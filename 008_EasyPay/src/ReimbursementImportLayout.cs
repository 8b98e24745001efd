/*
 * Defines the reimbursement import layout as four key fields: three hidden strings followed by a
 * required double rate. Since every field is marked primayKey, a row is keyed by all four values
 * together.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay;

internal sealed class ReimbursementImportLayout
{
	public OrderedDictionary ImportFields;

	private IDao dao = (IDao)ObjectFactory.CreateObject("io");

	public ReimbursementImportLayout()
	{
		ImportFields = new OrderedDictionary();
		// The field name comes from ReimbursementBill.employeecode. The trailing three values
		// differ per field, ending in textbox here and in dropdownlistbox on the next two.
		DataImportTableDefinitionStore.addfield(ImportFields, ReimbursementBill.employeecode, "IdentityNO", primayKey: true, typeof(string), nullable: false, hide: true, "psgs_3", "editable", "textbox");
		DataImportTableDefinitionStore.addfield(ImportFields, "ColumnDESC", "ColDesc", primayKey: true, typeof(string), nullable: false, hide: true, "gs_Table", "employeename", "dropdownlistbox");
		DataImportTableDefinitionStore.addfield(ImportFields, "CheckITEM", "CheckItem", primayKey: true, typeof(string), nullable: false, hide: true, "s_col", "CheckITEM", "dropdownlistbox");
		DataImportTableDefinitionStore.addfield(ImportFields, "FightRate", "Rate", primayKey: true, typeof(double), nullable: false);
	}
}
