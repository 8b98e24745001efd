/*
 * Builds SQL text for a reimbursement ledger view from a HybridDictionary of request values and
 * runs it through one MSDataTier object held by each instance. Each of the three IDao methods
 * reads the "SELECTTYPE" entry, picks one branch, and builds a statement; every branch adds
 * Users.CompanyID to the text. SelectData returns a DataTable from ExecuteDataTable. UpdateData
 * returns the affected-row count from UpdateDB. SelectDataSet returns a DataSet from
 * ExecuteDataSet. A source that is not a HybridDictionary gets null or 0 back without a database
 * call, with errMsg left empty.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Dao Class For MS-SQL
    /// </summary>
    public class Reimbursement_ViewLedger:BaseDao,IDao
    {
        /// <summary>
        /// Created once per instance when the object is constructed, and shared by SelectData,
        /// UpdateData and SelectDataSet for every query this object runs.
        /// </summary>
        private DAL.MSDataTier objMSDataTier=new DAL.MSDataTier();
        
        /// <summary>
        /// Constructor of Reimbursement_ViewLedger
        /// </summary>
        public Reimbursement_ViewLedger() 
        {

        }

        #region IDao Members

        /// <summary>
        /// Implemented to Select Records from the MS-SQL
        /// </summary>
        /// <param name="objSource">Object that contains the type of selection</param>
        /// <param name="errMsg">out Message which provides the error messages</param>
        /// <returns>DataTable which contains the details selected from the table</returns>
        System.Data.DataTable IDao.SelectData(object objSource, out string errMsg)
        {
            // Assigned before any branch so the out parameter is set on every path, including the
            // null return at the end.
            errMsg = string.Empty;
            // The is test is false for a null source as well, so null input also falls through to
            // return null.
            if (objSource is HybridDictionary)
            {
                HybridDictionary objHDict = (HybridDictionary)objSource;
                string strSQL = string.Empty;

                // ONLOAD returns every column of the view for the current company, optionally
                // narrowed by type, and then by financial year.
                if (ValueConverter.Str(objHDict["SELECTTYPE"])=="ONLOAD"){
                    strSQL+=" SELECT * ";
                    strSQL+=" FROM prj_Reimbursement_ViewLedger WHERE CompanyID='" + Users.CompanyID + "'";
                    
                    // The Contains check comes first, so an absent VOID key skips the filter. A
                    // VOID of 0 or less also skips it, leaving all nType values in the result. For
                    // example, VOID=3 appends " AND nType=3".
                    if (objHDict.Contains("VOID") && ValueConverter.Int(objHDict["VOID"])>0)
                    {
                      strSQL+=" AND nType="+ValueConverter.Int(objHDict["VOID"])+"";
                    }
                
                    // FINANCIALYEAR is read without a Contains check and is always appended in
                    // this branch, so the caller must supply it.
                    strSQL+=" AND dYear=" + ValueConverter.Int(objHDict["FINANCIALYEAR"]) + "";
                    
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])=="SEARCH_CATEGORY"){
                    string strWhereClause=string.Empty;
                    string strOrder=string.Empty;
                    // The SEARCHCATEGORY value goes into the statement as raw condition text after
                    // " and ", so it must already be a complete SQL condition. The nCategoryID
                    // ordering is set only when such a condition is present.
                    if (objHDict.Contains("SEARCHCATEGORY") && !ValueConverter.IsBlank(objHDict["SEARCHCATEGORY"])){
                        strWhereClause=" and "+ValueConverter.Str(objHDict["SEARCHCATEGORY"])+"";
                        strOrder =" order by nCategoryID ";
                    }
                
                    strSQL+=" SELECT * ";
                    strSQL+=" FROM prj_Reimbursement_ViewLedger WHERE CompanyID='" + Users.CompanyID + "'";
                    
                    if (objHDict.Contains("VOID") && ValueConverter.Int(objHDict["VOID"])>0)
                    {
                      strSQL+=" AND nType="+ValueConverter.Int(objHDict["VOID"])+"";
                    }
                    
                    // The ordering text and the condition are joined with StringTable fragments.
                    // When SEARCHCATEGORY is absent or blank, both are empty strings and only the
                    // fragments are appended.
                    strSQL+= StringTable.jj(145560288) + strOrder + StringTable.jj(145559825) + strWhereClause;
                }               
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(145559986)){
                    strSQL+=" SELECT * ";
                    strSQL+=" FROM prj_Reimbursement_ViewLedger WHERE CompanyID='" + Users.CompanyID + "'";
                    
                    if (objHDict.Contains("VOID") && ValueConverter.Int(objHDict["VOID"])>0)
                    {
                      strSQL+=" AND nType="+ValueConverter.Int(objHDict["VOID"])+"";
                    }

                    strSQL+=StringTable.jj(145559944) + ValueConverter.Int(objHDict["FINANCIALYEAR"]) + StringTable.jj(145559581);
                }   
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])=="DELETE"){
                    // From here on, each branch assigns strSQL with = rather than appending, so
                    // each one starts a fresh statement built from StringTable text,
                    // integer-converted dictionary values and the company ID.
                    strSQL=StringTable.jj(145559737)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(144534461)+ValueConverter.Int(objHDict["FINANCIALYEAR"]);
                    strSQL+=StringTable.jj(145568729)+ValueConverter.Int(objHDict[StringTable.jj(143262346)]);
                    strSQL+=StringTable.jj(145563438)+Users.CompanyID;
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(145571253)){
                    // This branch uses only the company ID and no values from the dictionary.
                    strSQL=StringTable.jj(145563422)+Users.CompanyID;
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(145570832)){
                    strSQL=StringTable.jj(145563254)+Users.CompanyID+StringTable.jj(145570681);
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(145563380)){
                    strSQL=StringTable.jj(145563387)+Users.CompanyID;
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(143001786)){
                    // Two dictionary values, each read under a StringTable key, are converted to
                    // int before the company ID is appended.
                    strSQL=StringTable.jj(145563275)+ValueConverter.Int(objHDict[StringTable.jj(144506018)]);
                    strSQL+=StringTable.jj(143286483)+ValueConverter.Int(objHDict[StringTable.jj(144506034)]);
                    strSQL+=StringTable.jj(144647571)+Users.CompanyID;
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(145562975)){
                    strSQL=StringTable.jj(145562926)+Users.CompanyID;
                    strSQL+=StringTable.jj(145563079)+ValueConverter.Int(objHDict[StringTable.jj(143903748)]);
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(145563042)){
                    // strSQL is reset here. When the inner test fails, it stays empty and that
                    // empty text is still passed to ExecuteDataTable.
                    strSQL=string.Empty;
                    if (ValueConverter.Str(objHDict[StringTable.jj(143174654)])==StringTable.jj(145514906))
                    {
                        strSQL=StringTable.jj(145563062);
                        // The same StringTable key is read and converted at this line, the next
                        // one and the last line of the block, so all three places get one value.
                        strSQL+=StringTable.jj(145562690)+ValueConverter.Int(objHDict[StringTable.jj(143903748)])+StringTable.jj(145562683);
                        strSQL+=StringTable.jj(145562494)+ValueConverter.Int(objHDict[StringTable.jj(143903748)])+StringTable.jj(145562600);
                        strSQL+=StringTable.jj(145562231)+Users.CompanyID;
                        strSQL+=StringTable.jj(145562365)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                        strSQL+=StringTable.jj(145562274)+ValueConverter.Int(objHDict[StringTable.jj(143307384)]);
                        strSQL+=StringTable.jj(145326048)+ValueConverter.Int(objHDict[StringTable.jj(145569937)]);
                        strSQL+=StringTable.jj(145562266)+ValueConverter.Int(objHDict[StringTable.jj(143903748)])+StringTable.jj(145562071);
                    }
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])==StringTable.jj(143285049)){
                    strSQL=StringTable.jj(145570700)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                }
                // A SELECTTYPE that matches no branch also arrives here with strSQL empty, and it
                // is still passed on. Any error text from the data tier comes back through errMsg.
                return objMSDataTier.ExecuteDataTable(strSQL,out errMsg);
            }
            // Reached only when objSource is not a HybridDictionary.
            return  null;
            
        }

        /// <summary>
        /// Implemented to Update Details in the MS-SQL
        /// </summary>
        /// <param name="objSource">Object that contains the details to be Inserted,Deleted,Updated</param>
        /// <param name="errMsg">out Message which provides the error messages</param>
        /// <returns>int value which provides the no. effect rows</returns>
        int IDao.UpdateData(object objSource, out string errMsg)
        {
           // Set first so the out parameter is assigned even when the method returns 0 without
           // touching the database.
           errMsg=string.Empty;
            string strSQL=string.Empty;
            int intEffRows=0;
            
            if(objSource is HybridDictionary)
            {
                HybridDictionary objHDict=(HybridDictionary)objSource;
                
                // NEW_ROW builds two statement groups in one batch. They share the year, the same
                // two keyed integers and the company ID, but each takes its amount from a
                // different key, converted with ValueConverter.Dbl. Both amounts must be present.
                if(ValueConverter.Str(objHDict["SELECTTYPE"])=="NEW_ROW")
                {
                    strSQL+=StringTable.jj(145561692)+ValueConverter.Dbl(objHDict[StringTable.jj(145561831)]);
                    strSQL+=StringTable.jj(145561841)+ValueConverter.Int(objHDict["FINANCIALYEAR"]);
                    strSQL+=StringTable.jj(143543422)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(145561812)+ValueConverter.Int(objHDict[StringTable.jj(143262346)]);
                    strSQL+=StringTable.jj(145561777)+Users.CompanyID;
                    strSQL+=StringTable.jj(145614719);
                    strSQL+=StringTable.jj(145614672)+Users.CompanyID;
                    // The integer read under this key is passed through ValueConverter.DBInt
                    // before being inserted. The other values in the group are inserted straight
                    // from Int or Dbl.
                    strSQL+=StringTable.jj(143288297)+ValueConverter.DBInt(ValueConverter.Int(objHDict[StringTable.jj(143262346)]));
                    strSQL+=StringTable.jj(143288297)+ValueConverter.Int(objHDict["FINANCIALYEAR"]);
                    strSQL+=StringTable.jj(143288297)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(143288297)+ValueConverter.Dbl(objHDict[StringTable.jj(145561831)]);
                    strSQL+=StringTable.jj(145614722);
                    // The second group repeats the first one's layout with the second amount key
                    // and a different company-ID prefix at 161 and a different closing fragment at
                    // 168.
                    strSQL+=StringTable.jj(145561692)+ValueConverter.Dbl(objHDict[StringTable.jj(145614748)]);
                    strSQL+=StringTable.jj(145561841)+ValueConverter.Int(objHDict["FINANCIALYEAR"]);
                    strSQL+=StringTable.jj(143543422)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(145561812)+ValueConverter.Int(objHDict[StringTable.jj(143262346)]);
                    strSQL+=StringTable.jj(145614434)+Users.CompanyID;
                    strSQL+=StringTable.jj(145614719);
                    strSQL+=StringTable.jj(145614672)+Users.CompanyID;
                    strSQL+=StringTable.jj(143288297)+ValueConverter.DBInt(ValueConverter.Int(objHDict[StringTable.jj(143262346)]));
                    strSQL+=StringTable.jj(143288297)+ValueConverter.Int(objHDict["FINANCIALYEAR"]);
                    strSQL+=StringTable.jj(143288297)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(143288297)+ValueConverter.Dbl(objHDict[StringTable.jj(145614748)]);
                    strSQL+=StringTable.jj(145614379);
                }
                else if(ValueConverter.Str(objHDict["SELECTTYPE"])=="LEDGER_SORT"){
                    // The cast gives null for a missing ARRAY entry, and GetLength then throws a
                    // NullReferenceException. A value that is not a string[,] throws an
                    // InvalidCastException instead.
                    string[,] arrLedger=(string[,])objHDict["ARRAY"];
                    // The header clauses, built from two string values, a keyed integer and the
                    // company ID, are written once before the per-row statements.
                    strSQL+=StringTable.jj(145614340)+ValueConverter.Str(objHDict[StringTable.jj(145614542)]);
                    strSQL+=StringTable.jj(145614555)+ValueConverter.Str(objHDict[StringTable.jj(145614470)]);
                    strSQL+=StringTable.jj(145614482)+ValueConverter.Int(objHDict[StringTable.jj(143903748)]);
                    strSQL+=StringTable.jj(143142616)+Users.CompanyID+" ";
                    strSQL+=StringTable.jj(145614203)+ValueConverter.Int(objHDict[StringTable.jj(143903748)])+" ";
                    // Adds one statement per row of the array. For example, a 3-row array produces
                    // three appended groups after the header. Column 0 is converted with Int and
                    // column 1 with Dbl.
                    for( int intRow=0;intRow<arrLedger.GetLength(0);intRow++)
                    {
                        strSQL+=StringTable.jj(145614089)+Users.CompanyID;
                        strSQL+=StringTable.jj(143288297)+ValueConverter.Int(objHDict[StringTable.jj(143903748)]);
                        strSQL+=StringTable.jj(143288297)+ValueConverter.Int(arrLedger[intRow,0]);
                        strSQL+=StringTable.jj(143288297)+ValueConverter.Dbl(arrLedger[intRow,1]);
                        strSQL+=StringTable.jj(143141830);
                    }
                }

                // All statements are sent in one UpdateDB call. A SELECTTYPE that matches no
                // branch sends an empty string, and the returned count is passed through
                // unchanged.
                intEffRows=objMSDataTier.UpdateDB(strSQL,out errMsg);
                return intEffRows;
            }
            
            // Reached only for a source that is not a HybridDictionary.
            return 0;
        }

        /// <summary>
        /// Implemented to Select DataSet from MS-SQL
        /// </summary>
        /// <param name="objSource">Object that contains the select type</param>
        /// <param name="errMsg">out Message which provides error message</param>
        /// <returns>DataSet which contains the details retrieved from the database</returns>
        System.Data.DataSet IDao.SelectDataSet(object objSource, out string errMsg)
        {
            // Assigned first so every return path leaves errMsg set.
            errMsg=string.Empty;
            if (objSource is HybridDictionary)
            {
                HybridDictionary objHDict=(HybridDictionary)objSource;
                string strSQL=string.Empty;
             
                 // DELETE is the only case handled here. Any other SELECTTYPE leaves strSQL empty,
                 // and that empty text still goes to ExecuteDataSet.
                 if(ValueConverter.Str(objHDict["SELECTTYPE"])=="DELETE"){
                    strSQL+=" SELECT * ";
                    strSQL+=" FROM prj_Reimbursement_ViewLedger WHERE CompanyID='" + Users.CompanyID + "'";
                    
                    if (objHDict.Contains("VOID") && ValueConverter.Int(objHDict["VOID"])>0)
                    {
                      strSQL+=" AND nType="+ValueConverter.Int(objHDict["VOID"])+"";
                    }
                
                    // After the same company and VOID filtering used in SelectData, this branch
                    // appends a multi-statement batch. The same three keyed values (the key at
                    // 143282841, FINANCIALYEAR and the key at 143262346) are inserted repeatedly,
                    // so they must all be present.
                    strSQL+=StringTable.jj(145614237)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(144534461)+ValueConverter.Int(objHDict["FINANCIALYEAR"]);
                    strSQL+=StringTable.jj(145568729)+ValueConverter.Int(objHDict[StringTable.jj(143262346)]);
                    strSQL+=StringTable.jj(145613849);
                    strSQL+=StringTable.jj(145614015)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(145613576)+ValueConverter.Int(objHDict[StringTable.jj(143262346)]);
                    strSQL+=StringTable.jj(144534461)+ValueConverter.Int(objHDict["FINANCIALYEAR"])+" ";
                    strSQL+=StringTable.jj(145613763)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(145613395)+ValueConverter.Int(objHDict[StringTable.jj(143262346)]);
                    strSQL+=StringTable.jj(144534461)+ValueConverter.Int(objHDict["FINANCIALYEAR"])+" ";
                    strSQL+=StringTable.jj(145613561);
                    strSQL+=StringTable.jj(145613299);
                    strSQL+=StringTable.jj(145612968);
                    strSQL+=StringTable.jj(145616830);
                    strSQL+=StringTable.jj(145616519);
                    strSQL+=StringTable.jj(145615982);
                    strSQL+=StringTable.jj(145615671);
                    // Two more keyed integers, read under keys not used earlier in this branch,
                    // are inserted here and again at 238 and 239.
                    strSQL+=StringTable.jj(145615402)+ValueConverter.Int(objHDict[StringTable.jj(143870933)]);
                    strSQL+=StringTable.jj(145615513)+ValueConverter.Int(objHDict[StringTable.jj(143870881)]);
                    strSQL+=StringTable.jj(145615168)+ValueConverter.Int(objHDict[StringTable.jj(143282841)])+" ";
                    strSQL+=StringTable.jj(145615249)+ValueConverter.Int(objHDict[StringTable.jj(143282841)])+StringTable.jj(145614991);
                    strSQL+=StringTable.jj(145618808)+ValueConverter.Int(objHDict[StringTable.jj(143870933)]);
                    strSQL+=StringTable.jj(145615513)+ValueConverter.Int(objHDict[StringTable.jj(143870881)]);
                    strSQL+=StringTable.jj(145618825)+DateTime.Now.ToString(StringTable.jj(143270829))+StringTable.jj(145618439);
                    strSQL+=StringTable.jj(145618680);
                    strSQL+=StringTable.jj(145618194)+ValueConverter.Int(objHDict[StringTable.jj(143282841)]);
                    strSQL+=StringTable.jj(143818730)+DateTime.Now.ToString(StringTable.jj(143270829))+StringTable.jj(145618384);
                    strSQL+=StringTable.jj(145618333);
                   
                }
             
                 // Returns whatever DataSet the batch yields, with any error text from the data
                 // tier passed out through errMsg.
                 return objMSDataTier.ExecuteDataSet(strSQL,out errMsg);
            }
            // Reached only when objSource is not a HybridDictionary.
            return null;
         }
        
        #endregion
    }
}
