/*
 * Looks up, soft-deletes and checks for duplicate certification types of the current company in
 * company_rcr_certificationtype, through the IDao interface. Each method takes a HybridDictionary
 * whose keys pick the action and supply the values. Input that is not a HybridDictionary yields
 * null, 0 or false. Rows are never removed: deleting sets typerecordstatus to 0, and lookups and
 * duplicate checks only look at rows where it is 1. Every query is limited to Users.CompanyID.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Certification : BaseDao,IDao
    {
        /// <summary>
        /// Data tier used by all three methods to run their SQL.
        /// </summary>
        DAL.MSDataTier dl = new DAL.MSDataTier();

        public RCR_Certification()
        {

        }
        /// <summary>
        /// Only a "type" of "GetCertificateType" runs a query; any other type, or any other input,
        /// returns null with msg left empty.
        /// </summary>
        DataTable IDao.SelectData(object i, out String msg)
        {
            msg = string.Empty;
            if (i is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)i;
                if (ValueConverter.Str(h["type"]) == "GetCertificateType")
                {
                    String sql = "SELECT * FROM company_rcr_certificationtype WHERE typerecordstatus=1 and typecompanyid=" + Users.CompanyID;
                    return dl.ExecuteDataTable(sql, out msg);
                }

            }
            return null;
        }

        /// <summary>
        /// Returns the UpdateDB result for a "deleterecord" request; any other type returns 0
        /// without touching the database.
        /// </summary>
        int IDao.DeleteData(object i, out string msg)
        {
            msg = string.Empty;
            string strSQL = string.Empty;
            int result = 0;
            if (i is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)i;
                if (ValueConverter.Str(h["type"]) == "deleterecord")
                {
                    // Soft delete: the row stays in the table but drops out of the active-row
                    // queries in this class.
                    strSQL = "Update company_rcr_certificationtype set typerecordstatus=0 ";
                    strSQL += " where typeid='" + ValueConverter.DBInt(h["recordtypeid"]) + "' and typecompanyid=" + Users.CompanyID;
                    result = dl.UpdateDB(strSQL, out msg);
                }
                return result;

            }
            return 0;
        }

        bool IDao.CheckRecordExist(object i, out string msg)
        {
            msg = string.Empty;
            if (i is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)i;
                string strSQL = string.Empty;
                // Create checks the name against every active row. Update leaves out the row whose
                // typeid equals recordtypeid, so saving a record under its own current name is not
                // treated as a duplicate.
                if ((int)h["CRUDMode"] == (int)Enums.CRUDMode.Create)
                {
                    strSQL = "select * from company_rcr_certificationtype where typecompanyid=" + Users.CompanyID + " and typecertificatename='" + ValueConverter.StrDBSafe(h["certificatename"]) + "' and typerecordstatus=1";

                }
                else if ((Enums.CRUDMode)h["CRUDMode"] == Enums.CRUDMode.Update)
                {
                    strSQL = "select * from company_rcr_certificationtype where typecompanyid=" + Users.CompanyID + " and typecertificatename='" + ValueConverter.StrDBSafe(h["certificatename"]) + "'  and typerecordstatus=1 and typeid<>'" + ValueConverter.DBInt(h["recordtypeid"]) + "'";

                }
                return dl.checkloginexist(strSQL, out msg);
            }
            return false;
        }
    }
}
