/*
 * Serves two IDao requests for one kind of record, each by concatenating StringTable fragments
 * with parameter values and Users.CompanyID and sending the text to a private MSDataTier.
 * SelectData returns a table for a single mode. CheckRecordExist builds a slightly different query
 * for Save and Update modes and returns the tier's boolean result.
 */
using System.Data;
using System.Collections.Specialized;

using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using DAL;
using EasyPayDomain;


namespace EasyPay.Model.DAO.MsSql
{
    public class PFRegistration : BaseDao, IDao
    {

        /// <summary>
        /// One data tier per instance; both methods send their query text through it.
        /// </summary>
        private MSDataTier objMSDataTier = new MSDataTier();

        #region CTOR

        public PFRegistration()
        {
        }

        #endregion

        #region IDao Members

        #region DataTable

        DataTable IDao.SelectData(object obj, out string strMessage)
        {
            strMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;

                // Only one mode is handled; any other value, or a non-dictionary argument, returns
                // null.
                if (ValueConverter.Str(hshParameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143679961))
                {
                    string strQueryDataTable = StringTable.ResolveString(144150189) + Users.CompanyID;
                    return objMSDataTier.ExecuteDataTable(strQueryDataTable, out strMessage);
                }
            }
            return null;
        }

        #endregion

        #region boolean

        bool IDao.CheckRecordExist(object obj, out string strMessage)
        {
            strMessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hshParameters = (HybridDictionary)obj;
                string strQuery = string.Empty;

                // The mode value is unboxed straight to Enums.CRUDMode, so the dictionary must
                // hold that enum under this key.
                if ((Enums.CRUDMode)hshParameters[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Save)
                {
                    strQuery = StringTable.ResolveString(144149857) + Users.CompanyID + StringTable.ResolveString(144149771) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144491563)]) + StringTable.ResolveString(144150005) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144491746)]) + StringTable.ResolveString(143273497);
                }
                else if ((Enums.CRUDMode)hshParameters[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    // The Update query repeats the Save query and then appends another fragment
                    // with an integer taken from a separate parameter.
                    strQuery = StringTable.ResolveString(144149857) + Users.CompanyID + StringTable.ResolveString(144149771) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144491563)]) + StringTable.ResolveString(144150005) + ValueConverter.StrDBSafe(hshParameters[StringTable.ResolveString(144491746)]) + StringTable.ResolveString(144149975) + ValueConverter.Int(hshParameters[StringTable.ResolveString(144149938)]);
                }
                // Both modes share this call, which receives whatever text the branches above
                // built.
                return objMSDataTier.checkloginexist(strQuery, out strMessage);
            }
            return false;
        }

        #endregion

        #endregion
    }
}
