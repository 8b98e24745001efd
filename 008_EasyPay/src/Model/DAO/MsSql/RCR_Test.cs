/*
 * Reads and writes test records through explicit IDao members, building SQL text from a
 * HybridDictionary whose SearchType entry, or Action entry for the existence check, decides the
 * statement. SelectData and UpdateData fill one command string in whichever branch matches and run
 * it with a single call at the end. InsertData runs its batch with GetExecuteScalar and returns
 * the scalar as an int. Company scope comes from Users.CompanyID where appended, and the test
 * listing also depends on Users.ModuleName.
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
    public class RCR_Test : BaseDao, IDao
    {
        /// <summary>
        /// All queries and commands of this class run through this one data tier object.
        /// </summary>
        private DAL.MSDataTier msObj = new DAL.MSDataTier();
        #region Constructor
        public RCR_Test()
        {

        }
        #endregion

        #region IDao Members

        /// <summary>
        /// Each branch only fills strshopmaster; the single ExecuteDataTable call after the chain
        /// runs whichever text was built. A non-dictionary argument returns null without touching
        /// the database.
        /// </summary>
        DataTable IDao.SelectData(object v, out string errors)
        {
            string strshopmaster = string.Empty;
            errors = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectTest")
                {
                    // A SubjectID condition is added only when ModuleName is exactly "EasyPay". In
                    // every other module the listing filters on CategoryID and company alone.
                    if (Users.ModuleName == "EasyPay")
                    {
                        strshopmaster = "select * from [RCR_Test] where [CategoryID]='" + ValueConverter.StrDBSafe(criteria["CategoryID"]);
                        // SubjectID is converted to an int but still placed after the quote the
                        // literal opens, so it is compared as quoted text.
                        strshopmaster = strshopmaster + "' and [SubjectID]='" + ValueConverter.Int(criteria["SubjectID"]);
                        strshopmaster = strshopmaster + StringTable.ResolveString(143142616) + Users.CompanyID;
                    }
                    else
                    {
                        strshopmaster = "select * from [RCR_Test] where [CategoryID]='" + ValueConverter.StrDBSafe(criteria["CategoryID"]);
                        strshopmaster = strshopmaster + StringTable.ResolveString(144370347) + Users.CompanyID;
                    }

                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectTestByPKID")
                {
                    // Looks up a single test by key alone; no company value is appended.
                    strshopmaster = "select * from [RCR_Test] where [Test_PKID]=" + ValueConverter.Int(criteria["Test_PKID"]);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "SelectStaffTest")
                {
                    // StaffPKID passes through DBInt rather than Int. CategoryID is text inside
                    // quotes, and the company fragment follows it.
                    strshopmaster = "select * from [RCR_StaffTestNoDetails] where [StaffPKID]=" + ValueConverter.DBInt(criteria["StaffPKID"]);
                    strshopmaster = strshopmaster + " and [CategoryID]='" + ValueConverter.StrDBSafe(criteria["CategoryID"]);
                    strshopmaster = strshopmaster + StringTable.ResolveString(145547707) + Users.CompanyID;
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145547676))
                {
                    // Uses the same staff and category criteria as the branch above, but the query
                    // starts from a resolved fragment and has no company value.
                    strshopmaster = StringTable.ResolveString(145547391) + ValueConverter.DBInt(criteria["StaffPKID"]);
                    strshopmaster = strshopmaster + " and [CategoryID]='" + ValueConverter.StrDBSafe(criteria["CategoryID"]) + "'";
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145551263))
                {
                    strshopmaster = StringTable.ResolveString(145550965) + Users.CompanyID;
                }
                return msObj.ExecuteDataTable(strshopmaster, out errors);
            }
            return null;
        }

        /// <summary>
        /// Builds the insert for a new test and returns the scalar from GetExecuteScalar, converted
        /// by ValueConverter.Int, not a row count. Status stays 0 when SearchType is not INSERT,
        /// and a non-dictionary argument also returns 0.
        /// </summary>
        int IDao.InsertData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                // EnumDesc.INSERT.ToString() gives the member name, so SearchType must equal the
                // text INSERT exactly.
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == EnumDesc.INSERT.ToString())
                {
                    // Each value follows its own separator fragment, so the order of these appends
                    // fixes where each value lands in the statement; moving or adding a line
                    // shifts every later value.
                    strcmd = strcmd + StringTable.ResolveString(145550906) + ValueConverter.StrDBSafe(criteria["TestTitle"]);
                    strcmd = strcmd + StringTable.ResolveString(145550707) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143341148)]);
                    strcmd = strcmd + StringTable.ResolveString(143282923) + ValueConverter.Int(criteria[StringTable.ResolveString(145550662)]);
                    strcmd = strcmd + StringTable.ResolveString(143331851) + ValueConverter.Int(criteria[StringTable.ResolveString(144354160)]);
                    // The stored timestamp is DateTime.Now on the web server, formatted by a
                    // resolved pattern, not a time taken from the database.
                    strcmd = strcmd + StringTable.ResolveString(143331858) + DateTime.Now.ToString(StringTable.ResolveString(143270829));
                    strcmd = strcmd + StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(criteria["CategoryID"]);
                    strcmd = strcmd + StringTable.ResolveString(143282923) + ValueConverter.Int(criteria["SubjectID"]);
                    strcmd = strcmd + StringTable.ResolveString(143288297) + Users.CompanyID;
                    strcmd = strcmd + StringTable.ResolveString(143331851) + ValueConverter.Int(criteria[StringTable.ResolveString(145550667)]);
                    strcmd = strcmd + StringTable.ResolveString(143288297) + ValueConverter.Int(criteria[StringTable.ResolveString(145550639)]);
                    // These two closing fragments carry no values and end the batch whose scalar
                    // becomes the return value.
                    strcmd = strcmd + StringTable.ResolveString(143141830);
                    strcmd = strcmd + StringTable.ResolveString(145550654);
                    status = ValueConverter.Int(msObj.GetExecuteScalar(strcmd, out errors));
                }
                return status;
            }
            return 0; 
        }

        /// <summary>
        /// This method has no separate return for non-dictionary input: every path reaches the
        /// UpdateDB call at the end and returns its value.
        /// </summary>
        int IDao.UpdateData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                // "UpdateTestWithId" and "UpdateTestWithIDStatus" differ in case as well as
                // suffix, and matching is exact, so each must be sent as written.
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "UpdateTestWithId")
                {
                    strcmd = "update [RCR_Test] set [TestTitle]='" + ValueConverter.StrDBSafe(criteria["TestTitle"]);
                    strcmd = strcmd + "',[Remarks]='" + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143341148)]);
                    strcmd = strcmd + StringTable.ResolveString(145550793) + ValueConverter.Int(criteria[StringTable.ResolveString(144354160)]);
                    strcmd = strcmd + StringTable.ResolveString(145550811) + ValueConverter.Int(criteria[StringTable.ResolveString(145550662)]);
                    strcmd = strcmd + StringTable.ResolveString(145550774) + ValueConverter.Int(criteria[StringTable.ResolveString(145550667)]);
                    strcmd = strcmd + StringTable.ResolveString(145550743) + ValueConverter.Int(criteria[StringTable.ResolveString(145550639)]);
                    strcmd = strcmd + StringTable.ResolveString(145550441) + ValueConverter.Int(criteria["Test_PKID"]);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "UpdateTestWithIDStatus")
                {
                    // Only two criteria values, both read under resolved keys, feed this
                    // statement. The first is placed three times and the second twice, and the
                    // company ID is appended twice.
                    strcmd = StringTable.ResolveString(145550428) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145550503)]);
                    strcmd = strcmd + StringTable.ResolveString(143015930) + Users.CompanyID + StringTable.ResolveString(143290113);
                    strcmd = strcmd + StringTable.ResolveString(145550512) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145550503)]);
                    strcmd = strcmd + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143150385)]);
                    strcmd = strcmd + StringTable.ResolveString(143332080) + Users.CompanyID;
                    strcmd = strcmd + StringTable.ResolveString(145550155) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143150385)]);
                    strcmd = strcmd + StringTable.ResolveString(145550304) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145550503)]) + StringTable.ResolveString(143274813);
                }
            }
            return msObj.UpdateDB(strcmd, out errors);
        }

        /// <summary>
        /// Both delete forms share one status that starts at 0; when neither SearchType matches, no
        /// command runs and 0 is returned.
        /// </summary>
        int IDao.DeleteData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == StringTable.ResolveString(145550272))
                {
                    strcmd = "delete from [RCR_Test] where [Test_PKID]=" + ValueConverter.DBInt(criteria["Test_PKID"]);
                    status = msObj.UpdateDB(strcmd, out errors);
                }
                else if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "DeleteTestWithID")
                {
                    // The resolved-key value is used twice and the company ID once, in one
                    // multi-part command sent through UpdateDB.
                    strcmd = StringTable.ResolveString(145550233) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145550503)]) + StringTable.ResolveString(145550056);
                    strcmd = strcmd + StringTable.ResolveString(145550078) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145550503)]);
                    strcmd = strcmd + StringTable.ResolveString(143015930) + Users.CompanyID + StringTable.ResolveString(145549686);
                    status = msObj.UpdateDB(strcmd, out errors);
                }
                return status;
            }
            return 0;
        }

        /// <summary>
        /// Returns checkloginexist's bool for a query picked by the Action entry; an absent Action
        /// entry makes the unboxing cast throw NullReferenceException.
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
                        // The Create check counts matching titles over the whole table with no
                        // company value appended, so a title used under any company matches.
                        strcmd = "select count(*) from [RCR_Test] where TestTitle='" + ValueConverter.StrDBSafe(criteria["TestTitle"]) + @"'";
                    }
                    else if ((Enums.CRUDMode)criteria[EnumBo.BoAction.Action.ToString()] == Enums.CRUDMode.Update)
                    {
                        // Update builds its query from both the Test_PKID and the title.
                        strcmd = StringTable.ResolveString(145549803) + ValueConverter.DBInt(criteria["Test_PKID"]);
                        strcmd = strcmd + StringTable.ResolveString(145549703) + ValueConverter.StrDBSafe(criteria["TestTitle"]) + "'";
                    }
                    else if ((Enums.CRUDMode)criteria[EnumBo.BoAction.Action.ToString()] == Enums.CRUDMode.Delete)
                    {
                        strcmd = StringTable.ResolveString(145549714) + ValueConverter.DBInt(criteria["Test_PKID"]);

                    }
                    
                    return msObj.checkloginexist(strcmd, out errors);
                    
                }
                return false; 
        }

        #endregion
    }
}
