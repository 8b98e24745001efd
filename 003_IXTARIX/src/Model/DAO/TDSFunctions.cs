/*
 * Builds a table of TDS column settings and a matching SQL select fragment, then caches both in
 * the web session. LoadSettings returns the cached copy when the stored criterion string matches
 * the requested report type and from-date. Otherwise it falls through to CreateSettings.
 * CreateSettings gets setting rows from a DAO made by ObjectFactory and merges rows that share a
 * key into one entry, rebuilding that entry's core expression with a second DAO call. It then
 * emits one case term per entry.
 */
using System;
using System.Data;
using System.Collections.Specialized;

using System.Web;
using Conversion;
using EasyPay.Model.DAO;
using EasyPay.Model;


namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {
        public TDSFunctions()
        {
        }
        static internal string GetCompanyUserKey(string name)
        {
            // Joins name, company ID and user ID with "='" between each; name "X", company 5 and
            // user 7 give "X='5='7".
            return name + "='" + EasyPay.Users.CompanyID + "='" + EasyPay.Users.UserID;
        }
        static public DataTable LoadSettings(HybridDictionary hsh, out string sql)
        {
            sql = string.Empty;

            // The cached table and SQL are reused only when they were built for the same report
            // type and date that hsh names.
            string crit = C.Str(hsh["CALENDER_REPORTTYPE_ID"]) + "|" + C.Str(hsh["FROMDATE"]);
            // Both the cached table and a matching criterion are required, so a changed report
            // type or date forces a rebuild.
            if (HttpContext.Current.Session["tds_settings"] != null && C.Str(HttpContext.Current.Session["tds_settings_crit"]) == crit)
            {
                sql = C.Str(HttpContext.Current.Session["tds_settings_sql"]);
                return (DataTable)HttpContext.Current.Session["tds_settings"];
            }
            return CreateSettings(hsh, out sql);
        }
        static public DataTable CreateSettings(HybridDictionary hsh, out string sql)
        {
            HybridDictionary critreteria = new HybridDictionary();

            sql = string.Empty;
            string sql1 = string.Empty;
            // The same DAO and criteria dictionary serve both the initial load and each merge
            // lookup, with FUNCTIONTYPE overwritten for the lookup.
            IDao d = (IDao)ObjectFactory.CreateObject("DAO.TDSFunctions");


            critreteria["FUNCTIONTYPE"] = "LOAD_TDS_SETTINGS";
            critreteria["CALENDER_REPORTTYPE_ID"] = hsh["CALENDER_REPORTTYPE_ID"];
            critreteria["FROMDATE"] = hsh["FROMDATE"];

            DataTable dt = d.SelectData(critreteria, out sql1);

            DataTable dv = new DataTable();
            dv.Columns.Add("type", typeof(System.String));
            dv.Columns.Add("strtype", typeof(System.String));
            dv.Columns.Add("core", typeof(System.String));
            dv.Columns.Add("key", typeof(System.String));
            // Making key the primary key lets Rows.Find detect a repeated key; adding a second row
            // with that key would throw, so repeats take the merge branch instead.
            dv.PrimaryKey = new DataColumn[] { dv.Columns["key"] };

            dv.Columns.Add("show", typeof(System.String));
            dv.Columns.Add("seq", typeof(System.String));
            dv.Columns.Add("allowadd", typeof(bool));
            dv.Columns.Add("allowupdate", typeof(bool));
            dv.Columns.Add("mincolumn", typeof(double));
            dv.Columns.Add("maxcolumn", typeof(double));
            dv.Columns.Add("serialno", typeof(double));
            dv.Columns.Add("searchtype", typeof(bool));
            dv.Columns.Add("formulacolumn", typeof(bool));
            dv.Columns.Add("pysical", typeof(string));
            DataRow db;


            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    db = dv.NewRow();
                    DataRow cor = dv.Rows.Find(C.Str(dt.Rows[i]["key"]).ToUpper());
                    if (cor == null)
                    {

                        db["type"] = C.Str(dt.Rows[i]["type"]).ToUpper();
                        db["strtype"] = C.Str(dt.Rows[i]["strtype"]).ToUpper();
                        db["key"] = C.Str(dt.Rows[i]["key"]);
                        // show takes the seq value when seq is non-empty, otherwise the row's show
                        // value.
                        if (C.Str(dt.Rows[i]["seq"]) == string.Empty)
                        {
                            db["show"] = C.Str(dt.Rows[i]["show"]);
                        }
                        else
                        {
                            db["show"] = C.Str(dt.Rows[i]["seq"]);
                        }

                        // Any nonzero integer counts as true.
                        db["allowadd"] = (C.Int(dt.Rows[i]["allowadd"]) == 0 ? false : true);
                        db["allowupdate"] = (C.Int(dt.Rows[i]["allowupdate"]) == 0 ? false : true);
                        db["mincolumn"] = C.Dbl(dt.Rows[i]["mincolumn"]);
                        db["maxcolumn"] = C.Dbl(dt.Rows[i]["maxcolumn"]);
                        db["serialno"] = C.Dbl(dt.Rows[i]["serialno"]);
                        db["seq"] = C.Dbl(dt.Rows[i]["seq"]);
                        db["formulacolumn"] = C.Dbl(dt.Rows[i]["formulacolumn"]);
                        db["seq"] = C.Dbl(dt.Rows[i]["seq"]);
                        // core is stored as ['name'] and pysical as 'name'; later rows with the
                        // same key extend pysical into a list.
                        db["core"] = "['" + C.Str(dt.Rows[i]["core"]) + "']";
                        db["pysical"] = "'" + C.Str(dt.Rows[i]["core"]) + "'";
                        dv.Rows.Add(db);
                    }
                    else
                    {
                        // For a repeated key, the DAO receives the existing core expression and
                        // the new core name and returns the replacement core string.
                        critreteria["CORETABLENAME"] = cor["core"];
                        critreteria["core"] = dt.Rows[i]["core"];
                        critreteria["FUNCTIONTYPE"] = "SERACH_TDS_CORE";

                        cor["core"] = d.GetStringData(critreteria, out sql1);
                        // Appends the new core name, so 'A' becomes 'A','B'.
                        cor["pysical"] = C.Str(cor["pysical"]) + "," + "'" + C.Str(dt.Rows[i]["core"]) + "'";
                    }
                }
                for (int i = 0; i < dv.Rows.Count; i++)
                {
                    // A core of two single quotes becomes NULL, so the generated test reads "NULL
                    // is not null" and the term always yields null.
                    if (C.Str(dv.Rows[i]["core"]) == "''")
                    {
                        dv.Rows[i]["core"] = "NULL";
                    }
                    // Core ['A'] with key K gives "(case when ['A'] is not null then K else null
                    // end)  ,".
                    sql = sql + "(case when " + C.Str(dv.Rows[i]["core"]) + " is not null then " + dv.Rows[i]["key"] + " else null end)" + "  ,";

                }

                // Only the final comma is removed; the two spaces before it stay.
                sql = sql.TrimEnd(',');
            }

            // Written even when dt is null, leaving an empty table and empty SQL. The criterion
            // matches the one LoadSettings builds, so the next call with the same inputs reuses
            // this cache.
            HttpContext.Current.Session["tds_settings"] = dv;
            HttpContext.Current.Session["tds_settings_sql"] = sql;
            HttpContext.Current.Session["tds_settings_crit"] = C.Str(hsh["CALENDER_REPORTTYPE_ID"]) + "|" + C.Str(hsh["FROMDATE"]);

            return dv;
        }
    }
}
