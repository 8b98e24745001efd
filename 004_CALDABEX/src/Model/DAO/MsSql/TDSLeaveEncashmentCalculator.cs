/*
 * Builds SQL text from a HybridDictionary and runs it through an MSDataTier instance. One selector
 * value serves both reads and another serves the update. SelectData and SelectDataSet filter on
 * the same three integer entries plus the current company id. SelectDataSet places an extra
 * statement ahead of that query. UpdateData joins several statements into one batch and sends it
 * to UpdateDB in a single call.
 */
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using DAL;
using Conversion;
namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSLeaveEncashmentCalculator : BaseDao, IDao
    {
        MSDataTier dataTier = new MSDataTier();
        public TDSLeaveEncashmentCalculator()
        {
        }

        DataTable IDao.SelectData(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)o;

                if (C.Str(hash[l.av(255495988)]) == l.av(255571248))
                {

                    // This filter matches the second statement in SelectDataSet, so keep the two
                    // in step when changing either one.
                    string strSql = l.av(255571290) + C.Int(hash[l.av(255459502)]) + l.av(255520580) + C.Int(hash[l.av(255462114)]) + l.av(255474797) + C.Int(hash[l.av(255523684)]) + l.av(255487427) + EasyPay.Users.CompanyID;

                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
            }
            return null;
        }

        DataSet IDao.SelectDataSet(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)o;

                if (C.Str(hash[l.av(255495988)]) == l.av(255571248))
                {
                    // This first statement uses only one of the three integer entries. The second
                    // statement repeats SelectData's filtered query, and both go to the database
                    // in one ExecuteDataSet call.
                    string strSql = l.av(255566869) + C.Int(hash[l.av(255523684)]);
                    strSql = strSql + l.av(255571635) + C.Int(hash[l.av(255459502)]) + l.av(255520580) + C.Int(hash[l.av(255462114)]) + l.av(255474797) + C.Int(hash[l.av(255523684)]) + l.av(255487427) + EasyPay.Users.CompanyID;

                    return dataTier.ExecuteDataSet(strSql, out msg);
                }
            }
            return null;
        }

        int IDao.UpdateData(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)o;
                if (C.Str(hash[l.av(255495988)]) == l.av(255571703))
                {
                    // This statement carries six number values and the same filter as the reads.
                    // The statement built below repeats those values with the company id and the
                    // filter entries. Everything, including the fixed fragments in between, runs
                    // through one UpdateDB call whose result is returned.
                    string strSql = l.av(255571459) + C.Dbl(hash[l.av(255571527)]) + l.av(255567335) + C.Dbl(hash[l.av(255567119)]) + l.av(255571556) + C.Dbl(hash[l.av(255571867)]) + l.av(255571888) + C.Int(hash[l.av(255571930)]) + l.av(255571938) + C.Dbl(hash[l.av(255571727)]) + l.av(255571754) + C.Dbl(hash[l.av(255571776)]) + l.av(255571812) + C.Int(hash[l.av(255459502)]) + l.av(255520580) + C.Int(hash[l.av(255462114)]) + l.av(255474797) + C.Int(hash[l.av(255523684)]) + l.av(255487427) + EasyPay.Users.CompanyID + l.av(255469158);
                    strSql += l.av(255567570);

                    strSql = strSql + l.av(255570048) + EasyPay.Users.CompanyID + l.av(255467556) + C.Int(hash[l.av(255459502)]) + l.av(255467556) + C.Int(hash[l.av(255523684)]) + l.av(255520093) + C.Int(hash[l.av(255462114)]) + l.av(255520093) + C.Dbl(hash[l.av(255571527)]) + l.av(255520093) + C.Dbl(hash[l.av(255567119)]) + l.av(255520093) + C.Dbl(hash[l.av(255571867)]) + l.av(255520093) + C.Int(hash[l.av(255571930)]) + l.av(255520093) + C.Dbl(hash[l.av(255571727)]) + l.av(255520093) + C.Dbl(hash[l.av(255571776)]) + l.av(255470083);
                    strSql += l.av(255567818);

                    return dataTier.UpdateDB(strSql, out msg);
                }
            }
            // Zero is returned both for input that is not a HybridDictionary and for an unmatched
            // selector. Callers cannot tell either case apart from a zero result of UpdateDB.
            return 0;
        }
    }
}
