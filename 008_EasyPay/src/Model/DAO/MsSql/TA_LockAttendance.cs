/*
 * Lists and records attendance locks for the current company. SelectData calls the
 * TA_sp_LockAttendance procedure with the company id, while InsertData writes one row directly
 * into a per-company table with an INSERT statement and returns the new identity.
 */
using System;
using System.Data;
using System.Collections.Specialized;




namespace EasyPay.Model.DAO.MsSql
{
    public class TA_LockAttendance : BaseDao, IDao
    {
        DAL.MSDataTier dt = new DAL.MSDataTier();

        public TA_LockAttendance(){
        }

        #region IDao Members
        
        /// <summary>
        /// Only module "select" returns a table; anything else returns null.
        /// </summary>
        DataTable IDao.SelectData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;

                if (ValueConverter.Str(param["module"]) == "select")
                {

                    string strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_LockAttendance " + Users.CompanyID + "";
                    return dt.ExecuteDataTable(strSQLs, out strMessage);
                }
            }
            return null;
        }

        int IDao.InsertData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            string strSQLs = String.Empty;
            int iReturnValue = 0;

            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;

                if (ValueConverter.Str(param["module"]) == "insert")
                {
                    // The separator, the rest of the table name and column list, and the parameter
                    // keys all come from StringTable.ResolveString. The statement joins the
                    // company id and seven values with that separator and closes with a
                    // parenthesis. Five values go through ValueConverter.Int and are written bare;
                    // the two read through Convert.ToString go through EscapeSql.
                    string separator = StringTable.ResolveString(143288297);
                    // The table name starts with EasyPayHRD_ followed by the company id, so
                    // company 5 writes to a table whose name begins EasyPayHRD_5.
                    strSQLs = "INSERT INTO EasyPayHRD_" + Users.CompanyID +
                      StringTable.ResolveString(145108677) + Users.CompanyID +
                      separator + ValueConverter.Int(param[StringTable.ResolveString(143174694)]) +
                      separator + ValueConverter.Int(param[StringTable.ResolveString(143343610)]) +
                      separator + EscapeSql(Convert.ToString(param[StringTable.ResolveString(143343521)])) +
                      separator + ValueConverter.Int(param[StringTable.ResolveString(145108248)]) +
                      separator + ValueConverter.Int(param[StringTable.ResolveString(145108475)]) +
                      separator + ValueConverter.Int(param[StringTable.ResolveString(143343363)]) +
                      separator + EscapeSql(Convert.ToString(param[StringTable.ResolveString(143343584)])) + ")";
                    // The identity query in the same batch makes the scalar result the id of the
                    // row just inserted; only module "insert" reaches this, and other modules
                    // return 0.
                    strSQLs += ";SELECT @@IDENTITY;";
                    iReturnValue = ValueConverter.Int(dt.GetExecuteScalar(strSQLs, out strMessage));
                    return iReturnValue;
                }


            }

            return 0;
        }


        #endregion

        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
