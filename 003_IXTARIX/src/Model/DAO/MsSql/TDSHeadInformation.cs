/*
 * Lists and replaces per-company rows of text and numeric columns through the data tier, driven by
 * a HybridDictionary mode value. SelectData filters by EasyPay.Users.CompanyID and two dictionary
 * integers. InsertData builds a leading statement keyed by the company ID and two integers, then
 * one statement per row of a string grid, and sends the whole text in one UpdateDB call.
 */
using System;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSHeadInformation : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {

        /// <summary>
        /// Each instance has its own data tier for both methods.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSHeadInformation()
        {
        }

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203137275))
                {
                    // Filters on hy[a.j(-203072447)] and hy[a.j(-203141836)]. InsertData reads
                    // a.j(-203072389) in place of the first key, so a caller using both methods
                    // must fill both keys.
                    string strQuery = a.j(-203065939) + EasyPay.Users.CompanyID + a.j(-203067099) + Conversion.C.Int(hy[a.j(-203072447)]) + a.j(-203067613) + Conversion.C.Int(hy[a.j(-203141836)]);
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
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203137157))
                {
                    string strQuery = string.Empty;
                    strQuery = a.j(-203066674) + EasyPay.Users.CompanyID + a.j(-203140162) + Conversion.C.Int(hy[a.j(-203072389)]) + a.j(-203140194) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203066704);
                    // Any row count works because the loop uses GetLength(0), but each row needs
                    // at least 9 columns. With zero rows only the leading statement is sent.
                    string[,] gvVals = (string[,])hy[a.j(-203072433)];
                    for (int cntMain = 0; cntMain < gvVals.GetLength(0); cntMain++)
                    {
                        // Columns 0 to 2 are text with quotes doubled, columns 3 to 6 go through
                        // Conversion.C.Dbl, and columns 7 and 8 through Conversion.C.Int. Every
                        // row also repeats the two dictionary integers from the leading statement.
                        strQuery = strQuery + a.j(-203066695) + EasyPay.Users.CompanyID + a.j(-203138060) + (Conversion.C.Str(gvVals[cntMain, 0]) ?? string.Empty).Replace("'", "''") + a.j(-203138270) + (Conversion.C.Str(gvVals[cntMain, 1]) ?? string.Empty).Replace("'", "''") + a.j(-203138160) + (Conversion.C.Str(gvVals[cntMain, 2]) ?? string.Empty).Replace("'", "''") + a.j(-203138101) + Conversion.C.Dbl(gvVals[cntMain, 3]) + a.j(-203138101) + Conversion.C.Dbl(gvVals[cntMain, 4]) + a.j(-203138101) + Conversion.C.Dbl(gvVals[cntMain, 5]) + a.j(-203138101) + Conversion.C.Dbl(gvVals[cntMain, 6]) + a.j(-203138101) + Conversion.C.Int(gvVals[cntMain, 7]) + a.j(-203142904) + Conversion.C.Int(gvVals[cntMain, 8]) + a.j(-203142904) + Conversion.C.Int(hy[a.j(-203072389)]) + a.j(-203142904) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203092729);
                    }
                    return dataTier.UpdateDB(strQuery, out strMessage);
                }
            }
            return 0;
        }

    }

}
