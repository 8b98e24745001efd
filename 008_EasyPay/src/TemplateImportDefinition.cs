/*
 * Builds FieldDefinitions in two stages, as CustomImportDefinition does: sixteen fixed entries
 * first, then one string entry per row that dao.SelectData returns for the caller's condition. The
 * query uses the same parameter keys, the same first parameter value and the same two result
 * columns as CustomImportDefinition, so the two classes differ only in their fixed entries. The
 * query runs before any addfield call, but its rows are appended only after the fixed entries, so
 * the fixed entries come first whenever the constructor completes.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPay;

internal sealed class TemplateImportDefinition
{
    public OrderedDictionary FieldDefinitions;
    private DataTable dt;
    EasyPay .Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao )ObjectFactory.CreateObject(StringTable.jj(142712548));
    /// <summary>
    /// Per-instance query parameters: a fixed value under one key and the caller's condition under
    /// the other.
    /// </summary>
    private HybridDictionary selectParameters = new HybridDictionary();
    public TemplateImportDefinition(string condition)
    {
        FieldDefinitions = new OrderedDictionary();
        selectParameters[StringTable.jj(143289925)] = StringTable.jj(142710959);
        selectParameters[StringTable.jj(142710975)] = condition;
        string sOut = string.Empty;
        // The result table is stored in dt here and read only after the sixteen fixed entries have
        // been added.
        dt = dao.SelectData(selectParameters, out sOut);
      
        // The first three fixed entries pass true as the third argument.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384173), StringTable.jj(143384467), true, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307197), StringTable.jj(143384188), true, typeof(string), false);
        // This entry and the last five fixed ones use the longer argument list, a true flag plus
        // three trailing strings. Each of the six has its own distinct trailing set.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143310820), StringTable.jj(143384449), true, typeof(string), false, true, StringTable.jj(142710928), StringTable.jj(143310613), StringTable.jj(143563777));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143564192), StringTable.jj(143026019), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143564223), StringTable.jj(143026035), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143564170), StringTable.jj(143025987), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143563873), StringTable.jj(143026003), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143563900), StringTable.jj(143025955), false, typeof(string), false);
        // These three entries share their second arguments with three consecutive
        // PayrollImportDefinition entries.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143563855), StringTable.jj(143383709), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143563867), StringTable.jj(143383713), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143563829), StringTable.jj(143383737), false, typeof(string), false);
        // The first four entries of this longer-form run pass false as the third argument. The
        // longer form therefore does not depend on that argument being true.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143614878), StringTable.jj(143025972), false, typeof(string), false, true, StringTable.jj(143025929), StringTable.jj(142814865), StringTable.jj(143563792));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143423525), StringTable.jj(143026144), false, typeof(string), false, true, StringTable.jj(143026119), StringTable.jj(143412729), StringTable.jj(143564011));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142859635), StringTable.jj(143026136), false, typeof(string), false, true, StringTable.jj(143026111), StringTable.jj(142856437), StringTable.jj(143563980));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143459128), StringTable.jj(143026064), false, typeof(string), false, true, StringTable.jj(143025780), StringTable.jj(143459110), StringTable.jj(143563937));
        // The last fixed entry passes true as the third argument, so four fixed entries pass true:
        // the first three and this one.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143455078), StringTable.jj(143025742), true, typeof(string), false, true, StringTable.jj(143025698), StringTable.jj(143443330), StringTable.jj(143563963));
        // With zero rows, FieldDefinitions holds only the sixteen fixed entries. Each row adds a
        // string entry whose first two arguments come from two columns through ValueConverter.Str
        // and whose fifth argument is true, a value that no fixed entry here passes.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, ValueConverter.Str(dt.Rows[i][StringTable.jj(143371270)]), ValueConverter.Str(dt.Rows[i][StringTable.jj(143371312)]), false, typeof(string), true);
        }
    }
}
