/*
 * Handles motor-car declaration data for one employee in the assessment-detail table. SelectData
 * looks up employee guids by controller values, and SelectDataSet runs two queries in one batch so
 * the DataSet comes back with two tables. UpdateData clears an employee's detail rows for the
 * given keys and reinserts chosen rows from a 12-row string grid, all in one batch.
 */
using System.Collections.Specialized;
using System.Data;

using EasyPay.Model;
using EasyPay.Model.DAO;

using DAL;
using Conversion;
using EasyPay;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSDeclarationMotorCar : BaseDao, IDao
    {
        MSDataTier dataTier = new MSDataTier();
        public TDSDeclarationMotorCar()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns null for a non-dictionary or any Task other than GetController.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string error_num)
        {
            error_num = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary dictCriteria = (HybridDictionary)criteria;

                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationMotorCar_GetController)
                {
                    // pay_ctrl_code comes from CalMonth, pay_value from GuidCode_CSOCode, and
                    // pary_id from CalYear. These keys are reused under names that do not match
                    // the columns.
                    string strquery = "select emp_guid from vw_srtdsdec_type_emp1 where pay_ctrl_code=" + C.Int(dictCriteria[DictKey.CalMonth]) + " and pay_value=" + C.Int(dictCriteria[DictKey.GuidCode_CSOCode]);
                    strquery = strquery + " and pary_id=" + C.Int(dictCriteria[DictKey.CalYear]) + " and cid=" + Users.CompanyID + "";

                    return dataTier.ExecuteDataTable(strquery, out error_num);
                }
            }

            return null;
        }

        DataSet IDao.SelectDataSet(object criteria, out string error_num)
        {
            error_num = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary dictCriteria = (HybridDictionary)criteria;

                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationMotorCar_GetValue)
                {
                    // Two SELECT statements in one batch fill two tables. Table 0 holds income
                    // totals per mon_id, ordered by mon_id, and table 1 holds the company's
                    // declaration-type rows. The pay-date range is fixed in the query text and is
                    // not taken from the criteria.
                    string strquery1 = "select vw_srtdsemp_income_all_epay.mon_id, sum(vw_srtdsemp_income_all_epay.final_amt) as final_amt";
                    strquery1 += " from vw_srtdsemp_income_all_epay";
                    strquery1 += " where pay_date between '2011-04-01' and '2012-03-31' and cid=" + Users.CompanyID + " group by vw_srtdsemp_income_all_epay.mon_id order by 1";
                    strquery1 += " select pay_value,pay_ctrl_code,asset_code,staff_phase_code from vw_srtdsdec_type_emp1 where cid=" + Users.CompanyID;

                    return dataTier.ExecuteDataSet(strquery1, out error_num);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the UpdateDB result, or 0 when the input is not a dictionary or the Task does
        /// not match.
        /// </summary>
        int IDao.UpdateData(object data, out string error_num)
        {
            error_num = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary dictData = (HybridDictionary)data;
                if (C.Str(dictData[DictKey.Task]) == DictValue.TDSDeclarationMotorCar_UpdateDeclarationList)
                {
                    //--------------------------------------
                    string[,] eles = (string[,])dictData[DictKey.Update_Inputs];
                    // The delete runs first in the same batch, so the inserts after it replace the
                    // matching rows. It filters on emp_id from CalMonth, mon_id from
                    // GuidCode_CSOCode and year_id from CalYear.
                    string query = "Delete from tds_assessmentdet where emp_id='" + C.Int(dictData[DictKey.CalMonth]) + "' and mon_id=" + C.Int(dictData[DictKey.GuidCode_CSOCode]) + " and year_id=" + C.Int(dictData[DictKey.CalYear]) + " and cid=" + EasyPay.Users.CompanyID + "";

                    // The grid must have at least 12 rows and 8 columns. A row is inserted only
                    // when column 1 converts to 1, so every inserted row has sr_attribute_id 1.
                    // Columns 0 and 2 to 5 fill the code fields, and columns 6 and 7 fill the two
                    // amounts.
                    for (int i = 0; i < 12; i++)
                    {
                        if (C.Int(eles[i, 1]) == 1)
                        {
                            query += " insert into tds_assessmentdet (cid,emp_id,year_id,sr_attribute_cus_id,sr_attribute_id,sr_attribute_type,sr_section_code,staff_phase_code,asset_code,sr_sec_amt_emp_RS,sr_sec_amt_emp_PS,cso_code)";
                            query += " Values (" + EasyPay.Users.CompanyID + "," + C.Int(dictData[DictKey.CalMonth]) + "," + C.Int(dictData[DictKey.CalYear]) + "";
                            query += ",'" + C.StrDBSafe(eles[i, 0]) + "'," + C.Int(eles[i, 1]) + ",'" + C.StrDBSafe(eles[i, 2]) + "','" + C.StrDBSafe(eles[i, 3]) + "','" + C.StrDBSafe(eles[i, 4]) + "','" + C.StrDBSafe(eles[i, 5]) + "'";
                            query += "," + C.Dbl(eles[i, 6]) + " , " + C.Dbl(eles[i, 7]) + "," + C.Int(dictData[DictKey.GuidCode_CSOCode]) + ")";
                        }
                    }

                    return dataTier.UpdateDB(query, out error_num);
                }
            }

            return 0;
        }
        #endregion
    }
}
