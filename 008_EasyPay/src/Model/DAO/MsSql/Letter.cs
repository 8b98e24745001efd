/*
 * Provides the SQL Server data access for letter templates (Letter_data) and per-employee letters
 * (EMP_LETTER_DATA) behind the IDao interface. Each member takes a HybridDictionary of request
 * values and branches on its "report_type" entry, or on "coMode" or "operationMode". It builds one
 * SQL string by concatenation and hands it to a single MSDataTier instance, with most statements
 * scoped to Users.CompanyID. Many fragments and dictionary keys come from
 * StringTable.ResolveString. InsertData reshapes a caller-supplied DataSet per letter, has
 * LetterConstants render content per employee, and sends all INSERTs as one batch; GetStringData
 * returns SQL text without running it.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using EasyPay.Core;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for Letter
    /// </summary>

    public class Letter : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per Letter instance, shared by every method below; each query runs
        /// through it and reports failures back through the errMsg out parameter.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public Letter()
        {

        }
        #region IDao Members
        /// <summary>
        /// Picks one SELECT by "report_type" and runs it through ExecuteDataTable. It returns null,
        /// not an empty table, when p is not a HybridDictionary or no branch matches, so callers
        /// must check for null as well as errMsg.
        /// </summary>
        DataTable IDao.SelectData(object p, out string errMsg)
        {
            errMsg = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)p;
               

                if (ValueConverter.Str(hashTable["report_type"]) == "LETTER")
                {
                    // Full rows of every letter template of the current company; the "Edit" coMode
                    // below yields the same statement.
                    string Str_SQL = " select * from Letter_data where Company_id= " + Users.CompanyID;

                    if (ValueConverter.Str(hashTable["coMode"]) == "Edit")
                    {
                        Str_SQL = " select * from Letter_data where Company_id= " + Users.CompanyID;
                    }

                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }

                else if (ValueConverter.Str(hashTable["report_type"]) == "LETTERDOC")
                {
                    // LETTERDOC returns the same rows as LETTER.
                    string Str_SQL = " select * from Letter_data where Company_id= " + Users.CompanyID;
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }

                else if (ValueConverter.Str(hashTable["report_type"]) == "LETTERPRINT")
                {
                    // Only the id, code and description columns are read here, narrower than the
                    // LETTER and LETTERDOC results.
                    string Str_SQL = " select Letter_id, Letter_code,Letter_desc from Letter_data Where Company_id= " + Users.CompanyID;
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == "LETTERPRINT_EMP")
                {
                    // The value under a resolved key goes into the SQL as it stands, between two
                    // resolved fragments, with the company id appended last.
                    string Str_SQL = StringTable.ResolveString(143902908) + hashTable[StringTable.ResolveString(143906672)] + StringTable.ResolveString(143015930) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }

                else if (ValueConverter.Str(hashTable["report_type"]) == "LETTERLOG")
                {
                    // The company id is appended directly after one resolved fragment.
                    string Str_SQL = StringTable.ResolveString(143906627) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143372675))
                {
                    // Reuses the LETTERLOG fragment and company id, then adds a further resolved
                    // tail after the id.
                    string Str_SQL = StringTable.ResolveString(143906627) + Users.CompanyID + StringTable.ResolveString(143906696);
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == "LETTERMST")
                {
                    // Reads one issued letter by EMP_LETTER_ID, converted with ValueConverter.Int
                    // so only a number reaches the SQL. It is limited to active employees
                    // (EMP_STATUS <> 0) and the current company. COALESCE turns missing
                    // descriptions or content into ''. ESS_PASSWORD maps '', ' ' and NULL to ''.
                    // CREATEDBY_USER tests its WHEN arms in order: NULL, '', '.' or ' ' fall back
                    // to CREATED_BY, and any other non-empty USER1 is used as is. For example,
                    // USER1 'hradmin' yields 'hradmin', while USER1 NULL yields the stored
                    // CREATED_BY.
                    string Str_SQL = "SELECT "
                    + " COALESCE(LETTER_DATA.LETTER_DESC,'') AS LETTER_DESC,"
                    + " COALESCE(EMP_LETTER_DATA.CONTENT,'') AS CONTENT,"
                    + " CASE WHEN ESS_EMPLOYEE.PASSWORD = '' THEN ''"
                                + " WHEN ESS_EMPLOYEE.PASSWORD = ' ' THEN ''"
                                + " WHEN ESS_EMPLOYEE.PASSWORD IS NULL THEN ''"
                                + " ELSE ESS_EMPLOYEE.PASSWORD END AS ESS_PASSWORD,"
                    + " EMP_LETTER_DATA.CREATED_ON,"
                    + " EMP_LETTER_DATA.CREATED_BY,"
                    + " CASE WHEN HRMS_USER.USER1 is null THEN EMP_LETTER_DATA.CREATED_BY "
                                + " WHEN HRMS_USER.USER1 = '' THEN EMP_LETTER_DATA.CREATED_BY "
                                + " WHEN HRMS_USER.USER1= '.' THEN EMP_LETTER_DATA.CREATED_BY "
                                + " WHEN HRMS_USER.USER1= ' ' THEN EMP_LETTER_DATA.CREATED_BY "
                                + " WHEN HRMS_USER.USER1 <> '' THEN HRMS_USER.USER1 "
                                + " WHEN LEN(HRMS_USER.USER1) = 1 THEN EMP_LETTER_DATA.CREATED_BY "
                                + " WHEN HRMS_USER.USER1 LIKE '.' THEN EMP_LETTER_DATA.CREATED_BY END AS CREATEDBY_USER,"
                    + " EMP_LETTER_DATA.MODIFIED_ON,"
                    + " EMP_LETTER_DATA.MODIFIED_BY,"
                    + " PAYROLL_EMPLOYEE.EMAIL_ID,"
                    + " LETTER_DATA.PREVIEW_TEMPLATE,"
                    + " ESS_EMPLOYEE.USERNAME,"
                    + " PAYROLL_EMPLOYEE.COMPANY_ID,"
                    + " PAYROLL_EMPLOYEE.COMPANY_CODE,"
                    + " PAYROLL_EMPLOYEE.COMPANY_CODE + '-' + PAYROLL_EMPLOYEE.EMP_NO + ' ' + PAYROLL_EMPLOYEE.STAFF_NAME as EMPLOYEE,"
                    + " EMP_LETTER_DATA.EMP_LETTER_NO,"
                    + " EMP_LETTER_DATA.REF_FROM,"
                    + " EMP_LETTER_DATA.DATE_FROM,"
                    + " EMP_LETTER_DATA.REF_TO,"
                    + " EMP_LETTER_DATA.DATE_TO"
                    + " FROM"
                    + " PAYROLL_EMPLOYEE WITH (NOLOCK), EMP_LETTER_DATA WITH (NOLOCK)"
                    + " INNER JOIN LETTER_DATA WITH(NOLOCK) ON EMP_LETTER_DATA.LETTER_ID =LETTER_DATA.LETTER_ID "
                    + " INNER JOIN USERS q WITH(NOLOCK)"
                    + " LEFT OUTER JOIN HRMS_USER WITH(NOLOCK) ON q.user_id = HRMS_USER.USER_ID "
                    + " INNER JOIN HRMS_USER t WITH(NOLOCK)"
                    + " INNER JOIN HRMS_AUTHORITY WITH(NOLOCK) ON t.AUT_ID = HRMS_AUTHORITY.AUT_ID "
                    + " ON q.Level_ID =HRMS_AUTHORITY.AUT_ID "
                    + " LEFT OUTER JOIN ESS_EMPLOYEE WITH(NOLOCK) ON PAYROLL_EMPLOYEE.EMP_ID = ESS_EMPLOYEE.EMP_ID "
                    + " WHERE PAYROLL_EMPLOYEE.EMP_STATUS <> 0"
                    + " AND EMP_LETTER_DATA.EMP_ID = PAYROLL_EMPLOYEE.EMP_ID"
                    + " AND EMP_LETTER_DATA.COMPANY_ID =" + Users.CompanyID + ""
                    + " AND LETTER_DATA.USER_ID = q.USER_ID"
                    + " AND EMP_LETTER_DATA.EMP_LETTER_ID =" + ValueConverter.Int(hashTable["EMP_LETTER_ID"]) + "";

                    // The join nests HRMS_USER t with HRMS_AUTHORITY before matching q.Level_ID.
                    // The ESS_EMPLOYEE join is a LEFT join, so employees without an ESS record
                    // still appear with blank password and username. The NOLOCK hints let SQL
                    // Server read without shared locks, so rows being written at that moment can
                    // be seen.
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143159267))
                {
                    // Four parts are concatenated in order: two dictionary values converted to
                    // int, the company id, and a third int value.
                    string Str_SQL = StringTable.ResolveString(143906133) + ValueConverter.Int(hashTable[StringTable.ResolveString(143906263)])
                        + StringTable.ResolveString(143906209) + ValueConverter.Int(hashTable[StringTable.ResolveString(143906235)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID
                        + StringTable.ResolveString(143236440) + ValueConverter.Int(hashTable[StringTable.ResolveString(143311421)]);

                    // When coMode matches, the whole statement is replaced rather than extended.
                    // The replacement uses only two of the three int values, in a different order,
                    // with the company id last.
                    if (ValueConverter.Str(hashTable["coMode"]) == StringTable.ResolveString(143906184))
                    {
                        Str_SQL = StringTable.ResolveString(143906195) + ValueConverter.Int(hashTable[StringTable.ResolveString(143906235)])
                            + StringTable.ResolveString(143906045) + ValueConverter.Int(hashTable[StringTable.ResolveString(143311421)])
                            + StringTable.ResolveString(143905983) + Users.CompanyID;
                    }
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143905660))
                {
                    // Starts from the company-selection SQL built by
                    // ReportConstants.GetCompanyIDSql and appends two more pieces. The same
                    // StrDBSafe-converted value appears three times and the same int value twice.
                    string Str_SQL = ReportConstants.GetCompanyIDSql(hashTable);
                    Str_SQL = Str_SQL + StringTable.ResolveString(143905602) + Users.CompanyID
                        + StringTable.ResolveString(143905774) + ValueConverter.Int(hashTable[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143905678) + ValueConverter.StrDBSafe(hashTable[StringTable.ResolveString(143159056)])
                        + StringTable.ResolveString(143288107);
                    Str_SQL = Str_SQL + StringTable.ResolveString(143905359) + ValueConverter.StrDBSafe(hashTable[StringTable.ResolveString(143159056)])
                        + StringTable.ResolveString(143905434) + ValueConverter.Int(hashTable[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143905227) + ValueConverter.StrDBSafe(hashTable[StringTable.ResolveString(143159056)])
                        + StringTable.ResolveString(144223865);
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143371300))
                {
                    // The company id is inserted twice, between three resolved fragments.
                    string Str_SQL = StringTable.ResolveString(143904852) + Users.CompanyID
                        + StringTable.ResolveString(143904927) + Users.CompanyID
                        + StringTable.ResolveString(143288242);
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143908651))
                {
                    // These two dictionary values go in through ValueConverter.Str, not Int, so
                    // their text is kept as given. A fixed resolved tail is added afterwards.
                    string Str_SQL = StringTable.ResolveString(143908614) + ValueConverter.Str(hashTable[StringTable.ResolveString(143311372)])
                        + StringTable.ResolveString(143908444) + Users.CompanyID
                        + StringTable.ResolveString(143908368) + ValueConverter.Str(hashTable[StringTable.ResolveString(143282841)])
                        + StringTable.ResolveString(143290113);
                    Str_SQL += StringTable.ResolveString(143908572);
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143908491))
                {
                    // The company id is wrapped between one resolved prefix and one suffix.
                    string Str_SQL = StringTable.ResolveString(143908198) + Users.CompanyID + StringTable.ResolveString(143908117);
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == StringTable.ResolveString(143361304))
                {
                    // Two int values taken from the dictionary are followed by the company id.
                    string Str_SQL = StringTable.ResolveString(143908318) + ValueConverter.Int(hashTable[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143907253) + ValueConverter.Int(hashTable[StringTable.ResolveString(143155480)])
                        + StringTable.ResolveString(143907222) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(Str_SQL, out errMsg);
                }
            }
            // Reached for a non-dictionary argument or an unknown report_type.
            return null;
        }

        /// <summary>
        /// Only LETTERPRINT_EMP does work here. It renders one letter per (letter id, employee id)
        /// pair and collects one INSERT per pair in sbReturn. Nothing is written until the loops
        /// finish; then the whole batch goes to UpdateDB in one call. For example, Letter_Id
        /// "3,0,5" and Emp_No "10,11" skip id 0 and yield up to four INSERTs, fewer if the
        /// already-sent check skips some pairs.
        /// </summary>
        int IDao.InsertData(object p, out string errMsg)
        {
            errMsg = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary dicInput = (HybridDictionary)p;
                StringBuilder sbReturn = new StringBuilder();
                

                if (ValueConverter.Str(dicInput["report_type"]) == "LETTERPRINT_EMP")
                {
                    // Both lists are comma-separated and split as given; Split keeps empty
                    // entries, so "3,,5" gives three elements.
                    string strEmpNo = ValueConverter.Str(dicInput["Emp_No"]);
                    string[] strEmpArr = strEmpNo.Split(',');
                    string strLetterContent = string.Empty;
                    EasyPay.Core.LetterConstants letConst = new EasyPay.Core.LetterConstants();
                    string strLetterIdsArr = ValueConverter.Str(dicInput["Letter_Id"]);
                    string[] strLetterId = strLetterIdsArr.Split(',');

                    //***Store Dataset into memory to re-use for subsequent loop ***//
                    try
                    {
                        // A missing "_ds" entry, or a missing table name, throws here and is
                        // reported by the catch below as errMsg with a return of 0.
                        DataSet _ds = (DataSet)dicInput["_ds"];
                        // Copies are taken before clearing, so the full template rows stay
                        // available for every letter in the loop while the caller's tables are
                        // rebuilt per letter.
                        DataTable dtFirst = _ds.Tables["Letter_Mst"].Copy();
                        DataTable dtSecond = _ds.Tables["Letter_Det1"].Copy();
                        DataTable dtThird = _ds.Tables["Letter_Det2"].Copy();
                        //***Clear dataset tables before looping ***//
                        _ds.Tables["Letter_Mst"].Rows.Clear();
                        // If no letter id is above zero, the caller's three tables are left empty
                        // when the method returns.
                        _ds.Tables["Letter_Det1"].Rows.Clear();
                        _ds.Tables["Letter_Det2"].Rows.Clear();

                        // Each letter id is handled in list order, and every employee in Emp_No is
                        // processed for each one.
                        for (int i = 0; i < strLetterId.Length; i++)
                        {
                            // Ids that convert to zero or less, including blank entries, are
                            // skipped without any output.
                            if (ValueConverter.Int(strLetterId[i]) > 0)
                            {
                                //***Clear dataset tables before looping ***//
                                _ds.Tables["Letter_Mst"].Rows.Clear();
                                // Clearing again on each pass keeps the rows of the previous
                                // letter out of this letter's rendering.
                                _ds.Tables["Letter_Det1"].Rows.Clear();
                                _ds.Tables["Letter_Det2"].Rows.Clear();

                                //******Fill Dataset value ******//
                                dicInput["Letter_Id"] = ValueConverter.Int(strLetterId[i]);
                                // The dictionary's "Letter_Id" entry is overwritten with the
                                // single current id before FillDataset. It stays overwritten after
                                // the method returns: the caller sees the last id processed, not
                                // the original list.
                                letConst.FillDataset(dicInput);
                                //***Filter and verify template retrieved is belong according to letter id ***//
                                dtFirst.DefaultView.RowFilter = "LETTER_ID = " + ValueConverter.Int(strLetterId[i]);
                                // DefaultView.ToTable gives a new table holding only the filtered
                                // rows. The filter is set on the copy, so the caller's table is
                                // not affected.
                                DataTable dtFirstFilter = dtFirst.DefaultView.ToTable();

                                dtSecond.DefaultView.RowFilter = "LETTER_ID = " + ValueConverter.Int(strLetterId[i]);
                                DataTable dtSecondFilter = dtSecond.DefaultView.ToTable();

                                // Letter_Det2 is matched on its LETTER_TYPE column against the
                                // letter id, unlike the two tables above, which use LETTER_ID.
                                dtThird.DefaultView.RowFilter = "LETTER_TYPE = " + ValueConverter.Int(strLetterId[i]);
                                DataTable dtThirdFilter = dtThird.DefaultView.ToTable();

                                for (int j = 0; j < dtFirstFilter.Rows.Count; j++)
                                {
                                    // Adding by ItemArray depends on the copy and the live table
                                    // having the same column order. Copy() gives them the same
                                    // schema.
                                    _ds.Tables["Letter_Mst"].Rows.Add(dtFirstFilter.Rows[j].ItemArray);
                                }

                                for (int j = 0; j < dtSecondFilter.Rows.Count; j++)
                                {
                                    _ds.Tables["Letter_Det1"].Rows.Add(dtSecondFilter.Rows[j].ItemArray);
                                }

                                for (int j = 0; j < dtThirdFilter.Rows.Count; j++)
                                {
                                    _ds.Tables["Letter_Det2"].Rows.Add(dtThirdFilter.Rows[j].ItemArray);
                                }

                                // The employee entries are converted to int and used as EMP_ID
                                // values.
                                for (int intNoOfEmp = 0; intNoOfEmp < strEmpArr.Length; intNoOfEmp++)
                                {
                                    //Check Letter Sent Checkbox Status to prevent sending again
                                    if (ValueConverter.Bool(dicInput["_chkCheckboxStatus"]) == true)
                                    {
                                        // The already-sent check runs only when both flags are
                                        // true. With _chkCheckboxStatus true and _chkSend false, a
                                        // letter is rendered again even if one exists.
                                        if (ValueConverter.Bool(dicInput["_chkSend"]) == true)
                                        {
                                            string Str_SQL = " SELECT COUNT(*) FROM EMP_LETTER_DATA where LETTER_ID  = " + ValueConverter.Int(strLetterId[i]) + " and EMP_ID =" + ValueConverter.Int(strEmpArr[intNoOfEmp]) + " and COMPANY_ID =" + Users.CompanyID + "";
                                            // This call sets errMsg, but the value is overwritten
                                            // by later calls and is not examined here.
                                            Int64 Result = ValueConverter.Int(dataTier.GetExecuteScalar(Str_SQL, out errMsg));
                                            if (Result > 0)
                                            {
                                                // Skips only this employee; other employees and
                                                // letters continue.
                                                continue;
                                            }
                                        }
                                    }
                                    // LetterConstants.ud renders the letter text for this employee
                                    // from the rebuilt _ds, using the "Arr_LetterID" value.
                                    strLetterContent = letConst.ud(ValueConverter.Int(strEmpArr[intNoOfEmp]), ValueConverter.Str(dicInput["Arr_LetterID"]), _ds);

                                    // Appended to the batch, not executed. Letter_Id here reads
                                    // the overwritten dictionary entry, so it is the current
                                    // letter's id. Emp_Letter_no receives the "Arr_LetterID"
                                    // value.
                                    sbReturn.Append(@" INSERT INTO EMP_LETTER_DATA
                                    (COMPANY_ID, LETTER_ID, EMP_ID
                                    , Emp_Letter_no
                                    , CONTENT)
                                    VALUES("
                                    + Users.CompanyID + "," + ValueConverter.Int(dicInput["Letter_Id"]) + "," + ValueConverter.Int(strEmpArr[intNoOfEmp])
                                    + "," + ValueConverter.StrDBSafe(dicInput["Arr_LetterID"]) + ","
                                    + ValueConverter.StrDBSafe(strLetterContent) + ");");

                                }//***End of looping emp***
                            }
                        }//***End of loop letter***
                    }//***Try ***
                    catch (Exception ex) {
                        //***Catch Exception ***
                        errMsg = ex.Message;
                        // Any exception in the loops ends the method before UpdateDB, so none of
                        // the collected INSERTs are written.
                        return 0;
                    }
                }
                // The batch is executed only when at least one INSERT was built, and UpdateDB's
                // result is returned as the method's result.
                if (sbReturn.Length != 0)
                    return dataTier.UpdateDB(sbReturn.ToString(), out errMsg);
            }
            // Returned for other report types, a non-dictionary argument, or when every pair was
            // skipped.
            return 0;
        }

        /// <summary>
        /// Only LETTERPREVIEW writes anything: it stores the "TemplateDBTable" value as
        /// PREVIEW_TEMPLATE of the letter whose id is "LetterId". Every other input returns 0
        /// without touching the database.
        /// </summary>
        int IDao.UpdateData(object p, out string errMsg)
        {
            errMsg = string.Empty;
            if (p is HybridDictionary)
            {
                HybridDictionary dicInput = (HybridDictionary)p;

                if (ValueConverter.Str(dicInput["report_type"]) == "LETTERPREVIEW")
                {
                    // The template text passes through StrDBSafe, while the id passes through Int.
                    string updQry = @" UPDATE LETTER_DATA SET PREVIEW_TEMPLATE=" + ValueConverter.StrDBSafe(dicInput["TemplateDBTable"]) + "    "
                    + " WHERE LETTER_DATA.LETTER_ID = " + ValueConverter.Int(dicInput["LetterId"]) + "";
                    return dataTier.UpdateDB(updQry, out errMsg);
                }

                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Builds a duplicate check on Letter_data and lets dataTier.checkloginexist decide whether
        /// rows exist. Any non-dictionary argument returns false.
        /// </summary>
        bool IDao.CheckRecordExist(object p, out string errMsg)
        {
            errMsg = string.Empty;

            if (p is HybridDictionary)
            {
                HybridDictionary dicInput = (HybridDictionary)p;
                string strQuery = string.Empty;

                // The "operationMode" entry must be present and hold an Enums.CRUDMode; unboxing a
                // missing (null) entry throws.
                if (((Enums.CRUDMode)dicInput["operationMode"]) == Enums.CRUDMode.Create)
                {
                    // In "Edit" coMode a create counts as a duplicate only if code, type, title
                    // and email subject all match, plus a resolved tail. Otherwise code and type
                    // alone decide.
                    if (ValueConverter.Str(dicInput["coMode"]) == "Edit")
                    {
                        strQuery = @" 
                     select * from Letter_data
              
                     where company_id= " + Users.CompanyID + @"
                     AND letter_code =" + ValueConverter.StrDBSafe(dicInput["Letter_code"])
                     + " AND letter_type =" + ValueConverter.StrDBSafe(dicInput["Letter_type"])
                     + " AND LETTER_TITLE =" + ValueConverter.StrDBSafe(dicInput["_txtLetterTitle"])
                     + " AND EMAIL_SUBJ =" + ValueConverter.StrDBSafe(dicInput["_txtSubject"])
                     + StringTable.ResolveString(143273778);
                    }
                    else
                    {
                        strQuery = @"
                     select * from Letter_data
              
                     where company_id= " + Users.CompanyID + @"
                     AND letter_code =" + ValueConverter.StrDBSafe(dicInput["Letter_code"])
                     + " AND letter_type =" + ValueConverter.StrDBSafe(dicInput["Letter_type"])
                     + StringTable.ResolveString(144223865);
                    }

                }
                
                else if (((Enums.CRUDMode)dicInput["operationMode"]) == Enums.CRUDMode.Update)
                {
                    // On update, the record's own Letter_Id is excluded so it does not clash with
                    // itself. For example, renaming letter 7 conflicts only with another letter of
                    // the same code and type.
                    strQuery = @" 
                     select * from letter_data
              
                     where Company_id= " + Users.CompanyID + @"
                     AND letter_code =" + ValueConverter.StrDBSafe(dicInput["Letter_code"])
                     + " AND letter_type =" + ValueConverter.StrDBSafe(dicInput["Letter_type"])
                     + " AND letter_id<> " + ValueConverter.Int(dicInput["Letter_Id"]);
                  
                }
                // checkloginexist receives the query for whichever mode branch ran above.
                return dataTier.checkloginexist(strQuery, out errMsg);

            }
            return false; 
        }

        /// <summary>
        /// p is cast without a type check, so a non-HybridDictionary argument throws
        /// InvalidCastException instead of returning 0.
        /// </summary>
        int IDao.DeleteData(object p, out string errMsg)
        {
            errMsg = string.Empty;
            HybridDictionary dicInput = (HybridDictionary)p;
            string strQuery = string.Empty;
            if (ValueConverter.Str(dicInput["report_type"]) == "LETTERSTR")
            {
                // LETTERSTR deletes the template by Letter_Id alone; note the key spelling differs
                // from the lowercase "letter_id" used by LETTERDELMST.
                strQuery = @"delete from Letter_data where Letter_Id = " + ValueConverter.Int(dicInput["Letter_Id"]) + "";

            }
            else if (ValueConverter.Str(dicInput["report_type"]) == "LETTERDELMST")
            {
                // LETTERDELMST removes the issued employee letters of one template within the
                // current company; the template row itself stays.
                strQuery = @"Delete from Emp_Letter_data where letter_id= "+ ValueConverter.Int(dicInput["letter_id"])+" and Company_id="+ Users.CompanyID + "";
     
            }
             // The result of UpdateDB is returned as is.
             return dataTier.UpdateDB(strQuery, out errMsg);
        }

        /// <summary>
        /// Builds a single DataSet query. The base selects the company's Letter_data rows whose
        /// Letter_type is not 'F'. LETTER extends it with many resolved fragments, LETTERPRINT adds
        /// two fragments, and LETTERPRINT_EMP replaces it outright. Any other report_type runs the
        /// base query with its optional filters.
        /// </summary>
        DataSet IDao.SelectDataSet(object p, out string errMsg)
        {
            errMsg = string.Empty;
            HybridDictionary dicInput = (HybridDictionary)p;
            string strSql = string.Empty;

            // Read up front but used only in the LETTER branch.
            string dateTo = ValueConverter.Str(dicInput["_txtDateTo"]);
           
            strSql = @"SELECT * FROM Letter_data";

            strSql += @" WHERE COMPANY_ID= " + Users.CompanyID + " AND Letter_data.Letter_type != 'F' ";

            //==== start checking input is list of emp ====//
            if (dicInput.Contains("PayrollEmployee-ID") && ValueConverter.Int(dicInput["PayrollEmployee-ID"]) > 0)
            {
                //******If one emp selected then get only one emp record ******//
                strSql += @" AND Letter_data.COMPANY_ID = " + ValueConverter.Int(dicInput["PayrollEmployee-ID"]) + " ";
            }
            else if (dicInput.Contains("Payroll-ID") && ValueConverter.Int(dicInput["Payroll-ID"]) > 0)
            {
                // "PayrollEmployee-ID" takes priority: "Payroll-ID" is checked only when the first
                // is absent or not above zero. Either one adds a second COMPANY_ID equality, so a
                // value different from Users.CompanyID leaves no rows.
                strSql += @" AND Letter_data.COMPANY_ID = " + ValueConverter.Int(dicInput["Payroll-ID"]) + " ";
            }
            //==== End checking input is list of emp ====//

            if (ValueConverter.Str(dicInput["report_type"]) == "LETTER")
            {

                // Defaults to 0 unless "_txtLetterNo" holds a positive number; for example "30"
                // gives 30, and "-5" or blank stays 0.
                int intDaysBeforeExpiry = 0;
                if (dicInput.Contains("_txtLetterNo") && ValueConverter.Int(dicInput["_txtLetterNo"]) > 0)
                {
                    intDaysBeforeExpiry = ValueConverter.Int(dicInput["_txtLetterNo"]);
                }
                string strPart = StringTable.ResolveString(143893560);
                // The custom filter is on only when one resolved key equals a resolved value and a
                // second key does not equal another. Any other combination keeps the default
                // date-based fragment.
                bool blnCustomFilter = false;
                if (ValueConverter.Str(dicInput[StringTable.ResolveString(143361645)]) == StringTable.ResolveString(143893224))
                {
                    if (ValueConverter.Str(dicInput[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143384633))
                        blnCustomFilter = false;
                    else
                        blnCustomFilter = true;
                }

                // The default fragment embeds the current date several times, formatted with
                // resolved format strings, plus the company code and the days value from above.
                if (!blnCustomFilter)
                {
                    string strDateFormat = StringTable.ResolveString(143270829);
                    strSql = strSql + StringTable.ResolveString(143228136) + strPart
                        + StringTable.ResolveString(143893193) + DateTime.Now.ToString(StringTable.ResolveString(143280049))
                        + StringTable.ResolveString(143896471) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896147) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896072) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896261) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896195) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143895887) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143895816) + Users.CompanyCode
                        + StringTable.ResolveString(143896013) + Users.CompanyCode
                        + StringTable.ResolveString(143895971) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143895954) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896072) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896261) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143896195) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143895887) + DateTime.Now.ToString(strDateFormat)
                        + StringTable.ResolveString(143895621) + intDaysBeforeExpiry
                        + StringTable.ResolveString(143894843);
                    // An extra fragment is added only when ESS is enabled for the current user
                    // context.
                    if (Users.EnableESS)
                    {
                        strSql += StringTable.ResolveString(143894970);
                    }
                    strSql = strSql + StringTable.ResolveString(143247762) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143290841);
                }
                else
                {
                    // The custom path replaces the whole date block with one fragment and one int
                    // value.
                    strSql = strSql + StringTable.ResolveString(143894777) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228733)]);
                }

                // The same letter-id key recurs in several fragments below; here it is converted
                // to int.
                strSql = strSql + StringTable.ResolveString(143897802) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143897464);

                // Adds an int-based fragment when its key is present; otherwise a fixed resolved
                // fragment.
                if (dicInput.Contains(StringTable.ResolveString(143311585)))
                {
                    strSql = strSql + StringTable.ResolveString(143897433) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311585)]) + StringTable.ResolveString(143897215);
                }
                else
                {
                    strSql += StringTable.ResolveString(143897176);
                }

                strSql = strSql + StringTable.ResolveString(143897119) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143897307);

                // When the flag under the second key is true, the dictionary value itself is
                // appended to the query, so it must already hold SQL text. Otherwise this branch
                // and the missing-key case both append the same fragment built from a string
                // value.
                if (dicInput.Contains(StringTable.ResolveString(143897228)))
                {
                    if (ValueConverter.Bool(dicInput[StringTable.ResolveString(143897246)]))
                    {
                        strSql += ValueConverter.Str(dicInput[StringTable.ResolveString(143897228)]);
                    }
                    else
                    {
                        strSql = strSql + StringTable.ResolveString(143896949) + ValueConverter.Str(dicInput[StringTable.ResolveString(143311372)]) + StringTable.ResolveString(143141830);
                    }
                }
                else
                {
                    strSql = strSql + StringTable.ResolveString(143896949) + ValueConverter.Str(dicInput[StringTable.ResolveString(143311372)]) + StringTable.ResolveString(143141830);
                }

                // Here the letter-id value is inserted via Str rather than Int, so its text is
                // kept as given.
                strSql = strSql + StringTable.ResolveString(143896867) + ValueConverter.Str(dicInput[StringTable.ResolveString(143311421)])
                    + StringTable.ResolveString(143899230) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311388)])
                    + StringTable.ResolveString(143899152);

                // Numeric values go through Int or Dbl. A blank entry is replaced by a resolved
                // default, and a resolved substring is removed from dateTo before it is appended.
                strSql = strSql + StringTable.ResolveString(143899332) + ValueConverter.Str(dicInput[StringTable.ResolveString(143387864)])
                    + StringTable.ResolveString(143899346) + ValueConverter.Int(dicInput[StringTable.ResolveString(143151535)])
                    + StringTable.ResolveString(143898691) + ValueConverter.Int(dicInput[StringTable.ResolveString(143151535)])
                    + StringTable.ResolveString(143886155) + ValueConverter.Int(dicInput[StringTable.ResolveString(143151544)])
                    + StringTable.ResolveString(143885944) + ValueConverter.Int(dicInput[StringTable.ResolveString(143151544)])
                    + StringTable.ResolveString(143885635) + ValueConverter.Dbl(dicInput[StringTable.ResolveString(143382286)])
                    + StringTable.ResolveString(143885605)
                    + (ValueConverter.IsBlank(dicInput[StringTable.ResolveString(143151382)]) ? StringTable.ResolveString(143288186) : ValueConverter.Str(dicInput[StringTable.ResolveString(143151382)]))
                    + StringTable.ResolveString(143885508) + ValueConverter.Dbl(dicInput[StringTable.ResolveString(143151553)])
                    + StringTable.ResolveString(143885171) + dateTo.Replace(StringTable.ResolveString(143288107), string.Empty)
                    + StringTable.ResolveString(143885130);

                // Further filters apply only when the selector key holds a non-empty value; its
                // exact value then picks one of the two sub-branches below.
                if (dicInput[StringTable.ResolveString(143361645)] != null && ValueConverter.Str(dicInput[StringTable.ResolveString(143361645)]) != string.Empty)
                {
                    strSql = strSql + StringTable.ResolveString(143884910) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228869)])
                        + StringTable.ResolveString(143884649) + ValueConverter.Str(dicInput[StringTable.ResolveString(143185689)])
                        + StringTable.ResolveString(143884609) + ValueConverter.Str(dicInput[StringTable.ResolveString(143373889)])
                        + StringTable.ResolveString(143884582) + ValueConverter.Int(dicInput[StringTable.ResolveString(143226150)])
                        + StringTable.ResolveString(143884600) + ValueConverter.Int(dicInput[StringTable.ResolveString(143226167)])
                        + StringTable.ResolveString(143884566) + ValueConverter.Str(dicInput[StringTable.ResolveString(143228885)])
                        + StringTable.ResolveString(143884778) + ValueConverter.Str(dicInput[StringTable.ResolveString(143228520)])
                        + StringTable.ResolveString(143884746);
                    strSql = strSql + StringTable.ResolveString(143888049) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228838)]);

                    if (ValueConverter.Str(dicInput[StringTable.ResolveString(143361645)]) == StringTable.ResolveString(143361575))
                    {
                        // The same int value is paired with the company id in two fragments.
                        strSql = strSql + StringTable.ResolveString(143887648) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228813)])
                            + StringTable.ResolveString(143887377) + Users.CompanyID;
                        strSql = strSql + StringTable.ResolveString(143887568) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228813)])
                            + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(dicInput[StringTable.ResolveString(143361645)]) == StringTable.ResolveString(143361552))
                    {
                        // One int value is used in two fragments, followed by a fixed tail.
                        strSql = strSql + StringTable.ResolveString(143887176) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228744)])
                            + StringTable.ResolveString(143887293);
                        strSql = strSql + StringTable.ResolveString(143886971) + ValueConverter.Int(dicInput[StringTable.ResolveString(143228744)])
                            + StringTable.ResolveString(143886693);
                        strSql += StringTable.ResolveString(143886662);
                    }
                }

                // The letter-id value is inserted eight times as text between resolved fragments.
                string strLetterIdValue = ValueConverter.Str(dicInput[StringTable.ResolveString(143311421)]);
                strSql = strSql + StringTable.ResolveString(143886641) + strLetterIdValue
                    + StringTable.ResolveString(143886513) + strLetterIdValue
                    + StringTable.ResolveString(143889949) + strLetterIdValue
                    + StringTable.ResolveString(143889514) + strLetterIdValue
                    + StringTable.ResolveString(143889361) + strLetterIdValue
                    + StringTable.ResolveString(143888687) + strLetterIdValue
                    + StringTable.ResolveString(143888512) + strLetterIdValue
                    + StringTable.ResolveString(143892200) + strLetterIdValue
                    + StringTable.ResolveString(143891523);

                // The LETTER query closes with one more int value and the company id.
                strSql = strSql + StringTable.ResolveString(143891467) + ValueConverter.Int(dicInput[StringTable.ResolveString(143155480)])
                    + StringTable.ResolveString(143891060) + Users.CompanyID;
            }
            else if (ValueConverter.Str(dicInput["report_type"]) == "LETTERPRINT")
            {
                // The letter-id value is appended as text, followed by a fixed tail.
                strSql = strSql + StringTable.ResolveString(143891017) + ValueConverter.Str(dicInput[StringTable.ResolveString(143311421)]);
                strSql += StringTable.ResolveString(143890916);
            }

            else if (ValueConverter.Str(dicInput["report_type"]) == "LETTERPRINT_EMP")
            {
                // Discards the base Letter_data query and its employee filters and starts a new
                // statement from the letter id and company id.
                strSql = StringTable.ResolveString(143890660) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311421)])
                    + StringTable.ResolveString(143254392) + Users.CompanyID;

                string strFields = ValueConverter.Str(dicInput[StringTable.ResolveString(143681292)]);
                string[] strFieldArr = strFields.Split(',');
                // Each comma-separated field name is compared in lower case. Names that match no
                // arm keep the default column of the first arm.
                for (int intField = 0; intField < strFieldArr.Length; intField++)
                {
                    string strColumn = StringTable.ResolveString(143681508);
                    if (strFieldArr[intField].ToLower() == StringTable.ResolveString(143278151))
                    {
                        strColumn = StringTable.ResolveString(143681508);
                    }
                    else if (strFieldArr[intField].ToLower() == StringTable.ResolveString(143681534))
                    {
                        strColumn = StringTable.ResolveString(143681472);
                    }
                    else if (strFieldArr[intField].ToLower() == StringTable.ResolveString(143681490))
                    {
                        strColumn = StringTable.ResolveString(143681445);
                    }
                    else if (strFieldArr[intField].ToLower() == StringTable.ResolveString(143681470))
                    {
                        strColumn = StringTable.ResolveString(143681408);
                    }
                    else if (strFieldArr[intField].ToLower() == StringTable.ResolveString(143681121))
                    {
                        strColumn = StringTable.ResolveString(143681128);
                    }
                    else if (strFieldArr[intField].ToLower() == StringTable.ResolveString(143681102))
                    {
                        strColumn = StringTable.ResolveString(143681104);
                    }

                    // One fragment per field is appended; each ends with a resolved joiner, so the
                    // last one leaves a trailing joiner behind.
                    strSql = strSql + StringTable.ResolveString(143681071) + ValueConverter.Str(dicInput[StringTable.ResolveString(143366234)])
                        + StringTable.ResolveString(142982966) + strColumn
                        + StringTable.ResolveString(144532775) + ValueConverter.Int(dicInput[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143680556) + Users.CompanyID
                        + StringTable.ResolveString(143680521);
                }
                strSql = strSql.TrimEnd(new char[] { ' ', 'U', 'N', 'I', 'O', 'N' });
            }
            
            // Whichever statement was built is run as a DataSet; errMsg reports failures.
            return dataTier.ExecuteDataSet(strSql, out errMsg);
        }

        /// <summary>
        /// Returns SQL text for the caller to run, not a query result. Unknown report types and
        /// non-dictionary input give an empty string.
        /// </summary>
        string IDao.GetStringData(object p, out string errMsg)
        {
            errMsg = string.Empty;
            if (p is HybridDictionary)
            {

                HybridDictionary hashTable = (HybridDictionary)p;
                string Str_SQL = string.Empty;

                if (ValueConverter.Str(hashTable["report_type"]) == "LETTERCOUNT")
                {
                    // The letter code passes through StrDBSafe, and the count is limited to the
                    // current company.
                    Str_SQL = "SELECT COUNT(*) FROM Letter_data WHERE Letter_code = " + ValueConverter.StrDBSafe(hashTable["Letter_code"]) + " AND Company_id=" + Users.CompanyID + "";
                }
                else if (ValueConverter.Str(hashTable["report_type"]) == "LETTERPREVTEMP")
                {
                    // LETTERPREVTEMP returns one resolved string without any values inserted.
                    Str_SQL = StringTable.ResolveString(143680288);
                }
                return Str_SQL;
            }
            return string.Empty;

        }
        #endregion
    }
  }
