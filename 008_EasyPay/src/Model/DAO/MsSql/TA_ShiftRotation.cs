/*
 * Reads and writes shift rotation data for the caller's company by turning a HybridDictionary
 * request into SQL text and passing it to an MSDataTier instance. Each IDao method first checks
 * that the argument is a HybridDictionary, then branches on its Action entry. A non-dictionary
 * argument yields null, false or 0. Rotations live in ta_rotation, keyed by Rotation_1, and their
 * per-cycle rules live in ta_rotation_rule, keyed by Rotation_Key. String values go through
 * SqlText before they are quoted into the text, and numeric values are converted with
 * ValueConverter.Int.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class TA_ShiftRotation : BaseDao, IDao
    {
        /// <summary>
        /// Each DAO instance owns its own data tier, and every query in the class runs through this
        /// one object; its message is handed straight back to the caller in strMessage.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #region Constructor

        public TA_ShiftRotation()
        { }

        #endregion

        /// <summary>
        /// Doubles each backslash and then each single quote so the value can sit inside a '...'
        /// literal; for example a'b\c becomes a''b\\c. Null is returned as null, and it
        /// concatenates as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region IDao Members

        /// <summary>
        /// Picks one statement per Action value. FillAll, FillOne, Search and FillOneByName call
        /// stored procedures with a key and the company ID as arguments, and FillIDs runs a literal
        /// query batch. The DataTable comes from ExecuteDataTable, and null is returned when no
        /// action matches.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.FillAll)
                {
                    string sqlCmd = "Call Pro_FillAllRotation(" + Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }
                else if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.FillOne)
                {
                    string sqlCmd = "Call Pro_FillOneRotation(" + ValueConverter.Int(hdTemp[Fields.Rotation_1]) + "," + Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }
                else if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.Search)
                {
                    // Search looks the rotation up by Rotation_Key, the rule-row key, while
                    // FillOne and FillOneByName pass the Rotation_1 entry.
                    string sqlCmd = "Call Pro_SearchRotation(" + ValueConverter.Int(hdTemp[Fields.Rotation_Key]) + "," + Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }
                else if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.FillOneByName)
                {
                    string sqlCmd = "Call Pro_FillOneRotationByName(" + ValueConverter.Int(hdTemp[Fields.Rotation_1]) + "," + Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }
                else if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.FillIDs)
                {
                    string sqlCmd = String.Empty;
                    // Sends two SELECTs in one batch: the company's rotations ordered by
                    // Rotation_1, then the company's rotation rules. The caller receives whatever
                    // ExecuteDataTable builds from that batch.
                    sqlCmd = sqlCmd + " select * from ta_rotation ";
                    sqlCmd = sqlCmd + " where CompanyID = " + Users.CompanyID;
                    sqlCmd = sqlCmd + " order by Rotation_1; Select * from ta_rotation_rule Where CompanyID = " + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlCmd, out strMessage);
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the boolean from checkloginexist, which tests whether another rotation of the
        /// same company already uses the given Name. Returns false for a non-dictionary argument or
        /// for any action other than CheckExist.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                String sqlCmd = String.Empty;

                if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.CheckExist)
                {
                    // On insert, any row with the same name counts as a clash, and LIMIT 1 stops
                    // the lookup at the first one.
                    if ((Enums.CRUDMode)hdTemp[Fields.CRUDMode] == Enums.CRUDMode.Insert)
                    {
                        sqlCmd = "Select * From ta_rotation Where CompanyID ="
                                + Users.CompanyID + " and Name = '"
                                + SqlText(ValueConverter.Str(hdTemp[Fields.Name]))
                                + "' Limit 1;";
                    }
                    else if ((Enums.CRUDMode)hdTemp[Fields.CRUDMode] == Enums.CRUDMode.Update)
                    {
                        // On update, the row being edited is excluded by Rotation_1. Saving
                        // rotation 5 under its own unchanged name finds no clash, while taking the
                        // name of rotation 7 does.
                        sqlCmd = "Select * From ta_rotation Where CompanyID ="
                                + Users.CompanyID + " and Name = '"
                                + SqlText(ValueConverter.Str(hdTemp[Fields.Name])) + "' "
                                + " And Rotation_1 <> " + ValueConverter.Int(hdTemp[Fields.Rotation_1]);
                    }                    
                    return dataTier.checkloginexist(sqlCmd, out strMessage);    
                }
            }
            return false;
        }
        /// <summary>
        /// Handles only the Save action and returns the ValueConverter.Int form of
        /// GetExecuteScalar's result. Returns 0 when the argument isn't a dictionary or the action
        /// differs.
        /// </summary>
        int IDao.InsertData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                String sqlCmd = String.Empty;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.Save)
                {
                    if ((Enums.CRUDMode)hdTemp[Fields.CRUDMode] == Enums.CRUDMode.Insert)
                    {
                        // There is no column list, so the values land in ta_rotation's columns by
                        // position, starting with Null in the first column. Adding or reordering
                        // table columns changes where each value goes.
                        sqlCmd = "Insert Into ta_rotation Values ("
                                        + "Null,"
                                        + Users.CompanyID + ",'"
                                        + SqlText(ValueConverter.Str(hdTemp[StringTable.ResolveString(143341191)])) + "','"
                                        + SqlText(ValueConverter.Str(hdTemp[Fields.Name])) + "','"
                                        + SqlText(ValueConverter.Str(hdTemp[Fields.Description])) + "',"
                                        + ValueConverter.Int(hdTemp[Fields.No_of_Rule]) + ","
                                        + ValueConverter.Int(hdTemp[Fields.Max_Repeat_Cycle]) + ");";
                        // Appending a SELECT of the last inserted ID gives the batch a row holding
                        // the ID generated by the insert, ahead of the rule inserts.
                        sqlCmd = sqlCmd + "Select Last_Insert_ID();";
                        int i;
                        // Queues one placeholder rule row per repeat cycle, numbered from 1. A
                        // Max_Repeat_Cycle of 3 adds rows 1, 2 and 3, each with -1 codes and empty
                        // texts, and 0 or less adds none. Each row's first value is the session
                        // variable @MasterID_n for its own number, and its second is @counter_1.
                        for (i = 0; i < ValueConverter.Int(hdTemp[Fields.Max_Repeat_Cycle]); i++)
                        {
                            sqlCmd = sqlCmd + "Insert Into ta_rotation_rule Values("
                                    + "@MasterID_" + (i + 1).ToString()
                                    + ",@counter_1, "
                                    + (i + 1).ToString() + ",-1,-1,-1,'','','','',Null,"
                                    + Users.CompanyID + ");";

                        }
                        // Sets @counter_1 back to 0 at the end of the batch, so later statements
                        // in the same session see it at zero.
                        sqlCmd = sqlCmd + "SET @counter_1=0;";
                    }
                    else if ((Enums.CRUDMode)hdTemp[Fields.CRUDMode] == Enums.CRUDMode.Update)
                    {
                        // Rewrites the rotation chosen by Rotation_1 alone, stamps
                        // Update_TimeStamp with Sysdate() and sets Updated_By to an empty string.
                        sqlCmd = "Update ta_rotation Set "
                                       + "Name = '" + SqlText(ValueConverter.Str(hdTemp[StringTable.ResolveString(143341191)])) + "',"
                                       + "Short_Name = '" + SqlText(ValueConverter.Str(hdTemp[Fields.Name])) + "',"
                                       + "Description = '" + SqlText(ValueConverter.Str(hdTemp[Fields.Description])) + "',"
                                       + "No_Of_Rule = " + ValueConverter.Int(hdTemp[StringTable.ResolveString(145152904)]) + ","
                                       + "No_Of_Cycle = " + ValueConverter.Int(hdTemp[Fields.Max_Repeat_Cycle]) + ","
                                       + "Update_TimeStamp = Sysdate(), "
                                       + "Updated_By ='' "
                                    + "Where Rotation_1 = " + ValueConverter.Int(hdTemp[Fields.Rotation_1]) + ";";
                        // After the update, the batch lists the rotation's rule keys and then runs
                        // StringTable-resolved statements, one of them built around
                        // Max_Repeat_Cycle and CompanyID. They run in the order they are appended.
                        sqlCmd = sqlCmd + "Select Rotation_Key From ta_rotation_rule Where Rotation_1 = " + ValueConverter.Int(hdTemp[Fields.Rotation_1]) + ";";
                        sqlCmd = sqlCmd + StringTable.ResolveString(145152516);
                        sqlCmd = sqlCmd + StringTable.ResolveString(145152640) + ValueConverter.Int(hdTemp[Fields.Max_Repeat_Cycle])
                                        + StringTable.ResolveString(145152670) + Users.CompanyID + ";";
                        sqlCmd = sqlCmd + StringTable.ResolveString(145152375);
                        sqlCmd = sqlCmd + StringTable.ResolveString(145139692);
                    }
                    // The insert and update batches both go through the same scalar read, and its
                    // result is converted with ValueConverter.Int before being returned.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(sqlCmd, out strMessage));
                }
            }
            return 0;
        }
        /// <summary>
        /// Only SaveSetting is handled: it updates a single rotation rule row by Rotation_Key and
        /// returns UpdateDB's integer result, or 0 otherwise.
        /// </summary>
        int IDao.UpdateData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                String sqlCmd = String.Empty;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.SaveSetting)
                {
                    // Day_1, Rest_Day and Nextdayoff are stored as quoted text, while Updated_By
                    // is an integer read under a key resolved from StringTable.
                    sqlCmd = "Update ta_rotation_rule set "
                                + "Day_1 = '" + SqlText(ValueConverter.Str(hdTemp[Fields.Day_1])) + "', "
                                + "Rest_Day = '" + SqlText(ValueConverter.Str(hdTemp[Fields.Rest_Day])) + "',"
                                + "Nextdayoff = '" + SqlText(ValueConverter.Str(hdTemp[Fields.Nextdayoff])) + "',"
                                + "Update_TimeStamp = Sysdate(),"
                                + "Updated_By = " + ValueConverter.Int(hdTemp[StringTable.ResolveString(145139412)]) + ""
                                + " Where Rotation_Key = " + ValueConverter.Int(hdTemp[Fields.Rotation_Key]);
                    return dataTier.UpdateDB(sqlCmd, out strMessage);
                }
            }
            return 0;
        }
        /// <summary>
        /// For the Delete action, removes the rotation row chosen by Rotation_1. The WHERE clause
        /// has no CompanyID condition, so the key alone picks the row.
        /// </summary>
        int IDao.DeleteData(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                String sqlCmd = String.Empty;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.Delete)
                {
                    sqlCmd = sqlCmd + "Delete From ta_rotation Where Rotation_1 = " + ValueConverter.Int(hdTemp[Fields.Rotation_1]);
                }
                return dataTier.UpdateDB(sqlCmd, out strMessage);
            }
            return 0;
        }

        /// <summary>
        /// For the FillRotation action, gathers one employee's rotation data, the company's
        /// rotations and related sets into a single DataSet through one multi-statement batch.
        /// Returns null for any other input.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strMessage)
        {
            strMessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTemp[Fields.Action]) == Actions.FillRotation)
                {
                    string sqlCmd = string.Empty;
                    // Here the procedure is called with the company ID first and the quoted
                    // employee ID second.
                    sqlCmd = "call Pro_FillOneRotation(" + Users.CompanyID + ",'" + SqlText(ValueConverter.Str(hdTemp[Fields.EmployeeID])) + "');";
                    // The subquery must find at most one hr_en_shift row for the employee. If it
                    // finds none, it yields NULL, the comparison matches nothing and this result
                    // set comes back empty.
                    sqlCmd = sqlCmd + " Select * From ta_rotation "
                                 + " Where Rotation_1 = (Select Rotation_1 From hr_en_shift Where CompanyID ="
                                 + Users.CompanyID + " and Employeeid = '" + SqlText(ValueConverter.Str(hdTemp[Fields.EmployeeID])) + "');";
                    sqlCmd = sqlCmd + "Select * From ta_rotation "
                                    + "Where CompanyID =" + Users.CompanyID + ";";
                    sqlCmd = sqlCmd + StringTable.ResolveString(145139032) + Users.CompanyID + ";";
                    sqlCmd = sqlCmd + StringTable.ResolveString(145151881) + Users.CompanyID + StringTable.ResolveString(145151713);
                    // Picks the shift rule from the employee's hr_en_shift row whose STARTDATE to
                    // ENDDATE range contains the quoted SD value. The same at-most-one-row rule
                    // applies to this subquery.
                    sqlCmd = sqlCmd + " Select * From ta_shiftrule "
                               + " Where ShiftRule_1 = (Select ShiftRule_1 From hr_en_shift Where CompanyID ="
                               + Users.CompanyID + " and Employeeid = '" + SqlText(ValueConverter.Str(hdTemp[StringTable.ResolveString(145151268)])) + "'"
                               + " and '" + SqlText(ValueConverter.Str(hdTemp[Fields.SD])) + "' "
                               + " Between STARTDATE AND ENDDATE ); ";
                    sqlCmd = sqlCmd + StringTable.ResolveString(145151292) + Users.CompanyID + StringTable.ResolveString(145138972);
                    return dataTier.ExecuteDataSet(sqlCmd, out strMessage);
                }
            }
            return null;
        }
        #endregion
    }
}
