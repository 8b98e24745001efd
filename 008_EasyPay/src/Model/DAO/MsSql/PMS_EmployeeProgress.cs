/*
 * Implements the IDao operations for one entity: selecting a table or data set, inserting,
 * updating, deleting, and checking whether a record exists. Each operation builds SQL command text
 * from a HybridDictionary of request values and passes it to one shared MSDataTier. Each method
 * reads the "mode" entry, and the first branch that matches builds the command. A command is
 * joined from StringTable fragments, integer values from ValueConverter.Int, usually
 * Users.CompanyID, and free text run through EscapeSqlText. Insert and update can run in two
 * steps: the row is written first, then a parameterized call stores a byte array against that
 * row's code.
 */
using System;
using System.Linq;
using System.Data;

using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a PMS_EmployeeProgress variable.
    /// </summary>
    public class PMS_EmployeeProgress : BaseDao, IDao
    {
        /// <summary>
        /// Every command in this class runs through this one instance. SelectDataSet reports its
        /// errors through dataTier.Err instead of its own resultMsg.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();

        #region IDao Members

        public PMS_EmployeeProgress()
        {
        }

        /// <summary>
        /// Doubles every single quote so a text value can sit inside a quoted SQL literal; for
        /// example O'Neil becomes O''Neil. A null value comes back as null, which string.Concat and
        /// + then treat as an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region DataTier

        /// <summary>
        /// Returns null for any argument that is not a HybridDictionary, including null. Otherwise
        /// it compares the mode entry with each resolved string in turn, and the first equal one
        /// decides the command. Every branch ends in the same ExecuteDataTable call, whose message
        /// comes back through resultMsg.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string resultMsg)
        {
            string strDTL = string.Empty;
           
            resultMsg = string.Empty;
            if(obj is System.Collections.Specialized.HybridDictionary){
                System.Collections.Specialized.HybridDictionary data = (System.Collections.Specialized.HybridDictionary)obj;
                // In this branch the integer is read from a key resolved through StringTable, not
                // from the literal Ref_EmpStaff_Code key used by most later branches.
                if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144029179))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144029148), ValueConverter.Int(data[StringTable.ResolveString(144028787)]), StringTable.ResolveString(143310428), Users.CompanyID, StringTable.ResolveString(144028749));
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144028689))
                {
                    // This branch and two later ones start from the same fragment and the same
                    // next three steps with Ref_EmpStaff_Code, Users.CompanyID and Code. They
                    // differ only in the fragments before the second pair of values and before the
                    // final value, and the last of the three ends with Code rather than
                    // Users.CompanyID.
                    strDTL = StringTable.ResolveString(144028908);
                    // Each statement appends to the running text, so the order of these statements
                    // is the order of the final command; moving one reorders the SQL.
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028868), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143254392), Users.CompanyID, StringTable.ResolveString(144028420));
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028641), ValueConverter.Int(data["Code"]));
                    strDTL += StringTable.ResolveString(144028657);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028612), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(144028250), ValueConverter.Int(data["Code"]));
                    strDTL += StringTable.ResolveString(144028175);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028191), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143142616), Users.CompanyID);
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144028318))
                {
                    strDTL = StringTable.ResolveString(144028908);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028868), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143254392), Users.CompanyID, StringTable.ResolveString(144028420));
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028641), ValueConverter.Int(data["Code"]));
                    strDTL += StringTable.ResolveString(144028657);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028009), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(144028250), ValueConverter.Int(data["Code"]));
                    strDTL += StringTable.ResolveString(144028175);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028136), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143142616), Users.CompanyID);
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144027746))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144027774), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143142616), Users.CompanyID);
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144027877))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144027899), ValueConverter.Int(data["Code"]), StringTable.ResolveString(143142616), Users.CompanyID);
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144027795))
                {
                    strDTL = StringTable.ResolveString(144028908);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028868), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143254392), Users.CompanyID, StringTable.ResolveString(144028420));
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144028641), ValueConverter.Int(data["Code"]));
                    strDTL += StringTable.ResolveString(144028657);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144031592), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(144028250), ValueConverter.Int(data["Code"]));
                    strDTL += StringTable.ResolveString(144028175);
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144031724), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(144028250), ValueConverter.Int(data["Code"]));
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144031340))
                {
                    // The employee value and Users.CompanyID are each inserted twice, so both
                    // halves of this command receive the same employee and company.
                    strDTL = string.Concat(StringTable.ResolveString(144031297), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(143142616), Users.CompanyID, StringTable.ResolveString(144031395), ValueConverter.Int(data["Ref_EmpStaff_Code"]), StringTable.ResolveString(144031216), Users.CompanyID);
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144031144))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144042287), ValueConverter.Int(data["Code"]), StringTable.ResolveString(144042491), Users.CompanyID, StringTable.ResolveString(143997954));
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144031112))
                {
                    // Unlike most branches, this command carries no Users.CompanyID; only the
                    // integer read from a StringTable-resolved key is inserted. The same holds for
                    // the last branch.
                    strDTL = string.Concat(StringTable.ResolveString(144030839), ValueConverter.Int(data[StringTable.ResolveString(144033355)]), StringTable.ResolveString(144030521));
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144030313))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144030330), ValueConverter.Int(data[StringTable.ResolveString(144030234)]), StringTable.ResolveString(144030446));
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144046425))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144030411), ValueConverter.Int(data[StringTable.ResolveString(144033355)]), StringTable.ResolveString(144033369), Users.CompanyID);
                }
                else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144033302))
                {
                    strDTL = string.Concat(StringTable.ResolveString(144029939), ValueConverter.Int(data[StringTable.ResolveString(144033355)]), StringTable.ResolveString(144033250));
                }

                // If mode matched none of the resolved strings, strDTL is still the empty string
                // when ExecuteDataTable receives it.
                return dataTier.ExecuteDataTable(strDTL, out resultMsg);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// resultMsg is always left empty here, and the outcome is reported through dataTier.Err.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string resultMsg)
        {
            string strDTL = string.Empty;
            resultMsg = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary data = (System.Collections.Specialized.HybridDictionary)obj;

                // Only this mode produces a command here; it is the same resolved string as one
                // SelectData branch. Any other mode, or an argument that is not a
                // HybridDictionary, leaves strDTL empty for the final call.
                if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144031340)) 
                {
                    // These two DTLName values choose the variant keyed by the employee value. Any
                    // other DTLName value falls to the main variant keyed by Code.
                    if (ValueConverter.Str(data["DTLName"]) == "GoalsProgress" ||
                        ValueConverter.Str(data["DTLName"]) == "GoalsApproved")
                    {
                        // For example, Ref_EmpStaff_Code 42 gives exec
                        // PMS_EMPLOYEEPROGRESS_SELECTDATASET
                        // 'MONTHLY_GOALS_PROGRESS_OR_APPROVED_GOALS', 42 before the fragments
                        // below are added. The trailing empty string adds nothing.
                        strDTL = string.Concat("exec PMS_EMPLOYEEPROGRESS_SELECTDATASET 'MONTHLY_GOALS_PROGRESS_OR_APPROVED_GOALS', ", ValueConverter.Int(data["Ref_EmpStaff_Code"]), "");
                    }
                    else
                    {
                        strDTL = string.Concat("exec PMS_EMPLOYEEPROGRESS_SELECTDATASET 'MONTHLY_GOALS_MAIN', ", ValueConverter.Int(data["Code"]));
                    }

                    // Both variants get the same two trailing fragments, each followed by the
                    // employee value, so the text ends with that value appended twice more
                    // whichever variant was chosen.
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144016952), ValueConverter.Int(data["Ref_EmpStaff_Code"]));
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144017116), ValueConverter.Int(data["Ref_EmpStaff_Code"]));
                }
            }
            return dataTier.ExecuteDataSet(strDTL, out dataTier.Err);
        }

        /// <summary>
        /// Returns 0 for anything that is not a HybridDictionary. In the insert mode it returns the
        /// new code from the scalar command, or, when the tested entry is not blank, whatever the
        /// follow-up parameterized call returns.
        /// </summary>
        int IDao.InsertData(object obj, out string resultMsg)
        {
            resultMsg = string.Empty;
            string strDTL = string.Empty;
            if(obj is System.Collections.Specialized.HybridDictionary){
                System.Collections.Specialized.HybridDictionary data = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144016699))
                {
                    Int32 newCode = 0;
                    // Resolved fragments separate the values. The five text values pass through
                    // EscapeSqlText, while the employee value and one other value are inserted as
                    // integers from ValueConverter.Int.
                    strDTL = string.Concat(StringTable.ResolveString(144016670), Users.CompanyID, StringTable.ResolveString(143288297), ValueConverter.Int(data["Ref_EmpStaff_Code"]));
                    strDTL += string.Concat(StringTable.ResolveString(143288297), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143336208)])));
                    strDTL += string.Concat(StringTable.ResolveString(143282692), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143387864)])));
                    strDTL += string.Concat(StringTable.ResolveString(143282923), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(144016423)])));
                    strDTL += string.Concat(StringTable.ResolveString(142940194), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143555703)])));
                    strDTL += string.Concat(StringTable.ResolveString(143282923), ValueConverter.Int(data[StringTable.ResolveString(144016436)]));
                    strDTL += string.Concat(StringTable.ResolveString(143282692), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143139401)])), StringTable.ResolveString(144016389));
                    // The scalar the command returns becomes the new row's code. Its resultMsg is
                    // replaced if the parameterized step below runs.
                    newCode = ValueConverter.Int(dataTier.GetExecuteScalar(strDTL, out resultMsg));
                    // The byte array is stored by a second command keyed by newCode, so this step
                    // must come after the scalar call that produces that code.
                    if (!ValueConverter.IsBlank(data[StringTable.ResolveString(143139401)]))
                    {
                        strDTL = StringTable.ResolveString(144016410);
                        // The array pairs each resolved string with a value: newCode, then the
                        // byte array cast from the data entry. A non-null entry of another type
                        // throws InvalidCastException here.
                        return dataTier.ParamaterizedUpdateDB(strDTL, out resultMsg, new object[] { StringTable.ResolveString(144016255), newCode, StringTable.ResolveString(144016218), (byte[])data[StringTable.ResolveString(143139537)] });
                    }
                    else
                    {
                        return newCode;
                    }
                    
                }
                // Reached only when mode matches no branch, because the insert branch returns on
                // both paths; strDTL is empty at this point.
                return dataTier.UpdateDB(strDTL, out resultMsg);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 for anything that is not a HybridDictionary; otherwise the mode entry decides
        /// whether the update branch runs.
        /// </summary>
        int IDao.UpdateData(object obj, out string resultMsg)
        {
            resultMsg = string.Empty;
            string strDTL = string.Empty;
            if(obj is System.Collections.Specialized.HybridDictionary){
                System.Collections.Specialized.HybridDictionary data = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144016178)) 
                {
                    // Sets four escaped text values and one integer value. An extra escaped text
                    // clause is added only when that entry is non-blank.
                    strDTL = string.Concat(StringTable.ResolveString(144016145), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143336208)])));
                    strDTL += string.Concat(StringTable.ResolveString(144016339), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143387864)])));
                    strDTL += string.Concat(StringTable.ResolveString(144016309), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(144016423)])));
                    strDTL += string.Concat(StringTable.ResolveString(144016265), EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143555703)])));
                    strDTL += string.Concat(StringTable.ResolveString(144015981), ValueConverter.Int(data[StringTable.ResolveString(144016436)]));
                    if (!ValueConverter.IsBlank(data[StringTable.ResolveString(143139401)]))
                    {
                        strDTL = strDTL + StringTable.ResolveString(144015936) + EscapeSqlText(ValueConverter.Str(data[StringTable.ResolveString(143139401)])) + StringTable.ResolveString(143274813);
                    }
                    // The row is identified by Code together with Users.CompanyID.
                    strDTL = string.Concat(strDTL, StringTable.ResolveString(144015908), ValueConverter.Int(data["Code"]), StringTable.ResolveString(143142616), Users.CompanyID);
                    // The return value of this first UpdateDB is discarded; the method's result
                    // comes from a later call.
                    dataTier.UpdateDB(strDTL, out resultMsg);
                    if (!ValueConverter.IsBlank(data[StringTable.ResolveString(143139401)]))
                    {
                        strDTL = StringTable.ResolveString(144016410);
                        // Uses the record's existing Code, not a generated one, with the same
                        // argument layout as the insert path.
                        return dataTier.ParamaterizedUpdateDB(strDTL, out resultMsg, new object[] { StringTable.ResolveString(144016255), ValueConverter.Int(data["Code"]), StringTable.ResolveString(144016218), (byte[])data[StringTable.ResolveString(143139537)] });
                    }
                }
                return dataTier.UpdateDB(strDTL, out resultMsg);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other methods, this one casts obj without a type check. An argument of
        /// another type throws InvalidCastException, and null throws when mode is read.
        /// </summary>
        int IDao.DeleteData(object obj, out string resultMsg)
        {
            resultMsg = string.Empty;
            
            System.Collections.Specialized.HybridDictionary data = (System.Collections.Specialized.HybridDictionary)obj;
            string strDTL = string.Empty;

            if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144015880))
            {
                // The first three modes differ only in their fragments. Each inserts
                // Users.CompanyID before Code and returns UpdateDB's result.
                strDTL = string.Concat(StringTable.ResolveString(144016104), Users.CompanyID, StringTable.ResolveString(144016042), ValueConverter.Int(data["Code"]));
                return dataTier.UpdateDB(strDTL, out resultMsg);
            }
            else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144016017))
            {
                strDTL = string.Concat(StringTable.ResolveString(144015734), Users.CompanyID, StringTable.ResolveString(144015658), ValueConverter.Int(data["Code"]));
                return dataTier.UpdateDB(strDTL, out resultMsg);
            }
            else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144015627))
            {
                strDTL = string.Concat(StringTable.ResolveString(144015848), Users.CompanyID, StringTable.ResolveString(144015787), ValueConverter.Int(data["Code"]));
                return dataTier.UpdateDB(strDTL, out resultMsg);
            }
            else if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144015767))
            {
                // This mode builds a longer command from several fragments, taking its first value
                // from a StringTable-resolved key. It returns the scalar result converted to an
                // integer rather than UpdateDB's result.
                strDTL = string.Concat(StringTable.ResolveString(144015466), ValueConverter.Int(data[StringTable.ResolveString(144028787)]), StringTable.ResolveString(143142616), Users.CompanyID, StringTable.ResolveString(144015521));
                strDTL = string.Concat(strDTL, StringTable.ResolveString(144028641), ValueConverter.Int(data["Code"]));
                strDTL += StringTable.ResolveString(142878806);
                strDTL = string.Concat(strDTL, StringTable.ResolveString(144019311), ValueConverter.Int(data["Code"]), StringTable.ResolveString(143310428), Users.CompanyID);
                strDTL += StringTable.ResolveString(144019200);
                return ValueConverter.Int(dataTier.GetExecuteScalar(strDTL, out resultMsg));
            }
            // Any other mode returns 0 without sending anything to the database.
            return 0;
        }

        /// <summary>
        /// Returns false for an argument that is not a HybridDictionary and for any mode other than
        /// the one matched below. That mode uses the same resolved string as the first delete mode.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string resultMsg)
        {
            resultMsg = string.Empty;
            if(obj is System.Collections.Specialized.HybridDictionary){
                System.Collections.Specialized.HybridDictionary data = (System.Collections.Specialized.HybridDictionary)obj;
                string strDTL = string.Empty;

                if (ValueConverter.Str(data["mode"]) == StringTable.ResolveString(144015880))
                {
                    // Three statements are concatenated, each given the same Code and
                    // Users.CompanyID, and sent as one text to checkloginexist, whose boolean is
                    // returned unchanged.
                    strDTL = string.Concat(StringTable.ResolveString(144019429), ValueConverter.Int(data["Code"]), StringTable.ResolveString(143254392), Users.CompanyID);
                    strDTL += string.Concat(StringTable.ResolveString(144019346), ValueConverter.Int(data["Code"]), StringTable.ResolveString(143254392), Users.CompanyID);
                    strDTL += string.Concat(StringTable.ResolveString(144018986), ValueConverter.Int(data["Code"]), StringTable.ResolveString(143254392), Users.CompanyID);
                    return dataTier.checkloginexist(strDTL, out resultMsg);
                }
            }
            return false;
        }
        #endregion
        

        #endregion
    }
}
