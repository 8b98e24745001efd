/*
 * Builds two ordered catalogs of import field definitions, each filled once in its constructor
 * from rows a DAO returns for a filter dictionary. Each catalog adds its fixed leading fields
 * first, then one field per returned row keyed by that row's comcode. The text catalog filters on
 * the TEXT format type; the table catalog filters on EXCEL plus a claim type.
 */
using EasyPay.Model.DAO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

using GardaTro.Model.DAO;
using EasyPay;

#region "  ImportFieldCatalog"
    /// <summary>
    /// ImportFieldCatalog
    /// </summary>
    internal sealed class ImportFieldCatalog
    {
        /// <summary>
        /// OrderedDictionary keeps entries in the order addfield inserted them, which is the field
        /// order.
        /// </summary>
        public OrderedDictionary FieldDefinitions;

        /// <summary>
        /// Field initializers run before the constructor body, so the DAO exists before the query.
        /// </summary>
        IDao dao =
                (IDao)ObjectFactory.CreateObject("IDao");

        public ImportFieldCatalog()
        {
            FieldDefinitions = new OrderedDictionary();

            System.Collections.Specialized.HybridDictionary wheres = new System.Collections.Specialized.HybridDictionary(); 
            string err = string.Empty;
            wheres["-FORMATTYPE-"] = "TEXT";
            // Any error text written to err is not read here.
            DataTable dt = dao.SelectData(wheres, out err);

            // Added before the DAO rows, so the employee code field comes first.
            DataImportTableDefinitionStore.addfield(FieldDefinitions, ReimbursementBill.employeecode, "", true, typeof(string), false, true, "ZZZ *", "X", "Y");

            // When the query yields no table, the catalog holds only the employee code field.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataImportTableDefinitionStore.addfield(
                     FieldDefinitions,
                      Conversion.ValueConverter.Str(dt.Rows[i]["comcode"]),
                      Conversion.ValueConverter.Str(dt.Rows[i]["comcode"]),
                      false,
                      typeof(string),
                      false);
                }
            }
        }
    }
#endregion

#region "  TableImportFieldCatalog"
    /// <summary>
    /// TableImportFieldCatalog
    /// </summary>
    internal sealed class TableImportFieldCatalog
    {
        public OrderedDictionary FieldDefinitions;
        DataTable dt;

        IDao dao =
                (IDao)ObjectFactory.CreateObject("IDao");

        System.Collections.Specialized.HybridDictionary wheres = new System.Collections.Specialized.HybridDictionary();

        public TableImportFieldCatalog(string claimtype)
        {
            FieldDefinitions = new OrderedDictionary();

            wheres["-FORMATTYPE-"] = "EXCEL";
            wheres["claimbill_type"] = claimtype;
            string err = string.Empty;
            dt = dao.SelectData(wheres, out err);

            // These two fields precede every per-row field.
            DataImportTableDefinitionStore.addfield(FieldDefinitions, "empcode", "empcode", true, typeof(string), false);
            DataImportTableDefinitionStore.addfield(FieldDefinitions, "claimbill_no", "claimbill_no", true, typeof(string), false);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Unlike the text catalog, each row's comname is the second argument and the last
                // argument is true.
                DataImportTableDefinitionStore.addfield(
                 FieldDefinitions,
                  Conversion.ValueConverter.Str(dt.Rows[i]["comcode"]),
                  Conversion.ValueConverter.Str(dt.Rows[i]["comname"]),
                  false,
                  typeof(string),
                  true);
            }
        }
    }
#endregion
