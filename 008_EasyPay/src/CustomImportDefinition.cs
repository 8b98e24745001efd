/*
 * Builds FieldDefinitions in two stages. Two fixed entries come first, then one entry per row that
 * dao.SelectData returns for the caller's condition. The resulting list therefore depends on
 * stored data at the time of construction.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPay;

internal sealed class CustomImportDefinition
{
    public OrderedDictionary FieldDefinitions;
    private DataTable dt;
    /// <summary>
    /// Field initializers run before the constructor body, so dao already exists when SelectData is
    /// called below.
    /// </summary>
    EasyPay .Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao )ObjectFactory.CreateObject(StringTable.jj(142712548));
    private HybridDictionary selectParameters = new HybridDictionary();
    public CustomImportDefinition(string condition)
    {
        FieldDefinitions = new OrderedDictionary();
        selectParameters[StringTable.jj(143289925)] = StringTable.jj(142710959);
        selectParameters[StringTable.jj(142710975)] = condition;
        string sOut = string.Empty;
        dt = dao.SelectData(selectParameters, out sOut);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384313), StringTable.jj(143384291), true, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307163), StringTable.jj(143384276), true, typeof(string), false);

        // With zero rows, only the two fixed entries remain. Each row adds a string entry whose
        // first two arguments are read through ValueConverter.Str and whose fifth argument is
        // true, where the fixed entries pass false.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, ValueConverter.Str(dt.Rows[i][StringTable.jj(143371270)]), ValueConverter.Str(dt.Rows[i][StringTable.jj(143371312)]), false, typeof(string), true);
        }
    }
}
