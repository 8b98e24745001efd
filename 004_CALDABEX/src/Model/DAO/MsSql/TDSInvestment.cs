/*
 * Builds SQL text from a HybridDictionary of request values and runs it through an MSDataTier
 * instance, returning the resulting DataTable. SelectData picks one of six branches by comparing a
 * single selector entry against fixed values. Each branch joins fixed fragments with number
 * entries, text entries passed through SqlText and, in some branches, EasyPay.Users.CompanyID. Two
 * branches also append a batch that GetDetailRowsSql builds from TDSInvestmentStore, so that store
 * must hold the intended rows before those branches run.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using DAL;
using Conversion;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSInvestment : BaseDao, IDao
    {
        /// <summary>
        /// Each DAO instance has its own data tier, and every branch sends its finished SQL through
        /// it, passing the tier's message back via msg.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();

        public TDSInvestment()
        {
        }

        DataTable IDao.SelectData(object o, out string msg)
        {
            msg = string.Empty;
            // Input that is not a HybridDictionary, including null, yields null with an empty msg.
            // So does a selector value that matches none of the six branches.
            if (o is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)o;
                string strSql;
                if (C.Str(hash[l.av(255495988)]) == l.av(255566658))
                {
                    strSql = l.av(255566700) + C.Int(hash[l.av(255573482)]) + l.av(255518762) + C.Int(hash[l.av(255573259)]);
                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
                else if (C.Str(hash[l.av(255495988)]) == l.av(255573290))
                {
                    strSql = l.av(255573308) + C.Int(hash[l.av(255573727)]) + l.av(255474797) + C.Int(hash[l.av(255573728)]);
                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
                else if (C.Str(hash[l.av(255495988)]) == l.av(255573746))
                {
                    strSql = l.av(255573531);
                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
                else if (C.Str(hash[l.av(255495988)]) == l.av(255573959))
                {
                    strSql = l.av(255573996) + C.Int(hash[l.av(255572204)]) + l.av(255572209) + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
                else if (C.Str(hash[l.av(255495988)]) == l.av(255572363))
                {
                    strSql = l.av(255560714);
                    // The header statement and the appended detail rows form one string, so they
                    // all go to the database in a single ExecuteDataTable call.
                    strSql = strSql + l.av(255572370) + EasyPay.Users.CompanyID + l.av(255520093) + C.Int(hash[l.av(255573727)]) + l.av(255520093) + C.Int(hash[l.av(255573728)]) + l.av(255520093) + SqlText(C.Str(hash[l.av(255572348)])) + l.av(255520093) + C.Dbl(hash[l.av(255572609)]) + l.av(255520093)  + SqlText(C.Str(hash[l.av(255572629)])) +l.av(255520093)+ C.Dbl(hash[l.av(255572646)]) + l.av(255572662) + SqlText(C.Str(hash[l.av(255572687)])) + l.av(255565478) + SqlText(C.Str(hash[l.av(255560994)])) + l.av(255565478) + SqlText(C.Str(hash[l.av(255572706)])) + l.av(255572494);
                    C.Int(hash[l.av(255572537)]);
                    strSql = strSql + GetDetailRowsSql();
                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
                else if (C.Str(hash[l.av(255495988)]) == l.av(255572557))
                {
                    strSql = l.av(255572565) + SqlText(C.Str(hash[l.av(255572348)])) + l.av(255572947) + C.Dbl(hash[l.av(255572609)]) + l.av(255572986) + SqlText(C.Str(hash[l.av(255572629)])) + l.av(255572751) + C.Dbl(hash[l.av(255572646)]) + l.av(255572755) + SqlText(C.Str(hash[l.av(255572687)])) + l.av(255572812) + SqlText(C.Str(hash[l.av(255560994)])) + l.av(255572846) + SqlText(C.Str(hash[l.av(255572706)])) + l.av(255571073) + C.Int(hash[l.av(255572537)]) + l.av(255571109) + C.Int(hash[l.av(255572537)]);
                    strSql = strSql + GetDetailRowsSql();
                    return dataTier.ExecuteDataTable(strSql, out msg);
                }
            }
            return null;
        }

        /// <summary>
        /// Turns each row of the shared TDSInvestmentStore table into one fragment with the company
        /// id, three number columns and one text column. A null store returns an empty string, so
        /// the caller runs only its own statement. With two rows the result is the starting
        /// fragment, then the header fragment once, then two row fragments in row order.
        /// </summary>
        private string GetDetailRowsSql()
        {
            DataTable dataStore = TDSInvestmentStore.GetDataStore(null);
            string strSql = l.av(255495332);
            if (dataStore == null)
            {
                return string.Empty;
            }
            if (dataStore.Rows.Count > 0)
            {
                strSql = strSql + l.av(255571139);
            }
            for (int i = 0; i < dataStore.Rows.Count; i++)
            {
                strSql = strSql + l.av(255570986) + EasyPay.Users.CompanyID + l.av(255571411) + C.Dbl(dataStore.Rows[i][l.av(255571451)]) + l.av(255520093) + C.Dbl(dataStore.Rows[i][l.av(255497110)]) + l.av(255520093) + C.Dbl(dataStore.Rows[i][l.av(255497146)]) + l.av(255572662) + SqlText(C.Str(dataStore.Rows[i][l.av(255571202)])) + l.av(255571238);
            }
            return strSql;
        }

        /// <summary>
        /// Doubles each single quote so that a text value stays inside its quoted literal, for
        /// example O'Hara becomes O''Hara. A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
