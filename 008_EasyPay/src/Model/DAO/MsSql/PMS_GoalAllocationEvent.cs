/*
 * Maps each IDao call to one text command run through a private MSDataTier instance. Every method
 * reads the same selector entry (key resolved from 143289925) from a HybridDictionary argument and
 * compares it with resolved strings to pick a branch. The chosen branch builds the command by
 * concatenating resolved fragments, converted dictionary values and Users.CompanyID, then hands it
 * to ExecuteDataTable, UpdateDB, GetExecuteScalar or checkloginexist. The only state kept between
 * calls is that data-tier field, but InsertData writes derived values back into the caller's
 * dictionary before it uses them.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Text;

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
	/// <summary>
	/// The IDao members are implemented explicitly, so they can be reached only through an IDao
	/// reference, not through a PMS_GoalAllocationEvent variable.
	/// </summary>
	public class PMS_GoalAllocationEvent : BaseDao, IDao
	{

        /// <summary>
        /// Created together with the DAO, so no setup call is needed; every member below routes its
        /// command text through this one object.
        /// </summary>
        private MSDataTier oMsSql = new MSDataTier();

        public PMS_GoalAllocationEvent()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns the table produced by the command the selector picks. When the argument is not a
        /// HybridDictionary it returns null with no data-tier call, and that includes null, because
        /// the is test fails on null.
        /// </summary>
        DataTable IDao.SelectData(object pobjparam, out string errorMsg)
        {
            string pstrSql = string.Empty;
            errorMsg = string.Empty;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                // The branches are tested in order and the first equal selector wins. If none
                // matches, pstrSql stays empty and is still passed to ExecuteDataTable at the end.
                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144019149)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144019107), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144018787)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144018753), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                        StringTable.ResolveString(143310428), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144018698)))
                {
                    // There are two forms here. When the 143995867 entry differs from the value
                    // resolved from 144446586, the entry is embedded as text through StrDBSafe;
                    // otherwise the shorter form without it is used.
                    if ((ValueConverter.Str(objparam[StringTable.ResolveString(143995867)]) != StringTable.ResolveString(144446586)))
                    {
                        pstrSql = string.Concat(StringTable.ResolveString(143995831), Users.CompanyID,
                            StringTable.ResolveString(143995505), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143995867)]), StringTable.ResolveString(143995466));
                    }
                    else
                    {
                        pstrSql = string.Concat(StringTable.ResolveString(143995435), Users.CompanyID);
                    }
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144018927)))
                {
                    // Both forms share the 143995003 prefix and the trailing 143995010 value, and
                    // only the first also embeds the 143994990 value. The else-if repeats the
                    // opposite comparison on the same entry.
                    if ((ValueConverter.Str(objparam[StringTable.ResolveString(143994990)]) != StringTable.ResolveString(144446586)))
                    {
                        pstrSql = string.Concat(StringTable.ResolveString(143995003), Users.CompanyID,
                            StringTable.ResolveString(143995129), ValueConverter.Int(objparam[StringTable.ResolveString(143994990)]),
                            StringTable.ResolveString(143995046), ValueConverter.Int(objparam[StringTable.ResolveString(143995010)]));
                    }
                    else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143994990)]) == StringTable.ResolveString(144446586)))
                    {
                        pstrSql = string.Concat(StringTable.ResolveString(143995003), Users.CompanyID,
                            StringTable.ResolveString(143995046), ValueConverter.Int(objparam[StringTable.ResolveString(143995010)]));
                    }
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144018883)))
                {
                    // A value of -99 in the 143998861 entry selects the short form, which uses
                    // only the 143333753 id and the company. Any other number builds a longer text
                    // in two steps: the first Concat embeds the id and the company twice, and the
                    // next one appends a piece carrying the 143998861 value. For example, with
                    // 143998861 = 5 and 143333753 = 12, both 5 and 12 appear in the final text;
                    // with -99 only 12 does.
                    if (ValueConverter.Int(objparam[StringTable.ResolveString(143998861)]) == -99)
                    {
                        pstrSql = string.Concat(StringTable.ResolveString(144018905), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                            StringTable.ResolveString(144018684), Users.CompanyID);
                    }
                    else
                    {
                        pstrSql = string.Concat(StringTable.ResolveString(144018614), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                            StringTable.ResolveString(144018344), Users.CompanyID, StringTable.ResolveString(144018173),
                            ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]), StringTable.ResolveString(143310428), Users.CompanyID,
                            StringTable.ResolveString(143551607));
                        // This appends to the text built just above instead of replacing it, so
                        // both pieces reach ExecuteDataTable in one call.
                        pstrSql = string.Concat(pstrSql, StringTable.ResolveString(144017709), ValueConverter.Int(objparam[StringTable.ResolveString(143998861)]),
                            StringTable.ResolveString(144017517), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                            StringTable.ResolveString(144018684), Users.CompanyID, StringTable.ResolveString(144017483));
                    }
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144017422)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144017439), ValueConverter.Int(objparam[StringTable.ResolveString(143967663)]),
                        StringTable.ResolveString(143998967), Users.CompanyID, StringTable.ResolveString(143975393));
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143921398)))
                {
                    pstrSql = StringTable.ResolveString(144017538);
                    pstrSql = string.Concat(pstrSql, StringTable.ResolveString(143921356), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144021500)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144021462), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                        StringTable.ResolveString(143310428), Users.CompanyID, StringTable.ResolveString(143975393));
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(143997242), Users.CompanyID, StringTable.ResolveString(144264127));
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144021090)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144021115), ValueConverter.Int(objparam[StringTable.ResolveString(144033355)]),
                        StringTable.ResolveString(144020801), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144020799)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144020761), Users.CompanyID);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144020556)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144020524), ValueConverter.Int(objparam[StringTable.ResolveString(144033355)]),
                        StringTable.ResolveString(144020224), Users.CompanyID);
                }
                //*** set DataTable
                return oMsSql.ExecuteDataTable(pstrSql, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Handles three selector values and returns the data-tier result. Any other selector, or
        /// an argument that is not a HybridDictionary, returns 0 without a data-tier call.
        /// </summary>
        int IDao.InsertData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;
                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144020432)))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144020400), Users.CompanyID, StringTable.ResolveString(143288297),
                        ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(144019992)]), StringTable.ResolveString(143387862),
                        ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(144020214)]), StringTable.ResolveString(143331858),
                        ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143274326)]), StringTable.ResolveString(143287719));
                    ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                    return ret;
                }
                else if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144020162) || ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144020130))
                {
                    // Two selector values share this branch, and both end in one update that
                    // writes the 143273009 entry for the 143550504 id. Only the 144020130 value
                    // first derives those two entries here, so a caller that uses 144020162 must
                    // already have put them in the dictionary.
                    string SavePayForm = null;
                    string PayForm = ValueConverter.Str(objparam[StringTable.ResolveString(143177181)]);
                    string Pay = string.Empty;
                    string[] arrPayForm;
                    string[] arr_PayForm;
                    if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144020130))
                    {
                        // The 143550504 id is the first comma-separated part of the 144020103
                        // entry, and it replaces whatever the caller had under that key. Split
                        // always returns at least one element for a non-null string, so index 0
                        // exists. A second part equal to the value resolved from 143380346 starts
                        // a merge with the stored list. With no second part, or a different one,
                        // the incoming PayForm is used as it is.
                        string strStaff = ValueConverter.Str(objparam[StringTable.ResolveString(144020103)]);
                        arrPayForm = strStaff.Split(',');
                        objparam[StringTable.ResolveString(143550504)] = arrPayForm[0];
                        if (arrPayForm.Length > 1)
                        {
                            if (ValueConverter.Str(arrPayForm[1]) == StringTable.ResolveString(143380346))
                            {
                                pstrSql = string.Concat(StringTable.ResolveString(144020127), Users.CompanyID, StringTable.ResolveString(144019717),
                                    ValueConverter.Int(objparam[StringTable.ResolveString(143550504)]));
                                // Reads the list currently stored for this company and id as a
                                // single scalar, then splits it on commas.
                                SavePayForm = ValueConverter.Str(oMsSql.GetExecuteScalar(pstrSql, out errorMsg));
                                arr_PayForm = SavePayForm.Split(',');
                                arrPayForm = PayForm.Split(',');
                                {
                                    // Merges the incoming and stored lists. resultarray holds the
                                    // incoming parts first and the stored ones after them.
                                    // finalarray has the same length and starts with every element
                                    // null, so Array.IndexOf finds only values already kept. A
                                    // value is kept the first time it appears, and kept values
                                    // whose ValueConverter.Int is above zero are appended to Pay,
                                    // each followed by the resolved separator. For example,
                                    // incoming 3,5 and stored 5,7 give resultarray 3,5,5,7; the
                                    // second 5 is skipped, so Pay lists 3, 5 and 7 in that order.
                                    string[] resultarray = new string[arr_PayForm.Length + arrPayForm.Length];
                                    string[] finalarray = new string[arr_PayForm.Length + arrPayForm.Length];
                                    for (int xx = 0; xx < arrPayForm.Length; xx++)
                                        resultarray[xx] = arrPayForm[xx];
                                    for (int xx1 = 0; xx1 < arr_PayForm.Length; xx1++)
                                        resultarray[arrPayForm.Length + xx1] = arr_PayForm[xx1];
                                    for (int xx2 = 0; xx2 < resultarray.Length; xx2++)
                                    {
                                        if (Array.IndexOf(finalarray, resultarray[xx2]) == -1)
                                        {
                                            finalarray[xx2] = resultarray[xx2];
                                            if (ValueConverter.Int(finalarray[xx2]) > 0)
                                                Pay = Pay + ValueConverter.Str(finalarray[xx2]) + StringTable.ResolveString(143288297);
                                        }
                                    }
                                }
                                // Trim removes commas and spaces at both ends of the joined list
                                // before it is stored in the caller's dictionary.
                                objparam[StringTable.ResolveString(143273009)] = Pay.Trim(',',' ');
                            }
                            else
                            {
                                objparam[StringTable.ResolveString(143273009)] = PayForm;
                            }
                        }
                        else
                        {
                            objparam[StringTable.ResolveString(143273009)] = PayForm;
                        }
                    }
                    // Runs for both selector values. Every occurrence of the value resolved from
                    // 144026188 is removed from the 143273009 entry, which then goes through
                    // StrDBSafe and is written for the company and the 143550504 id.
                    pstrSql = string.Concat(StringTable.ResolveString(144019948),
                        ValueConverter.StrDBSafe(ValueConverter.Str(objparam[StringTable.ResolveString(143273009)]).Replace(StringTable.ResolveString(144026188), string.Empty)),
                        StringTable.ResolveString(144019899), Users.CompanyID, StringTable.ResolveString(144019717),
                        ValueConverter.Int(objparam[StringTable.ResolveString(143550504)]));
                    ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                    return ret;
                }
                else if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144019870))
                {
                    // The command text is taken from the 143334080 entry exactly as given; nothing
                    // is added to it, not even Users.CompanyID.
                    pstrSql = ValueConverter.Str(objparam[StringTable.ResolveString(143334080)]);
                    ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                    return ret;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the UpdateDB result of the matching branch. When no selector matches, ret stays
        /// 0 and the data tier is not called.
        /// </summary>
        int IDao.UpdateData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            string pstrSql = string.Empty;
            int ret = 0;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;
                if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144019567)))
                {
                    // Uses the same three text entries as the first InsertData branch, but also
                    // keys on the 143333753 id and the company.
                    pstrSql = string.Concat(StringTable.ResolveString(144019535), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(144019992)]),
                        StringTable.ResolveString(144019478), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(144020214)]),
                        StringTable.ResolveString(144019710), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143274326)]),
                        StringTable.ResolveString(144019668), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                        StringTable.ResolveString(143543744), Users.CompanyID);
                    ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144019647)))
                {
                    // Combines one Flt value, four StrDBSafe text entries and four Int entries.
                    // The 143969222 and 143550504 values reappear in the piece appended next, so
                    // both pieces carry the same ids and reach UpdateDB in one call.
                    pstrSql = string.Concat(StringTable.ResolveString(144019615), ValueConverter.Flt(objparam[StringTable.ResolveString(143555899)]),
                        StringTable.ResolveString(143987399), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(144023391)]),
                        StringTable.ResolveString(144023339), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143556076)]),
                        StringTable.ResolveString(144023298), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(143556049)]),
                        StringTable.ResolveString(143540354), ValueConverter.StrDBSafe(objparam[StringTable.ResolveString(144023322)]),
                        StringTable.ResolveString(144023542), ValueConverter.Int(objparam[StringTable.ResolveString(144023511)]),
                        StringTable.ResolveString(144023463), ValueConverter.Int(objparam[StringTable.ResolveString(143969222)]),
                        StringTable.ResolveString(144023480), ValueConverter.Int(objparam[StringTable.ResolveString(144023143)]),
                        StringTable.ResolveString(144023111), ValueConverter.Int(objparam[StringTable.ResolveString(143550504)]),
                        StringTable.ResolveString(143288242));
                    pstrSql = string.Concat(pstrSql, StringTable.ResolveString(144023080), ValueConverter.Int(objparam[StringTable.ResolveString(143969222)]),
                        StringTable.ResolveString(144023285), ValueConverter.Int(objparam[StringTable.ResolveString(143550504)]));
                    ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                }
                else if ((ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144023260)))
                {
                    // The 144023229 entry must hold a string[,], or the cast throws. Each row
                    // becomes one line of text, with column 0 read by ValueConverter.Int and
                    // column 1 by ValueConverter.Flt, and the whole batch goes to UpdateDB in one
                    // call. For example, rows {"4","1.5"} and {"9","2"} give two lines, one with
                    // 1.5 and 4 and one with 2 and 9. Zero rows give empty text.
                    string[,] arrRates = (string[,])objparam[StringTable.ResolveString(144023229)];
                    StringBuilder sbSql = new StringBuilder();
                    for (int row = 0; row < arrRates.GetLength(0); row++)
                    {
                        sbSql.AppendLine(string.Concat(StringTable.ResolveString(144023177), ValueConverter.Flt(arrRates[row, 1]),
                            StringTable.ResolveString(144022857), ValueConverter.Int(arrRates[row, 0]),
                            StringTable.ResolveString(143142616), Users.CompanyID));
                    }
                    pstrSql = sbSql.ToString();
                    ret = oMsSql.UpdateDB(pstrSql, out errorMsg);
                }
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// The argument is cast without being tested first, so it must be a HybridDictionary. With
        /// any selector other than 144022835, pstrSql stays empty and UpdateDB still runs with it.
        /// </summary>
        int IDao.DeleteData(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            HybridDictionary objparam;
            objparam = (HybridDictionary)pobjparam;
            string pstrSql = string.Empty;
            //*** set SQL with method to be delete
            if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144022835))
            {
                pstrSql = string.Concat(StringTable.ResolveString(144022803), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                    StringTable.ResolveString(143310428), Users.CompanyID);
            }
            return oMsSql.UpdateDB(pstrSql, out errorMsg);
        }

        /// <summary>
        /// Shares the selector value 144022835 with DeleteData, so one dictionary can drive both an
        /// existence check and the delete. Any other selector, or an argument that is not a
        /// HybridDictionary, returns false.
        /// </summary>
        bool IDao.CheckRecordExist(object pobjparam, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (pobjparam is HybridDictionary)
            {
                HybridDictionary objparam;
                objparam = (HybridDictionary)pobjparam;

                string pstrSql = string.Empty;
                //*** set SQL with method to be delete
                if (ValueConverter.Str(objparam[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144022835))
                {
                    pstrSql = string.Concat(StringTable.ResolveString(144023003), Users.CompanyID,
                        StringTable.ResolveString(144022602), ValueConverter.Int(objparam[StringTable.ResolveString(143333753)]),
                        StringTable.ResolveString(143288242));

                    return oMsSql.checkloginexist(pstrSql, out errorMsg);
                }
            }
            return false;
        }

        #endregion

    }
}
