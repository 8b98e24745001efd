/*
 * Looks up Question rows and checks whether a question description is already taken, always inside
 * Users.CompanyID. It builds SQL text from a HybridDictionary of conditions and runs it on the
 * MSDataTier that each instance holds. Both methods clear ErrMsg first. If Param is not a
 * HybridDictionary they return null or false without querying.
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
    public class Question : BaseDao, IDao
    {
        /// <summary>
        /// Only the "SelectById" mode runs a query. Any other Mode value falls through to return
        /// null with ErrMsg left empty.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;

                if (ValueConverter.Str(Cond["Mode"]) == "SelectById")
                {
                    // SearchID is passed through ValueConverter.Int before it is concatenated. The
                    // extra CompanyID condition restricts the lookup to the rows of
                    // Users.CompanyID.
                    string ssql = "select * from Question where QuestionID = " 
                        + ValueConverter.Int(Cond["SearchID"]) + " and CompanyID="
                        + Users.CompanyID;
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
                // Cond["CRUDMode"] is unboxed straight to Enums.CRUDMode. The key must therefore
                // hold that enum type, otherwise the cast throws instead of the method returning
                // false.
                if ((Enums.CRUDMode)Cond["CRUDMode"] == Enums.CRUDMode.Insert)
                {
                    // Both branches add StringTable fragments after the description. The Update
                    // branch also reads a value under a StringTable key, so the full WHERE clause
                    // can only be seen in the resolved strings.
                    ssql = "select QuestionID from Question where CompanyID="+Users.CompanyID+" and"
                        + " QuestionDescription='" + ValueConverter.StrDBSafe(Cond["Description"]) + StringTable.ResolveString(145670880)
                        + ValueConverter.Int(Cond["SearchID"]);
                }
                else if ((Enums.CRUDMode)Cond["CRUDMode"] == Enums.CRUDMode.Update)
                {
                    ssql = "select QuestionID from Question where CompanyID="
                        + Users.CompanyID + " and"
                        + " QuestionDescription='" + ValueConverter.StrDBSafe(Cond["Description"]) + StringTable.ResolveString(145670851)
                        + ValueConverter.Int(Cond[StringTable.ResolveString(145670822)]) + StringTable.ResolveString(145670832)
                        + ValueConverter.Int(Cond["SearchID"]);
                }
                // When CRUDMode is neither Insert nor Update, ssql is still empty when it reaches
                // checkloginexist.
                return dataTier.checkloginexist(ssql, out ErrMsg);
               
            }
            return false;
        }

        /// <summary>
        /// Each DAO instance creates its own data tier, and both interface methods share it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
    } 
}
