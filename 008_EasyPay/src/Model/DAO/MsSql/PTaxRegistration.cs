/*
 * Runs IDao lookups for the current company, taking request values from a HybridDictionary. Each
 * method joins StringTable fragments, dictionary values and Users.CompanyID into one command
 * string and passes it to a private MSDataTier. SelectData runs its command only when the selector
 * entry matches one resolved value. CheckRecordExist picks its command by the CRUD mode stored in
 * the dictionary. An argument that is not a HybridDictionary returns null or false, with errmsg
 * left empty.
 */
using System.Data;
using System.Data.SqlClient;
using EasyPay.Model.DAO.MsSql;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class PTaxRegistration : BaseDao, IDao
    {
        #region attributes
        /// <summary>
        /// Each instance owns its own MSDataTier, and both methods route their command through it,
        /// with error text coming back via errmsg.
        /// </summary>
        private DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        #endregion

        #region Constructors
        public PTaxRegistration()
        {}
        #endregion

        #region Methods
        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            // errmsg is cleared first so it is defined even on paths that never reach the data
            // tier.
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;               
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145634406))
                {
                    string strSql = StringTable.ResolveString(145634423) + Users.CompanyID;
                    return objDataTier.ExecuteDataTable(strSql, out errmsg);
                }
            }
            // Reached both for a non-dictionary argument and for a selector that does not match.
            return null;
        }

        bool IDao.CheckRecordExist(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                string strSql = string.Empty;
                // The mode entry is unboxed straight to Enums.CRUDMode, so a missing entry throws
                // here. For a mode other than Insert or Update, strSql stays empty and is passed
                // on as is.
                if ((Enums.CRUDMode)hd[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Insert)
                {
                    strSql = StringTable.ResolveString(145634357)
                            + Users.CompanyID
                            + StringTable.ResolveString(145634523)
                            + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(144491563)])
                            + StringTable.ResolveString(143273497); // Only For Insert
                }
                else if ((Enums.CRUDMode)hd[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    // Same prefix as the Insert form, with one more fragment and an integer entry
                    // from the dictionary appended at the end.
                    strSql = StringTable.ResolveString(145634357)
                        + Users.CompanyID
                        + StringTable.ResolveString(145634523)
                        + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(144491563)])
                        + StringTable.ResolveString(145634439)
                        + ValueConverter.Int(hd[StringTable.ResolveString(145634156)]); // For Update
                }
                return objDataTier.checkloginexist(strSql, out errmsg);
            }
            return false;
        }
        #endregion
    }
}
