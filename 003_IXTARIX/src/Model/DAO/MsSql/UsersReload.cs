/*
 * Returns the names of one company's users other than a given user key, and builds that query only
 * when QueryType is "PendingApproval". Any other mode leaves the SQL text empty and still sends it
 * to the data tier.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay;
using EasyPay.Model.DAO;

namespace IXTARIX.Model.DAO.MsSql
{
    public class UsersReload : EasyPay.Model.BaseDao, IDao
    {
        #region Field
        private DAL.MSDataTier oTaxDataTier = new DAL.MSDataTier();
        #endregion

        public UsersReload()
        {
        }


        DataTable IDao.SelectData(object objSelection, out string errMsg)
        {
            errMsg = string.Empty;
            #region Object Checking
            if ((objSelection is HybridDictionary))
            #endregion
            {

                #region DataRetrieving
                HybridDictionary oSelection = (HybridDictionary)objSelection;
                string sSQL = string.Empty;

                #region PendingApproval Users
                if (Conversion.C.Str(oSelection[BLL.Constants.QueryType]) == "PendingApproval")
                {
                    // Both the company and the user key come from the selection rather than from
                    // EasyPay.Users. NOLOCK reads without waiting for locks, so uncommitted rows
                    // may appear.
                    sSQL = " SELECT UserName FROM Users WITH(NOLOCK) WHERE CompanyId=" + Conversion.C.Int(oSelection[BLL.Constants.CompanyId]) + " AND UserKey<>" + Conversion.C.Int(oSelection[BLL.Constants.UserKey]) + "";
                }
                #endregion


                return oTaxDataTier.ExecuteDataTable(sSQL, out errMsg);
                #endregion
            }
            // Reached only when the selection is not a HybridDictionary.
            return null;
        }
    }
}
