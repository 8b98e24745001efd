/*
 * Reads and writes shift-rule records in ta_shiftrule through an MSDataTier that each instance
 * owns. SelectData runs one of two stored procedures chosen by the request's Action text, while
 * UpdateData and InsertData each build a single statement from numeric and quoted text fields. The
 * action text resolved from StringTable for 145138515 selects the search in SelectData and also
 * the write in UpdateData and InsertData. Which interface method the caller invokes therefore
 * decides what happens. A non-dictionary argument yields null or 0.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class TA_ShiftRule : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier; all three methods run their SQL through it and
        /// return its message in strMessage.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #region Constructor
        public TA_ShiftRule()
        { }

        #endregion

        /// <summary>
        /// Doubles backslashes and then single quotes so the value fits inside a quoted literal;
        /// ab'c becomes ab''c, and null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region IDao Members

        DataTable IDao.SelectData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
               
                // Both branches compare the Action entry with text resolved from StringTable at
                // call time, not with constants from Actions.
                if (ValueConverter.Str(hdTemp[Fields.Action]) == StringTable.ResolveString(145139118))
                {
                    string sqlCmd = "call Pro_FillAllShiftRule(" + Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }
                else if (ValueConverter.Str(hdTemp[Fields.Action]) == StringTable.ResolveString(145138515))
                {
                    // The search procedure takes only the ShiftRule_1 key, with no company ID
                    // argument.
                    string sqlCmd = "call Pro_SearchShiftRule(" + ValueConverter.Int(hdTemp[Fields.ShiftRule_1]) + ")";
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }               
            }

            return null;
        }

        /// <summary>
        /// Rewrites the editable columns of one ta_shiftrule row, chosen by ShiftRule_1, and
        /// returns UpdateDB's integer result. Returns 0 for a non-dictionary argument or a
        /// different action.
        /// </summary>
        int IDao.UpdateData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                String sqlCmd = String.Empty;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == StringTable.ResolveString(145138515))
                {
                    // Work_Hour is converted with ValueConverter.Flt and the other numeric fields
                    // with Int, while Short_Name and ColorCode are quoted after SqlText.
                    sqlCmd = "Update ta_shiftrule set "
                                + "Option_1 = " + ValueConverter.Int(hdTemp[Fields.Option_1]) + ", "
                                + "Worked_Hrs = " + ValueConverter.Flt(hdTemp[Fields.Work_Hour]) + ", "
                                + "lateAllow = " + ValueConverter.Int(hdTemp[Fields.LateAllow]) + ", "
                                + "checkin = " + ValueConverter.Int(hdTemp[Fields.IN]) + ", "
                                + "checkout = " + ValueConverter.Int(hdTemp[Fields.OUT]) + ", "
                                + "lBreak = " + ValueConverter.Int(hdTemp[Fields.Lunch_Break]) + ", "
                                + "Type = " + ValueConverter.Int(hdTemp[Fields.Type]) + ", "
                                + "shortname = '" + SqlText(ValueConverter.Str(hdTemp[Fields.Short_Name])) + "', "
                                + "ColorCode = '" + SqlText(ValueConverter.Str(hdTemp[Fields.ColorCode])) + "', "
                                + "Update_TimeStamp = Sysdate(),"
                                + "Updated_By = '" + ValueConverter.Int(hdTemp[Fields.Updated_By]) + "'"
                                + " Where ShiftRule_1 = " + ValueConverter.Int(hdTemp[Fields.ShiftRule_1]);
                    return dataTier.UpdateDB(sqlCmd, out strMessage);
                }
            }
            return 0;
        }
        /// <summary>
        /// Adds a shift rule for Users.CompanyID under the same action text that UpdateData uses.
        /// Returns UpdateDB's integer result, or 0 when the argument or action doesn't match.
        /// </summary>
        int IDao.InsertData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                String sqlCmd = String.Empty;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == StringTable.ResolveString(145138515))
                {
                    // The values follow the resolved prefix in a fixed order, company ID first and
                    // Updated_By last, and the text is closed with ');'. This order must match the
                    // one the prefix expects.
                    sqlCmd = StringTable.ResolveString(145137856) + Users.CompanyID + ","
                                + ValueConverter.Int(hdTemp[Fields.Option_1]) + ","
                                + ValueConverter.Flt(hdTemp[Fields.Work_Hour]) + ","
                                + ValueConverter.Int(hdTemp[Fields.LateAllow]) + ","
                                + ValueConverter.Int(hdTemp[Fields.IN]) + ","
                                + ValueConverter.Int(hdTemp[Fields.OUT]) + ","
                                + ValueConverter.Int(hdTemp[Fields.Lunch_Break]) + ","
                                + ValueConverter.Int(hdTemp[Fields.Type]) + ","
                                + "'" + SqlText(ValueConverter.Str(hdTemp[Fields.Short_Name])) + "','"
                                + SqlText(ValueConverter.Str(hdTemp[Fields.ColorCode])) + "',"
                                + ValueConverter.Int(hdTemp[Fields.Updated_By]) + ");";
                    return dataTier.UpdateDB(sqlCmd, out strMessage);
                }
            }
            return 0;
        }
        #endregion
    }
}
