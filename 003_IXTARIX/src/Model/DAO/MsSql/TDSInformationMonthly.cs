/*
 * Reads and writes monthly per-company values through the data tier, with the statement chosen by
 * a mode value in a HybridDictionary. SelectDataSet builds a query around a caller-supplied text
 * value, the three integer keys and EasyPay.Users.CompanyID. UpdateData has two modes. The first
 * rebuilds selected grid rows as TDSDeclarationRentFreeAcc.UpdateData does. The second writes one
 * value per month for twelve months, in the order 04 to 12 and then 01 to 03, as a single batch.
 */
using System;
using System.Linq;
using System.Linq;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSInformationMonthly : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {

        /// <summary>
        /// Each instance has its own data tier for every query and batch here.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSInformationMonthly()
        {
        }

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
            }
            return null;
        }

        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203074997))
                {
                    // The text under a.j(-203047059) has each single quote doubled, and it is
                    // placed in both parts of the query.
                    string strQuery = a.j(-203047001) + Conversion.C.Str(hy[a.j(-203047059)]).Replace("'", "''") + a.j(-203143720);

                    strQuery = strQuery + a.j(-203047162) + Conversion.C.Str(hy[a.j(-203047059)]).Replace("'", "''") + a.j(-203048808) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID;

                    return dataTier.ExecuteDataSet(strQuery, out strMessage);
                }
            }
            return null;
        }

        int EasyPay.Model.DAO.IDao.UpdateData(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203072188))
                {

                    // The grid needs at least 12 rows and 7 columns, since rows 0 to 11 and
                    // columns 0 to 6 are read. Unlike the TDSDeclarationRentFreeAcc version,
                    // column 2 is converted with Conversion.C.Int rather than compared to a fixed
                    // value.
                    string[,] grdValues = (string[,])hy[a.j(-203072133)];
                    string strDML = a.j(-203048781) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID + a.j(-203143620);
                    for (int row = 0; row < 12; row++)
                    {
                        // Rows whose column 1 does not convert to 1 are skipped. If none qualify,
                        // only the leading statement goes out.
                        if (Conversion.C.Int(grdValues[row,1]) == 1)
                        {
                            strDML += a.j(-203048853) + EasyPay.Users.CompanyID + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203138060) + (grdValues[row,0] ?? string.Empty).Replace("'", "''") + a.j(-203054827) + Conversion.C.Int(grdValues[row,1]) + a.j(-203138101) + Conversion.C.Int(grdValues[row,2]) + a.j(-203138060) + (grdValues[row,3] ?? string.Empty).Replace("'", "''") + a.j(-203138270) + (grdValues[row,4] ?? string.Empty).Replace("'", "''") + a.j(-203138160) + Conversion.C.Dbl(grdValues[row,5]) + a.j(-203138101) + Conversion.C.Dbl(grdValues[row,6]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203139534);
                        }
                    }

                    return dataTier.UpdateDB(strDML, out strMessage);
                }
                else if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203074986))
                {

                    // cntMon holds the calendar month for the current pass, sortMon its two-digit
                    // text, and strMonthly the escaped value for that month.
                    int cntMon = 0;
                    string sortMon = string.Empty;
                    string strMonthly = string.Empty;
                    string strDML = string.Empty;

                    // Runs twelve times, for 4 to 15. Values above 12 wrap, so 13, 14 and 15
                    // become 1, 2 and 3, and the batch is ordered 04, 05, …, 12, 01, 02, 03.
                    for (int intMonth = 4; intMonth <= 15; intMonth++)
                    {

                        if (intMonth > 12)
                        {
                            cntMon = intMonth - 12;
                        }
                        else
                        {
                            cntMon = intMonth;
                        }

                        // Two-digit month text: 4 gives "04", and 13 gives cntMon 1 and then "01".
                        // This string is both the dictionary key and the month value written into
                        // the SQL.
                        sortMon = Conversion.C.Str(cntMon).PadLeft(2, '0');

                        // Reset on every pass so a missing month never carries over the previous
                        // month's value.
                        strMonthly = string.Empty;

                        // Month values must be stored under these two-digit string keys. A month
                        // that is absent, or keyed another way such as the int 4, is written as an
                        // empty string.
                        if (hy.Contains(sortMon))
                        {
                            strMonthly = Conversion.C.Str(hy[sortMon]).Replace("'", "''");
                        }

                        // Each month adds four pieces: a statement carrying the value and the
                        // keys, two fixed pieces, and a second statement carrying the keys, the
                        // month and the value again.
                        strDML = strDML + a.j(-203048637) + strMonthly + a.j(-203048675) + EasyPay.Users.CompanyID + a.j(-203140162) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203140194) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203048648) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203048239) + sortMon + a.j(-203143720);

                        strDML = strDML + a.j(-203098600);

                        strDML = strDML + a.j(-203098609);

                        strDML = strDML + a.j(-203048298) + EasyPay.Users.CompanyID + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203047976) + sortMon + a.j(-203076264) + strMonthly + a.j(-203047985);
                    }

                    // All twelve months reach the database in one UpdateDB call, and its result is
                    // returned as is.
                    return dataTier.UpdateDB(strDML, out strMessage);
                }
            }
            return 0;
        }

    }

}
