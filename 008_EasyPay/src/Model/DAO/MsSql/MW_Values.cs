/*
 * Reads and writes rows of the MW_Values table through the IDao interface, building each SQL
 * statement as text and sending it to one MSDataTier instance. Every call takes a
 * HybridDictionary: its "Function" entry picks the statement, and other keys supply column values
 * or the row id. Select, delete and update add a CompanyID condition from Users.CompanyID, and
 * insert writes that same value, so those calls stay inside the current company. Each method
 * returns what the data tier returns and passes its error text back through strErr.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;
using EasyPay.Model.DAO;
using Telerik.Web.UI.GridExcelBuilder;
using EasyPayDomain;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using NHibernate;
using NHibernate.Criterion;
using Telerik.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
    public class MW_Values : BaseDao, IDao
    {
        /// <summary>
        /// Data tier used by every method on this instance; each method builds its own SQL and
        /// hands it over here.
        /// </summary>
        MSDataTier dt = new MSDataTier();


        public MW_Values()
        {
        }

        #region IDao Members

        /// <summary>
        /// "GetByCompany" returns all rows of the current company, and "GetById" returns at most
        /// one row, matched on ValueId within that company. A criteria object that is not a
        /// HybridDictionary gives null, not an empty table.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "GetByCompany")
                {
                    strSQL = "SELECT * FROM MW_Values WHERE CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetById")
                {
                    // Example: if the id converts to 12 and Users.CompanyID is 3, the text ends
                    // "WHERE ValueId = 12 AND CompanyID = 3", so an id from another company
                    // matches nothing.
                    strSQL = "SELECT * FROM MW_Values WHERE ValueId = " + ValueConverter.Int(objCriteria["id"]) + " AND CompanyID = " + Users.CompanyID;
                }

                return dt.ExecuteDataTable(strSQL, out strErr);
            }
            else
                return null;
        }

        /// <summary>
        /// Deletes one row when Function is "Delete", matched on ValueId and the current CompanyID
        /// together. Returns UpdateDB's integer result, or 0 when criteria is not a
        /// HybridDictionary.
        /// </summary>
        int IDao.DeleteData(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int ret = 0;

            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "Delete")
                {
                    strSQL = "DELETE FROM MW_Values WHERE ValueId = " + ValueConverter.Int(objCriteria["id"]) + " AND CompanyID = " + Users.CompanyID;
                }

                ret = dt.UpdateDB(strSQL, out strErr);
                return ret;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns false unless criteria is a HybridDictionary whose Function is "checkExistence".
        /// Otherwise the result comes from checkloginexist on a query for the given Description.
        /// </summary>
        bool IDao.CheckRecordExist(object criteria, out string strErr)
        {
            strErr = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                string strSQL = string.Empty;

                if (ValueConverter.Str(objCriteria["Function"]) == "checkExistence")
                {
                    // There is no CompanyID condition, so a matching Description in any company
                    // counts as existing.
                    strSQL = "SELECT * FROM MW_Values WHERE Description = '" + ValueConverter.StrDBSafe(objCriteria["Description"]) + "'";

                    return dt.checkloginexist(strSQL, out strErr);
                }
            }

            return false;
        }

        int IDao.InsertData(
            object criteria,
            out string strErr)
            
         {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int retVal = 0;

            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "Insert")
                {
                    // CompanyID comes from Users.CompanyID, not from the criteria. FullPayment,
                    // AddUser and EditUser pass through ValueConverter.Int and go in unquoted;
                    // every other value goes in as a quoted string.
                    strSQL = "DECLARE @id INT;INSERT INTO MW_Values(Description," +
                                                   "Type," +
                                                   "Code," +
                                                   "Abbrev," +
                                                   "FullPayment," +
                                                   "AddDate," +
                                                   "AddUser," +
                                                   "EditUser," +
                                                   "CompanyID," +
                                                   "EditDate," +
                                                   "ClassAttendance)" +
                        " VALUES('" +

                                ValueConverter.StrDBSafe(objCriteria["Description"]) + "','"
                                + ValueConverter.StrDBSafe(objCriteria["Type"]) + "','"
                                + ValueConverter.StrDBSafe(objCriteria["Code"]) + "','"
                                + ValueConverter.StrDBSafe(objCriteria["Abbrev"]) + "',"
                                + ValueConverter.Int(objCriteria["FullPayment"]) + ",'"
                                + ValueConverter.StrDBSafe(objCriteria["AddDate"]) + "',"
                                + ValueConverter.Int(objCriteria["AddUser"]) + ","
                                + ValueConverter.Int(objCriteria["EditUser"]) + ","
                                + Users.CompanyID + ",'"
                                + ValueConverter.StrDBSafe(objCriteria["EditDate"]) + "','"
                                + ValueConverter.StrDBSafe(objCriteria["ClassAttendance"])
                                + "'); SELECT@id=CAST(scope_identity() AS int);SELECT@id AS c";
                }
            }
            // Runs whatever the Function value was. The scalar it returns, which is the new id
            // after an insert, goes through ValueConverter.Int before being returned.
            retVal = ValueConverter.Int(dt.GetExecuteScalar(strSQL, out strErr));
           return retVal;
        }

        /// <summary>
        /// Overwrites every listed column of one row, chosen by id and limited to the current
        /// company. Callers must send all the values, including AddDate and AddUser, because none
        /// of them keeps its stored value.
        /// </summary>
        int IDao.UpdateData(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int ret = 0;

            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "Update")
                {
                    // CompanyID is not in the SET list, so an update never moves a row to another
                    // company.
                    strSQL = "UPDATE MW_Values SET Description='" + ValueConverter.StrDBSafe(objCriteria["Description"]) + "'," +
                                                   "Type='" + ValueConverter.StrDBSafe(objCriteria["Type"]) + "'," +
                                                   "Code='" + ValueConverter.StrDBSafe(objCriteria["Code"]) + "'," +
                                                   "Abbrev='" + ValueConverter.StrDBSafe(objCriteria["Abbrev"]) + "'," +
                                                   "FullPayment=" + ValueConverter.Int(objCriteria["FullPayment"]) + "," + 
                                                   "AddDate='" + ValueConverter.StrDBSafe(objCriteria["AddDate"]) + "'," +
                                                   "EditDate='" + ValueConverter.StrDBSafe(objCriteria["EditDate"]) + "'," +
                                                   "ClassAttendance='" + ValueConverter.StrDBSafe(objCriteria["ClassAttendance"]) + "'," +
                                                   "AddUser=" + ValueConverter.Int(objCriteria["AddUser"]) + "," +
                                                   "EditUser=" + ValueConverter.Int(objCriteria["EditUser"]) +
                        " WHERE ValueId = " + ValueConverter.Int(objCriteria["id"]) + " AND CompanyID = " + Users.CompanyID;
                }
            }

            ret = dt.UpdateDB(strSQL, out strErr);

            return ret;
        }
        #endregion
    }
}
