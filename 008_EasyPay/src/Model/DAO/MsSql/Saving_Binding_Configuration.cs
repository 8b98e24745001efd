/*
 * Serves reads, inserts, updates, deletes and an existence check for saving binding configuration
 * and related company tables through the IDao contract. Each method casts the input to a
 * HybridDictionary, chooses an SQL string by its OperationName entry and hands that string to one
 * shared MSDataTier instance, which also fills retMessage. Numeric inputs pass through
 * ValueConverter.Int and text inputs through StrDBSafe. Nearly every statement is scoped by
 * Users.CompanyID. Several operation names, column keys and SQL fragments are taken from
 * StringTable.jj instead of literals.
 */
using System;
using System.Linq;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class Saving_Binding_Configuration : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per instance: every method sends its SQL through this field.
        /// </summary>
        DAL.MSDataTier obj_msdb = new DAL.MSDataTier();
        public Saving_Binding_Configuration()
        { }
        #region IDao Members

        /// <summary>
        /// The if/else-if chain on OperationName builds exactly one SELECT, and only the first
        /// matching branch runs; its rows are returned as a DataTable.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object values, out string retMessage)
        {
            retMessage = String.Empty;
            string sql = string.Empty;
            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary allValues = (System.Collections.Specialized.HybridDictionary)values;
                if (ValueConverter.Str(allValues["OperationName"]) == "Particular_GetRec")
                {
                    // Pid is converted with ValueConverter.Int, so savingid is compared as a
                    // number. Here companyid is matched with equality, while most other branches
                    // wrap Users.CompanyID in IN (...).
                    sql = "select * from saving_binding_configuration where savingid=" + ValueConverter.Int(allValues["Pid"]) + " and companyid=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "distinct_saving_name")
                {
                    // DISTINCT over the name and id pair gives one row for each saving for the
                    // company.
                    sql = "select distinct savingname,savingid from saving_binding_configuration where companyid in (" + Users.CompanyID + ")";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "distinct_savings_byname")
                {
                    sql = "select * from saving_binding_configuration where savingid=" + ValueConverter.Int(allValues["SavingId"]) + " and companyid=" + Users.CompanyID + "";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == StringTable.jj(144815483))
                {
                    sql = StringTable.jj(144815453) + ValueConverter.Int(allValues[StringTable.jj(143333753)]) + StringTable.jj(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "Treemenu")
                {
                    sql = "SELECT * FROM saving_binding_configuration WHERE companyid IN (" + Users.CompanyID + ")";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "getmacnoforcompany")
                {
                    // This branch reads maclist from compint_binding_configuration rather than
                    // from the saving table.
                    sql = "SELECT maclist FROM compint_binding_configuration WHERE companyid IN (" + Users.CompanyID + ")";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "Customerdetails")
                {
                    sql = "Select * from customerdetails where companyid in (" + Users.CompanyID + ")";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "Customermonthreport")
                {
                    // Groups customerdetails by year, month name from getmonthname, user and
                    // company. It counts distinct ID_Number values and non-null IDCardNumber
                    // values, and sums Amount and Discount under the aliases cutomerpeople,
                    // Passport, cash and FroDiscount.
                    sql = "SELECT Year(createdate)year,Userid,Compid,Compname,getmonthname(createdate)month,Count(Distinct ID_Number)cutomerpeople,Count(IDCardNumber)Passport,Sum(Amount)cash,Sum(Discount)FroDiscount FROM customerdetails WHERE companyid in (" + Users.CompanyID + ") GROUP BY Year(createdate),Userid,Compid,Compname,getmonthname(createdate)";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "Customerdayreport")
                {
                    // Matches the monthly report but adds day(Createdate) to both the select list
                    // and the GROUP BY, so each row covers a single day.
                    sql = "SELECT Year(createdate)year,Userid,Compid,Compname,getmonthname(Createdate)month,day(Createdate) day,Count(DISTINCT ID_Number) cutomerpeople,Count(IDCardNumber)Passport,Sum(Amount)cash,Sum(Discount)FroDiscount FROM customerdetails WHERE  companyid in (" + Users.CompanyID + ") GROUP BY Year(createdate),Userid,Compid,Compname,getmonthname(Createdate),day(Createdate)";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "GSMMENU")
                {
                    sql = "select gsmmenuname,gsmmenuid from saving_binding_configuration where companyid in (" + Users.CompanyID + ")";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == StringTable.jj(143797042))
                {
                    // This branch and the next append Users.CompanyID directly to a StringTable.jj
                    // prefix and take no value from the dictionary.
                    sql = StringTable.jj(144814905) + Users.CompanyID;
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == StringTable.jj(144268597))
                {
                    sql = StringTable.jj(144815098) + Users.CompanyID;
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == "Distinct_Gsm_Byname")
                {
                    sql = "select * from saving_binding_configuration where gsmmenuid=" + ValueConverter.Int(allValues["GsmMenuId"]) + " and companyid=" + Users.CompanyID + "";
                }
                else if (ValueConverter.Str(allValues["OperationName"]) == StringTable.jj(144814733))
                {
                    sql = StringTable.jj(144814747) + ValueConverter.Int(allValues[StringTable.jj(144340573)]) + StringTable.jj(143142616) + Users.CompanyID;
                }
                // Runs for every dictionary input. When no branch matched, sql is still the empty
                // string handed to the data tier.
                return obj_msdb.ExecuteDataTable(sql, out retMessage);
            }
            return null;
        }
        /// <summary>
        /// Only Get_Login_Details builds SQL. It concatenates many SELECT statements into one batch
        /// text for ExecuteDataSet, so the order in which they are appended sets the order of the
        /// statements in the batch.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object values, out string retMessage)
        {
            retMessage = string.Empty;
            string sql = string.Empty;
            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary allValues = (System.Collections.Specialized.HybridDictionary)values;
                if (ValueConverter.Str(allValues["OperationName"]) == "Get_Login_Details")
                {
                    sql = "SELECT * FROM saving_binding_configuration WHERE companyid IN (" + Users.CompanyID + ")";
                    // Each appended statement is separated from the previous one only by its
                    // leading text, so that leading space or fragment must stay.
                    sql = sql + " SELECT userid,password FROM user_creation WHERE companyid IN (" + Users.CompanyID + ")";
                    // This uses the same StringTable.jj prefix and suffix as the last SelectData
                    // branch; the later statement further down repeats them with a different
                    // dictionary key.
                    sql = sql + StringTable.jj(144814747) + ValueConverter.Int(allValues[StringTable.jj(143333753)]) + StringTable.jj(143142616) + Users.CompanyID;
                    sql = sql + " SELECT COUNT(userid) AS usercount FROM user_creation WHERE companyid IN (" + Users.CompanyID + ")";
                    // Five fixed StringTable.jj fragments follow, none taking input from the
                    // dictionary.
                    sql += StringTable.jj(144814100);
                    sql += StringTable.jj(144814292);
                    sql += StringTable.jj(144814222);
                    sql += StringTable.jj(144817991);
                    sql += StringTable.jj(144817973);
                    sql = sql + " SELECT COUNT(mac) AS MACCOUNT FROM comptermmac WHERE companyid IN (" + Users.CompanyID + ")";
                    sql = sql + " SELECT COUNT(deviceid) AS DEVICECOUNT FROM  devicecreation WHERE companyid IN (" + Users.CompanyID + ")";
                    sql = sql + StringTable.jj(144814747) + ValueConverter.Int(allValues[StringTable.jj(144817753)]) + StringTable.jj(143142616) + Users.CompanyID;
                }
                // For a dictionary without that operation, sql is still empty when it reaches
                // ExecuteDataSet.
                return obj_msdb.ExecuteDataSet(sql, out retMessage);
            }
            return null;
        }
        int IDao.DeleteData(object values, out string retMessage)
        {
            retMessage = string.Empty;
            string sql = string.Empty;
            int val = 0;
            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary alldetails = (System.Collections.Specialized.HybridDictionary)values;
                if (ValueConverter.Str(alldetails["OperationName"]) == "Delete_UserId")
                {
                    // Deletes one saving row, by Pid, within the caller's company. The two if
                    // blocks are independent, but their operation names differ, so at most one of
                    // them sets sql.
                    sql = "delete from saving_binding_configuration where savingid=" + ValueConverter.Int(alldetails["Pid"]) + "and companyid =" + Users.CompanyID + "";
                }
                if (ValueConverter.Str(alldetails["OperationName"]) == "Delete_Multiple_UserId")
                {
                    String spliceids = ValueConverter.Str(alldetails["SavingIds"]);
                    // Splits on commas and drops empty entries, then trims each piece, converts it
                    // with ValueConverter.Int and joins the pieces again. For example, "3, 7,,12,"
                    // becomes "3,7,12". A null from Str is first replaced by an empty string.
                    spliceids = string.Join(",", (spliceids ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => ValueConverter.Int(id.Trim()).ToString()).ToArray());
                    // The closing text after the id list comes from StringTable.jj.
                    sql = "delete from saving_binding_configuration where Savingid in (" + spliceids.TrimEnd(',') + StringTable.jj(143290113);
                }
                // The value from UpdateDB is returned. Input that is not a dictionary returns 0
                // without a database call.
                val = obj_msdb.UpdateDB(sql, out retMessage);
                return val;
            }
            return 0;
        }
        bool IDao.CheckRecordExist(object values, out string retMessage)
        {
            retMessage = string.Empty;

            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary savingchecks = (System.Collections.Specialized.HybridDictionary)values;
                string sql = string.Empty;
                // Only Check_username is handled. The user id goes through StrDBSafe, and
                // checkloginexist on the data tier decides the result; any other input returns
                // false.
                if (ValueConverter.Str(savingchecks["OperationName"]) == "Check_username")
                {
                    sql = "select * from user_creation where userid='" + ValueConverter.StrDBSafe(savingchecks["UserName"]) + "'";
                    return obj_msdb.checkloginexist(sql, out retMessage);
                }
            }
            return false;
        }
        /// <summary>
        /// Both inserts are assembled from StringTable.jj fragments. The result is the scalar
        /// returned by the statement, converted with ValueConverter.Int.
        /// </summary>
        int IDao.InsertData(object values, out string retMessage)
        {
            retMessage = string.Empty;
            string sql = string.Empty;
            int val = 0;
            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary allDetails = (System.Collections.Specialized.HybridDictionary)values;
                if (ValueConverter.Str(allDetails["OperationName"]) == "Save_Rec")
                {
                    // Values are placed in this order: company id, nine integers read by
                    // StringTable.jj keys and each followed by the same delimiter, then one text
                    // value escaped by StrDBSafe between different fragments.
                    sql = StringTable.jj(144817442) + Users.CompanyID + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(144817226)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143266708)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143295152)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143294788)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143294821)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143294839)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143294801)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143266428)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143295119)]) + StringTable.jj(143282692) + ValueConverter.StrDBSafe(allDetails[StringTable.jj(142769227)]) + StringTable.jj(144817200);
                }
                if (ValueConverter.Str(allDetails["OperationName"]) == "SAVEBYMANIPULATION")
                {
                    // Stores the company id, one integer read by a StringTable.jj key, and
                    // SavingId.
                    sql = StringTable.jj(144817398) + Users.CompanyID + StringTable.jj(143288297) + ValueConverter.Int(allDetails[StringTable.jj(143342792)]) + StringTable.jj(143288297) + ValueConverter.Int(allDetails["SavingId"]) + StringTable.jj(143290113);
                }
            }
            // Runs whether or not a branch matched, including for input that is not a dictionary,
            // in which case sql is the empty string.
            val = ValueConverter.Int((obj_msdb.GetExecuteScalar(sql, out retMessage)));
            return val;
        }
        int IDao.UpdateData(object values, out string retMessage)
        {
            retMessage = string.Empty;
            string sql = string.Empty;
            int val = 0;
            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary allDetails = (System.Collections.Specialized.HybridDictionary)values;
                if (ValueConverter.Str(allDetails["OperationName"]) == "Modifysaving")
                {
                    // Updates eight integer fields and the StrDBSafe text field, all read by the
                    // same keys InsertData uses except the first. The row is selected by the
                    // integer under the StringTable.jj key also used in SelectData, together with
                    // Users.CompanyID.
                    sql = StringTable.jj(144816988) + ValueConverter.Int(allDetails[StringTable.jj(143266708)]) + StringTable.jj(144817134) + ValueConverter.Int(allDetails[StringTable.jj(143295152)]) + StringTable.jj(144817062) + ValueConverter.Int(allDetails[StringTable.jj(143294788)]) + StringTable.jj(144817053) + ValueConverter.Int(allDetails[StringTable.jj(143294821)]) + StringTable.jj(144816712) + ValueConverter.Int(allDetails[StringTable.jj(143294839)]) + StringTable.jj(144816699) + ValueConverter.Int(allDetails[StringTable.jj(143294801)]) + StringTable.jj(144816889) + ValueConverter.Int(allDetails[StringTable.jj(143266428)]) + StringTable.jj(144816811) + ValueConverter.Int(allDetails[StringTable.jj(143295119)]) + StringTable.jj(144816483) + ValueConverter.StrDBSafe(allDetails[StringTable.jj(142769227)]) + StringTable.jj(144816465) + ValueConverter.Int(allDetails[StringTable.jj(143333753)]) + StringTable.jj(143142616) + Users.CompanyID;

                }
            }
            // Runs even when OperationName is not Modifysaving; sql is then the empty string.
            val = obj_msdb.UpdateDB(sql, out retMessage);
            return val;
        }
        #endregion
    }


}
