using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The attendance queries of the mobile services (Attendance.asmx): each call hands its SQL in
    /// "Sql" and this DAO runs it on the EasyPay database through DAL.MSDataTier. SelectObject gives
    /// the one table of a query, or the DataSet where the query gives several; SelectDataSet always
    /// the DataSet; UpdateData runs the statements. SubType GetCostCenters (no SQL of the caller)
    /// gives the cost centres of the company (CompanyID). Errors come back through result.
    /// </summary>
    public class AttendanceMarkingDaily : BaseDao, IDao
    {
        private const string CostCentersSql =
            "select costcenter_pid, costcentername from tbl_costcenter where company_fid = @company order by costcentername";

        public override object SelectObject(object o, out string result)
        {
            HybridDictionary values = (HybridDictionary)o;
            if (C.Str(values["SubType"]) == "GetCostCenters")
            {
                return CostCenters(C.Int(values["CompanyID"]), out result);
            }
            DataSet ds = SelectDataSet(o, out result);
            if (ds != null && ds.Tables.Count == 1)
            {
                return ds.Tables[0];
            }
            return ds;
        }

        public override DataSet SelectDataSet(object o, out string result)
        {
            return new DAL.MSDataTier().ExecuteDataSet(C.Str(((HybridDictionary)o)["Sql"]), out result);
        }

        public override int UpdateData(object o, out string result)
        {
            return new DAL.MSDataTier().UpdateDB(C.Str(((HybridDictionary)o)["Sql"]), out result);
        }

        private static DataTable CostCenters(int companyId, out string result)
        {
            result = string.Empty;
            try
            {
                using (SqlConnection connection = new SqlConnection(DAL.DBConnStrings.GetConnStr()))
                using (SqlCommand command = new SqlCommand(CostCentersSql, connection))
                {
                    command.Parameters.AddWithValue("@company", companyId);
                    DataTable table = new DataTable();
                    new SqlDataAdapter(command).Fill(table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return null;
            }
        }
    }
}
