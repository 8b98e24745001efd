/*
 * Reads and bulk-writes per-company rows through the data tier, driven by a HybridDictionary whose
 * mode value picks the statement. SelectData answers two modes, each filtered by
 * EasyPay.Users.CompanyID and two integers from the dictionary; any other mode returns null.
 * InsertData turns each comma-separated string in an array into one statement and joins them all
 * into a single UpdateDB batch. It also writes back into the same dictionary a list of every
 * record's first field, so the caller reads that list after the call.
 */
using System;
using System.Linq;
using System.Text;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSDeclaretionBulkSetting : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {

        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSDeclaretionBulkSetting()
        {
        }

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string strMessage)
        {
            strMessage = string.Empty;

            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                string strQuery;

                // Both modes read the same two integer keys but place them in different a.j
                // pieces. In the first mode the company ID comes before them; in the second it
                // also leads.
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203074093))
                {
                    strQuery = a.j(-202986796) + EasyPay.Users.CompanyID + a.j(-202988832) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203074106)]) + a.j(-202988882);
                    return dataTier.ExecuteDataTable(strQuery, out strMessage);
                }

                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203074062))
                {
                    strQuery = a.j(-202989023) + EasyPay.Users.CompanyID + a.j(-203080349) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-202988667) + Conversion.C.Int(hy[a.j(-203074106)]);

                    return dataTier.ExecuteDataTable(strQuery, out strMessage);
                }
            }

            return null;
        }

        int EasyPay.Model.DAO.IDao.InsertData(object e, out string strMessage)
        {
            strMessage = string.Empty;

            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203075106))
                {
                    // Each array element is one record whose fields are split on commas. Fields 0
                    // to 26 are read, so every element must hold at least 27 fields or the loop
                    // throws IndexOutOfRangeException. A comma inside a field shifts every later
                    // field.
                    string[] arrValues = (string[])hy[a.j(-203075193)];
                    string[] arrChildValues = new string[12];
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    string strOtherQuery = string.Empty;
                    for (int cntMain = 0; cntMain < arrValues.Length; cntMain++)
                    {
                        arrChildValues = arrValues[cntMain].Split(',');
                        // Collects field 0 of each record, each followed by the a.j(-203142904)
                        // piece, in array order.
                        strOtherQuery = strOtherQuery + Conversion.C.Str(arrChildValues[0]) + a.j(-203142904);
                        // The first part is keyed by hy[a.j(-203075148)] and field 0. The second
                        // part repeats those keys with hy[a.j(-203141836)] and all 27 fields.
                        // Fields 0 to 5, 11 and 12 pass through Conversion.C.Int, and the rest
                        // through Conversion.C.Str.
                        sb.Append(a.j(-202988636) + Conversion.C.Int(hy[a.j(-203075148)]) + a.j(-203132006) + Conversion.C.Int(arrChildValues[0]) + a.j(-203131037) + EasyPay.Users.CompanyID + a.j(-202988772) + EasyPay.Users.CompanyID + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203075148)]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203138101) + Conversion.C.Int(arrChildValues[0]) + a.j(-203138101) + Conversion.C.Int(arrChildValues[1]) + a.j(-203087260) + Conversion.C.Int(arrChildValues[2]) + a.j(-203138101) + Conversion.C.Int(arrChildValues[3]) + a.j(-203138101) + Conversion.C.Int(arrChildValues[4]) + a.j(-203138101) + Conversion.C.Int(arrChildValues[5]) + a.j(-203087260) + Conversion.C.Str(arrChildValues[6]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[7]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[8]) + a.j(-203087260) + Conversion.C.Str(arrChildValues[9]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[10]) + a.j(-203142904) + Conversion.C.Int(arrChildValues[11]) + a.j(-203142904) + Conversion.C.Int(arrChildValues[12]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[13]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[14]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[15]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[16]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[17]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[18]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[19]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[20]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[21]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[22]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[23]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[24]) + a.j(-203138101) + Conversion.C.Str(arrChildValues[25]) + a.j(-203142904) + Conversion.C.Str(arrChildValues[26]) + a.j(-203092729));
                    }
                    // Trim(',') strips commas from the two ends of the list only. The list is
                    // stored before UpdateDB runs, so the key is set even if the batch fails. With
                    // an empty array the list is an empty string and an empty batch is sent.
                    hy[a.j(-202981504)] = strOtherQuery.Trim(',');
                    return dataTier.UpdateDB(sb.ToString(), out strMessage);
                }
            }

            return 0;
        }

    }

}
