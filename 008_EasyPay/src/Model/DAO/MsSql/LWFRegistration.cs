/*
 * Runs company-scoped queries through a per-instance MSDataTier. SelectData returns one table for
 * a single recognised mode. CheckRecordExist builds a query from two text values, adds an int
 * value in update mode, and returns the bool from checkloginexist.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class LWFRegistration : BaseDao, IDao
    {
        MSDataTier objmda = new MSDataTier();
        #region IDao Members


        DataTable IDao.SelectData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            if (parm is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)parm;

                if (ValueConverter.Str(param[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143777091))
                {
                    string strsql = StringTable.ResolveString(143777113) + Users.CompanyID;
                    return objmda.ExecuteDataTable(strsql, out strErrorMsg);
                }
            }
            // Null covers both a non-dictionary parm and any mode other than the one recognised
            // above.
            return null;
        }
        bool IDao.CheckRecordExist(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            if (parm is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)parm;
                string strqry = string.Empty;
                // The mode is unboxed straight to Enums.CRUDMode, so a missing key throws
                // NullReferenceException and a boxed value of another type throws
                // InvalidCastException.
                if ((Enums.CRUDMode)param[StringTable.ResolveString(143011686)] == Enums.CRUDMode.insert)
                {
                    strqry = StringTable.ResolveString(143777190) + Users.CompanyID;
                    strqry = strqry + StringTable.ResolveString(143776842) + ValueConverter.StrDBSafe(param[StringTable.ResolveString(143776823)]);
                    strqry = strqry + StringTable.ResolveString(143776783) + ValueConverter.StrDBSafe(param[StringTable.ResolveString(143777000)]) + StringTable.ResolveString(143273497);
                }
                else if ((Enums.CRUDMode)param[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    strqry = StringTable.ResolveString(143777190) + Users.CompanyID;
                    strqry = strqry + StringTable.ResolveString(143776842) + ValueConverter.StrDBSafe(param[StringTable.ResolveString(143776823)]);
                    strqry = strqry + StringTable.ResolveString(143776783) + ValueConverter.StrDBSafe(param[StringTable.ResolveString(143777000)]);
                    // Update mode adds an int value to the same conditions used for insert; the
                    // insert branch instead ends with its own closing fragment.
                    strqry = strqry + StringTable.ResolveString(143776962) + ValueConverter.Int(param[StringTable.ResolveString(143776936)]);
                }

                // Any other CRUD mode leaves strqry empty, and it is still passed to
                // checkloginexist.
                return objmda.checkloginexist(strqry, out strErrorMsg);
            }
            return false;
        }
        #endregion
    }
}
