/*
 * Builds and runs EasyTimeProHRD TA_sp_Location calls for work locations through one MSDataTier
 * instance, using the same IDao pattern as the device DAO: a HybridDictionary carries the inputs,
 * text values are quoted after EscapeSql, and the company id comes from Users.CompanyID. Insert
 * and update ignore the module entry and always send location id, description, active flag and
 * company id. Insert appends SELECT @@IDENTITY to return the new id, while update adds @in_logid
 * and returns UpdateDB's result.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPayDomain;



namespace EasyPay.Model.DAO.MsSql
{
    public class TA_Location : BaseDao, IDao
    {

        /// <summary>
        /// Instance-wide data tier that every method below sends its SQL string to.
        /// </summary>
        DAL.MSDataTier dt = new DAL.MSDataTier();

        public TA_Location()
        {
        }

        #region IDao Members

         
        DataTable IDao.SelectData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;

                if (ValueConverter.Str(param["module"]) == "cmbcombolocation")
                {
                    string strSQL = "EXEC EasyTimeProHRD.dbo.TA_sp_Location " + Users.CompanyID;
                    return dt.ExecuteDataTable(strSQL, out strMessage);

                }
                else if (ValueConverter.Str(param["module"]) == "select")
                {
                    string strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location '" + Users.CompanyID + "', @in_logid = " + ValueConverter.Int(param["logid"]);
                    return dt.ExecuteDataTable(strSQLs, out strMessage);
                }
                else if (ValueConverter.Str(param["module"]) == "combolocation")
                {
                    string strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location " + Users.CompanyID;
                    return dt.ExecuteDataTable(strSQLs, out strMessage);
                }
            }
            return null;
        }
    
        /// <summary>
        /// Deletes one location selected by log id and passes UpdateDB's result back; input that is
        /// not a HybridDictionary returns 0.
        /// </summary>
        int IDao.DeleteData(object o, out string strMessage)
        {
            strMessage = String.Empty;
            string strSQLs = String.Empty;
            int iReturnValue = 0;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;


                if (ValueConverter.Str(param["module"]) == "delete")
                {
                    strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location @in_logid = " + ValueConverter.Int(param["logid"]);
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
                // @in_active goes through ValueConverter.Int and is written without quotes, while
                // @in_createdby receives the company id as a quoted string.
                strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location @in_locationid = '" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                                                                                                  ",@in_description='" + EscapeSql(ValueConverter.Str(param["description"])) + "'" +
                                                                                                  ",@in_active=" + ValueConverter.Int(param["active"]) +
                                                                                                  ",@in_createdby='" + Users.CompanyID + "'"+"";
                // The identity query runs in the same batch so that GetExecuteScalar returns the
                // id created by this insert, which is then converted to int.
                strSQLs += ";SELECT @@IDENTITY;";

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

                // Same arguments as the insert, plus @in_logid to name the row being changed.
                strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location @in_locationid = '" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                                                                             ",@in_description='" + EscapeSql(ValueConverter.Str(param["description"])) + "'" +
                                                                             ",@in_active=" + ValueConverter.Int(param["active"]) +
                                                                             ",@in_createdby='" + Users.CompanyID + "'" +
                                                                             ",@in_logid=" + ValueConverter.Int(param["logid"]);

                
                iReturnValue = dt.UpdateDB(strSQLs, out strMessage);
                return iReturnValue;            
                    
            }
            return 0;
        }

        #endregion


        /// <summary>
        /// Callers must supply crudmode as an int or CRUDMode value, because it is unboxed without
        /// a Contains check. New checks locationid and logid under module CheckLocation, and Update
        /// also passes existingid. The result is checkloginexist's answer.
        /// </summary>
        bool IDao.CheckRecordExist(object o, out string strMessage)
        {
            strMessage = String.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)o;

                string strSQLs = string.Empty;
                    if ((int)param["crudmode"] == (int)Enums.CRUDMode.New)
                    {
                        strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location " + Users.CompanyID + ",@in_locationid= '" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                                                                       ",@in_module='CheckLocation'" +
                                                                       ",@in_logid=" + ValueConverter.Int(param["logid"]);
                    }
                    else if ((Enums.CRUDMode)param["crudmode"] == Enums.CRUDMode.Update)
                    {
                        strSQLs = "EXEC EasyTimeProHRD.dbo.TA_sp_Location " + Users.CompanyID + "" +
                        ",@in_locationid= '" + EscapeSql(ValueConverter.Str(param["locationid"])) + "'" +
                        ",@in_module='CheckLocation'" +
                        ",@in_logid=" + ValueConverter.Int(param["logid"]) + "" +
                        ",@in_existingid=" + ValueConverter.Int(param["existingid"]) + "";
                    }

                return dt.checkloginexist(strSQLs, out strMessage); 

            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes for T-SQL literals, so Main's becomes Main''s; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }


    }
}
