/*
 * Stores and reads announced-allowance declarations as SQL text that is built from a
 * HybridDictionary and sent through one MSDataTier. Each IDao method acts only when the
 * dictionary's Task value matches a known DictValue, and otherwise returns null or 0. InsertData
 * writes a header row in tds_announcedallowance, plus twelve monthly rows when Local_Employer is
 * true, all in one batch. UpdateData rewrites the header and updates or inserts the monthly rows
 * keyed by dec_anno_cust_id. DeleteData removes a header by that same id.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Model;
using EasyPay.Model.DAO;

using DAL;
using Conversion;
using EasyPay;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSDeclarationList : BaseDao, IDao
    {
        /// <summary>
        /// Every query in this class goes through this instance, and each DAO object creates its
        /// own.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();
        public TDSDeclarationList()
        {
        }

        #region IDao Members

        /// <summary>
        /// Checks the Task value against four cases and returns the first one that matches. A
        /// non-dictionary or an unknown Task returns null with error_num left empty.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string error_num)
        {
            error_num = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary dictCriteria = (HybridDictionary)criteria;
                string strquery;
                string strRes, strList, straClass;

                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationList_GetFYFromSetting)
                {
                    // year1 is filled from the CalMonth key and year2 from CalYear. The row is
                    // also limited to the current Users.CompanyID.
                    strquery = "Select * from tds_dec_projectionsetting where year1= " + C.Int(dictCriteria[DictKey.CalMonth]) + " and year2=" + C.Int(dictCriteria[DictKey.CalYear]) + " and cid=" + Users.CompanyID;
                    return dataTier.ExecuteDataTable(strquery, out error_num);
                }
                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationList_DistinctAnnAllow)
                {
                    // The employee id is compared as a quoted string made with StrDBSafe. The year
                    // is compared as an integer.
                    strRes = "select grp_head,asst_year from tds_assessmentmapping where emp_id= '" + C.StrDBSafe(dictCriteria[DictKey.GuidCode]) + "' and asst_year=" + C.Int(dictCriteria[DictKey.YearCode]) + "";
                    return dataTier.ExecuteDataTable(strRes, out error_num);
                }
                //----------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationList_GetFYAttr)
                {
                    // The employee id is converted to an int and then quoted, so a non-numeric
                    // Guid_GuidCode becomes whatever C.Int yields for it.
                    strList = "select sr_attribute_id,sr_attribute_cus_id from TDS_assessmentDET where emp_id='" + C.Int(dictCriteria[DictKey.Guid_GuidCode]) + "' and year_id=" + C.Int(dictCriteria[DictKey.Assy_Year]) + "";
                    return dataTier.ExecuteDataTable(strList, out error_num);
                }
                //-------------=============================================
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationList_GetFyODate_FROM_TDSASS)
                {
                    // Returns notify_date rows for the year in YearCode and applies no company
                    // filter.
                    straClass = "Select notify_date from srtds_assessment_mon_n_list where year_id =" + C.Int(dictCriteria[DictKey.YearCode]) + "";
                    return dataTier.ExecuteDataTable(straClass, out error_num);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the scalar from the batch as an int. It returns 0 when the input is not a
        /// dictionary or the Task is not SaveFYFromSetting.
        /// </summary>
        int IDao.InsertData(object data, out string error_num)
        {
            error_num = string.Empty;

            if (data is HybridDictionary)
            {
                HybridDictionary dictData = (HybridDictionary)data;
                // The monthly source dictionaries are read only for a local employer, and both
                // stay null otherwise. When a value is present it must really be a
                // HybridDictionary, or the cast throws.
                HybridDictionary AttrListData = C.Bool(dictData[DictKey.Local_Employer]) == true ?
                                                    (HybridDictionary)dictData[DictKey.AttList_Data] :
                                                    null;
                HybridDictionary IncomeListData = C.Bool(dictData[DictKey.Local_Employer]) == true ?
                                                    (HybridDictionary)dictData[DictKey.IncomeList_Data] :
                                                    null;

                #region All
                int k = 0;
                string m2 = string.Empty;
                double dblValue1 = 0;
                double dblValue2 = 0;

                if (C.Str(dictData[DictKey.Task]) == DictValue.TDSDeclarationList_SaveFYFromSetting)
                {
                    // The VALUES list below follows this column list one for one. cust_head and
                    // cust_head_url both take Tbl_Field_name, dec_anno_cr takes Actual_Value,
                    // dec_anno_db takes Tbl_Index, cust_head_desc takes Cust_Head_Id, and cso_code
                    // takes GuidCode_CSOCode.
                    string strquery1 = "Insert into tds_announcedallowance (cid,year1,year2,tds_income_tax_info,cust_head,dec_anno_cr,cust_head_url,dec_anno_db,cust_head_desc,cso_code) Values (";
                    int m;
                    strquery1 += EasyPay.Users.CompanyID + "";
                    strquery1 += "," + C.Int(dictData[DictKey.CalMonth]) + "";
                    strquery1 += "," + C.Int(dictData[DictKey.CalYear]) + "";
                    strquery1 += ",'" + C.StrDBSafe(dictData[DictKey.Tds_DecInfo]) + "',";
                    strquery1 += "'" + C.StrDBSafe(dictData[DictKey.Tbl_Field_name]) + "'," + C.Dbl(dictData[DictKey.Actual_Value]) + ",'" + C.StrDBSafe(dictData[DictKey.Tbl_Field_name]) + "'," + C.Dbl(dictData[DictKey.Tbl_Index]);
                    strquery1 += ",'" + C.StrDBSafe(dictData[DictKey.Cust_Head_Id]) + "'," + C.Int(dictData[DictKey.GuidCode_CSOCode]) + ")";
                    strquery1 += ";";
                    // @hid holds the header's identity so that the monthly inserts can point at
                    // it. A T-SQL variable lives only within its batch, so all these statements
                    // must go to the server as this single string.
                    strquery1 += " Declare @hid int; Set @hid = SCOPE_IDENTITY();";

                    if (C.Bool(dictData[DictKey.Local_Employer]))
                    {

                        // Walks a financial year from April to March. For example, m=4 gives "04",
                        // m=12 gives "12", m=13 gives "01" and m=15 gives "03", which is twelve
                        // months in all.
                        for (m = 4; m <= 15; m++)
                        {

                            if (m > 12)
                            {
                                k = m - 12;
                            }
                            else
                            {
                                k = m;
                            }
                            // The key is a zero-padded two-character month, so the caller's
                            // dictionaries must use keys such as "04", not "4".
                            m2 = C.Str(k).PadLeft(2, '0');

                            // Both values are reset each month, so a month missing from either
                            // dictionary is written as 0 rather than keeping the previous month's
                            // amount.
                            dblValue1 = 0;
                            dblValue2 = 0;
                            if (AttrListData != null && AttrListData.Contains(m2))
                            {
                                dblValue1 = C.Dbl(AttrListData[m2]);
                            }
                            if (IncomeListData != null && IncomeListData.Contains(m2))
                            {
                                dblValue2 = C.Dbl(IncomeListData[m2]);
                            }
                            // Each month adds one row linked to the header through @hid, with the
                            // credit from AttrListData and the debit from IncomeListData.
                            strquery1 += " Insert into tds_announcedallowance_mon (cid,dec_anno_cust_id,mon_id,dec_anno_cr,dec_anno_db) Values (" + EasyPay.Users.CompanyID + ",@hid,'" + m2 + "'," + dblValue1 + "," + dblValue2 + ")";

                        }

                    }

                    strquery1 += " Select @@IDENTITY";

                    // GetExecuteScalar runs the whole batch, and C.Int converts the final selected
                    // identity value.
                    return C.Int(dataTier.GetExecuteScalar(strquery1, out error_num));
                }

                #endregion     
            }
            return 0;
        }

        /// <summary>
        /// Returns the count from UpdateDB for the combined batch. It returns 0 when the input is
        /// not a dictionary or the Task does not match.
        /// </summary>
        int IDao.UpdateData(object data, out string error_num)
        {
            error_num = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary dictData = (HybridDictionary)data;
                // Unlike InsertData, both monthly dictionaries are read whatever the
                // Local_Employer value. They are only used later inside the Local_Employer branch.
                HybridDictionary AttrListData = (HybridDictionary)dictData[DictKey.AttList_Data];
                HybridDictionary IncomeListData = (HybridDictionary)dictData[DictKey.IncomeList_Data];
                #region All
                int k = 0;
                string m2 = string.Empty;
                double dblValue1 = 0;
                double dblValue2 = 0;

                if (C.Str(dictData[DictKey.Task]) == DictValue.TDSDeclarationList_SaveFYFromSetting)
                {
                    string strList = "UPDATE  tds_announcedallowance Set tds_income_tax_info = '" + C.StrDBSafe(dictData[DictKey.Tds_DecInfo]) + "',";
                    int m;
                    strList += " cust_head = '" + C.StrDBSafe(dictData[DictKey.Tbl_Field_name]) + "', cust_head_url = '" + C.StrDBSafe(dictData[DictKey.Tbl_Field_name]) + "',";
                    // The header to change is chosen by dec_anno_cust_id, which is taken from the
                    // YearCode key. The monthly statements use the same key.
                    strList += " dec_anno_cr = " + C.Dbl(dictData[DictKey.Actual_Value]) + ", dec_anno_db = " + C.Dbl(dictData[DictKey.Tbl_Index]) + ", cust_head_desc = '" + C.StrDBSafe(dictData[DictKey.Cust_Head_Id]) + "' where dec_anno_cust_id = " + C.Int(dictData[DictKey.YearCode]) + "";

                    if (C.Bool(dictData[DictKey.Local_Employer]))
                    {
                        for (m = 4; m <= 15; m++)
                        {
                            if (m > 12)
                            {
                                k = m - 12;
                            }
                            else
                            {
                                k = m;
                            }
                            m2 = C.Str(k).PadLeft(2, '0');

                            dblValue1 = 0;
                            dblValue2 = 0;
                            if (AttrListData != null && AttrListData.Contains(m2))
                            {
                                dblValue1 = C.Dbl(AttrListData[m2]);
                            }
                            if (IncomeListData != null && IncomeListData.Contains(m2))
                            {
                                dblValue2 = C.Dbl(IncomeListData[m2]);
                            }

                            // When both dictionaries are null, no statement is added for that
                            // month.
                            if (AttrListData != null || IncomeListData != null)
                            {
                                strList += " UPDATE tds_announcedallowance_mon set ";
                                // The SET list holds only the columns whose dictionary exists,
                                // with a comma only when both do. With AttrListData alone holding
                                // 1500 for "04", it reads "set dec_anno_cr=1500 where ...
                                // mon_id='04'".
                                if (AttrListData != null)
                                {
                                    strList += "dec_anno_cr=" + dblValue1 + "";
                                }
                                if (AttrListData != null && IncomeListData != null)
                                {
                                    strList += ",";
                                }
                                if (IncomeListData != null)
                                {
                                    strList += "dec_anno_db=" + dblValue2;
                                }
                                strList += " where dec_anno_cust_id=" + C.Int(dictData[DictKey.YearCode]) + " and mon_id='" + m2 + "'";
                                // If the UPDATE matched no row, the month row is inserted instead.
                                // The insert always writes both columns, using 0 for a dictionary
                                // that is absent.
                                strList += " if @@rowcount=0";
                                strList += " insert into tds_announcedallowance_mon (cid,dec_anno_cust_id,mon_id,dec_anno_cr,dec_anno_db)";
                                strList += " values (" + EasyPay.Users.CompanyID + "," + C.Int(dictData[DictKey.YearCode]) + ",'" + m2 + "'," + dblValue1 + "," + dblValue2 + ")";
                            }
                        }
                    }

                    return dataTier.UpdateDB(strList, out error_num);
                }

                #endregion
            }
            return 0;
        }

        /// <summary>
        /// Any dictionary triggers the delete, whatever its Task value. The header id comes from
        /// Local_type_value, and only tds_announcedallowance is touched by this statement.
        /// </summary>
        int IDao.DeleteData(object data, out string error_num)
        {
            error_num = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary dictData = (HybridDictionary)data;
                strQuery = "Delete from tds_announcedallowance where DEC_ANNO_CUST_ID=" + C.Int(dictData[DictKey.Local_type_value]);

                return dataTier.UpdateDB(strQuery, out error_num);

            }
            return 0;
        }
       

        #endregion
    }
}
