/*
 * Maps IDao calls to text commands run through a private MSDataTier instance, and the selector
 * entry (key resolved from 143289925) of a HybridDictionary argument picks the branch. Reads go
 * through ExecuteDataTable or ExecuteDataSet. The insert goes through GetExecuteScalar, so it
 * returns a number the command produces, and update and delete go through UpdateDB. InsertData
 * rewrites three flag entries in the caller's dictionary to 1 or 0 before it builds its text. The
 * members are explicit IDao implementations, reachable only through that interface.
 */
using System.Data;
using System.Collections.Specialized;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
// Start of VBConversions Imports Statements
// End of VBConversions Imports Statements

using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;



using DAL;
using EasyPay.Model;

namespace EasyPay.Model.DAO.MsSql
{
	public class PMS_GoalPolicy : BaseDao, IDao
	{

        /// <summary>
        /// Created with the DAO and used by every member; no other state is kept between calls.
        /// </summary>
        private MSDataTier oMsSql = new MSDataTier();

        public PMS_GoalPolicy()
        {
        }
        #region IDao Members

        /// <summary>
        /// There are four selectors, each built with a single Concat, and the one resolved from
        /// 144022500 uses only the 143333753 id, without Users.CompanyID. A selector that matches
        /// none of them leaves the text empty and still calls ExecuteDataTable. An argument that is
        /// not a HybridDictionary returns null.
        /// </summary>
        DataTable IDao.SelectData(object pobjparam, out string errorMsg)
        {
            string pstrSql = string.Empty;
            errorMsg = string.Empty;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144022576)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144022537), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144022688)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144022719), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144022500)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144022515), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]));
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143543837)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144022143), Users.CompanyID);
                }
                //*** set DataTable
                return oMsSql.ExecuteDataTable(pstrSql, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Shares the selector value 143543837 with a SelectData branch but uses different
        /// fragments. It also appends a second piece carrying the 143311421 value and the company,
        /// so one ExecuteDataSet call receives both pieces.
        /// </summary>
        DataSet IDao.SelectDataSet(object pobjparam, out string errorMsg)
        {
            string pstrSql = string.Empty;
            errorMsg = string.Empty;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;
                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143543837)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144022228), Users.CompanyID);
                    pstrSql = pstrSql + (StringTable.ResolveString(144164905) + ValueConverter.Int(objparam[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143254392) + Users.CompanyID);
                }
                return oMsSql.ExecuteDataSet(pstrSql, out errorMsg);
            }
            return null;
        }

        int IDao.InsertData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;
                //*** set SQL with method to be insert
                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144021760)))
                {
                    // Each of the three flag entries is read with ValueConverter.Bool and
                    // overwritten with 1 or 0, so the later ValueConverter.Int calls embed a
                    // number. A true flag becomes 1, and anything Bool treats as false becomes 0.
                    // The caller's dictionary keeps these rewritten values after the call.
                    if ((ValueConverter.Bool(objparam[StringTable.ResolveString(144021785)])))
                    {
                        objparam[StringTable.ResolveString(144021785)] = 1;
                    }
                    else
                    {
                        objparam[StringTable.ResolveString(144021785)] = 0;
                    }
                    if ((ValueConverter.Bool(objparam[StringTable.ResolveString(144021992)])))
                    {
                        objparam[StringTable.ResolveString(144021992)] = 1;
                    }
                    else
                    {
                        objparam[StringTable.ResolveString(144021992)] = 0;
                    }
                    if ((ValueConverter.Bool(objparam[StringTable.ResolveString(144022011)])))
                    {
                        objparam[StringTable.ResolveString(144022011)] = 1;
                    }
                    else
                    {
                        objparam[StringTable.ResolveString(144022011)] = 0;
                    }
                    // The values are joined in a fixed order between resolved fragments. The order
                    // is the company, one DBStr text entry, two Int values, two Dbl values, the
                    // three flags and then five more Int values. Reordering arguments here changes
                    // which value lands in which slot of the text.
                    pstrSql = string.Concat(StringTable.ResolveString(144021962), Users.CompanyID, StringTable.ResolveString(143331851),
                        ValueConverter.DBStr(objparam[StringTable.ResolveString(143901788)]), StringTable.ResolveString(143331851),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021744)]), StringTable.ResolveString(143127351),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021698)]), StringTable.ResolveString(143288297),
                        ValueConverter.Dbl(objparam[StringTable.ResolveString(144021724)]), StringTable.ResolveString(143288297),
                        ValueConverter.Dbl(objparam[StringTable.ResolveString(144021672)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021785)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021992)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144022011)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021636)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021651)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(145385326)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144319079)]), StringTable.ResolveString(143288297),
                        ValueConverter.Int(objparam[StringTable.ResolveString(145385285)]), StringTable.ResolveString(143141830));
                    // One more fragment is appended before the text runs. The method returns the
                    // scalar through ValueConverter.Int rather than a count of affected rows, and
                    // any other selector returns 0 without a data-tier call.
                    pstrSql += StringTable.ResolveString(142894234);
                    ret = ValueConverter.Int(oMsSql.GetExecuteScalar(pstrSql, out errorMsg));
                    return ret;
                }
            }
            return 0;
        }

        int IDao.UpdateData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;
                // Uses the same keys as InsertData, but passes the three flag entries straight to
                // ValueConverter.Int without the Bool rewrite. It ends with the 143333753 id
                // alone.
                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145385297)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(145385262),
                        ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143901788)]), StringTable.ResolveString(145385242),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021744)]), StringTable.ResolveString(145385457),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021698)]), StringTable.ResolveString(145385410),
                        ValueConverter.Dbl(objparam[StringTable.ResolveString(144021724)]), StringTable.ResolveString(145385439),
                        ValueConverter.Dbl(objparam[StringTable.ResolveString(144021672)]), StringTable.ResolveString(145385387),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021785)]), StringTable.ResolveString(145385344),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021992)]), StringTable.ResolveString(145385362),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144022011)]), StringTable.ResolveString(145385064),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021636)]), StringTable.ResolveString(145385037),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144021651)]), StringTable.ResolveString(145385051),
                        ValueConverter.Int(objparam[StringTable.ResolveString(145385326)]), StringTable.ResolveString(145385021),
                        ValueConverter.Int(objparam[StringTable.ResolveString(144319079)]), StringTable.ResolveString(145384978),
                        ValueConverter.Int(objparam[StringTable.ResolveString(145385285)]), StringTable.ResolveString(145385196),
                        ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]));
                }
                // This call sits outside the branch, so a selector that does not match still
                // reaches UpdateDB with an empty pstrSql.
                ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// The argument is cast without being tested first, so it must be a HybridDictionary. One
        /// selector uses the 143333753 id and the other uses the 143014808 id, and neither adds
        /// Users.CompanyID. Any other selector sends empty text to UpdateDB.
        /// </summary>
        int IDao.DeleteData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            System.Collections.Specialized.HybridDictionary objparam = (System.Collections.Specialized.HybridDictionary)pobjparam;

            string pstrSql = string.Empty;
            //*** set SQL with method to be delete
            if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145385154))
            {
                pstrSql = string.Concat(StringTable.ResolveString(145385179), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]));
            }
            else if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
            {
                pstrSql = string.Concat(StringTable.ResolveString(145385119), ValueConverter.Int(objparam[StringTable.ResolveString(143014808)]));
            }
            return oMsSql.UpdateDB(pstrSql, out errorMsg);
        }

        /// <summary>
        /// Returns the checkloginexist result only for the 143966257 selector, which filters by the
        /// 143333753 id and the company. Every other case returns false.
        /// </summary>
        bool IDao.CheckRecordExist(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                string pstrSql = string.Empty;
                if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143966257))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(143966217), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                        StringTable.ResolveString(143310428), Users.CompanyID);

                    return oMsSql.checkloginexist(pstrSql, out errorMsg);
                }
            }
            return false;
        }

        #endregion

    }
}
