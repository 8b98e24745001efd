using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace EasyPay.Core
{
    /// <summary>
    /// One column of an import layout, as DataImportTableDefinitionStore.addfield records it: the
    /// field's code (the key in the layout's OrderedDictionary), its name (the column of the file or
    /// grid), its type and rules, and the master table a foreign-id field is looked up in.
    /// </summary>
    public class ImportFieldDefinition
    {
        public string FieldCode { get; set; }
        public string FieldName { get; set; }
        public Type FieldType { get; set; }
        public bool IsFieldCompulsory { get; set; }
        public bool IsUDF { get; set; }
        public bool IsFid { get; set; }
        public string DBTableName { get; set; }
        public string PidField { get; set; }
        public string Fidfield { get; set; }
        public string AllowedValues { get; set; }
        public string TranferPromotionType { get; set; }
        public string DependantColumnName { get; set; }
        public string DependantCheckValue { get; set; }
        public string DefaultValue { get; set; }
        /// <summary>The file column the user mapped this field to on the mapping grid.</summary>
        public string MapFieldName { get; set; }
        public bool HasMadeValue { get; set; }
        public bool HasRemarks { get; set; }
    }
}

namespace EasyPay.Model.DAO
{
    using EasyPay.Core;

    /// <summary>An import table: the database table a layout writes to and its key column.</summary>
    public class TableInfo
    {
        public string tableName;
        public string coloumnName;
    }

    /// <summary>
    /// The import layouts: addfield records one column in a layout; getTableInfo reads an import
    /// table's definition (database table and key column) from the DataImportTableDefinition table;
    /// GetMappingFieldNullGrid gives the mapping grid of a layout with no column mapped yet.
    /// </summary>
    public static class DataImportTableDefinitionStore
    {
        public static void addfield(IOrderedDictionary fields, string fieldCode, string fieldName, bool primayKey, Type fieldType, bool nullable)
        {
            addfield(fields, fieldCode, fieldName, primayKey, fieldType, nullable, false, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>A column whose value may be given with a value column and a remarks column beside it.</summary>
        public static void addfield(IOrderedDictionary fields, string fieldCode, string fieldName, bool primayKey, Type fieldType, bool nullable,
            bool hasMadeValue, bool hasRemarks)
        {
            addfield(fields, fieldCode, fieldName, primayKey, fieldType, nullable, false, string.Empty, string.Empty, string.Empty);
            ImportFieldDefinition field = (ImportFieldDefinition)fields[fieldCode];
            field.HasMadeValue = hasMadeValue;
            field.HasRemarks = hasRemarks;
        }

        /// <summary>A column that is required only where the column dependantColumnName holds one of dependantCheckValue.</summary>
        public static void addfield(IOrderedDictionary fields, string fieldCode, string fieldName, bool primayKey, Type fieldType, bool nullable,
            string dependantColumnName, string dependantCheckValue)
        {
            addfield(fields, fieldCode, fieldName, primayKey, fieldType, nullable, false, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, dependantColumnName, dependantCheckValue);
        }

        /// <summary>
        /// A column; with hide (a foreign id) its value is looked up in the master table dbTableName (key
        /// pidField, value fidField).
        /// </summary>
        public static void addfield(IOrderedDictionary fields, string fieldCode, string fieldName, bool primayKey, Type fieldType,
            bool nullable, bool hide, string dbTableName, string pidField, string fidField, string tranferPromotionType = "",
            string allowedValues = "", string dependantColumnName = "", string dependantCheckValue = "", string defaultValue = "")
        {
            fields[fieldCode] = new ImportFieldDefinition
            {
                FieldCode = fieldCode,
                FieldName = fieldName,
                IsFieldCompulsory = primayKey,
                FieldType = fieldType,
                IsUDF = nullable,
                IsFid = hide,
                DBTableName = dbTableName ?? string.Empty,
                PidField = pidField ?? string.Empty,
                Fidfield = fidField ?? string.Empty,
                TranferPromotionType = tranferPromotionType ?? string.Empty,
                AllowedValues = allowedValues ?? string.Empty,
                DependantColumnName = dependantColumnName ?? string.Empty,
                DependantCheckValue = dependantCheckValue ?? string.Empty,
                DefaultValue = defaultValue ?? string.Empty,
                MapFieldName = string.Empty
            };
        }

        /// <summary>The definition of the import table tableCode, or null where none is stored.</summary>
        public static TableInfo getTableInfo(string tableCode)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(DAL.DBConnStrings.GetConnStr()))
                using (SqlCommand command = new SqlCommand(
                    "SELECT TableName, ColumnName FROM DataImportTableDefinition WHERE TableCode = @TableCode", connection))
                {
                    command.Parameters.AddWithValue("@TableCode", tableCode ?? string.Empty);
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return new TableInfo { tableName = Convert.ToString(reader[0]), coloumnName = Convert.ToString(reader[1]) };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// One row per field of the layout in hash[Definitions.HashKey_MapFields], in layout order,
        /// with the mapped column left empty.
        /// </summary>
        public static DataTable GetMappingFieldNullGrid(HybridDictionary hash)
        {
            DataTable grid = new DataTable();
            grid.Columns.Add("FieldName", typeof(string));
            grid.Columns.Add("MapFieldName", typeof(string));
            grid.Columns.Add("FieldType", typeof(string));
            grid.Columns.Add("IsFieldCompulsory", typeof(bool));
            grid.Columns.Add("FieldCode", typeof(string));
            IOrderedDictionary fields = hash == null ? null : hash[Definitions.HashKey_MapFields] as IOrderedDictionary;
            if (fields != null)
            {
                foreach (DictionaryEntry entry in fields)
                {
                    ImportFieldDefinition field = (ImportFieldDefinition)entry.Value;
                    grid.Rows.Add(field.FieldName, DBNull.Value, field.FieldType == null ? string.Empty : field.FieldType.Name,
                        field.IsFieldCompulsory, field.FieldCode);
                }
            }
            return grid;
        }
    }
}
