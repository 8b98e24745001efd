using System.Collections.Specialized;
using System.Data;
using System.Xml;
using Conversion;

namespace EasyPay
{
    /// <summary>
    /// Entity conditions of leave policies and rights: a policy or right row may carry, in its
    /// Constants.EntityConditionXml column, the employees it applies to as
    /// &lt;entity_conditions&gt;&lt;entity column="Employee_Grade_ID" values="1,2"/&gt;...
    /// &lt;entity_match_flag value="1"/&gt;&lt;/entity_conditions&gt;: an employee matches when each
    /// named column of the employee's row holds one of the listed values. A row without
    /// conditions applies to every employee.
    /// </summary>
    public static class EntityConditionForLeavePolicy
    {
        /// <summary>Gives the policy table its condition column where it has none.</summary>
        public static void AddEntityConditionColumnsToPolicyDT(DataTable policies)
        {
            if (!policies.Columns.Contains(Constants.EntityConditionXml))
                policies.Columns.Add(Constants.EntityConditionXml, typeof(string));
        }

        /// <summary>The entity columns the conditions may name (column), for the company.</summary>
        public static DataTable GetEntityTable(int companyId)
        {
            DataTable entities = new DataTable("Entities");
            entities.Columns.Add("column", typeof(string));
            if (Users.DtEmployee != null)
                foreach (DataColumn column in Users.DtEmployee.Columns)
                    entities.Rows.Add(column.ColumnName);
            return entities;
        }

        /// <summary>The entity values of the employee named in Employee_ID (column, value).</summary>
        public static DataTable GetEntityValuesForEmps(HybridDictionary employee)
        {
            DataTable values = new DataTable("EntityValues");
            values.Columns.Add("column", typeof(string));
            values.Columns.Add("value", typeof(string));
            DataTable employees = Users.DtEmployee;
            if (employees != null && employees.Rows.Count > 0)
                foreach (DataColumn column in employees.Columns)
                    values.Rows.Add(column.ColumnName, ValueConverter.Str(employees.Rows[0][column]));
            return values;
        }

        /// <summary>Copies the listed values of each condition into the row's column of the same name, where the row has one.</summary>
        public static void ReadXMLForEntityMasters(string xml, DataTable entities, DataRow row)
        {
            foreach (XmlElement entity in Conditions(xml))
            {
                string column = entity.GetAttribute("column");
                if (row.Table.Columns.Contains(column) && row.Table.Columns[column].DataType == typeof(string))
                    row[column] = entity.GetAttribute("values");
            }
        }

        /// <summary>True when the employee meets every condition of the row.</summary>
        public static bool CheckEntityConditions(DataRow row, DataRow employee, DataTable entityValues)
        {
            if (employee == null || !row.Table.Columns.Contains(Constants.EntityConditionXml)) return true;
            foreach (XmlElement entity in Conditions(ValueConverter.Str(row[Constants.EntityConditionXml])))
            {
                string column = entity.GetAttribute("column");
                if (!employee.Table.Columns.Contains(column)) return false;
                string value = ValueConverter.Str(employee[column]);
                if (System.Array.IndexOf(entity.GetAttribute("values").Split(','), value) < 0) return false;
            }
            return true;
        }

        private static XmlNodeList Conditions(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(ValueConverter.IsBlank(xml) ? "<entity_conditions/>" : xml);
            return document.GetElementsByTagName("entity");
        }
    }
}
