/*
 * Saves and reads the projection settings for one month, cso_code and year. SelectData returns the
 * settings row. UpdateData sends one batch that deletes and reinserts the settings row, then
 * updates or inserts a value for each month of an April-to-March year in
 * srtds_assessment_mon_value. It ends by selecting @@ROWCOUNT and returns that value as an int.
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
    public class TDSDeclarationProjectionSetting : BaseDao, IDao
    {
        MSDataTier dataTier = new MSDataTier();

        public TDSDeclarationProjectionSetting()
        {
        }

        #region IDao Members

        DataTable IDao.SelectData(object criteria, out string error_num)
        {
            error_num = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary dictCriteria = (HybridDictionary)criteria;
                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationProjectionSetting_GetProjectDetails)
                {
                    // mon_id comes from CalMonth, cso_code from GuidCode_CSOCode, and year_id from
                    // CalYear, limited to the current company.
                    string strres = "select notify_date,tds_income_tax_info,tds_information,tds_letter_no,tds_projection_excess,tds_proj_to_month,tds_prep_fin_state,tds_print_tax_round from srtds_assessment_mon_n_list where  mon_id=" + C.Int(dictCriteria[DictKey.CalMonth]) + " and cso_code=" + C.Int(dictCriteria[DictKey.GuidCode_CSOCode]) + " and year_id=" + C.Int(dictCriteria[DictKey.CalYear]) + " and cid=" + Users.CompanyID;
                    return dataTier.ExecuteDataTable(strres, out error_num);
                }

            }
            return null;
        }

        int IDao.UpdateData(object data, out string error_num)
        {
            error_num = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary dictData = (HybridDictionary)data;
                //update case 
                if (C.Str(dictData[DictKey.Task]) == DictValue.TDSDeclarationProjectionSetting_SaveTDSProjection)
                {

                    // k and m2 follow the same April-to-March month walk that is used below.
                    int k = 0;
                    string m2 = string.Empty;
                    string strValue = string.Empty;
                    // The settings row is deleted and inserted again rather than updated. The
                    // delete filters by cso_code, so it clears only the row for this cso_code in
                    // that month.
                    string strres = "Delete from srtds_assessment_mon_n_list";
                    HybridDictionary dictMonths;
                    int m;
                    strres += " where mon_id = " + C.Int(dictData[DictKey.CalMonth]) + " and cso_code = " + C.Int(dictData[DictKey.GuidCode_CSOCode]) + " and year_id = " + C.Int(dictData[DictKey.CalYear]) + " and cid = " + Users.CompanyID;
                    // The VALUES list built in the next lines must match these columns in order.
                    // For example, tds_prep_fin_state takes Tds_AssesApptToFinc and
                    // tds_print_tax_round takes Tds_AmtRoundOff, so a new column needs an entry in
                    // both places.
                    strres += " Insert into srtds_assessment_mon_n_list (cid,mon_id,cso_code,year_id,tds_letter_no,tds_projection_excess,tds_proj_to_month,tds_prep_fin_state,tds_print_tax_round,tds_income_tax_info,notify_date,tds_information,tds_print_option,tds_sign_name,tds_sign_desig,tds_from_month,tds_to_month";
                    strres += ",tds_line1,tds_line2,tds_line3,tds_line4,tds_line5,tds_line6,tds_line7,tds_line8,tds_line9,tds_line10,tds_line11,tds_line12,tds_line13,tds_line14,tds_letter_format,tds_print_format) Values (";
                    strres += Users.CompanyID + "," + C.Int(dictData[DictKey.CalMonth]) + "," + C.Int(dictData[DictKey.GuidCode_CSOCode]) + "," + C.Int(dictData[DictKey.CalYear]);
                    strres += "," + C.Int(dictData[DictKey.Tds_DecLetterNo]) + "," + C.Int(dictData[DictKey.Tds_ProjectionExcess]) + "," + C.Int(dictData[DictKey.Tds_ProjectionMon]);
                    strres += "," + C.Int(dictData[DictKey.Tds_AssesApptToFinc]) + "," + C.Int(dictData[DictKey.Tds_AmtRoundOff]) + "," + C.Int(dictData[DictKey.Tds_IncomeTaxInfo]);
                    strres += ",'" + C.StrDBSafe(dictData[DictKey.Tds_NotifyDate]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_DecInf]) + "'," + C.Int(dictData[DictKey.Tds_PrintOption]);
                    strres += ",'" + C.StrDBSafe(dictData[DictKey.Tds_SignName]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_SignDesig]) + "'," + C.Int(dictData[DictKey.Tds_FromMonth]) + "," + C.Int(dictData[DictKey.Tds_ToMonth]);
                    strres += ",'" + C.StrDBSafe(dictData[DictKey.Tds_Line1]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line2]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line3]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line4]) + "'";
                    strres += ",'" + C.StrDBSafe(dictData[DictKey.Tds_Line5]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line6]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line7]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line8]) + "'";
                    strres += ",'" + C.StrDBSafe(dictData[DictKey.Tds_Line9]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line10]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line11]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line12]) + "'";
                    strres += ",'" + C.StrDBSafe(dictData[DictKey.Tds_Line13]) + "','" + C.StrDBSafe(dictData[DictKey.Tds_Line14]) + "'";
                    strres += "," + C.Int(dictData[DictKey.Tds_LetterFormat]) + "," + C.Int(dictData[DictKey.Tds_PrintFormat]) + ")";
                    strres += ";";

                    // Without a month list, the per-month values are left as they are and only the
                    // settings row is replaced.
                    if (dictData[DictKey.Tds_MonthList] != null)
                    {
                        dictMonths = (HybridDictionary)dictData[DictKey.Tds_MonthList];
                        // m runs from 4 to 15. Values above 12 wrap, so the keys run "04" through
                        // "12" and then "01" through "03".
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
                            // A month missing from dictMonths is still written, with an empty
                            // string, so any stored value for that month is overwritten with ''.
                            strValue = string.Empty;
                            if (dictMonths.Contains(m2))
                            {
                                strValue = C.StrDBSafe(dictMonths[m2]);
                            }
                            strres += " Update srtds_assessment_mon_value set mon_value = '" + strValue + "' where cid = " + Users.CompanyID + " and mon_id = " + C.Int(dictData[DictKey.CalMonth]);
                            strres += " and cso_code = " + C.Int(dictData[DictKey.GuidCode_CSOCode]) + " and year_id = " + C.Int(dictData[DictKey.CalYear]) + " and value_mon = '" + m2 + "'";
                            // If the UPDATE found no row for this value_mon, the same value is
                            // inserted, which keeps one row per month.
                            strres += " if @@rowcount=0";
                            strres += " insert into srtds_assessment_mon_value (cid,mon_id,cso_code,year_id,value_mon,mon_value)";
                            strres += " values (" + Users.CompanyID + "," + C.Int(dictData[DictKey.CalMonth]) + "," + C.Int(dictData[DictKey.GuidCode_CSOCode]) + "," + C.Int(dictData[DictKey.CalYear]) + ",'" + m2 + "','" + strValue + "')";
                        }
                    }

                    // The final select returns whatever row count SQL Server reports at that point
                    // in the batch. It is not a total of all the statements.
                    strres += " Select @@ROWCOUNT";

                    return C.Int(dataTier.GetExecuteScalar(strres, out error_num));

                }
            }
            return 0;
        }
        #endregion
    }
}
