/*
 * Reads and updates records for the company in Users.CompanyID, including pending rows from
 * V0001_LEAVE_APPLICATION_CHECKER. Most SQL fragments, many dictionary keys and several ReadMode
 * values are fetched from StringTable at run time. Each member takes a HybridDictionary whose
 * ReadMode picks the statement. Numbers pass through ValueConverter.Int and text through StrDBSafe
 * before concatenation, and the per-instance MSDataTier runs the result. Two update modes refresh
 * Users.MakerConfig after a successful write, so later statements that embed it use the new value.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using EasyPay;
    using System;
    using System.Collections.Specialized;
    using System.Data;

    public class CheckerMaker : BaseDao, Model.DAO.IDao
    {
        /// <summary>
        /// Every member of the instance runs its SQL through this one data tier.
        /// </summary>
        private DAL.MSDataTier objMS = new DAL.MSDataTier();

        /// <summary>
        /// Returns a table for "INIT_FORM_LOAD" or "INIT_FORM_LOAD_WORKERS". For any other mode, or
        /// for non-dictionary input, it returns null without calling the data tier.
        /// </summary>
        DataTable Model.DAO.IDao.SelectData(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                string strQuery = string.Empty;
                if (ValueConverter.Str(dictData["ReadMode"]) == "INIT_FORM_LOAD")
                {
                    // A dictionary text value sits between two StringTable fragments, and the
                    // company id closes the statement. SelectDataSet builds the same opening
                    // statement for this mode.
                    strQuery = StringTable.ResolveString(144361770) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143117084)]) + StringTable.ResolveString(144361941) + Users.CompanyID;
                    return objMS.ExecuteDataTable(strQuery, out outErrorMsg);

                } else if (ValueConverter.Str(dictData["ReadMode"]) == "INIT_FORM_LOAD_WORKERS")
                {
                    // Only the company id varies here. The dataset version of this mode ends with
                    // the same text.
                    strQuery = StringTable.ResolveString(144361886) + Users.CompanyID;
                    return objMS.ExecuteDataTable(strQuery, out outErrorMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike SelectData, an unmatched ReadMode still reaches the data tier with an empty
        /// query. Only non-dictionary input returns null.
        /// </summary>
        System.Data.DataSet Model.DAO.IDao.SelectDataSet(object anyObject, out string outErrorMsg)
        {
            string strQuery = string.Empty;
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                // The first two checks are separate ifs and the third starts an if/else chain. If
                // more than one matched, the later assignment would replace the earlier text.
                if (ValueConverter.Str(dictData["ReadMode"]) == "FETCH_LEAVE_APPLICATION_PENDING_CHECKER")
                {
                    strQuery = "SELECT * FROM V0001_LEAVE_APPLICATION_CHECKER WHERE [Company_ID] = " + Users.CompanyID + "";
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144365476))
                {
                    strQuery = StringTable.ResolveString(144365495) + ValueConverter.Int(dictData[StringTable.ResolveString(144364802)]) + StringTable.ResolveString(144364818) + Users.CompanyID;
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == "INIT_FORM_LOAD")
                {
                    strQuery = StringTable.ResolveString(144361770) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143117084)]) + StringTable.ResolveString(144361941) + Users.CompanyID;
                    // Appends a second statement after the text SelectData uses for this mode, so
                    // both run in one batch.
                    strQuery = strQuery + StringTable.ResolveString(144364998) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictData["ReadMode"]) == "INIT_FORM_LOAD_WORKERS")
                {
                    // A statement built from a dictionary integer comes first, followed by the
                    // same worker text that SelectData runs on its own.
                    strQuery = StringTable.ResolveString(144364661) + ValueConverter.Int(dictData[StringTable.ResolveString(144364802)]) + StringTable.ResolveString(144364489) + Users.CompanyID;
                    strQuery = strQuery + StringTable.ResolveString(144361886) + Users.CompanyID;
                }
                return objMS.ExecuteDataSet(strQuery, out outErrorMsg);
            }
            return null;
        }

        /// <summary>
        /// Always returns 0 with an empty error message. The dictionary is cast, but no statement
        /// is built or run.
        /// </summary>
        int Model.DAO.IDao.InsertData(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
            }
            return 0;
        }

        int Model.DAO.IDao.UpdateData(object anyObject, out string outErrorMsg)
        {
            string strQuery = string.Empty;
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                if (ValueConverter.Str(dictData["ReadMode"]) == "CHECKER_APPROVE_HISTORY")
                {
                    // APPROVED_RECORDS must hold a string array. Each entry is pipe-separated:
                    // field 0 is text and fields 1 to 3 are integers. For abc|7|9|1, the first
                    // statement gets 7, 9 and abc, and the second gets abc, 7, 9 and 1. An entry
                    // with fewer than four fields throws IndexOutOfRangeException while the second
                    // statement is built.
                    foreach (string row in (string[])dictData["APPROVED_RECORDS"])
                    {
                        string[] ApprovedRows = ValueConverter.Str(row).Split('|');
                        strQuery = strQuery + StringTable.ResolveString(144364435) + ValueConverter.Int(ApprovedRows[1])
                            + StringTable.ResolveString(144364106) + ValueConverter.Int(ApprovedRows[2])
                            + StringTable.ResolveString(144364040) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143117084)])
                            + StringTable.ResolveString(144364258) + ValueConverter.StrDBSafe(ApprovedRows[0])
                            + StringTable.ResolveString(144364236) + Users.CompanyID
                            + StringTable.ResolveString(143387411);
                        strQuery += StringTable.ResolveString(143128925);
                        strQuery += StringTable.ResolveString(144364198);
                        strQuery = strQuery + StringTable.ResolveString(144363822) + ValueConverter.StrDBSafe(ApprovedRows[0])
                            + StringTable.ResolveString(143282923) + ValueConverter.Int(ApprovedRows[1])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(ApprovedRows[2])
                            + StringTable.ResolveString(143288297) + Users.CompanyID
                            + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143117084)])
                            + StringTable.ResolveString(143332080) + ValueConverter.Int(ApprovedRows[3])
                            + StringTable.ResolveString(143290360);
                        strQuery += StringTable.ResolveString(143333946);
                    }
                    // The statements for all entries accumulate and run in a single UpdateDB call,
                    // whose count is returned. An empty array sends an empty query.
                    return objMS.UpdateDB(strQuery, out outErrorMsg);
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144363833))
                {
                    // This mode branches again on another dictionary entry compared with two
                    // StringTable values. If neither matches, strQuery stays empty and is still
                    // passed to UpdateDB.
                    if (ValueConverter.Str(dictData[StringTable.ResolveString(144363792)]) == StringTable.ResolveString(144364013))
                    {
                        // A true flag gives one statement from two dictionary integers and the
                        // company id. Otherwise a multi-statement batch is built from the first
                        // integer and the company id.
                        if (ValueConverter.Bool(dictData[StringTable.ResolveString(144364019)]))
                        {
                            strQuery = StringTable.ResolveString(144363981) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)])
                                + StringTable.ResolveString(144363915) + ValueConverter.Int(dictData[StringTable.ResolveString(144363647)])
                                + StringTable.ResolveString(143254392) + Users.CompanyID
                                + StringTable.ResolveString(143288242);
                        }
                        else
                        {
                            strQuery = StringTable.ResolveString(144363606);
                            strQuery = strQuery + StringTable.ResolveString(144363560) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)]) + StringTable.ResolveString(144363714);
                            strQuery += StringTable.ResolveString(144363734);
                            strQuery = strQuery + StringTable.ResolveString(144363688) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)])
                                + StringTable.ResolveString(143331851) + Users.CompanyID
                                + StringTable.ResolveString(143290360);
                            strQuery += StringTable.ResolveString(143333946);
                        }
                    }
                    else if (ValueConverter.Str(dictData[StringTable.ResolveString(144363792)]) == StringTable.ResolveString(144367398))
                    {
                        strQuery = StringTable.ResolveString(144367402);
                        // The comma-separated list is walked in order, and each entry converting
                        // above 0 adds its own block that also embeds Users.MakerConfig through
                        // StrDBSafe. For 3,0,5, blocks are added for 3 and 5, and the 0 is
                        // skipped.
                        string[] levelIds = ValueConverter.Str(dictData[StringTable.ResolveString(143182592)]).Split(',');
                        for (int index = 0; index < levelIds.Length; index++)
                        {
                            if (ValueConverter.Int(levelIds[index]) > 0)
                            {
                                strQuery = strQuery + StringTable.ResolveString(144367590) + ValueConverter.Int(levelIds[index]) + StringTable.ResolveString(144367550);
                                strQuery += StringTable.ResolveString(144367491);
                                strQuery = strQuery + StringTable.ResolveString(144367205) + ValueConverter.StrDBSafe(Users.MakerConfig)
                                    + StringTable.ResolveString(144367187) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)])
                                    + StringTable.ResolveString(144367165) + ValueConverter.Int(levelIds[index])
                                    + StringTable.ResolveString(144367120) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)])
                                    + StringTable.ResolveString(143288297) + ValueConverter.Int(levelIds[index])
                                    + StringTable.ResolveString(143331851) + Users.CompanyID
                                    + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(Users.MakerConfig)
                                    + StringTable.ResolveString(144366971);
                            }
                        }
                    }
                    return objMS.UpdateDB(strQuery, out outErrorMsg);
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144366899))
                {
                    strQuery = strQuery + StringTable.ResolveString(144366860) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(144367096)])
                        + StringTable.ResolveString(144367060) + Users.CompanyID
                        + StringTable.ResolveString(143288242);
                    // Users.MakerConfig is reloaded from the database only when the update touched
                    // a row. In that case outErrorMsg holds the scalar read's error text instead
                    // of the update's.
                    int updatedRows = objMS.UpdateDB(strQuery, out outErrorMsg);
                    if (updatedRows > 0)
                    {
                        Users.MakerConfig = ValueConverter.Str(objMS.GetExecuteScalar(StringTable.ResolveString(144367016) + Users.CompanyID, out outErrorMsg));
                    }
                    return updatedRows;
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144366719))
                {
                    // This mode and the next share one shape: a mode-specific dictionary integer,
                    // a second integer read under a key used across this method, and the company
                    // id. Only the leading fragment and the first key differ.
                    strQuery = StringTable.ResolveString(144366681) + ValueConverter.Int(dictData[StringTable.ResolveString(144366820)])
                        + StringTable.ResolveString(144366832) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return objMS.UpdateDB(strQuery, out outErrorMsg);
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144366803))
                {
                    strQuery = StringTable.ResolveString(144366781) + ValueConverter.Int(dictData[StringTable.ResolveString(144366461)])
                        + StringTable.ResolveString(144366832) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return objMS.UpdateDB(strQuery, out outErrorMsg);
                }
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144366417))
                {
                    // Two statements are combined. The first embeds three dictionary integers, the
                    // company id and the shared integer. The second embeds a dictionary text
                    // value, the company id and the same integer.
                    strQuery = strQuery + StringTable.ResolveString(144366389) + ValueConverter.Int(dictData[StringTable.ResolveString(144366820)])
                        + StringTable.ResolveString(144366550) + ValueConverter.Int(dictData[StringTable.ResolveString(144366461)])
                        + StringTable.ResolveString(144366480) + ValueConverter.Int(dictData[StringTable.ResolveString(144366164)])
                        + StringTable.ResolveString(142994409) + Users.CompanyID
                        + StringTable.ResolveString(144366124) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)]);
                    strQuery = strQuery + StringTable.ResolveString(144366093) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(144367096)])
                        + StringTable.ResolveString(144366301) + Users.CompanyID
                        + StringTable.ResolveString(144366124) + ValueConverter.Int(dictData[StringTable.ResolveString(144363960)]);
                    int updatedRows = objMS.UpdateDB(strQuery, out outErrorMsg);
                    if (updatedRows > 0)
                    {
                        // On success the session value is taken straight from the dictionary in
                        // its StrDBSafe form, not re-read from the database as the other
                        // refreshing mode does.
                        Users.MakerConfig = ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(144367096)]);
                    }
                    return updatedRows;
                }
            }
            // Non-dictionary input and unmatched modes return 0 with an empty error message.
            return 0;
        }

        /// <summary>
        /// Always returns false; no lookup is made.
        /// </summary>
        bool Model.DAO.IDao.CheckRecordExist(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike the other members, this one does not return early. An unmatched mode or
        /// non-dictionary input still sends the empty strQuery to UpdateDB.
        /// </summary>
        int Model.DAO.IDao.DeleteData(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            string strQuery = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144366228))
                {
                    strQuery += StringTable.ResolveString(144365926);
                    // The same dictionary integer is embedded in each of the three statements
                    // after the opening fragment, so all of them use one value.
                    strQuery = strQuery + StringTable.ResolveString(144365945) + ValueConverter.Int(dictData[StringTable.ResolveString(144366068)]) + StringTable.ResolveString(142890277);
                    strQuery = strQuery + StringTable.ResolveString(144366019) + ValueConverter.Int(dictData[StringTable.ResolveString(144366068)]) + StringTable.ResolveString(143333946);
                    strQuery = strQuery + StringTable.ResolveString(144365647) + ValueConverter.Int(dictData[StringTable.ResolveString(144366068)]) + StringTable.ResolveString(143387411);
                }
                else if (ValueConverter.Str(dictData["ReadMode"]) == StringTable.ResolveString(144365576))
                {
                    // A single statement built from one dictionary integer and the company id.
                    strQuery = strQuery + StringTable.ResolveString(144365796) + ValueConverter.Int(dictData[StringTable.ResolveString(144364802)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
            }
            return objMS.UpdateDB(strQuery, out outErrorMsg);
        }
    }
}
