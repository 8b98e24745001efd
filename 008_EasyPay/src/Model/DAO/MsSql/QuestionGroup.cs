/*
 * Lists the QuestionGroup rows of Users.CompanyID and checks for duplicate group descriptions. It
 * builds SQL text from a HybridDictionary and runs it on the instance's MSDataTier. Input that is
 * not a dictionary gives null or false without touching the database.
 */
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class QuestionGroup : BaseDao, IDao
    {
        System.Data.DataTable IDao.SelectData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;

                // Only "SelectAll" is handled, and it returns every group of the company. Other
                // modes return null.
                if (ValueConverter.Str(Cond["Mode"]) == "SelectAll")
                {
                    string ssql = "select * from QuestionGroup where CompanyID=" + Users.CompanyID;
                    return dataTier.ExecuteDataTable(ssql, out ErrMsg);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;
                string ssql = string.Empty;
                // Insert matches any group in the company that has the same description. Update
                // also excludes the group being edited through QuestionGroupID <> searchID.
                // Example: when group 7 is saved under its existing name "Sales", only a different
                // group also named "Sales" would match. The keys here are lower-camel
                // "groupDescription" and "searchID".
                if ((Enums.CRUDMode)Cond["CRUDMode"] == Enums.CRUDMode.Insert)
                {
                    ssql = "select QuestionGroupID from QuestionGroup where CompanyID=" + Users.CompanyID + " and"
                        + " QuestionGroupDescription='" + ValueConverter.StrDBSafe(Cond["groupDescription"]) + "'";
                }
                else if ((Enums.CRUDMode)Cond["CRUDMode"] == Enums.CRUDMode.Update)
                {
                    ssql = "select QuestionGroupID from QuestionGroup where CompanyID="
                        + Users.CompanyID + " and"
                        + " QuestionGroupDescription='" + ValueConverter.StrDBSafe(Cond["groupDescription"]) + "'"
                        + " and QuestionGroupID <> " + ValueConverter.Int(Cond["searchID"]);
                }
                // Any other CRUDMode passes an empty ssql to checkloginexist.
                return dataTier.checkloginexist(ssql, out ErrMsg);

            }
            return false;
        }
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

    }
}
