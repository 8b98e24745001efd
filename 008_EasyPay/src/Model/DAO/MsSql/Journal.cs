/*
 * Answers company-scoped reads and existence checks for one record type, taking a HybridDictionary
 * parameter. SelectData picks one of four queries and SelectDataSet joins two queries in one
 * batch. CheckRecordExist picks one of three checks, and two of them also branch on the CRUDMode
 * stored in the parameter, where the Update form adds an integer id to the Insert text. Every
 * command is assembled from StringTable fragments, ValueConverter-converted values and
 * Users.CompanyID, then run by the instance's data tier.
 */
#region 1.0 NameSpaces.

using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using static EasyPay.Enums;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class Journal : BaseDao, IDao
    {
        #region 2.0 Selection Region.

        #region 2.1 Objects Selection Region.

        /// <summary>
        /// Per-instance data tier object shared by all methods of this class.
        /// </summary>
        DAL.MSDataTier objMsDataTier = new DAL.MSDataTier();

        #endregion

        #endregion

        #region 3.0 Constructors Region.

        public Journal()
        {
        }

        #endregion

        #region Select Function

        /// <summary>
        /// Four selector values choose the query. An unrecognised one leaves strSQL empty, and that
        /// empty text is still passed to ExecuteDataTable. Only input that is not a dictionary
        /// returns null without a call.
        /// </summary>
        DataTable IDao.SelectData(object objParam, out string strError)
        {
            strError = string.Empty;
            string strSQL = string.Empty;
            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143830372))
                {
                    strSQL = StringTable.ResolveString(143830390) + Users.CompanyID;
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143830317))
                {
                    // Filters on the integer id entry, the same one the first existence check
                    // appends in Update mode.
                    strSQL = StringTable.ResolveString(143830277) + ValueConverter.Int(objPro[StringTable.ResolveString(143337536)]) + StringTable.ResolveString(143830124) + Users.CompanyID;
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143830096))
                {
                    strSQL = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(143830060);  
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143029052))
                {
                    strSQL = StringTable.ResolveString(143830028) + Users.CompanyID + StringTable.ResolveString(143830224);  
                }
                return objMsDataTier.ExecuteDataTable(strSQL, out strError);
            }
            return null;
        }

        #endregion

        #region SelectDataSet Function

        /// <summary>
        /// Only the selector value shared with SelectData's first branch builds text. With any
        /// other value, the empty string is sent to ExecuteDataSet.
        /// </summary>
        DataSet IDao.SelectDataSet(object objParam, out string strError)
        {
            strError = string.Empty;
            string strSQL = string.Empty;

            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;
                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143830372))
                {
                    strSQL = StringTable.ResolveString(143829946) + Users.CompanyID + StringTable.ResolveString(143290841);

                    // The second query takes an integer entry and the company id again, so the
                    // batch is scoped by company twice.
                    strSQL = strSQL + StringTable.ResolveString(143829573) + ValueConverter.Int(objPro[StringTable.ResolveString(144657852)]) + StringTable.ResolveString(144658964) + Users.CompanyID;
                }
                return objMsDataTier.ExecuteDataSet(strSQL, out strError);
            }

            return null;
        }

        #endregion

        #region Check Record Exist

        /// <summary>
        /// Each branch returns checkloginexist's bool directly. Unmatched selectors and input that
        /// is not a dictionary return false.
        /// </summary>
        bool IDao.CheckRecordExist(object objParam, out string strError)
        {
            strError = string.Empty;

            if (objParam is HybridDictionary)
            {
                HybridDictionary objPro = (HybridDictionary)objParam;

                string strSQL = string.Empty;

                if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143829724))
                {
                    // The entry is unboxed as CRUDMode, so it must hold that enum, and a missing
                    // entry throws here. A mode other than Insert or Update leaves strSQL empty,
                    // and checkloginexist still runs with it.
                    if ((CRUDMode)objPro[StringTable.ResolveString(143011686)] == CRUDMode.Insert)
                    {
                        strSQL = StringTable.ResolveString(143829666) + Users.CompanyID + StringTable.ResolveString(143829314) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(143288107);
                    }
                    else if ((Enums.CRUDMode)objPro[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                    {
                        // The Update form repeats the Insert text with the same quoted value and
                        // then appends the integer id.
                        strSQL = StringTable.ResolveString(143829666) + Users.CompanyID + StringTable.ResolveString(143829314) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143262103)]) + StringTable.ResolveString(143829287) + ValueConverter.Int(objPro[StringTable.ResolveString(143337536)]);
                    }
                    return objMsDataTier.checkloginexist(strSQL, out strError);

                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143829307))
                {
                    if ((CRUDMode)objPro[StringTable.ResolveString(143011686)] == CRUDMode.Insert)
                    {
                        // Insert form: two quoted strings and one integer entry follow the company
                        // id.
                        strSQL = StringTable.ResolveString(143829271) + Users.CompanyID + StringTable.ResolveString(143829435) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143335504)]) + StringTable.ResolveString(143829401)
                         + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(143829117) + ValueConverter.Int(objPro[StringTable.ResolveString(143829078)]);
                    }
                    else if ((Enums.CRUDMode)objPro[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                    {

                        // Update form: keeps both strings and the same trailing integer, and
                        // places a second integer entry before it.
                        strSQL = StringTable.ResolveString(143829271) + Users.CompanyID + StringTable.ResolveString(143829435) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143335504)]) + StringTable.ResolveString(143829401) + ValueConverter.StrDBSafe(objPro[StringTable.ResolveString(143341148)])
                         + StringTable.ResolveString(143829025) + ValueConverter.Int(objPro[StringTable.ResolveString(143828995)]) + StringTable.ResolveString(143829017) + ValueConverter.Int(objPro[StringTable.ResolveString(143829078)]);
                    }
                    return objMsDataTier.checkloginexist(strSQL, out strError);
                }
                else if (ValueConverter.Str(objPro[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
                {
                    // Uses the same keys as IncrementPolicy's check, but the optional clause reads
                    // the integer entry used in the second check's Update form.
                    strSQL = StringTable.ResolveString(143829235) + ValueConverter.Int(objPro[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(objPro[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        strSQL = strSQL + StringTable.ResolveString(143829178) + ValueConverter.Int(objPro[StringTable.ResolveString(143828995)]);
                    }
                    return objMsDataTier.checkloginexist(strSQL, out strError);
                }
            }
            return false;
        }

        #endregion

    }
}
