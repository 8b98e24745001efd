/*
 * Builds EXEC calls to the EasyTimeProHRD TA_sp_Device stored procedure for hardware devices and
 * runs them through one MSDataTier instance, as an IDao implementation. Every IDao method takes a
 * HybridDictionary whose "module" entry picks which statement is built; input that is not a
 * HybridDictionary returns null, 0 or false without reaching the database. Text values are quoted
 * after EscapeSql, and Users.CompanyID is spliced in as the company argument or as @in_userid.
 * Inserts append SELECT @@IDENTITY so the scalar result is the new id, while updates and deletes
 * return whatever UpdateDB returns.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;



namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Its IDao members are explicit interface implementations, so they can be called only through
    /// an IDao reference, not through a TA_Hardware variable.
    /// </summary>
    public class TA_Hardware : BaseDao, IDao
    {

        /// <summary>
        /// Instance-wide data tier used by every method; each call builds its own SQL string and
        /// passes it here, so no other state is kept between calls.
        /// </summary>
        DAL.MSDataTier dt = new DAL.MSDataTier();

        public TA_Hardware() {
        }

        #region IDao Members

        /// <summary>
        /// Returns a device table chosen by "module": "cmbselect", "select" or "cmbdevice_tr". Any
        /// other module, or input that is not a HybridDictionary, yields null rather than an empty
        /// table, so callers must test for null.
        /// </summary>
        DataTable IDao.SelectData(object o, out string strMessage)
        {
            // Out parameters must be assigned on every path, including the null return at the end,
            // so the message is cleared before any branch runs.
            strMessage = String.Empty;
            if(o is HybridDictionary) {
                HybridDictionary param =(HybridDictionary)o;
                if(ValueConverter.Str(param["module"])=="cmbselect")
                {
                    
                    string strSQLs = string.Empty;
                    
                    // With type "device" the procedure gets four positional arguments: the company
                    // id, the escaped devid in quotes, the company id again as a quoted string,
                    // and the literal '1'. For company 5 and devid A1 this gives EXEC
                    // EasyTimeProHRD.dbo.TA_sp_Device 5,'A1','5','1'.
                    if(ValueConverter.Str(param["type"])=="device")
                    {
                    strSQLs="EXEC EasyTimeProHRD.dbo.TA_sp_Device " +Users.CompanyID+",'"+EscapeSql(ValueConverter.Str(param["devid"]))+"','"+Users.CompanyID+"','1' ";
                    }
                    else
	                {
	                // Any other type value sends the company id alone, the same call that
	                // "cmbdevice_tr" makes below.
	                strSQLs="EXEC EasyTimeProHRD.dbo.TA_sp_Device "+ Users.CompanyID;
	                }

                    // ExecuteDataTable fills strMessage; this method only clears it beforehand.
                    return dt.ExecuteDataTable(strSQLs, out strMessage);     
                }

                else if (ValueConverter.Str(param["module"]) == "select")
                {
                    // The company id goes first as a quoted positional argument, and the row is
                    // picked by @in_logid, which goes through ValueConverter.Int and is therefore
                    // written without quotes.
                    string strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device '" + Users.CompanyID + "',  @in_logid = " + ValueConverter.Int(param["logid"]);
                    return dt.ExecuteDataTable(strSQLs, out strMessage);
                }

                    // Reached only when module matched neither branch above, because both of them
                    // return.
                    if (ValueConverter.Str(param["module"]) == "cmbdevice_tr")
                    {
                        string strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device " + Users.CompanyID;
                        return dt.ExecuteDataTable(strSQLs, out strMessage);
                    }

                }
            return null;
        }

        /// <summary>
        /// For module "CheckDevIP" returns the procedure's scalar result for a call that passes
        /// only the company id. Input that is not a HybridDictionary returns the boxed int 0.
        /// </summary>
        object IDao.SelectObject(object o, out string strMessage)
        {
            strMessage = String.Empty;
            if(o is HybridDictionary) {
                HybridDictionary param =(HybridDictionary)o;

                string strSQLs = String.Empty;
                if(ValueConverter.Str(param["module"])=="CheckDevIP")
                {
                strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device " + Users.CompanyID;
                }

                return dt.GetExecuteScalar(strSQLs, out strMessage);
            }
            return 0;
        }

        /// <summary>
        /// Deletes one device selected by log id and passes UpdateDB's result straight back; input
        /// that is not a HybridDictionary returns 0 without a database call.
        /// </summary>
        int IDao.DeleteData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            string strSQLs = String.Empty;
            int iReturnValue = 0;
            if (o is HybridDictionary)
            {

                HybridDictionary param = (HybridDictionary)o;

                if(ValueConverter.Str(param["module"]) == "delete")
                {
                
                // Here logid is the only argument and is passed by name, where the select calls put
                // the company id first.
                strSQLs = "Exec EasyTimeProHRD.dbo.TA_sp_Device @in_logid = " + ValueConverter.Int(param["logid"]);
                }
                

                

                iReturnValue = dt.UpdateDB(strSQLs, out strMessage);
                return iReturnValue;


            }
            return 0;
        }

        int IDao.InsertData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            string strSQLs = String.Empty;
            int iReturnValue = 0;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;

                if (ValueConverter.Str(param["module"]) == "insert")
                {

                    // Each text value is quoted after EscapeSql. idenmedium goes through
                    // ValueConverter.Int, so it cannot hold a quote, yet it is still wrapped in
                    // quotes. @in_userid receives the company id.
                    strSQLs = "Exec EasyTimeProHRD.dbo.TA_sp_Device @in_module='" + EscapeSql(ValueConverter.Str(param["module"])) + "'" +
                                                                                                            ",@in_devipaddress='" + EscapeSql(ValueConverter.Str(param["devipaddress"])) + "'" +
                                                                                                            ",@in_devid='" + EscapeSql(ValueConverter.Str(param["devid"])) + "'" +
                                                                                                            ",@in_locationid='" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                                                                                                            ",@in_comlocation='" + EscapeSql(ValueConverter.Str(param["comlocation"])) + "'" +
                                                                                                            ",@in_serialnumber='" + EscapeSql(ValueConverter.Str(param["serialnumber"])) + "'" +
                                                                                                            ",@in_enrollnumber='" + EscapeSql(ValueConverter.Str(param["enrollnumber"])) + "'" +
                                                                                                            ",@in_portcom='" + EscapeSql(ValueConverter.Str(param["portcom"])) + "'" +
                                                                                                            ",@in_brate='" + EscapeSql(ValueConverter.Str(param["brate"])) + "'" +
                                                                                                            ",@in_cardrate='" + EscapeSql(ValueConverter.Str(param["cardrate"])) + "'" +
                                                                                                            ",@in_idenmedium='" + ValueConverter.Int(param["idenmedium"]) + "'" +
                                                                                                            ",@in_userid='" + Users.CompanyID + "'" +
                                                                                                            ",@in_portno='" + EscapeSql(ValueConverter.Str(param["portno"])) + "'" +
                                                                                                            ",@in_comkey='" + EscapeSql(ValueConverter.Str(param["comkey"])) + "'" +
                                                                                                            ",@in_comtype='" + EscapeSql(ValueConverter.Str(param["comtype"])) + "'" +
                                                                                                            ",@in_devtype='" + EscapeSql(ValueConverter.Str(param["devtype"])) + "'" +
                                                                                                            ",@in_comkeytype='" + EscapeSql(ValueConverter.Str(param["comkeytype"])) + "'";
                }
                
                else
                {
                    // Here @in_idenmedium is written bare as the first named argument. Named
                    // arguments may come in any order, so this does not shift the others.
                    strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device @in_idenmedium = " + ValueConverter.Int(param["idenmedium"]) +
                                                                  ",@in_module='" + EscapeSql(ValueConverter.Str(param["module"])) + "'" +
                                                                  ",@in_devid='" + EscapeSql(ValueConverter.Str(param["devid"])) + "'" +
                                                                  ",@in_locationid='" + EscapeSql(ValueConverter.Str(param["locationid"]))+ "'" +
                                                                  ",@in_serialnumber='" + EscapeSql(ValueConverter.Str(param["serialnumber"])) + "'" +
                                                                  ",@in_enrollnumber='" + EscapeSql(ValueConverter.Str(param["enrollnumber"])) + "'" +
                                                                  ",@in_description='" + EscapeSql(ValueConverter.Str(param["description"])) + "'" +
                                                                  ",@in_devtype='" + EscapeSql(ValueConverter.Str(param["devtype"])) + "'" +
                                                                  ",@in_createdson='" + EscapeSql(ValueConverter.Str(param["createdon"])) + "'" +
                                                                  ",@in_userid='" + Users.CompanyID + "'" +
                                                                  ",@in_portcom='" + EscapeSql(ValueConverter.Str(param["portcom"])) + "'" +
                                                                  ",@in_devactive='" + EscapeSql(ValueConverter.Str(param["devactive"])) + "'";

                }

                // Running SELECT @@IDENTITY in the same batch makes GetExecuteScalar return the
                // last identity value created in the session. If the procedure inserts into
                // several tables, that is the value from the last of those inserts.
                strSQLs += ";SELECT @@IDENTITY;";

                // ValueConverter.Int turns the scalar into the returned id, so a new row with
                // identity 42 makes this method return 42.
                iReturnValue = ValueConverter.Int(dt.GetExecuteScalar(strSQLs, out strMessage));
                return iReturnValue;


            }
            return 0;
        }

        int IDao.UpdateData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            string strSQLs = String.Empty;
            int iReturnValue = 0;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;

                if (ValueConverter.Str(param["module"]) == "update")
                {
                    strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device @in_module='" + EscapeSql(ValueConverter.Str(param["module"])) + "'" + 
                                                                   ",@in_devipaddress='" + EscapeSql(ValueConverter.Str(param["devipaddress"])) + "'" +
                                                                   ",@in_devid='" + EscapeSql(ValueConverter.Str(param["devid"])) + "'" +
                                                                   ",@in_locationid='" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                                                                   ",@in_comlocation='" + EscapeSql(ValueConverter.Str(param["comlocation"])) + "'" +
                                                                   ",@in_serialnumber='" + EscapeSql(ValueConverter.Str(param["serialnumber"])) + "'" +
                                                                   ",@in_enrollnumber='" + EscapeSql(ValueConverter.Str(param["enrollnumber"])) + "'" +
                                                                   ",@in_portcom='" + EscapeSql(ValueConverter.Str(param["portcom"])) + "'" +
                                                                   ",@in_brate='" + EscapeSql(ValueConverter.Str(param["brate"])) + "'" +
                                                                   ",@in_cardrate='" + EscapeSql(ValueConverter.Str(param["cardrate"])) + "'" +
                                                                   ",@in_idenmedium='" + ValueConverter.Int(param["idenmedium"]) + "'" +
                                                                   ",@in_userid='" + Users.CompanyID + "'" +
                                                                   ",@in_portno='" + EscapeSql(ValueConverter.Str(param["portno"])) + "'" +
                                                                   ",@in_comkey='" + EscapeSql(ValueConverter.Str(param["comkey"])) + "'" +
                                                                   ",@in_comtype='" + EscapeSql(ValueConverter.Str(param["comtype"])) + "'" +
                                                                   ",@in_devtype='" + EscapeSql(ValueConverter.Str(param["devtype"])) + "'" +
                                                                   ",@in_comkeytype='" + EscapeSql(ValueConverter.Str(param["comkeytype"])) + "'" +
                                                                   ",@in_logid = " + ValueConverter.Int(param["logid"]);

                }
                else
                {
                    // In this branch @in_idenmedium is a quoted converted int, and @in_logid and
                    // @in_userid (the company id) are written without quotes.
                    strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device @in_module='" + EscapeSql(ValueConverter.Str(param["module"])) + "'" +
                                                                  ",@in_devid='" + EscapeSql(ValueConverter.Str(param["devid"])) + "'" +
                                                                  ",@in_locationid='" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                                                                  ",@in_serialnumber='" + EscapeSql(ValueConverter.Str(param["serialnumber"])) + "'" +
                                                                  ",@in_enrollnumber='" + EscapeSql(ValueConverter.Str(param["enrollnumber"])) + "'" +
                                                                  ",@in_description='" + EscapeSql(ValueConverter.Str(param["description"])) + "'" +
                                                                  ",@in_devtype='" + EscapeSql(ValueConverter.Str(param["devtype"])) + "'" +
                                                                  ",@in_createdson='" + EscapeSql(ValueConverter.Str(param["createdon"])) + "'" +
                                                                  ",@in_idenmedium='" + ValueConverter.Int(param["idenmedium"]) + "'" +
                                                                  ",@in_devactive='" + EscapeSql(ValueConverter.Str(param["devactive"])) + "'" +
                                                                  ",@in_portcom='" + EscapeSql(ValueConverter.Str(param["portcom"])) + "'" +
                                                                  ",@in_logid=" + ValueConverter.Int(param["logid"]) +
                                                                  ",@in_userid=" + Users.CompanyID;
                }
                iReturnValue = dt.UpdateDB(strSQLs, out strMessage);
                return iReturnValue;


            }
            return 0;
        }

        #endregion




        /// <summary>
        /// Returns checkloginexist's answer for a device duplicate check. When crudmode is present,
        /// New checks devid against the company's devices and Update also sends existingid. When
        /// crudmode is absent and module is "deletedata", the check goes by log id.
        /// </summary>
        bool IDao.CheckRecordExist(object o,out string strMessage)
        {
            strMessage = String.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;
                string strSQLs = string.Empty;
                
               if (param.Contains("crudmode")) {

                    // New is compared after unboxing crudmode as int, and Update after unboxing it
                    // as CRUDMode. The CLR lets a boxed enum unbox to its underlying type and the
                    // reverse, so a caller may store either an int or a CRUDMode.
                    if((int)param["crudmode"]==(int)Enums.CRUDMode.New)
                   {
                     strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device " + Users.CompanyID + ",@in_devid= '" + EscapeSql(ValueConverter.Str(param["devid"])) + "'" +
                 ",@in_module='CheckDevice'" +
                ",@in_logid=" + ValueConverter.Int(param["logid"]);
                   }
                   else if ((Enums.CRUDMode)param["crudmode"]==Enums.CRUDMode.Update)
                   {
                       strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device " + Users.CompanyID + "" +
                       ",@in_devid= '" + EscapeSql(ValueConverter.Str(param["devid"])) + "'" +
                       ",@in_module='CheckDevice'" +
                       ",@in_logid=" + ValueConverter.Int(param["logid"]) + "" +
                       ",@in_existingid=" + ValueConverter.Int(param["existingid"]) + "";
                   }
                   
               }

               else if (ValueConverter.Str(param["module"]) == "deletedata")
               {
               // The company id reaches the procedure through @in_existingid here, not as the
               // first positional argument used in the other calls.
               strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Device @in_module='CheckDevice',  @in_logid= " + ValueConverter.Int(param["logid"]) + ",@in_existingid = " + Users.CompanyID;
               }   
               return dt.checkloginexist(strSQLs,out strMessage);
            }
            return false;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal: O'Neil
        /// becomes O''Neil. Null is returned as null, and concatenating a null string in C# adds
        /// nothing, so it ends up as '' in the statement.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }


    }
}
