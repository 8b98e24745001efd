/*
 * Turns a HybridDictionary request into a SQL string and runs it through a DAL.MSDataTier
 * instance, for several payroll areas. Each class implements IDao members explicitly. The caller's
 * "dataMode" entry, and in some checks a "type" entry holding an Enums.CRUDMode, picks which
 * statement is built. Statements are made by concatenating literals, StringTable.ResolveString
 * fragments, ReportConstants.GetCompanyIDSql prefixes, Users.CompanyID and dictionary values
 * passed through ValueConverter. Input that is not a HybridDictionary yields null, 0 or false.
 * Some write paths run a second statement only after the first reports affected rows.
 */
#region NameSpace

using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;

using EasyPayDomain;
using NHibernate;
using NHibernate.Connection;
#endregion

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Handles employee exit and leaving records. Reads, deletes, inserts and updates are each
    /// chosen by the "dataMode" string in the request dictionary.
    /// </summary>
    public class EmployeeStatus: BaseDao, IDao
    {
        /// <summary>
        /// Each EmployeeStatus instance creates and keeps its own MSDataTier, and every member
        /// below runs its SQL through it.
        /// </summary>
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();
        public EmployeeStatus()
        {
        }

        #region IDao Members

        /// <summary>
        /// Builds one query for five modes and runs it once at the end. Every branch only assigns
        /// strSQL; the single ExecuteDataTable call returns the resulting table and fills error.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            string strSQL = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "att_day_hour")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(dic);
                    // The year_mm filter value is read from the dictionary under a resolved key.
                    // It is converted with ValueConverter.Int, so an integer is concatenated into
                    // the text, not raw input.
                    strSQL = strSQL + " and year_mm = " + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + " order by emp_code, att_date";
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "shift_report")
                {
                    strSQL = "select * from shifts where alt_session_id=" + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "comp_report")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(dic);
                    // Rows are kept only where is_consider_att=1, appended after the company
                    // prefix.
                    strSQL = strSQL + " and is_consider_att=1 order by E";
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "att_master_lockunlock")
                {
                    strSQL = "select * from comp_divisions where alt_div_id=" + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "att_master")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(dic);
                    strSQL = strSQL + " and year_mm = " + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + " order by alt_emp_id";
                }
                // This runs whichever strSQL the matching branch produced; error comes straight
                // from the data tier.
                return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
            }


            // Input that is not a HybridDictionary never reaches the database.
            return null;
        }

        /// <summary>
        /// Deletes an employee's exit-formality row or leaving row, keyed by the integer id under
        /// the resolved key. The leaving case also runs a follow-up statement. Returns the
        /// affected-row count of the last statement run.
        /// </summary>
        int IDao.DeleteData(object obj, out string error)
        {
            error = string.Empty;
            string strSQL = string.Empty;
            int rows = 0;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144501390))
                {
                    strSQL = "Delete from emp_exit_formalities where alt_emp_id=" + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]);
                    // UpdateDB's result is normalised through ValueConverter.Int before it is
                    // stored as the row count.
                    rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "LEAVING_STATUS_DEL")
                {
                    strSQL = "Delete from emp_leaving where alt_emp_id=" + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]);
                    rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                    // The follow-up runs only when the delete removed at least one row, so nothing
                    // further changes for an employee without a leaving record.
                    if (rows > 0)
                    {
                        strSQL = ReportConstants.GetCompanyIDSql(dic);
                        // The same dictionary value is inserted twice between resolved fragments,
                        // so both places in the follow-up refer to one id.
                        strSQL = strSQL + StringTable.ResolveString(144501245) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144500789) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144634895);
                        // rows is overwritten here, so the caller sees the follow-up's count, not
                        // the delete's. Example: 1 row deleted and 1 row updated returns 1; 1
                        // deleted and 0 updated returns 0.
                        rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                    }
                }
                // When the mode matches neither branch, rows stays 0.
                return rows;
            }
            return 0;
        }

        /// <summary>
        /// Answers whether a matching record already exists, using checkloginexist on a query built
        /// for one of three modes. It returns false when no mode matches.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                string strSQL = string.Empty;
                // The company prefix is built before the mode test, so every branch below extends
                // the same starting text.
                strSQL = ReportConstants.GetCompanyIDSql(dic);
                if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144500986))
                {
                    strSQL = strSQL + StringTable.ResolveString(144500944) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504684)]) + "'";
                    return this.mobj_DBEngine.checkloginexist(strSQL, out error);
                }
                else if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144504609))
                {
                    // This mode adds alt_emp_id <> id, so the employee being edited does not count
                    // as a duplicate of itself.
                    strSQL = strSQL + StringTable.ResolveString(144500944) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504684)]) + "' and alt_emp_id <> " +
                    ValueConverter.Int(dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144504595);
                    return this.mobj_DBEngine.checkloginexist(strSQL, out error);
                }
                else if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144501390))
                {
                    // Two fragments are appended in turn, each carrying the same employee id, and
                    // the combined text is checked in one call.
                    strSQL = strSQL + StringTable.ResolveString(144504825) + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144634895);
                    strSQL = strSQL + StringTable.ResolveString(144504420) + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144634895);
                    return this.mobj_DBEngine.checkloginexist(strSQL, out error);

                }
            }

            return false;
        }

        /// <summary>
        /// Inserts an exit-formality row, or a row for the resolved mode, and returns the
        /// affected-row count. The exit case runs a follow-up that also depends on the insert's
        /// success.
        /// </summary>
        int IDao.InsertData(object obj, out string error)
        {
            error = string.Empty;
            string strSQL = string.Empty;
            int rows = 0;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "EXIT_INSERT")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(dic);
                    // The insert is appended to the GetCompanyIDSql text, and both go to UpdateDB
                    // as one string. company_id comes from Users.CompanyID, not from the
                    // dictionary.
                    strSQL = strSQL + " insert into emp_exit_formalities(company_id,alt_FormeID,emp_reason,"
                            + " emp_date,alt_emp_id) values(" + Users.CompanyID + "," + ValueConverter.Int(dic[StringTable.ResolveString(144504188)])
                            + ",'" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504142)]) + "','" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504684)])
                            + "'," + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + ")";
                    rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                    // Only a successful insert triggers the follow-up, whose count then replaces
                    // rows.
                    if (rows > 0)
                    {
                        strSQL = ReportConstants.GetCompanyIDSql(dic);
                        // The same dictionary value is spliced in three times between resolved
                        // fragments, so every part of the follow-up targets one id.
                        strSQL = strSQL + StringTable.ResolveString(144501245) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144504112) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144504275) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144634895);
                        rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                    }

                }
                else if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144500986))
                {
                    strSQL = ReportConstants.GetCompanyIDSql(dic);
                    // The dictionary key is spelled "reasion"; callers must fill that exact key or
                    // the value comes through empty.
                    strSQL = strSQL + StringTable.ResolveString(144504246) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504684)]) + "','"
                            + ValueConverter.StrDBSafe(dic["reasion"]) + StringTable.ResolveString(144503858);
                    rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                }
            }
            // Stays 0 for non-dictionary input or an unmatched mode.
            return rows;
        }

        /// <summary>
        /// Updates an exit-formality row, or an emp_leaving row, for one employee. Returns the
        /// affected-row count of the last statement run.
        /// </summary>
        int IDao.UpdateData(object obj, out string error)
        {
            error = string.Empty;
            string strSQL = string.Empty;
            int rows = 0;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "EXIT_UPDATE")
                {
                    // The closing quote and the WHERE clause come from the resolved fragment; the
                    // employee id is appended after it.
                    strSQL = " Update emp_exit_formalities set alt_FormeID =" + ValueConverter.Int(dic[StringTable.ResolveString(144504188)])
                            + " ,emp_reason = '" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504142)])
                            + StringTable.ResolveString(144503673) + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]);
                    rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                    // Only when the exit row was updated does the employee's leaving_status go
                    // back to 0 in emp_official_info.
                    if (rows > 0)
                    {
                        strSQL = ReportConstants.GetCompanyIDSql(dic);
                        // The employee id is read twice from the same key, once for the update and
                        // once after the resolved fragment.
                        strSQL = strSQL + " update emp_official_info set leaving_status = 0 where alt_emp_id = " + ValueConverter.Int(dic[StringTable.ResolveString(143282841)])
                                + StringTable.ResolveString(144500789) + ValueConverter.Int(dic[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144634895);
                        rows = ValueConverter.Int(this.mobj_DBEngine.UpdateDB(strSQL, out error));
                    }

                }
                else if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144504609))
                {
                    // emp_date and leaving_remarks are both quoted text; the remarks come from the
                    // "reasion" key.
                    strSQL = " Update emp_leaving set emp_date = '" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144504684)]) + "' ,leaving_remarks  = '" + ValueConverter.StrDBSafe(dic["reasion"]) + "'"
                            + " WHERE alt_emp_id = " + ValueConverter.Int(dic[StringTable.ResolveString(143333753)]) + "";
                    // This is the only place where UpdateDB's result goes into rows without
                    // ValueConverter.Int, so its return type must already fit int.
                    rows = this.mobj_DBEngine.UpdateDB(strSQL, out error);
                }
            }
            return rows;
        }


        #endregion
    }
    /// <summary>
    /// Gives read-only access to payment setup. It returns the current company's bank details, or
    /// the full transaction-type list, as the mode requires.
    /// </summary>
    public class EmployerPaymentInformation : BaseDao,IDao
    {
        /// <summary>
        /// A private MSDataTier per instance, used by the single member below.
        /// </summary>
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();
        public EmployerPaymentInformation()
        {
        }

        #region IDao Members

        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "EMPPAY_SELECT")
                {
                    // Filtered only by Users.CompanyID; the dictionary supplies nothing but the
                    // mode.
                    string myQry = "select * from comp_bankdetails where alt_company_id = " + Users.CompanyID;
                    return this.mobj_DBEngine.ExecuteDataTable(myQry, out error);

                }
                else if (ValueConverter.Str(dic["dataMode"]) == "EMPPAY_INS_SELECT")
                {
                    // No filter is applied, so every transaction type row is returned whatever the
                    // company.
                    string myQry = "select * from emp_payinfo_transtype";
                    return this.mobj_DBEngine.ExecuteDataTable(myQry, out error);
                }
            }
            return null;
        }

        #endregion
    }
  

    

    public partial class Entity : BaseDao, IDao
    {
        /// <summary>
        /// A per-instance data tier, shared by this part's SelectData and CheckRecordExist.
        /// </summary>
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();

        public Entity()
        {
        }
        #region IDao Members

        /// <summary>
        /// Returns division data for three modes. One mode lists active divisions; the other two
        /// fetch by an id under a resolved key, scoped to Users.CompanyID. Any other mode returns
        /// null without a query.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "DIVISION_SELECT")
                {
                    // Only rows with is_active=1 are listed, ordered by div_code.
                    string strSQL = "select * from comp_divisions where alt_company_id=" +
                    Users.CompanyID + " and " +
                    " is_active=1 order by div_code";
                    return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "DIV_UPDATE_INSERT")
                {
                    string strSQL = "";
                    // The two DIV_UPDATE modes share this shape and differ only in the leading
                    // resolved fragment.
                    strSQL = StringTable.ResolveString(144502792) + ValueConverter.Int(dic[StringTable.ResolveString(142973864)]) +
                    StringTable.ResolveString(143310428) + Users.CompanyID;
                    return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "DIV_UPDATE_UPDATE")
                {
                    string strSQL = "";
                    strSQL = StringTable.ResolveString(144502959) + ValueConverter.Int(dic[StringTable.ResolveString(142973864)]) +
                    StringTable.ResolveString(143310428) + Users.CompanyID;
                    return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
                }


            }
            return null;
        }

        /// <summary>
        /// To Check the Division master code exist 
        /// </summary>
        /// <param name="obj">Type-HybridDictionary ,name-obj</param>
        /// <param name="error">Type-String Error</param>
        /// <returns>Type(Bool) true or false</returns>
        bool IDao.CheckRecordExist(object obj, out string error)
        {
            // When "dataMode" matches neither test below, the method falls through to return
            // false.
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                string strSQL = string.Empty;

                if (ValueConverter.Str(dic["dataMode"]) == "DIV_UPDATE_CHKEXIST")
                {
                    // Unboxing dic["type"] to Enums.CRUDMode throws if the entry is missing or
                    // holds another type, so callers must always set it for these modes.
                    if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Insert)
                    {
                        // On insert, a clash needs both the same div_code and the same short_name
                        // within the company.
                        strSQL = "select * from comp_divisions where " +
                                "alt_company_id=" + Users.CompanyID + " and " +
                                "div_code=" + ValueConverter.Int(dic["code"]) + " and " +
                                "short_name='" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143262103)]) + "'";
                    }
                    else if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Update)
                    {
                        // On update, any row with the same short_name counts, unless its div_code
                        // or its alt_div_id equals the edited one. Example: editing code 5, id 12,
                        // a row with that name and code 5 but id 30 is skipped.
                        strSQL = "select * from comp_divisions where " +
                                "alt_company_id=" + Users.CompanyID + " and " +
                                "short_name='" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143262103)]) + "'" +
                                " and div_code <> " + ValueConverter.Int(dic["code"]) + " and alt_div_id <> " + ValueConverter.Int(dic["divid"]) + "";
                    }
                    return this.mobj_DBEngine.checkloginexist(strSQL, out error);
                }
                // This is a separate if, not else-if; it is reached only when the first mode did
                // not match, because that branch returns.
                if (ValueConverter.Str(dic["dataMode"]) == StringTable.ResolveString(144229038))
                {
                    if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Insert)
                    {
                        strSQL = StringTable.ResolveString(144506414) + Users.CompanyID +
                                StringTable.ResolveString(144239779) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143262103)]) + "'";
                    }
                    else if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Update)
                    {
                        // The update form adds a resolved fragment and the id under the resolved
                        // key, so the edited record is left out of the match.
                        strSQL = StringTable.ResolveString(144506414) + Users.CompanyID +
                                StringTable.ResolveString(144239779) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143262103)]) +
                                StringTable.ResolveString(144506584) + ValueConverter.Int(dic[StringTable.ResolveString(142973864)]);
                    }
                    return this.mobj_DBEngine.checkloginexist(strSQL, out error);
                }
            }
            return false;
        }




        #endregion
    }
    /// <summary>
    /// Esic 
    /// </summary>
    public class Esic : BaseDao, IDao
    {
        /// <summary>
        /// Each Esic instance has its own data tier for the queries below.
        /// </summary>
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();

        public Esic()
        {
        }

        #region IDao Members

        /// <summary>
        /// Serves two modes over pay_esichead_info. PFE_SELECT filters a header list; PFE_COUNT
        /// first fetches a scalar and builds a second query around it.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                string strSQL, lstrcount, lstrSQL;
                if (ValueConverter.Str(dic["dataMode"]) == "PFE_SELECT")
                {
                    // Two company filters apply together: the CompanyID entry from the dictionary
                    // and Users.CompanyID.
                    strSQL = "select * from pay_esichead_info where company_id=" + ValueConverter.Int(dic["CompanyID"]) +
                        " and year_mm = " + ValueConverter.Int(dic["year_mm"]) +
                        " and alt_company_id=" + Users.CompanyID;
                    // When "showemployer" is true the list covers every site; otherwise it narrows
                    // to site_id plus a resolved fragment.
                    if (ValueConverter.Bool(dic["showemployer"]))
                    {
                        return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
                    }
                    else
                    {
                        strSQL = strSQL + " and site_id = " + ValueConverter.Int(dic["site_id"]) + StringTable.ResolveString(143290113);
                        return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
                    }
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "PFE_COUNT")
                {
                    // Counts matching alt_smi_id values and adds 1, with Users.CompanyID spliced
                    // in three times. Example: 4 matching rows give 5.
                    lstrcount = "select count(alt_smi_id)+1 as valuecount from pay_esichead_info where " +
                        " alt_company_id = " + Users.CompanyID + StringTable.ResolveString(144505421) + Users.CompanyID +
                        StringTable.ResolveString(144505533) + Users.CompanyID + StringTable.ResolveString(144505314);
                    // The scalar is turned into text so it can be spliced straight into the next
                    // query. The out error from this call is replaced by the next call's.
                    lstrcount = ValueConverter.Str(this.mobj_DBEngine.GetExecuteScalar(lstrcount, out error));

                    // The same dictionary key supplies two integer filters, one after a resolved
                    // fragment and one as year_mm. Text values go through StrDBSafe.
                    lstrSQL = StringTable.ResolveString(144504939) + lstrcount + StringTable.ResolveString(144504877) +
                        ValueConverter.Int(dic[StringTable.ResolveString(143307380)]) +
                        " and year_mm = " + ValueConverter.Int(dic[StringTable.ResolveString(143307380)]) +
                        StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(144492429) +
                        ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143282841)]) +
                        StringTable.ResolveString(144242329) + Users.CompanyID + StringTable.ResolveString(144492131) +
                        ValueConverter.StrDBSafe(dic["ESICSTE_REGIST"]) + StringTable.ResolveString(144492124) +
                        ValueConverter.StrDBSafe(dic[StringTable.ResolveString(144492047)]) + StringTable.ResolveString(144492263);
                    // Only this second call's error reaches the caller.
                    return this.mobj_DBEngine.ExecuteDataTable(lstrSQL, out error);
                }
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// ESIC Registration
    /// </summary>
    public class ESICRegistration : BaseDao, IDao
    {
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();
        public ESICRegistration()
        {
        }

        #region IDao Members

        DataTable IDao.SelectData(object obj, out string error)
        {
            // This method creates a fresh local MSDataTier for each call rather than using the
            // field, which only CheckRecordExist uses.
            DAL.MSDataTier lobj_DBEngine = new DAL.MSDataTier();
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "ESICREGIST_SELECT")
                {
                    // Lists the registrations of the current company only.
                    string myqry = "select * from comp_esi_registration where alt_company_id = " + Users.CompanyID;
                    return lobj_DBEngine.ExecuteDataTable(myqry, out error);
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the other checks, this one ignores "dataMode" and branches only on "type".
        /// Unboxing throws if "type" is missing or of another type.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                string strSQL = string.Empty;

                if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Insert)
                {
                    // On insert, a duplicate means the same esi_scheme_code and esi_regt_no within
                    // the company.
                    strSQL = "select * from comp_esi_registration " +
                                "where alt_company_id = " + Users.CompanyID + " and esi_scheme_code = '" + ValueConverter.StrDBSafe(dic["esi_scheme_code"]) + "'" +
                                " and esi_regt_no = '" + ValueConverter.StrDBSafe(dic["esi_regt_no"]) + "'";
                }
                else if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Update)
                {
                    // On update, the row whose esizone_id is being edited is excluded, so saving a
                    // record unchanged is not reported as a clash.
                    strSQL = "select * from comp_esi_registration " +
                                "where alt_company_id = " + Users.CompanyID + " and esi_scheme_code = '" + ValueConverter.StrDBSafe(dic["esi_scheme_code"]) + "'" +
                                " and esi_regt_no = '" + ValueConverter.StrDBSafe(dic["esi_regt_no"]) + "'" +
                                " and esizone_id <> " + ValueConverter.Int(dic["esizone_id"]) + "";
                }
                return this.mobj_DBEngine.checkloginexist(strSQL, out error);
            }
            return false;
        }
        #endregion
    }
    /// <summary>
    /// ESI sheet  
    /// </summary>
    public class ESICSheet : BaseDao, IDao
    {
        /// <summary>
        /// Each ESICSheet instance keeps its own data tier.
        /// </summary>
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();
        public ESICSheet()
        {
        }

        #region IDao Members

        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                // Same query shape as ESICRegistration's select, scoped to Users.CompanyID.
                if (ValueConverter.Str(dic["dataMode"]) == "ESICSTE_REGIST")
                {
                    string myQry = "Select * from comp_esi_registration where alt_company_id = " + Users.CompanyID;
                    return this.mobj_DBEngine.ExecuteDataTable(myQry, out error);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the salary-detail query and returns it either as a CSV result or as a DataTable.
        /// Which one depends on "is_totals". The return type is object so both fit.
        /// </summary>
        object IDao.SelectObject(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                if (ValueConverter.Str(dic["dataMode"]) == "SALARYDETAIL_SELECT_PAGING")
                {
                    string myQry = "";

                    // Both branches set the start of the query: one appends to the empty string,
                    // the other assigns.
                    if (ValueConverter.Str(dic["is_totals"]) == StringTable.ResolveString(143333753))
                    {
                        myQry += StringTable.ResolveString(144491345);
                    }
                    else
                    {
                        myQry = StringTable.ResolveString(144491314);
                    }

                    // The "esilimit" value enters the SQL only through NumericLiteral, so a value
                    // that does not parse stops the call with an exception before any SQL runs.
                    myQry += "select cemp.m_esioffice_code EmployeeCode,cemp.esi_no,ePer.NAME EmployeeName, " +
                            "Est.m_esioffice_code EstablishmentCode,esh.alt_est_name,(sum(sal.esi_status)/3) nomonths," +
                            " case when MAX(att_basic)>0 and (MAX(att_basic)<" + NumericLiteral(dic["esilimit"]) +
                            StringTable.ResolveString(144490557) + ValueConverter.Int(dic[StringTable.ResolveString(144657852)]) +
                            " and year_mm = " + ValueConverter.Int(dic[StringTable.ResolveString(144657795)]) +
                            StringTable.ResolveString(142992345) + Users.CompanyID +
                            StringTable.ResolveString(144242329) + Users.CompanyID +
                            QueryConstants.condPlus;
                    // The extra year_mm filter is added only when that dictionary entry reads as
                    // non-empty text.
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143334080)]) != string.Empty)
                    {
                        myQry = myQry + " and year_mm = " + ValueConverter.Int(dic[StringTable.ResolveString(143334080)]);
                    }
                    // The resolved fragment and id are appended only for a positive value, so 0 or
                    // a missing entry adds no filter.
                    if (ValueConverter.Int(dic[StringTable.ResolveString(142874085)]) > 0)
                    {
                        myQry = myQry + StringTable.ResolveString(144490711) + ValueConverter.Int(dic[StringTable.ResolveString(142874085)]);
                    }
                    // The final SQL is written back into the caller's dictionary under "query", so
                    // the caller can read it after the call.
                    dic["query"] = myQry;
                    // This repeats the earlier "is_totals" test, so the query's opening and the
                    // result format always agree.
                    if (ValueConverter.Str(dic["is_totals"]) == StringTable.ResolveString(143333753))
                    {
                        // The totals form comes back from GetCsvResult with the two false flags
                        // and a comma separator, not as a DataTable.
                        return this.mobj_DBEngine.GetCsvResult(myQry, false, false, ",", out error);
                    }
                    else
                    {
                        return this.mobj_DBEngine.ExecuteDataTable(myQry, out error);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Parses the value with NumberStyles.Float under the invariant culture and reformats it
        /// the same way. Only plain numeric text reaches the SQL, always with '.' as the decimal
        /// point. Example: " -21000 " becomes "-21000" and "15000.50" stays "15000.50". Thousands
        /// separators are not allowed, so "15,000" throws FormatException, as does any non-numeric
        /// text.
        /// </summary>
        private static string NumericLiteral(object value)
        {
            decimal number = decimal.Parse(ValueConverter.Str(value), NumberStyles.Float, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
    /// <summary>
    /// Expense 
    /// </summary>
    public class Expense : BaseDao, IDao
    {
        DAL.MSDataTier mobj_DBEngine = new DAL.MSDataTier();

        public Expense()
        {
        }
        #region IDao Members

        /// <summary>
        /// Reads expense categories or sub-categories for the current company. Unlike
        /// EmployeeStatus, an unmatched mode returns null before any query runs.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                string strSQL = string.Empty;

                if (ValueConverter.Str(dic["dataMode"]) == "EXEPNSECATEGORY_SELECT")
                {
                    // The two category modes build the same query.
                    strSQL = "select * from exp_category_master" +
                            " where alt_company_id=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "EXPENSECATEGORY_VIEW")
                {
                    strSQL = "select * from exp_category_master" +
                            " where alt_company_id=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(dic["dataMode"]) == "EXPENSESUB_SELECT")
                {
                    // Users.CompanyID is spliced in twice: directly and after the resolved
                    // fragment.
                    strSQL = "select * from exp_sub_category_master" +
                          " where alt_company_id=" + Users.CompanyID +
                          StringTable.ResolveString(143064134) + Users.CompanyID;
                }
                else
                {
                    return null;
                }
                return this.mobj_DBEngine.ExecuteDataTable(strSQL, out error);
            }
            return null;
        }

        /// <summary>
        /// Checks for a duplicate exp_cat_code in the current company, branching only on "type".
        /// Unboxing throws if that entry is missing or of another type.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string error)
        {
            error = string.Empty;
            if ((obj is HybridDictionary))
            {
                HybridDictionary dic = (HybridDictionary)obj;
                string strSQL = string.Empty;

                if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Insert)
                {
                    strSQL = "select * from exp_category_master where alt_company_id = " + Users.CompanyID +
                            " and exp_cat_code = '" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143262103)]) + "'";
                }
                else if ((Enums.CRUDMode)dic["type"] == Enums.CRUDMode.Update)
                {
                    // On update, the category with exp_cat_id equal to "EXPCAT_ID" is excluded, so
                    // a record does not clash with itself.
                    strSQL = "select * from exp_category_master where alt_company_id = " + Users.CompanyID +
                            " and exp_cat_code = '" + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143262103)]) + "' " +
                         " and exp_cat_id <> " + ValueConverter.Int(dic["EXPCAT_ID"]) + "";
                }
                return this.mobj_DBEngine.checkloginexist(strSQL, out error);
            }
            return false;

        }
        #endregion
    }

}
