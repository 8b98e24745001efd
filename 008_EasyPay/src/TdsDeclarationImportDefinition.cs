/*
 * Builds twenty entries in FieldDefinitions at construction through addfield, in a fixed order,
 * with no query result feeding in. The first entry is keyed by TDSDeclarationList.employeecode and
 * uses the true-plus-three-strings argument list. The other nineteen entries each pass false as
 * the third and fifth arguments and end with two more false values. By type, those nineteen are
 * eight bool entries, then ten string entries, then a single closing int entry.
 */
using System.Collections.Specialized;
using EasyPay;

internal sealed class TdsDeclarationImportDefinition
{
    public OrderedDictionary FieldDefinitions;
    /// <summary>
    /// Uses the same factory key as every other definition here except PayrollImportDefinition. It
    /// is initialized before the constructor body runs, and the cast throws InvalidCastException on
    /// an incompatible object.
    /// </summary>
    EasyPay .Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao )ObjectFactory.CreateObject(StringTable.jj(142712548));
    public TdsDeclarationImportDefinition()
    {
        // Each instance gets a new dictionary, so entries never carry over between instances.
        FieldDefinitions = new OrderedDictionary();
        // The only entry that passes true as the third argument, and the only one using the longer
        // string form. Its second argument matches that of AdvanceImportDefinition's first entry,
        // and its trailing strings match those of ReimbursementBillImportDefinition's first entry.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, EasyPay .Core.TDSDeclarationList.employeecode, StringTable.jj(143295965), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));
        // First of eight consecutive bool entries. From here on, every call uses the
        // seven-argument form with the sixth and seventh arguments false, a form that no other
        // definition in this set uses.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021804), StringTable.jj(143021760), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021741), StringTable.jj(143021711), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142667451), StringTable.jj(143021434), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142667419), StringTable.jj(143021351), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021317), StringTable.jj(143021341), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021564), StringTable.jj(143021533), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021443), StringTable.jj(143021161), false, typeof(bool), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021090), StringTable.jj(143021063), false, typeof(bool), false, false, false);
        // Ten consecutive string entries follow the bool entries, with the same four false flags.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021303), StringTable.jj(143021262), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021236), StringTable.jj(143021197), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021211), StringTable.jj(143020918), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020879), StringTable.jj(143020833), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020804), StringTable.jj(143020818), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143021045), StringTable.jj(143021006), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020975), StringTable.jj(143020933), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020956), StringTable.jj(143020657), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020630), StringTable.jj(143020588), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020551), StringTable.jj(143020568), false, typeof(string), false, false, false);
        // The final entry and the only int. Its key is last in FieldDefinitions' insertion order.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143020793), StringTable.jj(143383227), false, typeof(int), false, false, false);
    }
}
