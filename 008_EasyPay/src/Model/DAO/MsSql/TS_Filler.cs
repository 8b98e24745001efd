/*
 * Turns HybridDictionary requests into SQL text and runs that text through one MSDataTier
 * instance. Every IDao method reads the entry resolved from 143289925 as a selector and compares
 * it with fixed resolved strings to choose a statement. It then splices in values converted by
 * ValueConverter.Int or StrDBSafe and hands the text to ExecuteDataTable, UpdateDB or
 * checkloginexist. Error text from the data tier comes back through each method's out parameter.
 * For an absent key, the HybridDictionary indexer returns null, and that null is what reaches the
 * converters.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao methods are implemented explicitly, so they are reached only through an IDao
    /// reference. The class holds no state beyond the data-tier object.
    /// </summary>
    public class TS_Filler : BaseDao, IDao
    {

        #region Public Services


        #region" Variables "

        /// <summary>
        /// Created with the instance and shared by every method. Each call passes its own complete
        /// query text, so nothing carries over between calls.
        /// </summary>
        MSDataTier objSQLHelper = new MSDataTier();

        #endregion

        //Select
        #region IDao Members

        System.Data.DataTable IDao.SelectData(object objParameter, out string strErrMessage)
        {
            // Starts empty. If the selector matches none of the three branches below, this empty
            // text is what reaches ExecuteDataTable.
            string strQuery = string.Empty;
            strErrMessage = string.Empty;

            #region Input Checking

            // Any argument that is not a HybridDictionary, null included, skips all work and
            // returns null.
            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                #region To get all records(without any filter) from Table
                // The first selector branch takes a fixed query with no values spliced in.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145602897))
                {
                    strQuery = StringTable.ResolveString(145602860);
                }
                #endregion

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145000404))
                {
                    // The integer form of the entry resolved from 143167736 is appended straight
                    // after the fixed text. ValueConverter.Int is the only formatting applied to
                    // it.
                    strQuery = StringTable.ResolveString(145000353) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]);
                }

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145000110))
                {
                    strQuery = StringTable.ResolveString(145000071);
                    // Two optional integer filters, each used only when above zero. With 5 and 9,
                    // the first fragment, 5, a joining fragment and 9 are appended. With 5 and 0,
                    // only the first fragment and 5 are appended. With 0 and 9, the leading
                    // fragment from 144999611 is used instead of the one from 144999675, followed
                    // by 9. With neither, the base query runs unfiltered.
                    if (ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144973378)]) > 0 && ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999658)]) > 0)
                    {
                        strQuery = strQuery + StringTable.ResolveString(144999675) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144973378)]) + StringTable.ResolveString(144999591) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999658)]);
                    }
                    else if (ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144973378)]) > 0)
                    {
                        strQuery = strQuery + StringTable.ResolveString(144999675) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144973378)]);
                    }
                    else if (ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999658)]) > 0)
                    {
                        strQuery = strQuery + StringTable.ResolveString(144999611) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999658)]);
                    }
                }
                //---------------------------------- DataTable Return----------------------
                return objSQLHelper.ExecuteDataTable(strQuery, out strErrMessage);


                #endregion

            }

            return null;
        }
        //Insert
        int IDao.InsertData(object objParameter, out string strErrMessage)
        {
            // The result stays 0 unless the matching selector leads to an UpdateDB call.
            strErrMessage = string.Empty;
            string strQuery = string.Empty;
            int intResult = 0;

            #region Input Checking

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                // Only one selector value triggers an insert. Any other value skips the database
                // and returns 0.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144999577))
                {
                    string strSites = ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143376834)]);
                    // The comma-separated entry is split without trimming, so each piece goes to
                    // ValueConverter.Int exactly as written.
                    string[] arrSite = strSites.Split(',');

                    // Statements for every id are gathered into this single text, which is sent in
                    // one UpdateDB call after the loop.
                    strQuery = StringTable.ResolveString(144365926);

                    foreach (string s in arrSite)
                    {
                        // Pieces that convert to 0 are skipped. For "3,7", where both pieces are
                        // non-zero, the loop appends three statements per id, six in all.
                        if ((ValueConverter.Int(s) != 0))
                        {
                            // Each of the three statements combines the same two integer entries
                            // with the current id. Only the fixed fragments around those values
                            // differ between the statements.
                            strQuery = strQuery + StringTable.ResolveString(144999274) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]) + StringTable.ResolveString(144999395) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999331)]) + StringTable.ResolveString(144999346) + ValueConverter.Int(s) + StringTable.ResolveString(144417983);
                            // A separator follows the first and second statements of each id but
                            // not the third. The next id's first statement is appended directly
                            // after that third statement.
                            strQuery = strQuery + StringTable.ResolveString(143926141);

                            strQuery = strQuery + StringTable.ResolveString(144999274) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]) + StringTable.ResolveString(144999026) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999331)]) + StringTable.ResolveString(144998920) + ValueConverter.Int(s) + StringTable.ResolveString(144999113);
                            strQuery = strQuery + StringTable.ResolveString(143926141);

                            strQuery = strQuery + StringTable.ResolveString(144999133) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(144999331)]) + StringTable.ResolveString(143331851) + ValueConverter.Int(s) + StringTable.ResolveString(144998750);
                        }

                    }

                    // UpdateDB's return value is passed through ValueConverter.Int before it
                    // becomes the method's result.
                    intResult = ValueConverter.Int(objSQLHelper.UpdateDB(strQuery, out strErrMessage));
                }

                return intResult;
            }
            #endregion
            return intResult;

        }

        /// <summary>
        /// Builds a lookup for the integer form of the id and returns true when the returned table
        /// has any row. The data tier's error text is kept in a local variable and not passed back.
        /// </summary>
        private bool Check_record(string strfill_id)
        {
            string strErrmsg = string.Empty;
            string strQuery = string.Empty;

            strQuery = StringTable.ResolveString(144998696) + ValueConverter.Int(strfill_id) + StringTable.ResolveString(144998518);

            System.Data.DataTable dt = new System.Data.DataTable();
            // The empty DataTable created above is replaced by the table the data tier returns,
            // and the row check reads that returned table.
            dt = objSQLHelper.ExecuteDataTable(strQuery, out strErrmsg);

            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        //Update
        int IDao.UpdateData(object objParameter, out string strErrMessage)
        {
            // Unlike InsertData, the UpdateDB call below runs whether or not the argument is a
            // dictionary with the matching selector. In those cases it receives empty text.
            strErrMessage = string.Empty;
            string strQuery = string.Empty;
            int intResult = 0;

            #region Input Checking

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145028832))
                {
                    // Ten text entries pass through StrDBSafe between fixed fragments. The integer
                    // entry resolved from 143333753 comes last, and DeleteData uses the same key.
                    strQuery = StringTable.ResolveString(145028857) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(145028783) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145028701)]) + StringTable.ResolveString(145028794) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145028652)]) + StringTable.ResolveString(145028758) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145028669)]) + StringTable.ResolveString(145028451) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(142652900)]) + StringTable.ResolveString(143201338) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143383733)]) + StringTable.ResolveString(145028467) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143383395)]) + StringTable.ResolveString(145028428) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145028610)]) + StringTable.ResolveString(145028441) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145028627)]) + StringTable.ResolveString(145028405) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143292916)]) + StringTable.ResolveString(145028359) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]);
                }

            }

            #endregion

            // UpdateDB's value is returned unconverted here, whereas InsertData passes it through
            // ValueConverter.Int.
            intResult = objSQLHelper.UpdateDB(strQuery, out strErrMessage);

            return intResult;

        }
        //Delete
        int IDao.DeleteData(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;

            #region Input Checking

            // There is no type check before the cast. A non-HybridDictionary argument throws
            // InvalidCastException here, while null passes the cast and then fails at the indexer
            // read below.
            System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

            string strQuery = string.Empty;


            if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144998435))
            {
                // The id goes through ValueConverter.Int between two fixed fragments. An unmatched
                // selector leaves the text empty, and that empty text is still sent to UpdateDB.
                strQuery = StringTable.ResolveString(144998460) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290113);
            }

            #endregion

            return objSQLHelper.UpdateDB(strQuery, out strErrMessage);
        }

        /// <summary>
        /// Returns true only when the selector matches and checkloginexist reports a hit for the
        /// StrDBSafe-converted entry wrapped in fixed fragments. Every other path returns false
        /// with an empty message.
        /// </summary>
        bool IDao.CheckRecordExist(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                string strQuery = string.Empty;

                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {
                    strQuery = StringTable.ResolveString(143011504) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(143288107);

                    return objSQLHelper.checkloginexist(strQuery, out strErrMessage);
                }
            }
            return false;

        }
        #endregion
        #endregion
    }
}
