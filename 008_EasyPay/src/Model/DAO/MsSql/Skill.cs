/*
 * Manages rows of the Skill table for the current Users.CompanyID, with each IDao method driven by
 * a HybridDictionary whose RecChangeType entry picks the action. Lookups return tables, an insert
 * returns the new key read back in the same batch, and a delete returns the UpdateDB result.
 * CheckRecordExist looks for another skill with the same name in the same skill group, with Add
 * and Update modes differing only in whether the edited row is excluded.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class Skill : BaseDao, IDao
    {
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public Skill()
        {
        }

        /// <summary>
        /// Any RecChangeType other than sGetAllRec or scboSkillGroup returns null, as does a
        /// non-dictionary argument, so only the two matched queries reach ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string sql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.sGetAllRec)
                {
                    sql = @"Select SkillCode,SkillName 
                        from Skill 
                        Where Skill.CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.scboSkillGroup)
                {
                    // This lookup requires group, remarks, name, company and SkillCode to match
                    // together, so a row is returned only when every one of them agrees.
                    sql = @"Select SkillCode,SkillName from Skill Where SkillGroupCode=" + ValueConverter.Int(htObj[Cons.cboSkillGroup]) + @" and SkillRemarks = '" + ValueConverter.StrDBSafe(htObj[Cons.cboSkillRemarks]) + @"' and SkillName = '" + ValueConverter.StrDBSafe(htObj[Cons.cboSkill]) + "' and Skill.CompanyID = '" + Users.CompanyID + @"' and SkillCode = " + ValueConverter.Int(htObj[Cons.SkillCode]);
                }
                else
                {
                    return null;
                }
                return dataTier.ExecuteDataTable(sql, out errmsg);
            }
            return null;
        }

        /// <summary>
        /// obj is cast without a type check, so an argument of any other type throws
        /// InvalidCastException; the skill to remove is read from cpSkillCode, not from SkillCode.
        /// </summary>
        Int32 IDao.DeleteData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;

            HybridDictionary htObj = (HybridDictionary)obj;
            string sql = string.Empty;
            if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.sDelete)
            {
                sql = @"Delete Skill Where CompanyId = '" + Users.CompanyID + @"' and SkillCode = " + ValueConverter.Int(htObj[Cons.cpSkillCode]);
            }
            return dataTier.UpdateDB(sql, out errmsg);
        }

        Int32 IDao.InsertData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;
            int retval = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.sRecInsert)
                {
                    string sql = string.Empty;
                    // The trailing select cast(SCOPE_IDENTITY() as int) runs in the same batch, so
                    // GetExecuteScalar returns the identity generated by this insert; that value
                    // becomes retval, which stays 0 when obj or RecChangeType does not match.
                    sql = @"insert into Skill (CompanyID,SkillGroupCode,SkillName,SkillRemarks)
                        Values('" + Users.CompanyID + "','" + ValueConverter.Int(htObj[Cons.cboSkillGroup]) + "','" + ValueConverter.StrDBSafe(htObj[Cons.cboSkill]) + "','" + ValueConverter.StrDBSafe(htObj[Cons.cboSkillRemarks]) + "'); select cast(SCOPE_IDENTITY() as int)";
                    retval = ValueConverter.Int(dataTier.GetExecuteScalar(sql, out errmsg));
                }
            }
            return retval;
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
                    strsql = @"Select SkillName from Skill Where 
                        CompanyID = '" + Users.CompanyID + @"' and SkillName = '" + ValueConverter.StrDBSafe(htObj[Cons.cboSkill]) + "' and SkillGroupCode = " + ValueConverter.Int(htObj[Cons.cboSkillGroup]);
                }
                else if ((Enums.CRUDMode)htObj[Cons.CrudMode] == Enums.CRUDMode.Update)
                {
                    // Update mode excludes the row's own SkillCode, so keeping its current name is
                    // not counted as a duplicate; names are compared only within the same skill
                    // group.
                    strsql = @"Select SkillName from Skill Where 
                        CompanyID = '" + Users.CompanyID + @"' and SkillName = '" + ValueConverter.StrDBSafe(htObj[Cons.cboSkill]) + @"'
                        and SkillCode <> " + ValueConverter.Int(htObj[Cons.SkillCode]) + @" and SkillGroupCode = " + ValueConverter.Int(htObj[Cons.cboSkillGroup]);
                }
                return dataTier.checkloginexist(strsql, out errmsg);
            }
            return false;
        }

    }
}
