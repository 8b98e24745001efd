/*
 * Reads and writes rows of the defaultreport table for the current company, behind the IDao
 * interface. Each IDao method takes a HybridDictionary of request values, picks a query shape from
 * its "psearchby" entry, and builds the SQL text by joining literals, StringTable.ResolveString
 * fragments and converted input values. Reads go through ExecuteDataTable, writes through
 * UpdateDB, and the existence check through checkloginexist, all on the instance's MSDataTier
 * field. Any other kind of input object gets null, 0 or false back without touching the database.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Each instance is used only through its explicit IDao members, so callers must hold it as
    /// IDao to reach them.
    /// </summary>
    public class ReportConfig : BaseDao, IDao
    {
        /// <summary>
        /// This is the single data-tier object that every query in this instance runs through. It
        /// is created when the instance is constructed.
        /// </summary>
        DAL.MSDataTier dtDBAccess = new DAL.MSDataTier();

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil. A null value is passed back unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region IDao Members

        /// <summary>
        /// Returns the table for the first psearchby value that matches. It returns null when the
        /// input is not a HybridDictionary or when no branch matches.
        /// </summary>
        DataTable IDao.SelectData(object pvreceiveobj, out string messages)
        {
            #region Parameter Declaration
            string strStatement;
            messages = string.Empty;
            #endregion

            if (pvreceiveobj is HybridDictionary)
            {
                HybridDictionary hashReceive = (HybridDictionary)pvreceiveobj;

                // Three fixed literals are tested first. The default branch then compares the same
                // value against resolved strings in turn, and each matching branch returns at
                // once.
                switch (ValueConverter.Str(hashReceive["psearchby"]))
                {
                    // GROUP BY menuname makes each menu name come back once for the company,
                    // however many report rows share it.
                    case "GetMenuName"://default selection
                        strStatement = "select menuname from defaultreport where CompanyID = " + Users.CompanyID + " GROUP BY menuname ";
                        return dtDBAccess.ExecuteDataTable(strStatement, out messages);
                    case "GetScheduleReport":
                        // pintReferno is converted to an integer and appended without quotes. The
                        // CompanyID filter means an id owned by another company gives an empty
                        // table.
                        strStatement = "select * from defaultreport where id= " + ValueConverter.Int(hashReceive["pintReferno"]) + "  and CompanyID = " + Users.CompanyID;
                        return dtDBAccess.ExecuteDataTable(strStatement, out messages);                    
                    case "GetDisplayMenu":
                        // djobid is also returned under the alias URL, so the result carries both
                        // columns. The text is finished by a resolved fragment, after which the
                        // company id is appended a second time.
                        strStatement = "select *,djobid as URL from defaultreport where CompanyID = " + Users.CompanyID + " and menuname='" + ValueConverter.Int(hashReceive["pintMenuName"]) + StringTable.ResolveString(144263656) + Users.CompanyID;
                        return dtDBAccess.ExecuteDataTable(strStatement, out messages);
                    default:
                        // Only one of these default-branch tests can succeed per call, because
                        // each successful branch returns its table directly.
                        if (ValueConverter.Str(hashReceive["psearchby"]) == StringTable.ResolveString(143268775))
                        {
                            strStatement = StringTable.ResolveString(144263593) + Users.CompanyID;
                            return dtDBAccess.ExecuteDataTable(strStatement, out messages);
                        }
                        if (ValueConverter.Str(hashReceive["psearchby"]) == StringTable.ResolveString(144263269))
                        {
                            string strSQL;
                            strSQL = string.Empty;

                            // This test and the one in the next branch use a second key, compared
                            // against a resolved value, to choose between two statement shapes.
                            // The first shape takes the menu and id integers once. The second
                            // repeats the same integer key twice and the company id three times.
                            if (ValueConverter.Str(hashReceive[StringTable.ResolveString(144263293)]) == StringTable.ResolveString(144263239))
                            {
                                strSQL = StringTable.ResolveString(144263242) + ValueConverter.Int(hashReceive["pintMenuName"]);
                                strSQL += StringTable.ResolveString(144263197) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144263409)]);
                                strSQL += StringTable.ResolveString(143254392) + Users.CompanyID + " ";
                            }
                            else
                            {
                                strSQL = StringTable.ResolveString(144263362) + Users.CompanyID;
                                strSQL += StringTable.ResolveString(144267220) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144263409)]);
                                strSQL += StringTable.ResolveString(144267189) + Users.CompanyID;
                                strSQL += StringTable.ResolveString(144267220) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144263409)]);
                                strSQL += StringTable.ResolveString(144267007) + Users.CompanyID;
                            }
                            return dtDBAccess.ExecuteDataTable(strSQL, out messages);
                        }
                        if (ValueConverter.Str(hashReceive["psearchby"]) == StringTable.ResolveString(144266928))
                        {
                            string strSQLStatement;
                            strSQLStatement = string.Empty;

                            if (ValueConverter.Str(hashReceive[StringTable.ResolveString(144263293)]) == StringTable.ResolveString(144263239))
                            {
                                strSQLStatement = StringTable.ResolveString(144266894) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144266577)]);
                                strSQLStatement += StringTable.ResolveString(144263197) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144263409)]);
                                strSQLStatement += StringTable.ResolveString(143254392) + Users.CompanyID + " ";
                            }
                            else
                            {
                                strSQLStatement = StringTable.ResolveString(144266528) + Users.CompanyID;
                                strSQLStatement += StringTable.ResolveString(144266280) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144266577)]);
                                strSQLStatement += StringTable.ResolveString(144266255) + Users.CompanyID;
                                strSQLStatement += StringTable.ResolveString(144266280) + ValueConverter.Int(hashReceive[StringTable.ResolveString(144266577)]);
                                strSQLStatement += StringTable.ResolveString(144267007) + Users.CompanyID;
                            }
                            return dtDBAccess.ExecuteDataTable(strSQLStatement, out messages);
                        }
                        // Reached when psearchby matches none of the resolved values, so control
                        // falls through to the null result below.
                        break;
                }
            }
            return null;
        } //end of function

        /// <summary>
        /// Passes the statement to UpdateDB and returns its value. The statement stays empty unless
        /// psearchby is "Delete", and non-dictionary input returns 0.
        /// </summary>
        int IDao.DeleteData(object pvreceiveobj, out string messages)
        {
            #region Parameter Declaration

            messages = string.Empty;

            string strStatement = string.Empty;
            int lngResult = 0;
          
            #endregion

            if (pvreceiveobj is HybridDictionary)
            {
                HybridDictionary hashReceive = (HybridDictionary)pvreceiveobj;
                // The delete targets the single id in pintReferno and is limited to the current
                // company's rows.
                if (ValueConverter.Str(hashReceive["psearchby"]) == "Delete")
                    strStatement = "delete from defaultreport where id = " + ValueConverter.Int(hashReceive["pintReferno"]) + " and CompanyID = " + Users.CompanyID  + " ";

                lngResult = dtDBAccess.UpdateDB(strStatement, out messages);                 
                return lngResult;
            }
            return 0;
        }//end of function
        
        /// <summary>
        /// Reports whether another report row for this company already has the same menuname and
        /// DJobID pair. The pair is taken from pintFilterGroupLevelSeq and pintRangeField.
        /// </summary>
        bool IDao.CheckRecordExist(object pvreceiveobj, out string messages)
        {            
            messages = string.Empty;
            string strStatement;            

            if (pvreceiveobj is HybridDictionary)
            {
                HybridDictionary hashReceive = (HybridDictionary)pvreceiveobj;
                strStatement = string.Empty;
                // Unboxing to the enum needs pintCRUD to hold a CRUDMode value or its underlying
                // integer type. A mode other than Add or Update leaves the statement empty.
                if ((Enums.CRUDMode)hashReceive["pintCRUD"] == Enums.CRUDMode.Add)
                {
                    strStatement = "Select * from defaultreport where CompanyID = " + Users.CompanyID + "  and menuname = '" + SqlText(ValueConverter.Str(hashReceive["pintFilterGroupLevelSeq"])) + "' and DJobID = '" + SqlText(ValueConverter.Str(hashReceive["pintRangeField"])) + "' ";
                }
                else if ((Enums.CRUDMode)hashReceive["pintCRUD"] == Enums.CRUDMode.Update)
                {
                    // In Update mode, Id <> pintReferno excludes the row being edited, so a record
                    // that keeps its own menuname and DJobID is not reported as a duplicate.
                    strStatement = "Select * from defaultreport where CompanyID = " + Users.CompanyID + StringTable.ResolveString(145589904) + SqlText(ValueConverter.Str(hashReceive["pintFilterGroupLevelSeq"])) + "' and DJobID = '" + SqlText(ValueConverter.Str(hashReceive["pintRangeField"])) + "' and Id <> " + ValueConverter.Int(hashReceive["pintReferno"]);
                }
                return (dtDBAccess.checkloginexist(strStatement, out messages));
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Runs the writes chosen by psearchby and returns the last UpdateDB result, converted by
        /// ValueConverter.Int. It returns 0 when nothing matches.
        /// </summary>
        int IDao.InsertData(object pvreceiveobj, out string messages)
            
        {            
                messages = string.Empty;
                int lngResult =0;
                HybridDictionary HashData = (HybridDictionary)pvreceiveobj;
           
            if (pvreceiveobj is HybridDictionary)
            {
                #region Defining
                // The four inputs are written in this order: pintFilterGroupLevelSeq,
                // pintRangeField, pintPriority, pintDefaultFilter. Each is escaped with SqlText
                // and quoted, and the company id follows them.
                if (ValueConverter.Str(HashData["psearchby"]) == "AddReportSetting")
                {
                    string strUserSQL = string.Empty;                
                    strUserSQL += StringTable.ResolveString(145589542) + SqlText(ValueConverter.Str(HashData["pintFilterGroupLevelSeq"])) + "','" + SqlText(ValueConverter.Str(HashData["pintRangeField"])) + "','" + SqlText(ValueConverter.Str(HashData["pintPriority"])) + "','" + SqlText(ValueConverter.Str(HashData["pintDefaultFilter"])) + StringTable.ResolveString(143282923) + Users.CompanyID + StringTable.ResolveString(143290113);
                    
                    lngResult = ValueConverter.Int(dtDBAccess.UpdateDB(strUserSQL, out messages));
                }

                // Two statements are joined into one string, so both are sent to the database in a
                // single UpdateDB call.
                if (ValueConverter.Str(HashData["psearchby"]) == StringTable.ResolveString(144265403))
                {
                    string strDefaultSQL = string.Empty;
                    strDefaultSQL = StringTable.ResolveString(144265748) + ValueConverter.Int(HashData[StringTable.ResolveString(144263409)]) + StringTable.ResolveString(143316232) + ValueConverter.Int(HashData["pintMenuName"]) + " and CompanyID = " + Users.CompanyID + " ";
                    strDefaultSQL += StringTable.ResolveString(144265372) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(144263409)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData["pintMenuName"]) + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    lngResult = ValueConverter.Int(dtDBAccess.UpdateDB(strDefaultSQL, out messages));

                }

                // This branch and the else-if below share one pattern, differing only in their
                // resolved fragments and in which id key they read.
                if (ValueConverter.Str(HashData["psearchby"]) == StringTable.ResolveString(144269115))
                {
                    string strStatementSQL = string.Empty;
                    string strMenuList = ValueConverter.Str(HashData["pintMenuName"]);
                    // pintMenuName is treated as a comma-separated list, so "3,7" becomes
                    // ["3","7"]. An empty string still yields one empty element, which means the
                    // loop below always runs at least once.
                    string[] arrMenus = strMenuList.Split(',');

                    // When the resolved key has a value, or the flag is true, a single value is
                    // written. Otherwise the branch falls back to one fragment per entry in the
                    // menu list.
                    if (!ValueConverter.IsEmpty(HashData[StringTable.ResolveString(143334080)]) || ValueConverter.Bool(HashData[StringTable.ResolveString(144265729)]))
                    {
                        strStatementSQL = StringTable.ResolveString(144265748) + ValueConverter.Int(HashData[StringTable.ResolveString(144263409)]) + StringTable.ResolveString(144265943) + SqlText(ValueConverter.Str(HashData[StringTable.ResolveString(143334080)])) + StringTable.ResolveString(144265875) + Users.CompanyID + StringTable.ResolveString(143064134) + Users.CompanyID + " ";
                        strStatementSQL += StringTable.ResolveString(144269081);
                        strStatementSQL += StringTable.ResolveString(144269244) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(144263409)]) + StringTable.ResolveString(144269206) + SqlText(ValueConverter.Str(HashData[StringTable.ResolveString(143334080)])) + StringTable.ResolveString(144265875) + Users.CompanyID;
                    }
                    else
                    {
                        strStatementSQL = StringTable.ResolveString(144265748) + ValueConverter.Int(HashData[StringTable.ResolveString(144263409)]) + StringTable.ResolveString(144265582) + SqlText(ValueConverter.Str(HashData["pintMenuName"])) + StringTable.ResolveString(143064134) + Users.CompanyID + " ";
                        // Every menu entry adds its own fragment to the same string, so the whole
                        // batch runs in one UpdateDB call.
                        for (int intIndex = 0; intIndex < arrMenus.Length; intIndex++)
                        {
                            strStatementSQL += StringTable.ResolveString(144268918) + SqlText(arrMenus[intIndex]) + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(144263409)]) + StringTable.ResolveString(143290113);
                        }
                    }
                    // Only the outcome of this one batched call is kept in lngResult.
                    lngResult = ValueConverter.Int(dtDBAccess.UpdateDB(strStatementSQL, out messages));

                }
                else if (ValueConverter.Str(HashData["psearchby"]) == StringTable.ResolveString(144268828))
                {
                    string strGroupSQL = string.Empty;
                    string strMenuList = ValueConverter.Str(HashData["pintMenuName"]);
                    string[] arrMenus = strMenuList.Split(',');

                    if (!ValueConverter.IsEmpty(HashData[StringTable.ResolveString(143334080)]) || ValueConverter.Bool(HashData[StringTable.ResolveString(144265729)]))
                    {
                        strGroupSQL = StringTable.ResolveString(144265511) + ValueConverter.Int(HashData[StringTable.ResolveString(144266577)]) + StringTable.ResolveString(144265943) + SqlText(ValueConverter.Str(HashData[StringTable.ResolveString(143334080)])) + StringTable.ResolveString(144265875) + Users.CompanyID + StringTable.ResolveString(143064134) + Users.CompanyID + " ";
                        strGroupSQL += StringTable.ResolveString(144269040);
                        strGroupSQL += StringTable.ResolveString(144269244) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(144266577)]) + StringTable.ResolveString(144269206) + SqlText(ValueConverter.Str(HashData[StringTable.ResolveString(143334080)])) + StringTable.ResolveString(144265875) + Users.CompanyID;
                    }
                    else
                    {
                        strGroupSQL = StringTable.ResolveString(144265511) + ValueConverter.Int(HashData[StringTable.ResolveString(144266577)]) + StringTable.ResolveString(144265582) + SqlText(ValueConverter.Str(HashData["pintMenuName"])) + StringTable.ResolveString(143064134) + Users.CompanyID + " ";
                        // One fragment is added per split menu entry, each escaped with SqlText
                        // and followed by the company id and the two integer inputs.
                        for (int intIndex = 0; intIndex < arrMenus.Length; intIndex++)
                        {
                            strGroupSQL += StringTable.ResolveString(144268939) + SqlText(arrMenus[intIndex]) + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(HashData[StringTable.ResolveString(144266577)]) + StringTable.ResolveString(143290113);
                        }
                    }
                    lngResult = ValueConverter.Int(dtDBAccess.UpdateDB(strGroupSQL, out messages));
                }
                    #endregion
            }
            // Holds the result of the last write that ran, or 0 if no psearchby branch matched.
            return lngResult;           
        } //end of function

        /// <summary>
        /// Only the "Update" request changes data. Any other psearchby value, or non-dictionary
        /// input, returns 0.
        /// </summary>
        int IDao.UpdateData(object pvreceiveobj, out string messages)
        {
            string strStatement = string.Empty;
            messages = string.Empty;

            if (pvreceiveobj is HybridDictionary)
            {
                HybridDictionary hashReceive = (HybridDictionary)pvreceiveobj;

                if (ValueConverter.Str(hashReceive["psearchby"]) == "Update")
                {
                    // Sets the same four escaped text fields that AddReportSetting inserts. The
                    // target row is picked by the integer pintReferno together with the company
                    // id.
                    strStatement = StringTable.ResolveString(145589670) + SqlText(ValueConverter.Str(hashReceive["pintFilterGroupLevelSeq"])) + StringTable.ResolveString(145589648) + SqlText(ValueConverter.Str(hashReceive["pintRangeField"])) + StringTable.ResolveString(145589352) + SqlText(ValueConverter.Str(hashReceive["pintPriority"])) + StringTable.ResolveString(145589325) + SqlText(ValueConverter.Str(hashReceive["pintDefaultFilter"]))
                        + StringTable.ResolveString(145589284) + ValueConverter.Int(hashReceive["pintReferno"]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dtDBAccess.UpdateDB(strStatement, out messages);
                }
            }
            return 0;
        }//end of function        

        #endregion
    }
}
