/*
 * Reads and writes skill records for the current company through explicit IDao members, which are
 * reachable only through an IDao reference. Each method takes a HybridDictionary of criteria. Its
 * SearchType entry, or its Action entry for the existence check, decides which SQL text is
 * concatenated, with Users.CompanyID appended for company scope where shown. The text then runs
 * through the msObj data tier. Input that is not a HybridDictionary yields null, 0 or false, and
 * errors is set to empty before any work.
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
   public class RCR_Skills:BaseDao, IDao
    {

        /// <summary>
        /// One data tier object per DAO instance; every query and command in this class runs
        /// through it and reports errors through its out parameters.
        /// </summary>
        private DAL.MSDataTier msObj = new DAL.MSDataTier();
        #region Constructor
        public RCR_Skills()
        {

        }
        #endregion

        #region IDao Members

        /// <summary>
        /// Returns the table from the first SearchType branch that matches. A SearchType matching
        /// none of the four, like a non-dictionary argument, gets null, so callers must check for
        /// it.
        /// </summary>
        DataTable IDao.SelectData(object v, out string errors)
        {
            errors = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                // This is exact, case-sensitive string equality, so a SearchType of "selectskills"
                // falls through every branch.
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectSkills")
                {
                    return msObj.ExecuteDataTable(StringTable.ResolveString(145497336) + Users.CompanyID, out errors);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectSkillsByPKID")
                {
                    string stropp = string.Empty;
                    stropp = StringTable.ResolveString(145497045) + Users.CompanyID;
                    // ValueConverter.Int yields an int, so only the digits of the key, with an
                    // optional minus sign, enter this part of the query text.
                    stropp = stropp + StringTable.ResolveString(145496638) + ValueConverter.Int(criteria["RCR_Skills_PKID"]);
                    // Users.CompanyID is appended a second time, so both parts of the query are
                    // limited to the same company.
                    stropp = stropp + StringTable.ResolveString(145496418) + Users.CompanyID + StringTable.ResolveString(145496551);
                    return msObj.ExecuteDataTable(stropp, out errors);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectSpecialisation")
                {
                    string strspe = StringTable.ResolveString(145496520) + Users.CompanyID;
                    return msObj.ExecuteDataTable(strspe, out errors);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145496462))
                {
                    string strall = string.Empty;
                    strall = StringTable.ResolveString(145496167);
                    return msObj.ExecuteDataTable(strall, out errors);
                }
            }
            return null;
        }

        /// <summary>
        /// Rewrites the name and description of one skill, with the company fragment placed between
        /// the SET values and the key condition. The appends must stay in this order to form one
        /// statement. Returns whatever UpdateDB returns.
        /// </summary>
        int IDao.UpdateData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145549162))
                {
                    strcmd = "update [RCR_Skills] set [SkillName]='" +ValueConverter.StrDBSafe(criteria["SkillName"]);
                    strcmd = strcmd + "',[SkillDesc]='" + ValueConverter.StrDBSafe(criteria["SkillDesc"]);
                    strcmd = strcmd + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strcmd = strcmd + " and [RCR_Skills_PKID]=" + ValueConverter.Int(criteria["RCR_Skills_PKID"]);

                }

                status = msObj.UpdateDB(strcmd, out errors);
                return status;
            }
            return 0;
        }

        /// <summary>
        /// Deletes one skill row; the only value in the statement is RCR_Skills_PKID, with no
        /// company ID appended.
        /// </summary>
        int IDao.DeleteData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(144502288))
                {
                    strcmd = "delete from [RCR_Skills] where [RCR_Skills_PKID]=" + ValueConverter.Int(criteria["RCR_Skills_PKID"]);
                }
                status = msObj.UpdateDB(strcmd, out errors);
                return status;
            }
            return 0;
        }

        /// <summary>
        /// Picks one query by the Action entry and returns the bool from checkloginexist. Create
        /// and Update match the skill name within the company, Update also appends RCR_Skills_PKID,
        /// and Delete uses the key alone.
        /// </summary>
        bool IDao.CheckRecordExist(object v, out string errors)
        {
            errors = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                string strcmd = string.Empty;
                // Action is read by unboxing: this test unboxes to int and the later ones to
                // CRUDMode, which both work when the stored value is an int or a CRUDMode with an
                // int underlying type. An absent Action entry is null and makes this cast throw
                // NullReferenceException.
                if ((int)(criteria[EnumBo.BoAction.Action.ToString()]) == (int)Enums.CRUDMode.Create)
                {
                    strcmd = StringTable.ResolveString(145549229) + Users.CompanyID;
                    // Create closes the name's quote with a literal here, while the Update branch
                    // leaves that to the next resolved fragment.
                    strcmd = strcmd + StringTable.ResolveString(145548899) + ValueConverter.StrDBSafe(criteria["SkillName"]) + "'";
                }
                else if ((Enums.CRUDMode)criteria[EnumBo.BoAction.Action.ToString()] == Enums.CRUDMode.Update)
                {
                    strcmd = StringTable.ResolveString(145549229) + Users.CompanyID;
                    strcmd = strcmd + StringTable.ResolveString(145548899) + ValueConverter.StrDBSafe(criteria["SkillName"]);
                    strcmd = strcmd + StringTable.ResolveString(144501881) + ValueConverter.Int(criteria["RCR_Skills_PKID"]);
                }
                else if ((Enums.CRUDMode)criteria[EnumBo.BoAction.Action.ToString()] == Enums.CRUDMode.Delete)
                {
                    strcmd = StringTable.ResolveString(145548867) + ValueConverter.Int(criteria["RCR_Skills_PKID"]);
                }
                return msObj.checkloginexist(strcmd, out errors);

            }
            return false; 
        }

        #endregion
    }
}
