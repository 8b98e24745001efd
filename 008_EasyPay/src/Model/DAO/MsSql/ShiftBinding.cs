/*
 * Reads, adds and removes rows of the Custom_Combos table for the current Users.CompanyID, driven
 * by a HybridDictionary whose RecChangeType entry picks the action. SelectData builds one query
 * from RecChangeType and then UIPrompt: GetUIPrompt reads a named list keyed by ControlCode2, and
 * GetRecordByField reads the rows whose ControlName equals the prompt itself, keyed by the
 * CompanyID entry. InsertData turns a comma-separated EmployeeNumberSelected value into one batch
 * of inserts, and DeleteData removes rows by a comma-separated list of Custom_ComboCode values.
 * Every statement goes through the one MSDataTier field, and any error text returns in errmsg.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class ShiftBinding : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own MSDataTier, and every query and command in this class runs
        /// through it; its error text comes back through the errmsg out parameters.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public ShiftBinding()
        {
        }

        /// <summary>
        /// Returns null when obj is not a HybridDictionary; otherwise the query is chosen by
        /// RecChangeType, then by UIPrompt, and the resulting table comes from ExecuteDataTable
        /// with any error text in errmsg.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            string SQL = string.Empty;
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                // For GetUIPrompt, ControlField is matched against ControlCode2 and ControlName is
                // a fixed literal for each prompt, so the UIPrompt value itself is never placed
                // into the SQL in this branch.
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.GetUIPrompt)
                {
                    if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Company)
                    {
                        // Company is the one list here that also returns ControlField and
                        // Custom_ComboCode; every other list in this branch returns only
                        // ControlValue and ControlCode, so callers that bind columns must allow
                        // for that difference.
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Company' Order By ControlValue";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Gender)
                    {
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Gender' Order By ControlValue";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Branch)
                    {
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Branch' Order By ControlValue";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Religion)
                    {
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Religion' Order By ControlValue";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Department)
                    {
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Department' Order By ControlValue";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Designation)
                    {
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Designation' Order By ControlValue";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Division)
                    {
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='Division' Order By ControlValue";
                    }
                    else if (ValueConverter.IsBlank(ValueConverter.Str(htObj[Cons.UIPrompt])))
                    {
                        // A blank UIPrompt reads the EmployeeFilter list rather than an empty
                        // ControlName, unlike the GetRecordByField branch below, where a blank
                        // prompt is matched literally.
                        SQL += @"Select ControlValue,ControlCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='" + ValueConverter.Int(htObj[Cons.ControlCode2]) + @"' 
                            and ControlName='EmployeeFilter' Order By ControlValue";
                    }

                }
                else if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.GetRecordByField)
                {
                    // For GetRecordByField, ControlField comes from the CompanyID entry instead of
                    // ControlCode2, and the UIPrompt string becomes ControlName; every case
                    // returns the same four columns, so the branches differ only in which prompts
                    // they accept.
                    if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Company)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Branch)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Designation)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Gender)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Religion)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Department)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == Cons.Division)
                    {
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                        where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                    else if (ValueConverter.Str(htObj[Cons.UIPrompt]) == string.Empty)
                    {
                        // UIPrompt is empty here, so this matches rows whose ControlName is the
                        // empty string.
                        SQL += @"Select ControlValue,ControlField,ControlCode,Custom_ComboCode from Custom_Combos 
                            where CompanyID='" + Users.CompanyID + @"' and ControlField='"
                            + ValueConverter.Int(htObj[Cons.CompanyID]) + @"' and ControlName='"
                            + ValueConverter.Str(htObj[Cons.UIPrompt]) + @"'";
                    }
                }

                // Only the GetUIPrompt queries carry an ORDER BY, so GetRecordByField rows come
                // back in whatever order the server returns them.
                return dataTier.ExecuteDataTable(SQL, out errmsg);
            }
            return null;
        }

        /// <summary>
        /// Returns 0 without touching the database unless obj is a HybridDictionary whose
        /// RecChangeType is RecInsert; otherwise it returns the value UpdateDB reports for the
        /// whole batch.
        /// </summary>
        Int32 IDao.InsertData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string SQL = string.Empty;
            int retcode = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.RecInsert)
                {
                    string empnum = ValueConverter.Str(htObj[Cons.EmployeeNumberSelected]);
                    // Example: "12,,15," splits into "12", "", "15" and ""; the empty pieces are
                    // skipped below, so two INSERT statements are built, each storing one value as
                    // ControlValue with the same ControlField, CompanyID and ControlName.
                    string[] empnumarr = empnum.Split(new char[] { ',' });
                    for (int i = 0; i < empnumarr.Length; i++)
                    {
                        if (ValueConverter.Str(empnumarr[i]) != string.Empty)
                        {
                            // Each statement ends with a semicolon and is appended to SQL, so all
                            // of them go to the database in one UpdateDB call rather than in one
                            // round trip per value.
                            SQL += " Insert into Custom_Combos (ControlField,ControlValue,CompanyID,ControlName) " +
                                " values ('" + ValueConverter.Int(htObj[Cons.ControlCode2]) + "','" + ValueConverter.StrDBSafe(empnumarr[i]) + "','"
                                + Users.CompanyID + "','"
                                + ValueConverter.StrDBSafe(htObj[Cons.UIPrompt]) + "');";
                        }
                    }
                    retcode = dataTier.UpdateDB(SQL, out errmsg);
                    return retcode;
                }
            }
            return 0;
        }

        Int32 IDao.UpdateData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string SQL = string.Empty;
            int retcode = 0;
            if (obj is HybridDictionary)
            {
                retcode = dataTier.UpdateDB(SQL, out errmsg);
                return retcode;
                
            }
            return 0;
        }

        /// <summary>
        /// obj is cast without a type check, so an argument of another type throws
        /// InvalidCastException, and null throws NullReferenceException at the indexer, unlike the
        /// methods above that return early.
        /// </summary>
        Int32 IDao.DeleteData(Object obj, out string errmsg)
        {
            errmsg = string.Empty;
            HybridDictionary htObj = (HybridDictionary)obj;
            string SQL = string.Empty;
            if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.RecDelete)
            {
                // RemoveEmptyEntries drops blank pieces, so "3,,7," yields two codes; each passes
                // through ValueConverter.Int before the codes are joined with commas into the IN
                // list.
                string[] codes = ValueConverter.Str(htObj[Cons.ComboCodeSelected]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                SQL = @"Delete from Custom_Combos where 
                    Custom_ComboCode in (" + string.Join(",", codes.Select(code => ValueConverter.Int(code))) + ")";
            }
            return dataTier.UpdateDB(SQL, out errmsg);
        }

        /// <summary>
        /// Performs no lookup and reports false for any input.
        /// </summary>
        Boolean IDao.CheckRecordExist(Object obj, out string errmsg)
        {
            errmsg = string.Empty;

            return false;
        }

    }
}
