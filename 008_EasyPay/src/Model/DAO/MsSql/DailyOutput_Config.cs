/*
 * Reads and maintains worker configuration rows in dbWorkerConfig, mostly scoped to the school in
 * Users.CompanyID, through the IDao interface. Each method takes a HybridDictionary, picks its SQL
 * by SQLFunType and runs it on the shared MSDataTier, with errors returned in ErrMsg. The config
 * row's ID and several other values are read under resolved keys, and the CTCChart and
 * WorkerCategory columns link rows to a chart and a category. CheckRecordExist, DeleteData and
 * SelectObject let a caller test for clashes, remove the other rows of a chart and category, and
 * read back a row's CTCChart.
 */
using System.Collections.Specialized;
using System.Data;
using DAL;



namespace EasyPay.Model.DAO.MsSql
{
    public class DailyOutput_Config : BaseDao, IDao
    {

        private MSDataTier MSTier = new MSDataTier();

      


        #region "  IDao  "  

        /// <summary>
        /// Retrieve worker configuration
        /// </summary>
        DataTable IDao.SelectData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;
                // Select_DailyChart and Qry_DailyConfigBycompanyno return the same school filter.
                // The latter writes the ID as a quoted string.
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Select_DailyChart)
                {
                    string SQLString = "Select * From dbWorkerConfig where SchoolID=" + Users.CompanyID;
                    return MSTier.ExecuteDataTable(SQLString, out ErrMsg);
                }
                else if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Qry_DailyChart_FindByPK)
                {
                    // Returns a single row by WorkerConfigId, still limited to the school.
                    string SQLString = "Select * from dbWorkerConfig where WorkerConfigId=" + ValueConverter.Int(Input1[StringTable.ResolveString(144414974)]) + " and SchoolID=" + Users.CompanyID;
                    return MSTier.ExecuteDataTable(SQLString, out ErrMsg);
                }
                else if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Qry_DailyConfigBycompanyno)
                {
                    string SQLString = "Select * From dbWorkerConfig where SchoolID='" + Users.CompanyID + "'";
                    return MSTier.ExecuteDataTable(SQLString, out ErrMsg);
                }
            }
            return null;


        }

        /// <summary>
        /// Insert data into the Database
        /// </summary>
        int IDao.InsertData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string SQLString = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;

                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Insert_DailyChart)
                {
                    // Under Insert_DailyChart, the school's rows for the WorkerCategory given in
                    // SQLCurRefName are deleted, with a resolved fragment appended after the
                    // company filter. The method then returns the UpdateDB result.
                    SQLString = "Delete from dbWorkerConfig Where WorkerCategory='" + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLCurRefName]) + "' and SchoolID=" + Users.CompanyID + StringTable.ResolveString(144205740);
                    return MSTier.UpdateDB(SQLString, out ErrMsg);
                }
            }
            // Any other input returns 1, not the 0 that the other methods here return.
            return 1;
        }

        /// <summary>
        /// Check Record if it exist in the database table.
        /// </summary>
        bool IDao.CheckRecordExist(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Input is HybridDictionary)
            {
                HybridDictionary Input2 = (HybridDictionary)Input;
                string SQLQuery = string.Empty;

                if (ValueConverter.Str(Input2[QueryConstants.SQLFunType]) == Enums.SQLFunType.Ins_CtcClass)
                {
                    // For Ins_CtcClass, Save checks whether any row of the school already uses the
                    // CTCChart value in SQLCurRefAID. Update does the same but skips the row being
                    // edited. The mode is unboxed straight to the enum, and any other mode leaves
                    // SQLQuery empty for the shared call at the end.
                    if ((Enums.CRUDMode)Input2[QueryConstants.SQLFunCRUDMode] == Enums.CRUDMode.Save)
                    {
                        SQLQuery = "Select * from dbWorkerConfig where SchoolID=" + Users.CompanyID +
                                                    " and CTCChart='" + ValueConverter.StrDBSafe(Input2[QueryConstants.SQLCurRefAID]) + "'";
                    }

                    else if ((Enums.CRUDMode)Input2[QueryConstants.SQLFunCRUDMode] == Enums.CRUDMode.Update)
                    {
                        SQLQuery = "Select * from dbWorkerConfig where SchoolID=" + Users.CompanyID +
                                                    " and CTCChart='" + ValueConverter.StrDBSafe(Input2[QueryConstants.SQLCurRefAID]) + "' and WorkerConfigId<>" + ValueConverter.Int(Input2[StringTable.ResolveString(144414974)]) + "";
                    }
                }
                else if (ValueConverter.Str(Input2[QueryConstants.SQLFunType]) == Enums.SQLFunType.Chk_ClstbByCTC)
                {
                    // This check takes the school ID from the input rather than from
                    // Users.CompanyID. It adds a filter on the config ID only when the classifier
                    // equals a resolved value.
                    SQLQuery = "Select * From dbWorkerConfig Where SchoolID=" + ValueConverter.Int(Input2[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(Input2[QueryConstants.SQLQueryClassifier]) == StringTable.ResolveString(143282086))
                    {
                        SQLQuery = SQLQuery + StringTable.ResolveString(144205157) + ValueConverter.Int(Input2[StringTable.ResolveString(144414974)]);
                    }
                    return MSTier.checkloginexist(SQLQuery, out ErrMsg);
                }
                else if (ValueConverter.Str(Input2[QueryConstants.SQLFunType]) == Enums.SQLFunType.Insert_DailyChart)
                {
                    // The exact string "False" under this key returns false without running a
                    // query. Any other converted value builds a check from that value and two
                    // integer IDs.
                    if (ValueConverter.Str(Input2[StringTable.ResolveString(144205183)]) != "False")
                    {
                        SQLQuery = StringTable.ResolveString(144205150) + ValueConverter.StrDBSafe(Input2[StringTable.ResolveString(144205183)]) + StringTable.ResolveString(144205309) +
                            ValueConverter.Int(Input2[StringTable.ResolveString(144414974)]) + StringTable.ResolveString(144205271) + ValueConverter.Int(Input2[StringTable.ResolveString(144205237)]);
                    }
                    else
                        return false;
                }
                // Ins_CtcClass and Insert_DailyChart both reach this shared call. Other function
                // types run it with an empty query.
                return MSTier.checkloginexist(SQLQuery, out ErrMsg);
            }
            return false;
        }

        /// <summary>
        /// Delete data from the Database
        /// </summary>
        int IDao.DeleteData(object Input, out string ErrMsg)
        {
            ErrMsg = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;
                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Ins_CtcAttdClass2)
                {
                    // Deletes every config row of the school with the same CTCChart and
                    // WorkerCategory except the row whose ID is given, so only that row remains
                    // for the pair. WorkerCategory is compared with the integer value of another
                    // resolved key, written as a quoted string.
                    string SQLQuery = "Delete from dbWorkerConfig where WorkerConfigId<>" + ValueConverter.Int(Input1[StringTable.ResolveString(144205237)]);
                    SQLQuery = SQLQuery + " and  CTCChart='" + ValueConverter.StrDBSafe(Input1[QueryConstants.SQLCurRefName]) + "'" +
                                        " And WorkerCategory='" + ValueConverter.Int(Input1[StringTable.ResolveString(144414974)]) + "' and SchoolID=" + Users.CompanyID;
                    return MSTier.UpdateDB(SQLQuery, out ErrMsg);
                }
            }

            // Input that is not a dictionary, or any other function type, returns 0.
            return 0;
        }

        object IDao.SelectObject(object Input, out string ErrMsg)
        {
            string SQLQuery = string.Empty;
            ErrMsg = string.Empty;

            if (Input is HybridDictionary)
            {
                HybridDictionary Input1 = (HybridDictionary)Input;

                if (ValueConverter.Str(Input1[QueryConstants.SQLFunType]) == Enums.SQLFunType.Insert_DailyChart)
                {
                    // Reads the CTCChart of one config row in the school. For other function
                    // types, or input that is not a dictionary, the empty query is still passed to
                    // GetExecuteScalar.
                    SQLQuery = "Select CTCChart from dbWorkerConfig where SchoolID=" + Users.CompanyID + " and WorkerConfigId=" + ValueConverter.Int(Input1[StringTable.ResolveString(144414974)]);
                }

            }

            return MSTier.GetExecuteScalar(SQLQuery, out ErrMsg);

        }

        #endregion
    }
}
