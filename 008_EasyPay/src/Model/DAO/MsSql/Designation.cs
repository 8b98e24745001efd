/*
 * Builds SQL Server text for the company's designation records and runs it through a per-instance
 * MSDataTier. Each method takes a HybridDictionary in which "IdentificationKey" selects the
 * operation where one is checked and "HybridKeyID" carries the designation id; every statement is
 * filtered by Users.CompanyID. Reads return a DataTable or a two-table DataSet, writes return the
 * integer reported by the data tier, and CheckRecordExist runs a name check chosen by "CrudMode".
 */
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EasyPay.Model.DAO.MsSql
{
    public class Designation : BaseDao,IDao
    {
        /// <summary>
        /// Shared by every method of this instance; error text from each call comes back through
        /// errorExp.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();
        public Designation()
        {

        }
        /// <summary>
        /// Returns the designation list or a single designation depending on the key. A
        /// non-HybridDictionary argument or any other key returns null.
        /// </summary>
        DataTable IDao.SelectData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            string strQuery = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "DeptWiseDesignation")
                {
                    // Lists the id and name of every designation in the company; HybridKeyID is
                    // not read here.
                    strQuery = "Select COM_INT_DESIG_ID ,COM_VAR_DESIG_NAME FROM dbo.COMPANY_DESIGNATION_INFO  WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID;
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "DesignationSpecific")
                {
                    
                        // Returns the designation whose id is HybridKeyID, with columns renamed to
                        // Id, Code, Description and Status for the caller.
                        strQuery = "SELECT COM_INT_DESIG_ID as Id , COM_DESIG_CODE as Code " +
                                ",COM_VAR_DESIG_NAME as Description ,COM_BIT_ACTIVE as Status , COM_DESIG_GRADE " +
                                " SAL_VAR_CLASS_CODE as Grade, COM_DESIG_SALARY as Class " +
                                " FROM dbo.COMPANY_DESIGNATION_INFO  WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_INT_DESIG_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + "";
                        return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
            }
            return null;
        }
        /// <summary>
        /// Runs two SELECTs as one batch without checking IdentificationKey. Any HybridDictionary
        /// therefore gets the company's designations followed by the caption rows whose entity id
        /// equals the company id. Non-dictionary input returns null.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            string strQuery = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                strQuery = "SELECT COM_INT_DESIG_ID as Id , COM_DESIG_CODE as Code ,COM_DESIG_SALARY " + 
                        ",COM_VAR_DESIG_NAME as Description ,COM_BIT_ACTIVE as Status " +
                        " FROM dbo.COMPANY_DESIGNATION_INFO  WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID ;
                strQuery = strQuery + "SELECT COM_STATUS as Status, COM_INT_STATUS_ID as KeyValue, COM_CAPTION as Caption " +
                        " FROM  SETUP_CAPTION_INFO WHERE COM_INT_ENTITY_ID = " + Users.CompanyID + "";
                return msDataTier.ExecuteDataSet(strQuery, out errorExp);

            }
            return null;
        }
        /// <summary>
        /// Creates a designation only when IdentificationKey is "CreateDesignation"; otherwise it
        /// returns 0 without running anything. The row is written with COM_BIT_ACTIVE fixed at 1
        /// and the entry date taken from GETDATE().
        /// </summary>
        int IDao.InsertData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            int retVal = 0;
            System.Collections.Specialized.HybridDictionary dicTrav = (System.Collections.Specialized.HybridDictionary)dataObject;
            if (dataObject is System.Collections.Specialized.HybridDictionary && Conversion.ValueConverter.Str(dicTrav["IdentificationKey"]) == "CreateDesignation")
            {
                string strQuery = "INSERT INTO COMPANY_DESIGNATION_INFO (COM_INT_CMPNY_ID,COM_DESIG_CODE,COM_VAR_DESIG_NAME,COM_BIT_ACTIVE ";
                strQuery = strQuery + ",COM_BDT_ENTRY_DATE,COM_INT_ENTERED_BY,COM_DESIG_SALARY,COM_DESIG_GRADE,SAL_VAR_CLASS_CODE) " +
                    "VALUES(" +
                    Users.CompanyID +
                    "," + Conversion.ValueConverter.StrDBSafe(dicTrav["Code"]) + "" +
                    "," + Conversion.ValueConverter.StrDBSafe(dicTrav["Description"]) + "" +
                    ",1,GETDATE()," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(144265339)]) + "" +
                    "," + Conversion.ValueConverter.Int(dicTrav["Payscale"]) + "" +
                    "," + Conversion.ValueConverter.Int(dicTrav["Grade"]) + "" +
                    "," + Conversion.ValueConverter.Int(dicTrav["Class"]) + "" +
                    "," + Conversion.ValueConverter.Int(dicTrav["Status"]) + ")";
                strQuery = strQuery + StringTable.ResolveString(144267522);
                // The batch goes on to embed a lookup of the company's highest designation id
                // inside string-table text.
                strQuery = strQuery + "Select Max(COM_INT_DESIG_ID) from COMPANY_DESIGNATION_INFO WHERE COM_INT_CMPNY_ID =  " +
                                    Users.CompanyID + StringTable.ResolveString(143142616) + Users.CompanyID + ")";
                // Code and Description are placed inside string-table text with single quotes
                // doubled, as SQL string literals need, instead of going through StrDBSafe.
                strQuery = strQuery + StringTable.ResolveString(144267656) + Users.CompanyID + StringTable.ResolveString(143204451) +
                    Conversion.ValueConverter.Str(dicTrav["Code"]).Replace("'", "''") + "," + Conversion.ValueConverter.Str(dicTrav["Description"]).Replace("'", "''") + StringTable.ResolveString(144267284);
                strQuery = strQuery + StringTable.ResolveString(144267509);

                // GetExecuteScalar yields one value for the whole batch, and ValueConverter.Int
                // turns it into the method's result.
                retVal = Conversion.ValueConverter.Int(msDataTier.GetExecuteScalar(strQuery, out errorExp));

            }
            return retVal;
        }
        /// <summary>
        /// Applies an edit only when IdentificationKey is "UpdateDesignation", returning the value
        /// UpdateDB reports; any other key returns 0 without database work. String-table text opens
        /// the batch and is spliced between the SET assignments for HybridKeyID and for an entry
        /// whose key is resolved from the string table.
        /// </summary>
        int IDao.UpdateData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            int retVal = 0;
            System.Collections.Specialized.HybridDictionary dicTrav = (System.Collections.Specialized.HybridDictionary)dataObject;
            if (dataObject is System.Collections.Specialized.HybridDictionary && Conversion.ValueConverter.Str(dicTrav["IdentificationKey"]) == "UpdateDesignation")
            {
                string strQuery = StringTable.ResolveString(143288242);
                strQuery = strQuery + "UPDATE COMPANY_DESIGNATION_INFO SET COM_CODE = " + Conversion.ValueConverter.StrDBSafe(dicTrav["Code"]) + "" +
                    ",COM_VAR_DESIG_NAME = " + Conversion.ValueConverter.StrDBSafe(dicTrav["Description"]) + " , COM_BIT_ACTIVE = " + Conversion.ValueConverter.Int(dicTrav["Status"]) + "" +
                    ",COM_DESIG_GRADE = " + Conversion.ValueConverter.Int(dicTrav["Grade"]) + ",COM_DESIG_SALARY = " + Conversion.ValueConverter.Int(dicTrav["Class"]) + "" +
                    ",SAL_VAR_CLASS_CODE = " + Conversion.ValueConverter.Int(dicTrav["Payscale"]) +
                    StringTable.ResolveString(144254849) + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(144267587)]) +
                    StringTable.ResolveString(144254581) + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) +
                    " WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID;
                retVal = msDataTier.UpdateDB(strQuery, out errorExp);

            }
            return retVal;
        }
        /// <summary>
        /// Deletes through QueryConstants.SQLDeleteMaster for the "SingleSpecific" key and returns
        /// UpdateDB's result. Non-dictionary input returns 0.
        /// </summary>
        int IDao.DeleteData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            string strQuery = string.Empty;
            int intRetVal = 0;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "SingleSpecific")
                {
                    strQuery = QueryConstants.SQLDeleteMaster("COMPANY_DESIGNATION_INFO", Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]));
                }

                intRetVal = msDataTier.UpdateDB(strQuery, out errorExp);
                return intRetVal;
            }

            return 0;
        }

        /// <summary>
        /// Same three-mode check as for departments, using the designation name in
        /// "PayDesignation". The update query excludes the row being edited, so keeping its own
        /// name is not a clash. CrudMode must hold a boxed Enums.CRUDMode, or the cast throws.
        /// </summary>
        bool IDao.CheckRecordExist(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                string strQueryString = string.Empty;
                if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Insert)
                {
                    strQueryString = "SELECT * FROM COMPANY_DESIGNATION_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_VAR_DESIG_NAME = " + Conversion.ValueConverter.StrDBSafe(dicCollection["PayDesignation"]) + "";

                }
                else if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Update)
                {
                    strQueryString = "SELECT * FROM COMPANY_DESIGNATION_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_VAR_DESIG_NAME = " + Conversion.ValueConverter.StrDBSafe(dicCollection["PayDesignation"]) + " AND COM_INT_DESIG_ID <> " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + "";
                }
                else if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Delete)
                {
                    strQueryString = QueryConstants.SQLCheckMasterDelete("COMPANY_DESIGNATION_INFO", Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]));
                }
                return msDataTier.checkloginexist(strQueryString, out errorExp);
            }
            return false;
        }
    }
}
