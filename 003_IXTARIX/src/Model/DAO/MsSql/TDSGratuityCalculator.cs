/*
 * Reads and saves five numeric values for the current company, keyed by three integers from a
 * HybridDictionary. SelectData and SelectDataSet accept the same mode value and filter on the same
 * keys plus EasyPay.Users.CompanyID. SelectDataSet adds a leading piece and returns a DataSet
 * instead of a table. UpdateData answers a different mode. It builds one batch: a statement with
 * the five values and the key filter, a fixed piece, then a second statement with the company ID,
 * the keys and the same five values. The batch is sent in a single UpdateDB call.
 */
namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSGratuityCalculator : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {

        /// <summary>
        /// Each instance has its own data tier, used by all three methods.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSGratuityCalculator()
        {
        }

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203106609))
                {
                    // Uses the same key order as the filter at the end of SelectDataSet and the
                    // first UpdateData statement.
                    string strQuery = a.j(-203074968) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(strQuery, out strMessage);
                }
            }
            return null;
        }

        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203106609))
                {
                    // The leading part uses only hy[a.j(-203142435)]. The rest repeats the
                    // SelectData filter, and the whole text goes to ExecuteDataSet as one command.
                    string strQuery = a.j(-203131979) + Conversion.C.Int(hy[a.j(-203142435)]);
                    strQuery = strQuery + a.j(-203074614) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID;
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
                // This mode value differs from the one both select methods accept. Any other mode
                // returns 0 without calling the data tier.
                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203107045))
                {
                    // Three values go through Conversion.C.Dbl and two through Conversion.C.Int.
                    // The statement ends with the filter on the three keys and the company ID,
                    // then the a.j(-203143620) piece.
                    string strDML = a.j(-203074681) + Conversion.C.Dbl(hy[a.j(-203101661)]) + a.j(-203158371) + Conversion.C.Dbl(hy[a.j(-203158347)]) + a.j(-203074721) + Conversion.C.Dbl(hy[a.j(-203101222)]) + a.j(-203074689) + Conversion.C.Int(hy[a.j(-203101192)]) + a.j(-203074795) + Conversion.C.Int(hy[a.j(-203101204)]) + a.j(-203074765) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203131912) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203132006) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203131037) + EasyPay.Users.CompanyID + a.j(-203143620);
                    strDML = strDML + a.j(-203158201);
                    // The second statement reads the same five value keys in the same order as the
                    // first, so both carry identical figures. Here the keys follow company ID in
                    // the order a.j(-203143644), a.j(-203142435), a.j(-203141836).
                    strDML = strDML + a.j(-203074770) + EasyPay.Users.CompanyID + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203138101) + Conversion.C.Int(hy[a.j(-203142435)]) + a.j(-203142904) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203142904) + Conversion.C.Dbl(hy[a.j(-203101661)]) + a.j(-203142904) + Conversion.C.Dbl(hy[a.j(-203158347)]) + a.j(-203142904) + Conversion.C.Dbl(hy[a.j(-203101222)]) + a.j(-203142904) + Conversion.C.Int(hy[a.j(-203101192)]) + a.j(-203142904) + Conversion.C.Int(hy[a.j(-203101204)]) + a.j(-203139534) + a.j(-203157916);
                    return dataTier.UpdateDB(strDML, out strMessage);
                }
            }
            return 0;
        }
    }
}
