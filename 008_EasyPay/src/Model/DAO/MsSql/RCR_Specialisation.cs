/*
 * Reads and writes specialisation records through explicit IDao members. The SearchType entry of a
 * HybridDictionary, or its Action entry for the existence check, decides which SQL text is
 * concatenated, scoped by Users.CompanyID where it is appended, and msObj runs it. Non-dictionary
 * input yields null, 0 or false after errors is set to empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Specialisation : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every method here; all SQL text is executed through it.
        /// </summary>
        private DAL.MSDataTier msObj = new DAL.MSDataTier();
        #region Constructor
        public RCR_Specialisation()
        {

        }
        #endregion

        #region IDao Members

        /// <summary>
        /// Three SearchType values are recognised; any other value, or a non-dictionary argument,
        /// returns null rather than an empty table.
        /// </summary>
        DataTable IDao.SelectData(object v, out string errors)
        {
            errors = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
             if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectSpecialisation")
                {
                    return msObj.ExecuteDataTable(StringTable.ResolveString(143674898) + Users.CompanyID, out errors);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectSpecialisationByPKID")
                {
                    string stropp = string.Empty;
                    stropp = StringTable.ResolveString(145549037) + Users.CompanyID;
                    // Both the criteria key and the fragments are resolved strings, and the value
                    // goes through StrDBSafe rather than Int. It therefore enters the query as
                    // text, unlike the numeric SpePK_ID used by the update and delete below.
                    stropp = stropp + StringTable.ResolveString(145548668) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145548557)]);
                    stropp = stropp + StringTable.ResolveString(145548573) + Users.CompanyID + StringTable.ResolveString(145548690);
                    return msObj.ExecuteDataTable(stropp, out errors);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectSkillsBySpecialisationPKID")
                {
                    string stropp = string.Empty;
                    // The SearchType names a specialisation key, but this branch appends no
                    // criteria value; only the company ID sits between two resolved fragments.
                    stropp = StringTable.ResolveString(145548327) + Users.CompanyID + StringTable.ResolveString(145548135);
                    return msObj.ExecuteDataTable(stropp, out errors);
                }
            }
            return null;
        }

        int IDao.UpdateData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145548099))
                {
                    strcmd = "update [RCR_Specialisation] set [SpeName]='" + ValueConverter.StrDBSafe(criteria["SpeName"]);
                    // This uses the same two resolved fragments around Users.CompanyID as the
                    // skill update in RCR_Skills, so the SET value is followed by the company
                    // condition and then the SpePK_ID condition.
                    strcmd = strcmd + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strcmd = strcmd + " and [SpePK_ID]=" + ValueConverter.Int(criteria["SpePK_ID"]);

                }

                status = msObj.UpdateDB(strcmd, out errors);
                return status;
            }
            return 0;
        }

        int IDao.DeleteData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145548266))
                {
                    // Removes one row matched on SpePK_ID only; no company value is appended.
                    strcmd = "delete from [RCR_Specialisation] where [SpePK_ID]=" + ValueConverter.Int(criteria["SpePK_ID"]);
                }
                status = msObj.UpdateDB(strcmd, out errors);
                return status;
            }
            return 0;
        }

        /// <summary>
        /// Picks a query by the Action entry and returns checkloginexist's bool. An absent Action
        /// entry is null and makes the unboxing cast throw NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(object v, out string errors)
        {
            errors = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                string strcmd = string.Empty;
                if ((int)(criteria[EnumBo.BoAction.Action.ToString()]) == (int)Enums.CRUDMode.Create)
                {
                    strcmd = StringTable.ResolveString(145662655) + Users.CompanyID;
                    strcmd = strcmd + StringTable.ResolveString(145662662) + ValueConverter.StrDBSafe(criteria["SpeName"]) + "'";
                }
                else if ((Enums.CRUDMode)criteria[EnumBo.BoAction.Action.ToString()] == Enums.CRUDMode.Update)
                {
                    strcmd = StringTable.ResolveString(145662655) + Users.CompanyID;
                    strcmd = strcmd + StringTable.ResolveString(145662662) + ValueConverter.StrDBSafe(criteria["SpeName"]);
                    // The literal leaves the edited row out of the match. For SpePK_ID 7, keeping
                    // record 7's current name is not matched against record 7 itself, so only
                    // another record with that name under the appended company counts.
                    strcmd = strcmd + "' and not [SpePK_ID]=" + ValueConverter.Int(criteria["SpePK_ID"]);

                }
                else if ((Enums.CRUDMode)criteria[EnumBo.BoAction.Action.ToString()] == Enums.CRUDMode.Delete)
                {
                    // The same SpePK_ID is appended four times, once after each of four resolved
                    // fragments, to build one combined query text for the delete check.
                    strcmd = StringTable.ResolveString(145662209) + ValueConverter.Int(criteria["SpePK_ID"]);
                    strcmd = strcmd + StringTable.ResolveString(145662423) + ValueConverter.Int(criteria["SpePK_ID"]);
                    strcmd = strcmd + StringTable.ResolveString(145662063) + ValueConverter.Int(criteria["SpePK_ID"]);
                    strcmd = strcmd + StringTable.ResolveString(145661956) + ValueConverter.Int(criteria["SpePK_ID"]);

                }


                return msObj.checkloginexist(strcmd, out errors);

            }
            return false; 
        }

        #endregion

    }
}
