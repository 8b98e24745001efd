/*
 * Maintains salary configuration for a relationship id. It covers rows in Mst_Salary_Config
 * holding the SC values, overtime-rule rows in the same table marked by a non-null OT_Unit, and
 * links to salary types in Mst_Salary_SalaryTypesetting. InsertData adds an SC row and uses its
 * new identity as the RelationshipID of the child rows it adds in the same batch. UpdateData
 * instead replaces the children by deleting and re-inserting them. Each method picks its SQL from
 * the Action entry, scopes it to Users.CompanyID and runs it through the MSDataTier field. The
 * dataset reads rename their tables so callers can find them by name.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EasyPay.Model.DAO.MsSql
{
    using Convert = Conversion.ValueConverter;

    /// <summary>
    /// This Switch Class is for MS SQL Server.
    /// </summary>
    public class VRLconfig : BaseDao , IDao  //Salary
    {
        /// <summary>
        /// Every query method sends its SQL through this one instance.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public VRLconfig()
        {
        }

        #region IDao 成员

        DataSet IDao.SelectDataSet(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                string strSql = string.Empty;
                HybridDictionary aHyb = (HybridDictionary)obj;
                if (Convert.Str(aHyb[CommandString.Action]) == "RetrieveData")
                {
                    // Returns two result sets: the config rows for the relationship, renamed ds,
                    // and their count in a column named heightNum, renamed count.
                    strSql = "SELECT * FROM [Mst_Salary_Config] WHERE Company_ID=" + Users.CompanyID + " and Relationship_ID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]) + "; SELECT count(isnull(Company_ID,0)) as heightNum FROM [Mst_Salary_Config] WHERE Company_ID=" + Users.CompanyID + " and Relationship_ID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]);
                    DataSet ds = dataTier.ExecuteDataSet(strSql, out strError);

                    if (ds != null)
                    {
                        if (ds.Tables[0] != null)
                            ds.Tables[0].TableName = "ds";
                        if (ds.Tables[1] != null)
                            ds.Tables[1].TableName = "count";
                    }
                    return ds;
                }
                else if (Convert.Str(aHyb[CommandString.Action]) == "CheckUpdate")
                {
                    // Batches three company-wide reads into one call. They come back in statement
                    // order and are renamed ds, DS_Date and Ds_Date_Details in that order.
                    strSql = "SELECT * FROM SalaryConfig WHERE Company_ID=" + Users.CompanyID + ";  SELECT * FROM [Mst_Salary_DateSetting] WHERE Company_ID=" + Users.CompanyID + "; SELECT DateID, Description FROM Mst_Salary_Date WHERE Company_ID=" + Users.CompanyID;
                    DataSet ds = dataTier.ExecuteDataSet(strSql, out strError);

                    if (ds != null)
                    {
                        if (ds.Tables[0] != null)
                            ds.Tables[0].TableName = "ds";
                        if (ds.Tables[1] != null)
                            ds.Tables[1].TableName = "DS_Date";
                        if (ds.Tables[2] != null)
                            ds.Tables[2].TableName = "Ds_Date_Details";
                    }
                    return ds;
                }
                // An unknown action returns null without querying. The other methods instead still
                // send an empty string.
                return null;
            }
            return null;
        }

        DataTable IDao.SelectData(object obj, out string strError)
        {
            string strSql = string.Empty;
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                if (Convert.Str(aHyb[CommandString.Action]) == "RetrieveAllForSalaryType")
                {
                    strSql = "SELECT * FROM [Mst_Salary_SalaryType] WHERE Company_ID=" + Users.CompanyID + ";";
                }
                else if (Convert.Str(aHyb[CommandString.Action]) == "RetrieveSalaryByEmpNo")
                {
                    // Joins the config to the employee's transfer-info row with the highest
                    // Relation_ID in the company, and keeps it only if that row has Effective_Type
                    // 1. The subquery does not filter on type, so if the newest row has another
                    // type, no config comes back.
                    strSql = "SELECT a.RelationshipID,a.SC_MinValue,a.SC_MaxValue,a.SC_RoundIncrement,a.SC_Unit,a.SR_MinValue,a.SR_MaxValue,a.SR_RoundIncrement,a.SR_Unit,a.OT_MinValue,a.OT_MaxValue,a.OT_RoundIncrement,a.OT_Unit,a.ID,a.OT_MaxWorkingHour FROM [Mst_Salary_Config] a,Emp_Promote_Reinstate_Transfer_Info b WHERE b.Effective_Type=1 and a.RelationshipID = b.Relationship_ID and a.Company_ID = b.Company_ID AND b.company_id=" + Users.CompanyID + " and b.Relation_ID=(select max(Relation_ID) from Emp_Promote_Reinstate_Transfer_Info where Company_ID=b.Company_ID and Employee_No='" + Convert.Str(aHyb[OtherCommon.EmpNo]).Replace("'", "''") + "');";
                }
                else if (Convert.Str(aHyb[CommandString.Action]) == "RetrieveSalTypeSetting")
                {
                    // Lists the salary-type links of one relationship.
                    strSql = "SELECT * FROM [Mst_Salary_SalaryTypesetting] WHERE RelationshipID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]) + " and Company_ID=" + Users.CompanyID;
                }
                // This call is reached with an empty string when no action matches.
                return dataTier.ExecuteDataTable(strSql, out strError);
            }
            return null;
        }

        int IDao.InsertData(object obj, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                if (Convert.Str(aHyb[CommandString.Action]) == "Insert")
                {
                    // The first statement inserts the SC row. SC_MinValue goes in as quoted text,
                    // while SC_MaxValue and SC_RoundIncrement are written as integers.
                    strSql = "INSERT INTO [Mst_Salary_Config]([Company_ID],[SC_MinValue] ,[SC_MaxValue],[SC_RoundIncrement])  VALUES (" + Users.CompanyID + ",'";
                    strSql += Convert.Str(aHyb[OtherCommon.SC_MinValue]).Replace("'", "''") + "',";
                    strSql += Convert.Int(aHyb[OtherCommon.SC_MaxValue]) + ",";
                    // SELECT @@IDENTITY is the batch's first result set and gives the new row's
                    // identity. @ConfigID then keeps that same identity for the child inserts,
                    // since no insert runs between the two reads.
                    strSql += Convert.Int(aHyb[OtherCommon.SC_RoundIncrement]) + "); SELECT @@IDENTITY; DECLARE @ConfigID int; SET @ConfigID=@@IDENTITY;";
                    // Each comma-separated SC_Unit entry becomes one salary-type link row; for
                    // example, 3,7 yields SalaryType_ID 3 and 7, both pointing to @ConfigID.
                    // String.Split returns at least one element, so the length check passes every
                    // time and an empty SC_Unit still produces one insert.
                    string[] myStr = Convert.Str(aHyb[OtherCommon.SC_Unit]).Split(',');
                    if (myStr.Length > 0)
                    {
                        for (int i = 0; i < myStr.GetLength(0); i++)
                        {
                            strSql += " INSERT INTO [Mst_Salary_SalaryTypesetting]([Company_ID],[SalaryType_ID],[RelationshipID]) VALUES (" + Users.CompanyID + "," + Convert.Int(myStr[i]) + ",@ConfigID)";
                        }
                    }
                    strSql += ";";
                    // OT_Unit_Value must hold a string[,] with at least six columns per row.
                    // Length counts all cells, while GetLength(0) counts rows. Columns 0 to 5 map
                    // to OT_MinValue, OT_MaxValue, OT_RoundIncrement, OT_Rate, OT_Unit and
                    // OT_MaxWorkingHour. Unlike UpdateData, rows with an empty first cell are
                    // still inserted here.
                    string[,] aryTest = (string[,])aHyb[OtherCommon.OT_Unit_Value];
                    if (aryTest.Length > 0)
                    {
                        for (int i = 0; i < aryTest.GetLength(0); i++)
                        {
                            strSql += " INSERT INTO [Mst_Salary_Config]([RelationshipID],[Company_ID],[OT_MinValue],[OT_MaxValue],[OT_RoundIncrement],[OT_Rate],[OT_Unit],[OT_MaxWorkingHour]) VALUES (@ConfigID," + Users.CompanyID + ",";
                            strSql += Convert.Dbl(aryTest[i, 0]) + "," + Convert.Dbl(aryTest[i, 1]) + "," + Convert.Dbl(aryTest[i, 2]) + ",";
                            strSql += Convert.Dbl(aryTest[i, 3]) + "," + Convert.Dbl(aryTest[i, 4]) + ",";
                            strSql += Convert.Dbl(aryTest[i, 5]) + ")";
                        }
                    }
                    strSql += ";";
                    // The int returned here comes from the scalar read of the batch, whose first
                    // result is the SELECT @@IDENTITY above. It is not an UpdateDB result.
                    return Convert.Int(dataTier.GetExecuteScalar(strSql, out strError));
                }
                // Other actions send an empty string to UpdateDB.
                return dataTier.UpdateDB(strSql, out strError);
            }
            return 0;
        }

        int IDao.UpdateData(object obj, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                if (Convert.Str(aHyb[CommandString.Action]) == "Update")
                {
                    // Order matters here. The relationship's type links and overtime rows are
                    // deleted first, so the UPDATE of the SC values reaches only the rows left
                    // with a null OT_Unit. If the inserts below came before it, the new overtime
                    // rows would also take the SC values, or be removed by the deletes.
                    strSql = "DELETE FROM [Mst_Salary_SalaryTypesetting] WHERE RelationshipID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]) + " and Company_ID=" + Users.CompanyID + "; DELETE FROM [Mst_Salary_Config] WHERE OT_Unit IS NOT NULL and RelationshipID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]) + " and Company_ID=" + Users.CompanyID + "; UPDATE [Mst_Salary_Config] SET SC_MinValue ='" + Convert.Str(aHyb[OtherCommon.SC_MinValue]).Replace("'", "''") + "',SC_MaxValue=" + Convert.Int(aHyb[OtherCommon.SC_MaxValue]) + ",SC_RoundIncrement=" + Convert.Int(aHyb[OtherCommon.SC_RoundIncrement]) + " WHERE RelationshipID =" + Convert.Int(aHyb[OtherCommon.RelationshipID]) + " and Company_ID=" + Users.CompanyID + ";";

                    // Uses the same comma split as InsertData, but the links point to the given
                    // RelationshipID instead of a new identity.
                    string[] myStr = Convert.Str(aHyb[OtherCommon.SC_Unit]).Split(',');
                    if (myStr.Length > 0)
                    {
                        for (int i = 0; i < myStr.GetLength(0); i++)
                        {
                            strSql += " INSERT INTO [Mst_Salary_SalaryTypesetting]([Company_ID],[SalaryType_ID],[RelationshipID]) VALUES (" + Users.CompanyID + "," + Convert.Int(myStr[i]) + "," + Convert.Int(aHyb[OtherCommon.RelationshipID]) + ")";
                        }
                    }

                    string[,] aryTest = (string[,])aHyb[OtherCommon.OT_Unit_Value];
                    if (aryTest.Length > 0)
                    {
                        for (int i = 0; i < aryTest.GetLength(0); i++)
                        {
                            // Rows whose first cell is empty are skipped, so blank rows leave no
                            // overtime record.
                            if (Convert.Str(aryTest[i, 0]) != string.Empty)
                            {
                                strSql += " INSERT INTO [Mst_Salary_Config]([RelationshipID],[Company_ID],[OT_MinValue],[OT_MaxValue],[OT_RoundIncrement],[OT_Rate],[OT_Unit],[OT_MaxWorkingHour]) VALUES (";
                                strSql += Convert.Int(aHyb[OtherCommon.RelationshipID]) + "," + Users.CompanyID + ",";
                                strSql += Convert.Dbl(aryTest[i, 0]) + "," + Convert.Dbl(aryTest[i, 1]) + "," + Convert.Dbl(aryTest[i, 2]) + ",";
                                strSql += Convert.Dbl(aryTest[i, 3]) + "," + Convert.Dbl(aryTest[i, 4]) + ",";
                                strSql += Convert.Dbl(aryTest[i, 5]);
                                strSql += " )";
                            }
                        }
                    }
                }
                // The whole delete, update and insert batch goes in one call. An unmatched action
                // sends an empty string.
                return dataTier.UpdateDB(strSql, out strError);
            }
            return 0;
        }

        object IDao.SelectObject(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                string strString = string.Empty;
                if (Convert.Str(aHyb[CommandString.Action]) == "ActionCheckData")
                {
                    // Counts config rows with this RelationshipID in the company; zero means none
                    // exist.
                    if (Convert.Str(aHyb[CommandString.CheckType]) == "SalExisted")
                    {
                        strString = "SELECT count(1) FROM [Mst_Salary_Config] where Company_ID=" + Users.CompanyID + " and RelationshipID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]);
                    }
                }
                else if (Convert.Str(aHyb[CommandString.Action]) == "SalDel")
                {
                    if (Convert.Str(aHyb[CommandString.CheckType]) == "SalSetNotDefault")
                    {
                        // This check reads the EmpNo entry as the id and matches the
                        // Relationship_ID column, just as the SalDel delete does.
                        strString = "SELECT count(1) FROM [Mst_Salary_Config] where Relationship_ID=" + Convert.Int(aHyb[OtherCommon.EmpNo]) + " and Company_ID=" + Users.CompanyID;
                    }
                }
                return dataTier.GetExecuteScalar(strString, out strError);
            }
            // A non-dictionary argument returns a boxed 0 rather than null.
            return 0;
        }

        int IDao.DeleteData(object obj, out string strError)
        {
            string strSql = string.Empty;
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary aHyb = (HybridDictionary)obj;
                if (Convert.Str(aHyb[CommandString.Action]) == "SalDel")
                {
                    // The EmpNo value serves as one id for three statements: config rows by
                    // Relationship_ID, type links by RelationshipID, and the IsDefault flag of the
                    // salary type whose Code equals it. For example, EmpNo 4 deletes rows with id
                    // 4 and sets IsDefault = 0 where Code = 4.
                    strSql = "DELETE From [Mst_Salary_Config] WHERE Company_ID=" + Users.CompanyID + " and Relationship_ID=" + Convert.Int(aHyb[OtherCommon.EmpNo]) + "; DELETE From [Mst_Salary_SalaryTypesetting] WHERE RelationshipID=" + Convert.Int(aHyb[OtherCommon.EmpNo]) + " and Company_ID=" + Users.CompanyID + "; UPDATE [Mst_Salary_SalaryType] SET IsDefault = 0 WHERE Code=" + Convert.Int(aHyb[OtherCommon.EmpNo]) + " and Company_ID=" + Users.CompanyID;
                    return dataTier.UpdateDB(strSql, out strError);
                }
                else if (Convert.Str(aHyb[CommandString.Action]) == "ActionCheckData")
                {
                    // This branch only builds the SQL, which then runs through the shared UpdateDB
                    // call after the if chain.
                    strSql = "DELETE From [Mst_Salary_Config] WHERE Company_ID=" + Users.CompanyID + " and RelationshipID=" + Convert.Int(aHyb[OtherCommon.RelationshipID]);
                }
                // This call is also reached with an empty string for any unmatched action.
                return dataTier.UpdateDB(strSql, out strError);
            }
            return 0;
        }

        #endregion
    }
}
