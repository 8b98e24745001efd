/*
 * Reads and writes rows of the TS_Client table through the IDao interface, building SQL text from
 * a HybridDictionary whose "key" entry picks the statement to run. Each method checks the key,
 * appends values from named dictionary entries, and passes the finished text to the shared
 * MSDataTier field. Insert and update can append extra statements for a comma-separated list of
 * linked ids, so one batch carries the client row and its links. Results come back as a DataTable,
 * an identity, a row count or a bool, with any error text in errMsg.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Model;
using DAL;
using Conversion;
namespace EasyPay.Model.DAO.MsSql
{
    public class TS_Client : BaseDao, IDao
    {

        #region Constructor

        /// <summary>
        /// Every method below sends its SQL through this one data tier instance.
        /// </summary>
        MSDataTier dt = new MSDataTier();
        public TS_Client()
        {
        }
        #endregion

        #region IDao Members

        /// <summary>
        /// Returns null when criteria is not a HybridDictionary; with an unrecognised key, strSQL
        /// stays empty and is still passed to ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string errMsg)
        {
            string strSQL = string.Empty;
            errMsg = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary criTable = (HybridDictionary)criteria;

                // "BlankRecord" returns a single TotalRow count over the whole table rather than
                // client rows.
                if (ValueConverter.Str(criTable["key"]) == "BlankRecord")
                {
                    strSQL = "Select Count(Identity_No) As TotalRow From TS_Client ";
                }
                else if (ValueConverter.Str(criTable["key"]) == "RecordContent")
                {
                    // identity_no goes through ValueConverter.Int, so the SQL always carries an
                    // integer literal here.
                    strSQL = "Select * From TS_Client Where Identity_No = " + ValueConverter.Int(criTable["identity_no"]) ;

                }
                else if (ValueConverter.Str(criTable["key"]) == "TS_Client_Data")
                {

                    // Rows are scoped to the current user: by Company_Grp when a group is set,
                    // otherwise by Company_ID. Both branches append the same resolved string after
                    // the filter value.
                    if (ValueConverter.IsBlank(Users.CompanyGroup))
                    {
                        strSQL = " Select * From TS_Client Where Company_ID = " + Users.CompanyID + StringTable.ResolveString(143288107);
                    }
                    else
                    {
                        strSQL = " Select * From TS_Client Where Company_Grp = " + ValueConverter.StrDBSafe(Users.CompanyGroup) + StringTable.ResolveString(143288107);
                    }
                }
                else if (ValueConverter.Str(criTable["key"]) == "ClientDetails")
                {
                    // Same query text as the "RecordContent" branch, so the two keys give the same
                    // result.
                    strSQL = "Select * From TS_Client Where Identity_No = " + ValueConverter.Int(criTable["identity_no"]) ;

                }

                return dt.ExecuteDataTable(strSQL, out errMsg);
            }
            return null;
        }

        /// <summary>
        /// Builds one batch that inserts the client, captures its new identity, optionally adds
        /// link rows, then selects the identity so GetExecuteScalar can return it as an int.
        /// </summary>
        int IDao.InsertData(object criteria, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;

            int maxIdentityno = 0;

            if (criteria is HybridDictionary)
            {
                HybridDictionary criTable = (HybridDictionary)criteria;

                // The key is compared with the same resolved string that CheckRecordExist uses for
                // its Client_Code duplicate check.
                if (ValueConverter.Str(criTable["key"]) == StringTable.ResolveString(143011547))
                {
                    strSQL += " INSERT INTO TS_Client   (";
                    strSQL += " Client_Code, ";
                    strSQL += " Client_Name1, ";
                    strSQL += " Client_Name2, ";
                    strSQL += " Client_Name3, ";
                    strSQL += " Client_Desc, ";
                    strSQL += " Client_Bank,";
                    strSQL += " Bank_AccNo,";
                    strSQL += " ClientType,";
                    strSQL += " ClientCrncy,";
                    strSQL += " EmailAdd, ";
                    strSQL += " EntryDate) VALUES (";
                    // Each text value goes through StrDBSafe before being wrapped in quotes.
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["client_code"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["client_name1"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["client_name2"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["client_name3"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["client_desc"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["client_bank"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["bank_accno"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["clienttype"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["clientcrncy"]) + "', ";
                    strSQL +=   "'" + ValueConverter.StrDBSafe(criTable["emailadd"]) + "', ";
                    // EntryDate is the application's local time in a sortable yyyy-MM-dd HH:mm:ss
                    // form, not a database-side timestamp.
                    strSQL += "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    strSQL += " ";
                    // SCOPE_IDENTITY() returns the last identity inserted in the current scope, so
                    // it is read into a variable right after the INSERT, before any link
                    // statements run.
                    strSQL += " DECLARE @NewClientID NUMERIC(38,0) SET @NewClientID = SCOPE_IDENTITY()";

                    // RemoveEmptyEntries drops blanks, so "3,,7," gives two ids, "3" and "7"; an
                    // empty or missing entry gives none and no link SQL is added.
                    string[] linkedIds = ValueConverter.Str(criTable[StringTable.ResolveString(144359351)]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (linkedIds.Length > 0)
                    {
                        strSQL += StringTable.ResolveString(145027833);
                        strSQL += StringTable.ResolveString(145027793);
                        for (int i = 0; i < linkedIds.Length; i++)
                        {
                            // One fragment per id, each id converted to an integer first; two ids
                            // give two fragments.
                            strSQL += StringTable.ResolveString(145027730) + ValueConverter.Int(linkedIds[i]) + StringTable.ResolveString(143290113);
                        }
                    }

                    // This final SELECT is the value GetExecuteScalar reads as the new identity.
                    strSQL += " SELECT @NewClientID AS [Identity]";
                }
            }


            // If criteria was not a dictionary or the key did not match, strSQL is still empty and
            // is executed as it stands.
            maxIdentityno = ValueConverter.Int(dt.GetExecuteScalar(strSQL, out errMsg));


            return maxIdentityno;

            
        }

        /// <summary>
        /// Updates the client row by identity_no, then optionally rebuilds its links in the same
        /// batch, returning the UpdateDB result. Client_Code is not in the SET list, so it keeps
        /// its inserted value.
        /// </summary>
        int IDao.UpdateData(object criteria, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;

            int iRowEffected = 0;

            if (criteria is HybridDictionary)
            {
                HybridDictionary criTable = (HybridDictionary)criteria;

                if (ValueConverter.Str(criTable["key"]) == "TS_Client")
                {
                    strSQL += " UPDATE TS_Client SET ";
                    strSQL +=  " Client_Name1 = '" + ValueConverter.StrDBSafe(criTable["client_name1"]) + "', ";
                    strSQL +=  " Client_Name2 = '" + ValueConverter.StrDBSafe(criTable["client_name2"]) + "', ";
                    strSQL +=  " Client_Name3 = '" + ValueConverter.StrDBSafe(criTable["client_name3"]) + "', ";
                    strSQL +=  " Client_Desc = '" + ValueConverter.StrDBSafe(criTable["client_desc"]) + "', ";
                    strSQL +=  " Client_Bank = '" + ValueConverter.StrDBSafe(criTable["client_bank"]) + "', ";
                    strSQL +=  " Bank_AccNo = '" + ValueConverter.StrDBSafe(criTable["bank_accno"]) + "', ";
                    strSQL +=  " ClientType = '" + ValueConverter.StrDBSafe(criTable["clienttype"]) + "', ";
                    strSQL +=  " ClientCrncy = '" + ValueConverter.StrDBSafe(criTable["clientcrncy"]) + "', ";
                    strSQL +=  " EmailAdd = '" + ValueConverter.StrDBSafe(criTable["emailadd"]) + "', ";
                    // EntryDate is reset to the current time on every update, so it reflects the
                    // last write, not creation.
                    strSQL +=  " EntryDate = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                    strSQL +=  " Where Identity_No = " + ValueConverter.Int(criTable["identity_no"]);

                    string[] linkedIds = ValueConverter.Str(criTable[StringTable.ResolveString(144359351)]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (linkedIds.Length > 0)
                    {
                        strSQL += StringTable.ResolveString(144343373);
                        // A statement carrying the client's identity_no comes before the per-id
                        // fragments, and each fragment carries both the client's identity_no and
                        // one linked id as integers.
                        strSQL += StringTable.ResolveString(145027515) + ValueConverter.Int(criTable["identity_no"]);
                        for (int i = 0; i < linkedIds.Length; i++)
                        {
                            strSQL += StringTable.ResolveString(145027197) + ValueConverter.Int(criTable["identity_no"]) + StringTable.ResolveString(143288297) + ValueConverter.Int(linkedIds[i]) + StringTable.ResolveString(143290113);
                        }
                    }
                }
            }

            iRowEffected = dt.UpdateDB(strSQL, out errMsg);

            return iRowEffected;
        }

        int IDao.DeleteData(object criteria, out string errMsg)
        {
            errMsg = string.Empty;
            HybridDictionary criTable = (HybridDictionary)criteria;
            string strSQL = string.Empty;

            // Only this resolved key builds SQL; any other key sends an empty string to UpdateDB.
            if (ValueConverter.Str(criTable["key"]) == StringTable.ResolveString(145735993))
            {
                // The SELECT and the DELETE travel in one batch through UpdateDB, both keyed by
                // the integer identity_no.
                strSQL = "Select Client_Code From TS_Client Where Identity_No = " + ValueConverter.Int(criTable["identity_no"]);
                strSQL += " ";
                strSQL += "Delete From TS_Client Where Identity_No = " + ValueConverter.Int(criTable["identity_no"]);
            }

            return dt.UpdateDB(strSQL, out errMsg);
        }

        /// <summary>
        /// The key picks either a Client_Code duplicate check, the same key as the insert, or an
        /// identity_no existence check; checkloginexist turns the query result into the bool.
        /// </summary>
        bool IDao.CheckRecordExist(object criteria, out string errMsg)
        {
            errMsg = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary criTable = (HybridDictionary)criteria;
                string strSQL = string.Empty;

                if (ValueConverter.Str(criTable["key"]) == StringTable.ResolveString(143011547))
                {
                    // Top 1 limits the result to one row, since only presence matters.
                    strSQL = "Select Top 1 Identity_No From TS_Client Where Client_Code = '" + ValueConverter.StrDBSafe(criTable["client_code"]) + StringTable.ResolveString(143288107);
                  
                }

                else if (ValueConverter.Str(criTable["key"]) == StringTable.ResolveString(145735993))
                {
                    strSQL = "Select Identity_No From TS_Client Where Identity_No = " + ValueConverter.Int(criTable["identity_no"]) ;

                }

                return dt.checkloginexist(strSQL, out errMsg);

            }
            else
            {
                // Anything other than a HybridDictionary is reported as not existing, with errMsg
                // left empty.
                return false;
            }
        }

        #endregion

    }
}
