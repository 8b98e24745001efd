/*
 * Handles the rent-free accommodation entries in the assessment-detail table for one employee.
 * SelectData returns that employee's detail rows for a month and year. UpdateData deletes only the
 * rows with sr_attribute_id 33 and reinserts the flagged rows from a 12-row string grid, all in
 * one batch.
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
    public class TDSDeclarationRentFreeAcc : BaseDao, IDao
    {
        MSDataTier dataTier = new MSDataTier();
        public TDSDeclarationRentFreeAcc()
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
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationRentFreeAcc_GetFilingChoice)
                {
                    // The employee id is taken from CalMonth and quoted after conversion to int.
                    // mon_id comes from GuidCode_CSOCode and year_id from CalYear, and all
                    // attribute types are returned.
                    string StrRes3 = "select  emp_id ,mon_id,year_id,sr_section_code,sr_attribute_id,sr_attribute_cus_id,sr_attribute_type,sr_sec_amt_emp_RS,sr_sec_amt_emp_PS,staff_phase_code from TDS_assessmentDET where emp_id= '" + C.Int(dictCriteria[DictKey.CalMonth]) + "' and mon_id=" + C.Int(dictCriteria[DictKey.GuidCode_CSOCode]) + " and year_id=" + C.Int(dictCriteria[DictKey.CalYear]) + " and cid=" + Users.CompanyID;

                    return dataTier.ExecuteDataTable(StrRes3, out error_num);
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

                // update case 
                if (C.Str(dictData[DictKey.Task]) == DictValue.TDSDeclarationRentFreeAcc_UpdateFiling)
                {
                    //--------------------------------------
                    
                    string[,] eles = (string[,])dictData[DictKey.Update_Inputs];
                    // The delete is limited to sr_attribute_id 33, so the employee's other detail
                    // rows for that month and year are kept.
                    string strcolumn = "Delete from tds_assessmentdet where emp_id='" + C.Int(dictData[DictKey.CalMonth]) + "'";
                    strcolumn += " and mon_id=" + C.Int(dictData[DictKey.GuidCode_CSOCode]) + " and year_id = " + C.Int(dictData[DictKey.CalYear]) + "";
                    strcolumn += "  and cid=" + Users.CompanyID + " and sr_attribute_id= 33 ";

                    // The grid must have at least 12 rows and 7 columns. A row is inserted only
                    // when column 1 converts to 1, but the attribute id written is always 33.
                    for (int i = 0; i < 12; i++)
                    {
                        if (C.Int(eles[i, 1]) == 1)
                        {
                            strcolumn += " insert into tds_assessmentdet (cid,emp_id,year_id,sr_attribute_cus_id,sr_attribute_id,sr_attribute_type,sr_section_code,staff_phase_code,sr_sec_amt_emp_RS,sr_sec_amt_emp_PS,mon_id)";
                            strcolumn += " Values (" + EasyPay.Users.CompanyID + "," + C.Int(dictData[DictKey.CalMonth]) + "," + C.Int(dictData[DictKey.CalYear]) + "";
                            // sr_attribute_type is 1 only when column 2 is exactly "Self"; the ==
                            // comparison is case-sensitive, so "self" gives 0. Columns 3 and 4
                            // fill the section and staff-phase codes, and columns 5 and 6 fill the
                            // two amounts.
                            strcolumn += "" + ",'" + C.StrDBSafe(eles[i, 0]) + "', 33 , " + ((C.Str(eles[i, 2]) == "Self") ? "1" : "0") + " ";
                            strcolumn += "" + " ,'" + C.StrDBSafe(eles[i, 3]) + "','" + C.StrDBSafe(eles[i, 4]) + "'," + C.Dbl(eles[i, 5]) + " ," + C.Dbl(eles[i, 6]) + "";
                            strcolumn += "" + " ," + C.Int(dictData[DictKey.GuidCode_CSOCode]) + ")";
                        }
                    }

                    // Returns the UpdateDB result for the delete-and-insert batch.
                    return dataTier.UpdateDB(strcolumn , out error_num);

                }
            }
            return 0;
        }
        #endregion
    }
}
