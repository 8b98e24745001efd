/*
 * Reads horizontal-print TDS data. SelectData returns the customer heads for a month and year,
 * ordered by their smallest serial number, or returns employee rows that include a caller-chosen
 * list of columns. The insert, update and delete members do nothing and return 0. QuoteColumnList
 * brackets the column list taken from the criteria before it is placed in the SELECT.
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
    public class TDSDeclarationPrintHorizontal : BaseDao, IDao
    {
        MSDataTier dataTier = new MSDataTier();
        public TDSDeclarationPrintHorizontal()
        {
        }

        #region IDao Members

        DataTable IDao.SelectData(object criteria, out string error_num)
        {
            error_num = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary dictCriteria = (HybridDictionary)criteria;
                string strRes;
                string strin;

                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationPrintHorizontal_GetCustomer)
                {
                    // Groups by head code and keeps the smallest tds_sr_no of each head. The final
                    // "order by 2" sorts the heads by that number.
                    strRes = "select C2.cust_head_code as cust_head,min(C2.tds_sr_no) as tds_sr_no from tds_headata1 as C1";
                    strRes += " inner join tds_headata2 as C2 on C1.cust_head_code=C2.cust_head_code where ";
                    // mon_id is taken from GuidCode_CSOCode, year_id from CalMonth, and fin_year
                    // from CalYear as a quoted string.
                    strRes += " C2.mon_id=" + C.Int(dictCriteria[DictKey.GuidCode_CSOCode]) + " and C2.year_id=" + C.Int(dictCriteria[DictKey.CalMonth]) + " and cid=" + Users.CompanyID;
                    strRes = strRes + " and C1.cs_comp =0 and C2.fin_year='" + C.StrDBSafe(dictCriteria[DictKey.CalYear]) + "' group by year_id,mon_id,C2.cust_head_code";
                    strRes += " order by 2";

                    return dataTier.ExecuteDataTable(strRes, out error_num);
                }
                //--------------------------------------
                if (C.Str(dictCriteria[DictKey.Task]) == DictValue.TDSDeclarationPrintHorizontal_GetEmpData)
                {
                    // When Cust_Head is empty, only the fixed columns are selected. Otherwise its
                    // comma-separated names are bracketed by QuoteColumnList and appended.
                    strin = "SELECT C.sr_no,C.emp_id,C.mon_id,C.year_id,C.percent_cr,C.cs_comp,emp.tds_sr_no" + (C.Str(dictCriteria[DictKey.Cust_Head]) == string.Empty ? string.Empty : "," + QuoteColumnList(C.Str(dictCriteria[DictKey.Cust_Head])));
                    strin += " FROM emp_mon_data0 emp INNER JOIN emp_mon_data1 C ON C.sr_no=emp.sr_no WHERE ";
                    strin += " C.mon_id=" + C.Int(dictCriteria[DictKey.GuidCode_CSOCode]) + " AND C.year_id=" + C.Int(dictCriteria[DictKey.CalMonth]) + " AND cid=" + Users.CompanyID;
                    strin = strin + " AND emp.fin_year='" + C.StrDBSafe(dictCriteria[DictKey.CalYear]) + "' AND emp.cs_comp=0";
                    strin += " ORDER BY emp.tds_sr_no";

                    return dataTier.ExecuteDataTable(strin, out error_num);
                }
            }
            return null;
        }
        #endregion
        #region IDao Members

        int IDao.InsertData(object data, out string error_num)
        {
            error_num = string.Empty;
            return 0;
        }

        int IDao.UpdateData(object data, out string error_num)
        {
            error_num = string.Empty;
            return 0;
        }

        int IDao.DeleteData(object data, out string error_num)
        {
            error_num = string.Empty;
            return 0;
        }
        #endregion

        /// <summary>
        /// Splits the list on commas, then each item on dots. It trims each part, removes one outer
        /// pair of brackets and turns "]]" back into "]", then brackets the part again with every
        /// "]" doubled. For example, "a.b, [x]]y]" gives "[a].[b],[x]]y]", and a trailing comma
        /// gives an extra "[]" item.
        /// </summary>
        private static string QuoteColumnList(string columns)
        {
            string[] items = columns.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string[] parts = items[i].Trim().Split('.');
                for (int j = 0; j < parts.Length; j++)
                {
                    string part = parts[j].Trim();
                    if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    {
                        part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                    }
                    parts[j] = "[" + part.Replace("]", "]]") + "]";
                }
                items[i] = string.Join(".", parts);
            }
            return string.Join(",", items);
        }
    }

}
