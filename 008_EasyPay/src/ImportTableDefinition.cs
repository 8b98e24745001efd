/*
 * Builds the import table's field definitions at construction: seven calls to
 * DataImportTableDefinitionStore.addfield each receive the same public OrderedDictionary, which
 * keeps entries in insertion order.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;

/// <summary>
/// Field definitions for the data import table.
/// </summary>
internal sealed class ImportTableDefinition
{
    /// <summary>
    /// Table Store Definition holder.
    /// </summary>
	public OrderedDictionary FieldDefinitions;

    /// <summary>
    /// Dao entity handler.
    /// </summary>
    private IDao entityHandler = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    /// <summary>
    ///Constructor class for register Table field store definition.
    /// </summary>
	public ImportTableDefinition()
	{
        // The dictionary must exist before the first addfield call, because every call is handed
        // this instance; each new object starts with its own empty set.
        FieldDefinitions = new OrderedDictionary();

        // Only the first two fields, both strings, pass an extra true flag and three more strings.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143282392), StringTable.jj(143295965), true, typeof(string),false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143524672), StringTable.jj(142712572), true, typeof(string),false, true, StringTable.jj(143322483), StringTable.jj(143525013), StringTable.jj(143592107));
        // The third argument is true for these first four fields and false for the last three.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143592123), StringTable.jj(142712527), true, typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143161769), StringTable.jj(142712539), true,typeof(int), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143591785), StringTable.jj(142712488), false, typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143592085), StringTable.jj(142712456), false, typeof(bool), false);
        // Registered last, so any entry it adds sits at the end.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143591748), StringTable.jj(143387864), false, typeof(string), false);

	}
}
