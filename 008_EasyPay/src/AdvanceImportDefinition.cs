/*
 * Builds six entries in FieldDefinitions when the object is constructed, with one
 * DataImportTableDefinitionStore.addfield call per entry against a new OrderedDictionary. No query
 * result feeds into the entries, and the calls always run in the order written.
 */
using System;
using System.Collections.Specialized;
using EasyPay;

internal sealed class AdvanceImportDefinition
{
    /// <summary>
    /// Assigned only in the constructor. OrderedDictionary keeps insertion order, so any entries
    /// addfield adds keep the order of the calls below.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    EasyPay.Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao ) ObjectFactory.CreateObject(StringTable.jj(142712548));
    public AdvanceImportDefinition()
    {
        FieldDefinitions = new OrderedDictionary();
        // This call and the next use the longer argument list: a true flag followed by the same
        // three trailing strings. The first four calls pass true as the third argument and the
        // last two pass false.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143282392), StringTable.jj(143295965), true, typeof(string), false, true, StringTable.jj(142712163), StringTable.jj(143592156), StringTable.jj(143591732));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143524672), StringTable.jj(142712572), true, typeof(string), false, true, StringTable.jj(142712163), StringTable.jj(143592156), StringTable.jj(143591732));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143591683), StringTable.jj(142712190), true, typeof(System.DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143591705), StringTable.jj(142712150), true, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142712110), StringTable.jj(142712070), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143591933), StringTable.jj(143387864), false, typeof(string), false);
    }
}
