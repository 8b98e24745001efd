/*
 * Reads and writes flat-file configuration headers (ft_cfg), their detail rows (ft_cfg_det) and
 * detail block lists (ft_cfg_det_blk_list) through the IDao interface. Each IDao method expects a
 * HybridDictionary whose "case" entry (or CRUD mode entry) picks one SQL statement, while the
 * other keys supply the values spliced into the SQL text. All statements run through one
 * MSDataTier instance. Company scope comes from Users.CompanyID, and detail inserts and updates
 * also read the login id from the current web session, so they need a live HttpContext. Input that
 * is not a HybridDictionary returns null, 0 or false without any database call.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
namespace EasyPay.Model.DAO.MsSql
{
    public class FlatfileConfigurationMaster : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per DAO instance; every query and write in this class goes through it.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public FlatfileConfigurationMaster()
        {
        }

        /// <summary>
        /// Formats a value for a single-quoted SQL literal by doubling each apostrophe, so
        /// "O'Brien" becomes "O''Brien". A null result is passed through as null, which then
        /// concatenates as empty text.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = ValueConverter.Str(value);
            return text == null ? null : text.Replace("'", "''");
        }
        #region IDao Members

        /// <summary>
        /// Returns the table for the matching "case" key, or null when the case is unrecognised or
        /// the input is not a dictionary. The error text comes from the data tier.
        /// </summary>
        DataTable IDao.SelectData(object data, out string error)
        {
            error = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary hstbl = (HybridDictionary)data;
                string strSql;


                if (ValueConverter.Str(hstbl["case"]) == "FullWorkingCopy")
                {
                    // "1=1" is always true, so each real filter can start with AND.
                    strSql = @"SELECT * FROM ft_cfg WHERE 1=1  AND cmp_cd =" + Users.CompanyID + "";
                    return dataTier.ExecuteDataTable(strSql, out error);
                }
                else if (ValueConverter.Str(hstbl["case"]) == "FinalWorkingCopy")
                {
                    // The integer in "action_type" is wrapped in quotes here and compared as text
                    // against the row status column.
                    strSql = @"SELECT * FROM ft_cfg WHERE 1=1  AND ft_cfg_row_st ='" + ValueConverter.Int(hstbl["action_type"]) + "' AND cmp_cd =" + Users.CompanyID + "";
                    return dataTier.ExecuteDataTable(strSql, out error);
                }

                else if (ValueConverter.Str(hstbl["case"]) == "FullFormat")
                {
                    // FullFormat and BlankRecord run the same detail query and differ only in the
                    // key that holds the reference number: "action_type" here, "p_id" below.
                    strSql = @"select * FROM ft_cfg_det where reference_no=" + ValueConverter.Int(hstbl["action_type"]) + "";
                    return dataTier.ExecuteDataTable(strSql, out error);
                }
                else if (ValueConverter.Str(hstbl["case"]) == "BlankRecord")
                {
                    strSql = @"select * FROM ft_cfg_det where reference_no=" + ValueConverter.Int(hstbl["p_id"]) + "";
                    return dataTier.ExecuteDataTable(strSql, out error);
                }
                else if (ValueConverter.Str(hstbl["case"]) == "SubFullFormat")
                {
                    // Loads the block-list rows that belong to one detail row, identified by
                    // "detail_id".
                    strSql = @"select * FROM ft_cfg_det_blk_list where ft_cfg_det_fk=" + ValueConverter.Int(hstbl["detail_id"]) + "";
                    return dataTier.ExecuteDataTable(strSql, out error);
                }
            }
            return null;
        }
        /// <summary>
        /// Deletes a header by the id in "action_type" or a detail row by "det_id". Returns the
        /// data tier's result, or 0 when neither case matches.
        /// </summary>
        int IDao.DeleteData(object data, out string error)
        {
            error = string.Empty;
            string strSql = string.Empty;
            int result = 0;
            if (data is HybridDictionary)
            {
                HybridDictionary hstbl = (HybridDictionary)data;
                if (ValueConverter.Str(hstbl["case"]) == "DelFlatHead")
                {
                    strSql = @"DELETE FROM ft_cfg WHERE ft_cfg_id=" + ValueConverter.Int(hstbl["action_type"]) + "";
                    result = dataTier.UpdateDB(strSql, out error);
                }else if (ValueConverter.Str(hstbl["case"]) == "DelFlatDet")
                {
                    strSql = @"DELETE FROM ft_cfg_det where ft_cfg_det_id=" + ValueConverter.Int(hstbl["det_id"]) + "";
                    result = dataTier.UpdateDB(strSql, out error);
                }
                return result;
            }
            return 0;
        }

        /// <summary>
        /// AddFlatHead reports the UpdateDB result, while AddFlatDetail reports the integer form of
        /// a scalar returned by the insert statement. Callers must therefore read the return value
        /// differently for each case.
        /// </summary>
        int IDao.InsertData(object data, out string error)
        {
            error = string.Empty;
            string strSql = string.Empty;
            int result = 0;
            if (data is HybridDictionary)
            {
                HybridDictionary hstbl = (HybridDictionary)data;
                if (ValueConverter.Str(hstbl["case"]) == "AddFlatHead")
                {
                    strSql = @"INSERT INTO ft_cfg(effective_dt,defn_cd,defn_nm,rec_st,cmp_cd,created_by) VALUES " +
                             "('" + SqlText(hstbl["reg_eff_dt"]) + @"','" + SqlText(hstbl["ft_cd"]) + @"','" + SqlText(hstbl["ft_nm"]) + @"'," +
                             "" + ValueConverter.Int(hstbl["act_typ"]) + @"," + Users.CompanyID + @",'" + SqlText(hstbl["user_id"]) + @"')";
                    strSql += " ";
                    result = dataTier.UpdateDB(strSql, out error);
                }
                else if (ValueConverter.Str(hstbl["case"]) == "AddFlatDetail")
                {
                   
                    // "ft_eff_dts" holds the parent header id here, despite its name. The same key
                    // identifies the header in UpdFlatHead and CheckRecordExist.
                    strSql = @"INSERT INTO ft_cfg_det(ft_cfg_id,ft_det_cd,ft_det_sl,dbl_inc_ind,cmp_cd,rcd_cnt,reference_no,created_by) VALUES " +
                                @"(" + ValueConverter.Int(hstbl["ft_eff_dts"]) + @",'" + SqlText(hstbl["hdn_TemplateCode"]) + @"'," + ValueConverter.Int(hstbl["ftDetSlNo"]) + @"";

                          strSql += @"," + ValueConverter.Int(hstbl["lblftdtIncInd"]) + @"," + Users.CompanyID + @"," + ValueConverter.Int(hstbl["lblftdtRcdCnt"]);
                          // created_by comes from the session login, not from a dictionary key as
                          // in the header insert.
                          strSql += @"," + ValueConverter.Int(hstbl["TemplateCdTab"]) + @",'" + SqlText(System.Web.HttpContext.Current.Session[SystemVariables.LoginID]) + @"')";
                    strSql += " ";

                    result = ValueConverter.Int(dataTier.GetExecuteScalar(strSql, out error));

                }

                return result;
            }
            return 0;
        }
        /// <summary>
        /// Both update cases overwrite created_by with the current user. Each targets exactly one
        /// row through its id key.
        /// </summary>
        int IDao.UpdateData(object data, out string error)
        {
            error = string.Empty;
            string strSql = string.Empty;
            int result = 0;
            if (data is HybridDictionary)
            {
                HybridDictionary hstbl = (HybridDictionary)data;
                if (ValueConverter.Str(hstbl["case"]) == "UpdFlatHead")
                {
                   
                    // The header id is read from "ft_eff_dts", the same key the duplicate check
                    // uses to exclude this row.
                    strSql = @"UPDATE ft_cfg set effective_dt='" + SqlText(hstbl["reg_eff_dt"]) + @"'," +
                            @"defn_cd='" + SqlText(hstbl["ft_cd"]) + "',defn_nm='" + SqlText(hstbl["ft_nm"]) + @"', " +
                            @"rec_st=" + ValueConverter.Int(hstbl["act_typ"]) + "," +
                             @"created_by='" + SqlText(hstbl["user_id"]) + @"' where ft_cfg_id=" + ValueConverter.Int(hstbl["ft_eff_dts"]) + "";

                    result = dataTier.UpdateDB(strSql, out error);
                }
                else if (ValueConverter.Str(hstbl["case"]) == "UpdFlatDetail")
                {
                    // cmp_cd is rewritten to the current company on every detail update.
                    strSql = @"UPDATE ft_cfg_det set ft_det_cd='" + SqlText(hstbl["hdn_TemplateCode"]) + "'," +
                            @"ft_det_sl=" + ValueConverter.Int(hstbl["ftDetSlNo"]) + ",dbl_inc_ind=" + ValueConverter.Int(hstbl["lblftdtIncInd"]) + ",cmp_cd=" + Users.CompanyID + "," +
                             @"rcd_cnt=" + ValueConverter.Int(hstbl["lblftdtRcdCnt"]) + ",reference_no=" + ValueConverter.Int(hstbl["TemplateCdTab"]) +
                             ",created_by='" + SqlText(System.Web.HttpContext.Current.Session[SystemVariables.LoginID]) + "'" +
                             " where ft_cfg_det_id=" + ValueConverter.Int(hstbl["det_id"]) + "";
                    result = dataTier.UpdateDB(strSql, out error);

                }
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Runs the same header insert as InsertData's AddFlatHead but returns the raw scalar
        /// object instead of an int. Any other case, or non-dictionary input, returns the boxed
        /// integer 0.
        /// </summary>
        Object IDao.SelectObject(object data, out string error)
        {
            error = string.Empty;
            string strSql = string.Empty;
            object result = 0;
            if (data is HybridDictionary)
            {
                HybridDictionary hstbl = (HybridDictionary)data;
                if (ValueConverter.Str(hstbl["case"]) == "AddFlatHead")
                {
                    strSql = @"INSERT INTO ft_cfg(effective_dt,defn_cd,defn_nm,rec_st,cmp_cd,created_by) VALUES " +
                 "('" + SqlText(hstbl["reg_eff_dt"]) + @"','" + SqlText(hstbl["ft_cd"]) + @"','" + SqlText(hstbl["ft_nm"]) + @"'," +
                 "" + ValueConverter.Int(hstbl["act_typ"]) + @"," + Users.CompanyID + @",'" + SqlText(hstbl["user_id"]) + @"')";
                    strSql += " ";
                    result = dataTier.GetExecuteScalar(strSql, out error);
                }

                return result;
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object data, out string error)
        {
            error = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary hstbl = (HybridDictionary)data;
                string strQry = string.Empty;
                // The mode entry is compared once as int and then as the enum, so the stored value
                // must unbox to either form.
                if ((int)hstbl["Enums.CRUDMode"] == (int)Enums.CRUDMode.Add)
                {

                    strQry = @"SELECT defn_cd FROM ft_cfg WHERE cmp_cd=" + Users.CompanyID + " and defn_cd=@defn_cd";
                }
                else if ((Enums.CRUDMode)hstbl["Enums.CRUDMode"] == Enums.CRUDMode.Update)
                {
                    // Excluding the header's own id lets an update keep its unchanged code. For
                    // example, editing header 5 with code "A" only conflicts with another row that
                    // also uses "A".
                    strQry = @"SELECT defn_cd FROM ft_cfg WHERE cmp_cd=" + Users.CompanyID + " and defn_cd=@defn_cd and ft_cfg_id<>" + ValueConverter.Int(hstbl["ft_eff_dts"]) + @"";

                }
                else if ((Enums.CRUDMode)hstbl["Enums.CRUDMode"] == Enums.CRUDMode.Delete)
                {
                    strQry = QueryConstants.SQLCheckMasterDelete("ft_cfg", ValueConverter.Int(hstbl["ft_eff_dts"]));
                }
                // The string is built with the company id spliced in, while the code value is
                // passed as a named parameter.
                return dataTier.checkloginexist(strQry, out error, "@defn_cd", ValueConverter.Str(hstbl["txtDefCode"]));
            }
            return false;

        }
        #endregion
    }
}
