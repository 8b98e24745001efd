/*
 * Reads and writes a set of per-row records for the current company through the data tier. Both
 * methods take a HybridDictionary and check a mode value stored under a shared key. They build SQL
 * text by joining a.j pieces with dictionary values and EasyPay.Users.CompanyID. If the input is
 * not a dictionary, or the mode does not match, they return null or 0 and leave the message empty.
 * UpdateData sends a leading statement keyed like the SelectData query, then one statement per
 * selected grid row, all as one batch.
 */
using System;

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSDeclarationRentFreeAcc : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {

        /// <summary>
        /// Each instance has its own data tier, and every query and batch this class builds goes
        /// through it.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSDeclarationRentFreeAcc()
        {
        }

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string strMessage)
        {
            strMessage = string.Empty;

            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203072407))
                {
                    // Reads the three integer keys a.j(-203143644), a.j(-203141836) and
                    // a.j(-203142435) in the same order as the leading statement in UpdateData, so
                    // both methods work from the same dictionary entries.
                    string strQuery = a.j(-202997298) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(strQuery, out strMessage);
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
                    // The grid must have at least 12 rows and 7 columns, because the loop reads
                    // rows 0 to 11 and columns 0 to 6 without checking bounds.
                    string[,] grdValues = (string[,])hy[a.j(-203072133)];
                    string strDML = a.j(-203048781) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID + a
                        .j(-203143620);
                    for (int row = 0; row < 12; row++)
                    {
                        // Only rows whose column 1 converts to 1 get a statement. If no row
                        // qualifies, only the leading statement is sent.
                        if (Conversion.C.Int(grdValues[row,1]) == 1)
                        {
                            // Text columns 0, 3 and 4 have null turned into an empty string and
                            // each single quote doubled. Column 2 becomes 1 only when it equals
                            // the a.j(-203072041) value, and 0 otherwise. Columns 5 and 6 go
                            // through Conversion.C.Dbl.
                            strDML += a.j(-203048853) + EasyPay.Users.CompanyID + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203138060) + (grdValues[row,0] ?? string.Empty).Replace("'", "''") + a.j(-203054827) + Conversion.C.Int(grdValues[row,1]) + a.j(-203138101) + (Conversion.C.Str(grdValues[row,2]) ==
                                a.j(-203072041) ? 1 : 0) + a.j(-203138060) + (grdValues[row,3] ?? string.Empty).Replace("'", "''") + a.j(-203138270) + (grdValues[row,
                            4] ?? string.Empty).Replace("'", "''") + a.j(-203138160) + Conversion.C.Dbl(grdValues[row,5]) + a.j(-203138101) + Conversion.C.Dbl(grdValues[row,6]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203139534);
                        }
                    }

                    return dataTier.UpdateDB(strDML, out strMessage);
                }
            }

            return 0;
        }

    }

}
