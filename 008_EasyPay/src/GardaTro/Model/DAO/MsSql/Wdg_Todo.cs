/*
 * Reads and writes to-do widget rows and the widget's configuration values for the session company
 * and user. Unlike the announcement classes, SelectData and UpdateData also accept a
 * Dictionary<string, object>. The input type decides which flags apply: a HybridDictionary for the
 * employee list, inserts, deletes and the existence check, and a Dictionary<string, object> for
 * the autofill setting and every update. Each branch joins StringTable fragments with
 * ValueConverter-converted inputs and the static Users values, then runs the text through a
 * private MSDataTier. Deleting and checking a to-do share one flag and one ID key.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
    public class Wdg_Todo : BaseDao, IDao
    {
        private DAL.MSDataTier objmsdb = new DAL.MSDataTier();

        public Wdg_Todo()
        {
           
        }


        //------------------------*******************---------------------SelectData--------------------*******************--------------------------//
        DataTable IDao.SelectData(object obj, out string recordAffected)
        {
            string sql = string.Empty;
            recordAffected = string.Empty;

            HybridDictionary objHDic_Input = null;             

            Dictionary<string, object> objDic_Input = null;

            // Only one of the two input variables is filled. A HybridDictionary goes to
            // objHDic_Input, and anything else is cast to Dictionary<string, object>. That cast
            // throws InvalidCastException for any other non-null type, while null passes the cast
            // and reaches the final return null.
            if (obj is HybridDictionary)
                objHDic_Input = (HybridDictionary)obj;
            else
                objDic_Input = (Dictionary<string, object>)obj;


            if (obj is HybridDictionary)
            {
                //================================Load List===========================//
                if (ValueConverter.Str(objHDic_Input["flag"]) == "loadlist_employee")
                {
                    sql = StringTable.ResolveString(146470044) + Users.UserID +
                        StringTable.ResolveString(146469769) + Users.CompanyID +
                        StringTable.ResolveString(146469485);
                }

                return objmsdb.ExecuteDataTable(sql, out recordAffected);
            }

            else if (obj is Dictionary<string,object>)
            {
                // Reads one configuration value by param_code. Update_autofill in UpdateData
                // writes the same column using the same input key, so the two branches form a
                // read/write pair.
                if (ValueConverter.Str(objDic_Input["flag"]) == "autofill_GET")
                {
                    sql = "select TD_Config_Param_Value from wdg_todo_config where param_code=" + ValueConverter.Int(objDic_Input[StringTable.ResolveString(146469381)]);                           
                }       
                return objmsdb.ExecuteDataTable(sql, out recordAffected);
            }

            return null;
        }
        //------------------------*******************---------------------End: SelectData-------------***************--------------------------//

        //------------------------*******************---------------------Insert--------------------*******************--------------------------//
        int IDao.InsertData(object obj, out string recordAffected)
        {
            // Only a HybridDictionary with flag "save" reaches the database; every other input
            // returns 0.
            recordAffected = string.Empty;
            string sql = string.Empty;
            int Result = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
               
                if (ValueConverter.Str(objHTable_Input["flag"]) == "save")
                {
                    // Mode "add" inserts one row from the session company and three integer
                    // inputs. Any other mode takes the else branch, which writes a fuller
                    // statement and may prepend another statement before it.
                    if (ValueConverter.Str(objHTable_Input["mode"]) == "add")
                    {
                        sql = StringTable.ResolveString(145214646) + Users.CompanyID + StringTable.ResolveString(143331851) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145214280)]) + StringTable.ResolveString(143288297) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145214298)]) + StringTable.ResolveString(143288297) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145214262)]) + StringTable.ResolveString(143551607);
                    }

                    else
                    {
                        // When this boolean key is true, a first statement is written ahead of the
                        // main one. It carries a value hashed or encoded by Users.EncryptPassword
                        // plus three other inputs, and is followed by a joining fragment. The same
                        // key is then read again below as an integer through ValueConverter.Int,
                        // so it also appears as a value in the main statement. For example, true
                        // gives a batch of two statements; false leaves sql empty here, so the
                        // batch holds only the main statement.
                        if (ValueConverter.Bool(objHTable_Input[StringTable.ResolveString(145214212)]))
                        {
                            sql = StringTable.ResolveString(145214224);
                            sql = sql + StringTable.ResolveString(146469384) + Users.CompanyID + StringTable.ResolveString(143282692) +
                                    ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(145214037)]) + StringTable.ResolveString(143287773) +
                                    Users.EncryptPassword(objHTable_Input[StringTable.ResolveString(143152706)]) + StringTable.ResolveString(143282923) +
                                    ValueConverter.Int(objHTable_Input[StringTable.ResolveString(144395368)]) + StringTable.ResolveString(143282692) +
                                    ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(143383042)]) + StringTable.ResolveString(143273497);
                            sql += StringTable.ResolveString(145214046);
                        }
                        // sql is empty at this point unless the block above ran. This statement is
                        // therefore either the whole batch or appended after the prepended one.
                        sql = sql + StringTable.ResolveString(145214015) + Users.CompanyID + StringTable.ResolveString(143331851) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145214280)]) + StringTable.ResolveString(143331851) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(144431754)]) + StringTable.ResolveString(145214084) +
                                ValueConverter.StrDBSafe(objHTable_Input[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(143153377) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145214298)]) + StringTable.ResolveString(145214094) +
                                ValueConverter.Int(objHTable_Input[StringTable.ResolveString(145214212)]) + StringTable.ResolveString(143551607);
                    }
                      
        
                    // The value UpdateDB returns, passed through ValueConverter.Int, becomes the
                    // method's result.
                    Result = ValueConverter.Int(objmsdb.UpdateDB(sql, out recordAffected));
                    return Result;
                }
            }
            return 0;
        }
        //------------------------*******************---------------------End: Insert-------------***************--------------------------//




        //------------------------*******************---------------------Update--------------------*******************--------------------------//
        int IDao.UpdateData(object obj, out string recordAffected)
        {
            string strUpdateSql = string.Empty;
            string sql2 = string.Empty;
            recordAffected = string.Empty;
            string strSqlTimeSheet = string.Empty;
            int Result = 0;

            // Only Dictionary<string, object> input is handled; a HybridDictionary or any other
            // type returns 0. Each flag branch sets Result, and a flag with no match leaves Result
            // at 0.
            if (obj is Dictionary<string, object>)
            {
                Dictionary<string, object> objDic_Input = (Dictionary<string, object>)obj;

                if (ValueConverter.Str(objDic_Input["flag"]) == "Updatetodo")
                {
                    // The start-date part is built first. When actStartDate is set, the part holds
                    // the date formatted with AppManager.DbDateFormat, followed by percent_Com
                    // when that is also set. With no start date, the part falls back to one fixed
                    // resolved value and percent_Com is ignored. For example, an empty
                    // actStartDate with percent_Com "50" still yields the fallback.
                    if (ValueConverter.Str(objDic_Input["actStartDate"]) != string.Empty)
                    {
                        if (ValueConverter.Str(objDic_Input["percent_Com"]) != string.Empty)
                        {
                            strUpdateSql =                                  
                                   StringTable.ResolveString(143288107) + ValueConverter.Date(objDic_Input["actStartDate"]).ToString(AppManager.DbDateFormat) +
                                   StringTable.ResolveString(143288242) + ValueConverter.StrDBSafe(objDic_Input["percent_Com"]) + StringTable.ResolveString(143288107);
                        }
                        else
                        {

                            strUpdateSql = StringTable.ResolveString(143288107) + ValueConverter.Date(objDic_Input["actStartDate"]).ToString(AppManager.DbDateFormat) + StringTable.ResolveString(143288107);
                        }
                    }
                    else
                    {
                        strUpdateSql = StringTable.ResolveString(143288085);
                    }

                    // sql2 adds an ETC assignment only when ita_Act_Hrs is non-empty. Otherwise it
                    // takes the same fixed resolved value as the start-date fallback.
                    if (ValueConverter.Str(objDic_Input["ita_Act_Hrs"]) != string.Empty)
                    {
                        sql2 = ",ETC='" + ValueConverter.StrDBSafe(objDic_Input["ita_Act_Hrs"]) + StringTable.ResolveString(143288107);
                    }
                    else
                    {
                        sql2 = StringTable.ResolveString(143288085);
                    }

                    // The timesheet statement stamps DateTime.Now in a resolved format, adds the
                    // input IDs and text, then places sql2 and strUpdateSql near the end before a
                    // literal ')'.
                    strSqlTimeSheet = strSqlTimeSheet +
                        StringTable.ResolveString(146469209) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                        StringTable.ResolveString(143153377) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(143285492)]) +
                        StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(objDic_Input[StringTable.ResolveString(143341148)]) +
                        StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(objDic_Input[StringTable.ResolveString(143296182)]) +
                        StringTable.ResolveString(143208239) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(146469248)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(143329470)]) +
                        StringTable.ResolveString(143387862) + sql2 +
                        StringTable.ResolveString(143331851) + ValueConverter.Str(strUpdateSql) + ")";

                    // One more fragment is appended and the batch runs through GetExecuteScalar.
                    // Result is therefore the batch's scalar converted with ValueConverter.Int,
                    // unlike the UpdateDB return used by the other branches.
                    strSqlTimeSheet += StringTable.ResolveString(145550654);
                    Result = ValueConverter.Int(objmsdb.GetExecuteScalar(strSqlTimeSheet, out recordAffected));
                }

                else if (ValueConverter.Str(objDic_Input["flag"]) == "Updatetodo_employee")
                {

                    // strUpdateSql and sql2 are built exactly as in the Updatetodo branch, so the
                    // two copies must be changed together.
                    if (ValueConverter.Str(objDic_Input["actStartDate"]) != string.Empty)
                    {
                        if (ValueConverter.Str(objDic_Input["percent_Com"]) != string.Empty)
                        {
                            strUpdateSql = 
                                StringTable.ResolveString(143288107) + ValueConverter.Date(objDic_Input["actStartDate"]).ToString(AppManager.DbDateFormat) +
                                StringTable.ResolveString(143288242) + ValueConverter.StrDBSafe(objDic_Input["percent_Com"]) + StringTable.ResolveString(143288107);

                        }
                        else
                        {

                            strUpdateSql = StringTable.ResolveString(143288107) + ValueConverter.Date(objDic_Input["actStartDate"]).ToString(AppManager.DbDateFormat) + StringTable.ResolveString(143288107);

                        }
                    }
                    else
                    {
                        strUpdateSql = StringTable.ResolveString(143288085);
                    }

                    if (ValueConverter.Str(objDic_Input["ita_Act_Hrs"]) != string.Empty)
                    {
                        sql2 = ",ETC='" + ValueConverter.StrDBSafe(objDic_Input["ita_Act_Hrs"]) + StringTable.ResolveString(143288107);
                    }
                    else
                    {
                        sql2 = StringTable.ResolveString(143288085);
                    }


                    // Here the same pieces go into one statement together with Config_Value. The
                    // statement is keyed by the two integer IDs at its end and run through
                    // UpdateDB.
                    strSqlTimeSheet =
                     StringTable.ResolveString(146468969) + ValueConverter.StrDBSafe(objDic_Input[StringTable.ResolveString(143341148)]) +
                     StringTable.ResolveString(146468956) + ValueConverter.StrDBSafe(objDic_Input[StringTable.ResolveString(143296182)]) +
                     StringTable.ResolveString(146468918) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(146469248)]) +
                     StringTable.ResolveString(146468879) + ValueConverter.Int(objDic_Input["Config_Value"]) +
                     StringTable.ResolveString(146469092) + ValueConverter.Str(strUpdateSql) +
                     StringTable.ResolveString(146469106) + sql2 +
                     StringTable.ResolveString(144229230) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(143285492)]) +
                     StringTable.ResolveString(146469064) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(146469381)]) +
                     StringTable.ResolveString(143288242);

                    Result = objmsdb.UpdateDB(strSqlTimeSheet, out recordAffected);
                }


                else if (ValueConverter.Str(objDic_Input["flag"]) == "Update_wdg_todo")
                {

                    // A single statement keyed only by the integer under the param key; Result is
                    // what UpdateDB returns.
                    strSqlTimeSheet = StringTable.ResolveString(146468998) + ValueConverter.Int(objDic_Input[StringTable.ResolveString(146469381)]) + StringTable.ResolveString(143288242);
                    Result = objmsdb.UpdateDB(strSqlTimeSheet, out recordAffected);
                }

                else if (ValueConverter.Str(objDic_Input["flag"]) == "Update_autofill")
                {

                    // Config_Value is converted with ValueConverter.Int but placed between quotes.
                    // An input that converts to 7 is therefore written as '7' into
                    // TD_Config_Param_Value, for the Param_code read by autofill_GET.
                    strSqlTimeSheet = "UPDATE wdg_todo_config SET TD_Config_Param_Value='" + ValueConverter.Int(objDic_Input["Config_Value"]) +
                            "' WHERE Param_code=" + ValueConverter.Int(objDic_Input[StringTable.ResolveString(146469381)]) + StringTable.ResolveString(143288242);
                    Result = objmsdb.UpdateDB(strSqlTimeSheet, out recordAffected);
                }
                return Result;
            }
            else
            {
                return 0;
            }
        }
        //------------------------*******************---------------------End Update--------------------*******************--------------------------//

        //------------------------*******************---------------------Delete--------------------*******************--------------------------//
        int IDao.DeleteData(object obj, out string recordAffected)
        {
            // The input is cast directly to HybridDictionary. Any other non-null type throws
            // InvalidCastException, and null fails at the indexer below with
            // NullReferenceException.
            recordAffected = string.Empty;
            HybridDictionary objHTable_Input = (HybridDictionary)obj;
            string sql = string.Empty;

            if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(144424352))
            {
                // The to-do ID comes from the same key, under the same flag, that CheckRecordExist
                // uses.
                sql = StringTable.ResolveString(145213640) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143333753)]);
            }

            return objmsdb.UpdateDB(sql, out recordAffected);
        }
        //------------------------*******************---------------------End Delete--------------------*******************--------------------------//

        //------------------------*******************---------------------CheckRecordExist--------------------*******************--------------------------//
        bool IDao.CheckRecordExist(object obj, out string recordAffected)
        {
            // Only a HybridDictionary carrying the delete flag is checked; everything else returns
            // false.
            recordAffected = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary objHTable_Input = (HybridDictionary)obj;
                string sqlselect = string.Empty;

                if (ValueConverter.Str(objHTable_Input["flag"]) == StringTable.ResolveString(144424352))
                {
                    // The query requires active='1' and names the to-do ID and the session company
                    // twice, each pair joined by resolved fragments. Whatever checkloginexist
                    // returns for this text is the method's result.
                    sqlselect = "select TDDesc FROM wdg_todo WHERE active='1' and TDID=" + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143333753)]) +
                           StringTable.ResolveString(143310428) + Users.CompanyID +
                           StringTable.ResolveString(145217314) + ValueConverter.Int(objHTable_Input[StringTable.ResolveString(143333753)]) +
                           StringTable.ResolveString(143310428) + Users.CompanyID;

                    return objmsdb.checkloginexist(sqlselect, out recordAffected);
                }
            }
            return false;
        }
    }
}
