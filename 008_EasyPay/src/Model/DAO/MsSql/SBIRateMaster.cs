/*
 * Builds SQL text for the SBI rate master operations from resolved string fragments and values in
 * a HybridDictionary, and runs it through one MSDataTier held by the instance. Each IDao method
 * acts only when the parameter object is a HybridDictionary. It picks a branch by comparing the
 * dictionary's MessageTypes.Type entry with a message-type string. The insert and update branches
 * run a scalar lookup first and write only when that lookup allows it. They report the outcome
 * through sMessage and return an int result that stays 0 when nothing is written.
 */
using System;
using System.Data;
using DAL;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class SBIRateMaster : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier, and every method of that instance sends its
        /// queries through it.
        /// </summary>
        DAL.MSDataTier dataTier = new MSDataTier();

        #region IDaos Members

        /// <summary>
        /// Returns null when the parameter is not a HybridDictionary. When the type matches none of
        /// the three branches, SelectSqlQuery stays empty and is still passed to ExecuteDataTable.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object oParameters, out string sMessage)
        {
            string SelectSqlQuery = string.Empty;
            sMessage = string.Empty;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144816445))
                {
                    SelectSqlQuery = StringTable.ResolveString(144816393);
                }
                else if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144816627))
                {
                    // The paytype_name value goes through StrDBSafe before it is placed between
                    // the two fragments.
                    SelectSqlQuery = StringTable.ResolveString(144816589) + ValueConverter.StrDBSafe(hybrid["paytype_name"]) + StringTable.ResolveString(143288107);
                }
                else if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144816131))
                {
                    SelectSqlQuery = StringTable.ResolveString(144816157);
                }

                return dataTier.ExecuteDataTable(SelectSqlQuery, out sMessage);
            }
            return null;
        }

        /// <summary>
        /// Both branches follow the same pattern: a scalar lookup decides whether the write runs,
        /// and otherwise sMessage carries a refusal text while iResult stays 0.
        /// </summary>
        int IDao.InsertData(object oParameters, out string sMessage)
        {
            sMessage = string.Empty;
            string sqlQuery = string.Empty;
            object results = null;
            int iResult = 0;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.SAVE)
                {
                    sqlQuery = StringTable.ResolveString(144816287) + ValueConverter.StrDBSafe(hybrid["payeffectfrom_code"]) + StringTable.ResolveString(143288107);

                    // The scalar result is converted to a string so that the emptiness test below
                    // can compare it with string.Empty.
                    results = ValueConverter.Str(dataTier.GetExecuteScalar(sqlQuery, out sMessage));

                    // The insert runs only when the lookup yields an empty string. Any other value
                    // is treated as an existing record.
                    if (string.Empty.Equals(results))
                    {
                        sqlQuery = StringTable.ResolveString(144803632) + ValueConverter.StrDBSafe(hybrid["payeffectfrom_code"]) + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(hybrid["effective_to"]) + StringTable.ResolveString(143273497);
                        iResult = dataTier.UpdateDB(sqlQuery, out sMessage);
                    }
                    else
                    {
                        sMessage = "Record Already Exist";
                    }
                }
                else if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144803763))
                {
                    sqlQuery = StringTable.ResolveString(144803727) + ValueConverter.StrDBSafe(hybrid["paytype_name"]) + StringTable.ResolveString(144803402) + ValueConverter.StrDBSafe(hybrid[StringTable.ResolveString(143686267)]) + StringTable.ResolveString(143288107);

                    results = dataTier.GetExecuteScalar(sqlQuery, out sMessage);

                    if ((ValueConverter.Int(results) <= 0))
                    {
                        // Amount is rounded to two places before it is placed in the text, for
                        // example 10.456 becomes 10.46.
                        sqlQuery = StringTable.ResolveString(144803380) + ValueConverter.StrDBSafe(hybrid["paytype_name"]) + StringTable.ResolveString(143332080) + System.Math.Round(ValueConverter.Dbl(hybrid["Amount"]), 2) + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(hybrid[StringTable.ResolveString(143686267)]) + StringTable.ResolveString(143273497);

                        // A further fragment is appended, and the whole batch runs through
                        // GetExecuteScalar. iResult is therefore the batch's scalar converted to
                        // int, not a row count from UpdateDB.
                        sqlQuery = sqlQuery + StringTable.ResolveString(142894234);

                        iResult = ValueConverter.Int(dataTier.GetExecuteScalar(sqlQuery, out sMessage));
                    }
                    else
                    {
                        sMessage = StringTable.ResolveString(144026234);
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// The UPDATE branch returns UpdateDB's result. The second branch reuses the same lookup
        /// text as the second insert branch, and writes only when that lookup returns a positive
        /// value.
        /// </summary>
        int IDao.UpdateData(object oParameters, out string sMessage)
        {
            sMessage = string.Empty;
            string sqlQuery = string.Empty;
            int iResult = 0;
            int resultCount = 0;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.UPDATE)
                {
                    sqlQuery = StringTable.ResolveString(144803516) + ValueConverter.StrDBSafe(hybrid["effective_to"]) + StringTable.ResolveString(144803189) + ValueConverter.StrDBSafe(hybrid["payeffectfrom_code"]) + StringTable.ResolveString(143274813);
                    iResult = dataTier.UpdateDB(sqlQuery, out sMessage);
                }
                else if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144803118))
                {
                    sqlQuery = StringTable.ResolveString(144803727) + ValueConverter.StrDBSafe(hybrid["paytype_name"]) + StringTable.ResolveString(144803402) + ValueConverter.StrDBSafe(hybrid[StringTable.ResolveString(143686267)]) + StringTable.ResolveString(143288107);

                    resultCount = ValueConverter.Int(dataTier.GetExecuteScalar(sqlQuery, out sMessage));

                    if ((resultCount > 0))
                    {
                        // The positive value from the lookup is appended as the last value of the
                        // update text. The lookup result therefore serves both as the existence
                        // test and as part of the write.
                        sqlQuery = StringTable.ResolveString(144803130) + System.Math.Round(ValueConverter.Dbl(hybrid["Amount"]), 2) + StringTable.ResolveString(144803309) + resultCount;
                        iResult = dataTier.UpdateDB(sqlQuery, out sMessage);
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Integer values such as Friend_Status_Code go through ValueConverter.Int and are appended
        /// without StrDBSafe.
        /// </summary>
        int IDao.DeleteData(object oParameters, out string sMessage)
        {
            string sSqlQuery = string.Empty;
            sMessage = string.Empty;
            int iResult = 0;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.DELETE_CHILD_GRID)
                {
                    sSqlQuery = StringTable.ResolveString(144803251) + ValueConverter.Int(hybrid["Friend_Status_Code"]) + StringTable.ResolveString(143288242);
                }
                else if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144802927))
                {
                    sSqlQuery = StringTable.ResolveString(144802939) + ValueConverter.StrDBSafe(hybrid["paytype_name"]) + StringTable.ResolveString(143274813);
                }
                // This runs for any HybridDictionary, so an unmatched type sends an empty query to
                // UpdateDB.
                iResult = dataTier.UpdateDB(sSqlQuery, out sMessage);
            }
            return iResult;
        }

        /// <summary>
        /// bResult starts true and becomes false only when the type matches and the lookup returns
        /// a value above 0. Non-dictionary input and unmatched types both return true. The type
        /// string is the same one DeleteData compares against its second branch.
        /// </summary>
        bool IDao.CheckRecordExist(object oParameters, out string sMessage)
        {
            string SelectSqlQuery = string.Empty;
            bool bResult = true;
            sMessage = string.Empty;
            int selectData = 0;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;
                hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == StringTable.ResolveString(144802927))
                {
                    SelectSqlQuery = StringTable.ResolveString(144802878) + ValueConverter.StrDBSafe(hybrid["paytype_name"]) + StringTable.ResolveString(143274813);

                    selectData = ValueConverter.Int(dataTier.GetExecuteScalar(SelectSqlQuery, out sMessage));
                    if (selectData > 0)
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }
        #endregion
    }
}
