using System.Collections;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

namespace EasyPay.Core
{
    /// <summary>
    /// Posts a saved TDS declaration: each row of the posted data (hash["TDSDeclPostData"], or
    /// hash[Constants.TableName]) goes to the declaration DAO with the employee's row
    /// (hash["EmpData"], or hash[Constants.Data]) and the request's own keys, as Caller
    /// "PostDecData". hash["Notification"] tells how many rows were posted.
    /// </summary>
    public static class TDSDecalarationUtility
    {
        public static bool TDSManipulateData(HybridDictionary hash)
        {
            DataTable data = (hash["TDSDeclPostData"] ?? hash[Constants.TableName]) as DataTable;
            DataTable employee = (hash["EmpData"] ?? hash[Constants.Data]) as DataTable;
            if (data == null || data.Rows.Count == 0)
            {
                hash["Notification"] = "no declaration rows to post.";
                return false;
            }

            IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.WF_TDSDeclaration");
            int posted = 0;
            string error = string.Empty;
            foreach (DataRow row in data.Rows)
            {
                HybridDictionary request = new HybridDictionary();
                foreach (DictionaryEntry entry in hash) request[entry.Key] = entry.Value;
                if (employee != null && employee.Rows.Count > 0)
                {
                    foreach (DataColumn column in employee.Columns) request[column.ColumnName] = employee.Rows[0][column];
                }
                foreach (DataColumn column in data.Columns) request[column.ColumnName] = row[column];
                request["Caller"] = "PostDecData";
                if (dao.UpdateData(request, out error) > 0) posted++;
            }
            hash["Notification"] = posted + " of " + data.Rows.Count + " declaration rows posted." + (string.IsNullOrEmpty(error) ? string.Empty : " " + error);
            return posted == data.Rows.Count;
        }
    }
}
