/*
 * Reads and writes TDSProvisionNo rows for the current company, EasyPay.Users.CompanyID, keyed by
 * tax year and quarter, through IDao members that take a HybridDictionary of "@"-prefixed keys.
 * SelectData runs a filtered SELECT for the IVIEW and IEXISTS flags. InsertData passes IADD and
 * IUPDATE requests to GetQuery and runs the batch it builds as a scalar. GetQuery first looks up
 * the existing row, then builds either an UPDATE followed by a SELECT of that row's id, or an
 * INSERT followed by SELECT SCOPE_IDENTITY(). The other IDao members return null or do nothing.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using IXTARIX;
 

namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSProvisionNo : EasyPay.Model.BaseDao, IDao
    {
        /// <summary>
        /// A single data-tier instance shared by every method here; GetQuery uses it for its lookup
        /// before InsertData uses it for the write.
        /// </summary>
        DAL.MSDataTier dt = new DAL.MSDataTier();

        #region "General"
        public TDSProvisionNo() { }

        DataTable IDao.SelectData(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;

                // Both flags run the same query, so a caller checking existence can test whether
                // any rows come back. An unknown flag or input that is not a HybridDictionary
                // falls through to null, which is different from an empty table.
                if (Conversion.Convert.Str(ht["@flag"]) == ("IVIEW")
                    || Conversion.Convert.Str(ht["@flag"]) == ("IEXISTS"))
                {
                    string query = ""
                        + "\n SELECT TDSProvisionNoID,TaxYear,QuarterNo,ProvisionNo "
                        + "\n FROM TDSProvisionNo "
                        + "\n WHERE TaxYear = " + Conversion.Convert.Int(ht["@TaxYear"])
                        + "\n AND QuarterNo = " + Conversion.Convert.Int(ht["@QuarterNo"])
                        + "\n AND PersonID = " + EasyPay.Users.CompanyID;
                    return dt.ExecuteDataTable(query, out msg);
                }
            }
            return null;
        }

        int IDao.InsertData(object o, out string msg)
        {
            msg = string.Empty;
            string sqlText = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                if (Conversion.Convert.Str(ht["@flag"]) == ("IADD")
                || Conversion.Convert.Str(ht["@flag"]) == ("IUPDATE"))
                {
                    sqlText = this.GetQuery(ht);
                    // GetQuery's batch ends in a SELECT of the row id, and the scalar result is
                    // converted to int and returned as that id.
                    return Conversion.Convert.Int(dt.GetExecuteScalar(sqlText, out msg));
                }
            }
            // A return of 0 means no statement was run, because the input or flag did not match.
            return 0;
        }

        public string GetQuery(HybridDictionary Hash)
        {
            string query = string.Empty;
            string msg = string.Empty;
            // This lookup uses the same company, year and quarter filters as SelectData. Whether
            // it finds a row decides between UPDATE and INSERT below.
            string sql = "SELECT TDSProvisionNoID,TaxYear,QuarterNo,ProvisionNo FROM TDSProvisionNo"
                + "\n WHERE PersonID = " + EasyPay.Users.CompanyID
                + "\n AND TaxYear = " + Conversion.Convert.Int(Hash["@TaxYear"])
                + "\n AND QuarterNo = " + Conversion.Convert.Int(Hash["@QuarterNo"]);
            DataTable dt1 = dt.ExecuteDataTable(sql, out msg);
            if (dt1.Rows.Count > 0)
            {
                if (Conversion.Convert.Str(Hash["@flag"]) == ("IADD"))
                {
                    query += "UPDATE TDSProvisionNo SET "
                        + "  ProvisionNo = '" + EscapeSql(Conversion.Convert.Str(Hash["@ProvisionNo"]))
                        + "', Value2 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value2"]))
                        + "', Value3 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value3"]))
                        + "', Value4 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value4"]))
                        + "', Value5 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value5"]))
                        + "', Value6 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value6"]))
                        + "', Value7 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value7"]))
                        + "', Value8 = '" + EscapeSql(Conversion.Convert.Str(Hash["@Value8"]))
                        + "'  WHERE  PersonID=" + EasyPay.Users.CompanyID
                        + "  AND QuarterNo = " + Conversion.Convert.Int(Hash["@QuarterNo"])
                        + "\n AND TaxYear = " + Conversion.Convert.Int(Hash["@TaxYear"]);
                    // An UPDATE yields no id, so the id read by the lookup is appended as a
                    // literal SELECT. For example, an existing id of 17 appends "SELECT 17".
                    query += "\n SELECT " + Conversion.Convert.Str(dt1.Rows[0]["TDSProvisionNoID"]) + "  ";
                }
                else if (Conversion.Convert.Str(Hash["@flag"]) == ("IUPDATE"))
                {
                    // IUPDATE writes only the Year and UpdateValue columns and leaves ProvisionNo
                    // and Value2–Value8 as stored. Both year columns get @Year minus one, so an
                    // @Year of 2024 stores 2023 in each.
                    query += "UPDATE TDSProvisionNo SET "
                        + "Year1 = " + (Conversion.Convert.Int(Hash["@Year"]) - 1)
                        + ", UpdateValue1 = '" + EscapeSql(Conversion.Convert.Str(Hash["@UpdateValue1"]))
                        + "', Year2 = " + (Conversion.Convert.Int(Hash["@Year"]) - 1)
                        + ", UpdateValue2 = '" + EscapeSql(Conversion.Convert.Str(Hash["@UpdateValue2"]))
                        + "'  WHERE  PersonID=" + EasyPay.Users.CompanyID
                        + "  AND QuarterNo = " + Conversion.Convert.Int(Hash["@QuarterNo"])
                        + "\n AND TaxYear = " + Conversion.Convert.Int(Hash["@TaxYear"]);
                    query += "\n SELECT " + Conversion.Convert.Str(dt1.Rows[0]["TDSProvisionNoID"]) + "  ";
                }
            }
            else if (Conversion.Convert.Str(Hash["@flag"]) == ("IADD"))
            {
                query = " INSERT INTO  "
                 + "TDSProvisionNo(TaxYear,QuarterNo,ProvisionNo,Value2,Value3,Value4,Value5,Value6,Value7,Value8,PersonID"
                 + ")VALUES("
                 + Conversion.Convert.Int(Hash["@TaxYear"]) + ","
                 + Conversion.Convert.Int(Hash["@QuarterNo"]) + ",'"
                 + EscapeSql(Conversion.Convert.Str(Hash["@ProvisionNo"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value2"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value3"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value4"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value5"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value6"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value7"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@Value8"])) + "',"
                 + EasyPay.Users.CompanyID
                 + ")";
                // The new id is the identity value generated by this insert in this scope.
                query += "\n SELECT CAST(SCOPE_IDENTITY() AS INT)";
            }
            else if (Conversion.Convert.Str(Hash["@flag"]) == ("IUPDATE"))
            {
                // With no existing row, IUPDATE inserts a new row rather than updating nothing.
                // ProvisionNo and Value2–Value8 are left out, so they take the table's defaults.
                query = " INSERT INTO  "
                 + "TDSProvisionNo(Year1,Year2,TaxYear,QuarterNo,UpdateValue1,UpdateValue2,PersonID"
                 + ")VALUES("
                 + (Conversion.Convert.Int(Hash["@Year"]) - 1) + ","
                 + (Conversion.Convert.Int(Hash["@Year"]) - 1) + ","
                 + Conversion.Convert.Int(Hash["@TaxYear"]) + ","
                 + Conversion.Convert.Int(Hash["@QuarterNo"]) + ",'"
                 + EscapeSql(Conversion.Convert.Str(Hash["@UpdateValue1"])) + "','"
                 + EscapeSql(Conversion.Convert.Str(Hash["@UpdateValue2"])) + "',"
                 + EasyPay.Users.CompanyID
                 + ")";
                query += "\n SELECT CAST(SCOPE_IDENTITY() AS INT)";
            }

            // The result is an empty string when the flag is neither IADD nor IUPDATE; InsertData
            // never calls with such a flag.
            return query;
        }

        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the text inside its '...' literal, so it's becomes
            // it''s. A null becomes an empty string, so it is stored as '' and not as NULL.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Always returns null; the cast inside the check has no effect.
        /// </summary>
        object IDao.SelectObject(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
            }
            return null;
        }

        /// <summary>
        /// Always returns null whatever the input.
        /// </summary>
        DataSet IDao.SelectDataSet(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
            }
            return null;
        }

        /// <summary>
        /// Sets msg to empty and leaves ds unchanged.
        /// </summary>
        void IDao.FillDataSet(DataSet ds, object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
            }
        }
        #endregion
    }

}
