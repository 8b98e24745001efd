/*
 * Lists, adds, renames and deletes skill groups of the current Users.CompanyID. Each IDao method
 * acts only when its RecChangeType entry matches the constant it expects, and all except
 * DeleteData first check that obj is a HybridDictionary. The group key arrives under different
 * entries: cpSkillGroup for updates and the Update-mode duplicate check, and RefNum for deletes,
 * so callers must fill in the entry each method reads. CheckRecordExist compares group names
 * across the whole company before an add or update.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class SkillGroup : BaseDao, IDao
    {
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public SkillGroup()
        {
        }

        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            errmsg = string.Empty;

            string sql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.GetAllRecs)
                {
                    sql = @"select SkillGroupCode,SkillGroupName from skillgroup where CompanyID=" + Users.CompanyID;
                }
                return dataTier.ExecuteDataTable(sql, out errmsg);
            }
            return null;
        }

        Int32 IDao.InsertData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;
            int retval = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                // Only RecAdd inserts; any other value, or a non-dictionary argument, returns 0
                // without contacting the database.
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.RecAdd)
                {
                    string sql = string.Empty;

                    sql = @"insert into skillgroup (CompanyID,SkillGroupName,SkillGroupRemarks)
                    Values('" + Users.CompanyID + "','" + ValueConverter.StrDBSafe(htObj[Cons.SkillGroupName]) + "','" + ValueConverter.StrDBSafe(htObj[Cons.SkillGroupRemarks]) + "')";

                    retval = ValueConverter.Int(dataTier.GetExecuteScalar(sql, out errmsg));
                }
            }
            return retval;
        }

        Int32 IDao.UpdateData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;

                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.RecUpdate)
                {
                    string sql;

                    // Name and remarks are overwritten together, and the WHERE clause also
                    // requires the current company, so a code that belongs to another company
                    // updates no row.
                    sql = @"Update skillgroup set
                    SkillGroupName = '" + ValueConverter.StrDBSafe(htObj[Cons.SkillGroupName]) + "',SkillGroupRemarks='" + ValueConverter.StrDBSafe(htObj[Cons.SkillGroupRemarks]) + @"'
                    where skillgroup.CompanyID = '" + Users.CompanyID + "' and skillgroup.SkillGroupCode = " + ValueConverter.Int(htObj[Cons.cpSkillGroup]) + "";
                    return dataTier.UpdateDB(sql, out errmsg);
                }
            }
            return 0;
        }

        /// <summary>
        /// obj is cast without a type check, so an argument of any other type throws
        /// InvalidCastException; the group code comes from RefNum.
        /// </summary>
        Int32 IDao.DeleteData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;

            HybridDictionary htObj = (HybridDictionary)obj;
            string sql = string.Empty;
            if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.DeleteRec)
            {
                sql = @"Delete skillgroup where CompanyId = '" + Users.CompanyID + "' and SkillGroupCode = " + ValueConverter.Int(htObj[Cons.RefNum]) + "";
            }
            return dataTier.UpdateDB(sql, out errmsg);
        }


        Boolean IDao.CheckRecordExist(Object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                string strsql = string.Empty;
                // The CrudMode entry is unboxed directly to Enums.CRUDMode, so a missing entry
                // throws NullReferenceException.
                if ((Enums.CRUDMode)htObj[Cons.CrudMode] == Enums.CRUDMode.Add)
                {
                    strsql = "select SkillGroupName from skillgroup where CompanyID = '" + Users.CompanyID + "' and SkillGroupName = '" + ValueConverter.StrDBSafe(htObj[Cons.SkillGroupName]) + "'";
                }
                else if ((Enums.CRUDMode)htObj[Cons.CrudMode] == Enums.CRUDMode.Update)
                {
                    // Update mode excludes the group being edited by its cpSkillGroup code, so
                    // saving a group under its current name does not count as a duplicate; group
                    // names must be unique across the company, whereas skill names only need to be
                    // unique within their group.
                    strsql = "select SkillGroupName from skillgroup where CompanyID = '" + Users.CompanyID + "' and SkillGroupName = '" + ValueConverter.StrDBSafe(htObj[Cons.SkillGroupName]) + "' and SkillGroupCode <> " + ValueConverter.Int(htObj[Cons.cpSkillGroup]) + "";
                }
                return dataTier.checkloginexist(strsql, out errmsg);
            }
            return false;
        }
    }
}
