/*
 * Builds an ordered list of import field entries for a given import type: two fixed entries come
 * first, then one entry per row of a definition table. The table is fetched through a data-access
 * object that the object factory creates as a field initializer, before the constructor body runs.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay;

internal sealed class DynamicImportFieldDefinitions {

	public OrderedDictionary FieldList;

	private DataTable		definitionTable;

	private IDao dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(142712548));

	private HybridDictionary queryParameters = new HybridDictionary();

	public DynamicImportFieldDefinitions(string importType) {
		this.FieldList = new OrderedDictionary();
		this.queryParameters[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142710959);
		this.queryParameters[StringTable.ResolveString(142710975)] = importType;

		string errorMessage = string.Empty;

		this.definitionTable = this.dao.SelectData(this.queryParameters, out errorMessage);

		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.FieldList, StringTable.ResolveString(143384045), StringTable.ResolveString(143383824), true, typeof(string), false);
		EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.FieldList, StringTable.ResolveString(143306992), StringTable.ResolveString(143384063), true, typeof(string), false);

		// Rows follow the two fixed entries in table order, so an empty table leaves only those
		// two. Row entries pass false and true where the fixed ones pass true and false.
		for (int i = 0; i < this.definitionTable.Rows.Count; i++) {
			EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(this.FieldList, ValueConverter.Str(this.definitionTable.Rows[i][StringTable.ResolveString(143371270)]), ValueConverter.Str(this.definitionTable.Rows[i][StringTable.ResolveString(143371312)]), false, typeof(string), true);
		}
	}
}
