/*
 * Builds SQL batches by joining fragments from StringTable.ResolveString with values read from a
 * HybridDictionary argument and from the Users session (CompanyID, CompanyGroup, AutoMoveToMss,
 * EncryptPassword), then runs them through one MSDataTier. Each IDao method checks that the
 * argument is a HybridDictionary, reads the entry under StringTable.ResolveString(143289925) to
 * pick a branch, and sends the text it built to the data tier in a single call. ToIdList
 * normalises the comma-separated id strings before they are embedded. When Users.AutoMoveToMss is
 * set, two branches run an extra query while the batch is still being built and append statements
 * for each returned row, so the batch depends on what the database holds at that moment.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for EmployeeReportingViewJunior.
    /// </summary>
    public class EmployeeReportingViewJunior : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own MSDataTier, and every query and update in this class goes
        /// through it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public EmployeeReportingViewJunior()
        {
        }

        /// <summary>
        /// Splits on commas, drops pieces that are empty or only whitespace, passes each remaining
        /// piece through ValueConverter.Int and joins the results with single commas and no spaces.
        /// For "5,,12" the empty middle piece is skipped, and the converted values of "5" and "12"
        /// are joined by one comma. An empty input returns an empty string. A null input throws at
        /// Split.
        /// </summary>
        private static string ToIdList(string ids)
        {
            StringBuilder list = new StringBuilder();
            foreach (string id in ids.Split(','))
            {
                // Skipping here means the comma check below only counts values already appended,
                // so the result never starts with a comma or holds two in a row.
                if (id.Trim() == string.Empty)
                {
                    continue;
                }
                if (list.Length > 0)
                {
                    list.Append(',');
                }
                list.Append(ValueConverter.Int(id));
            }
            return list.ToString();
        }

        #region IDao Members

        /// <summary>
        /// Picks one of four query shapes from the selector entry and executes the text once at the
        /// end. A non-HybridDictionary argument returns null with an empty errDesc. If no selector
        /// value matches, sSQL is still empty when it reaches ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(Object o, out string errDesc)
        {
            errDesc = String.Empty;
            String sSQL = String.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;

                // This branch filters by Users.CompanyID, by the integer entry under 144442078 and
                // by Users.CompanyGroup before any optional narrowing is added.
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144408504))
                {
                    sSQL = StringTable.ResolveString(144443607);
                    sSQL += StringTable.ResolveString(144443568) + Users.CompanyID + StringTable.ResolveString(143290113);
                    sSQL += StringTable.ResolveString(144447256) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144446926) + Users.CompanyGroup + StringTable.ResolveString(143185084);

                    // Narrowing is added only when entry 144446570 differs from the compared
                    // value. A non-blank string entry 144665857 takes priority and is embedded
                    // through StrDBSafe. Otherwise entry 144446570 itself is embedded as an
                    // integer.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144446570)]) != StringTable.ResolveString(144446586))
                    {
                        if (ht.Contains(StringTable.ResolveString(144665857)) && !ValueConverter.IsBlank(ht[StringTable.ResolveString(144665857)]))
                        {
                            sSQL += StringTable.ResolveString(144446540) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144665857)]) + StringTable.ResolveString(143274813);
                        }
                        else
                        {
                            sSQL += StringTable.ResolveString(144446497) + ValueConverter.Int(ht[StringTable.ResolveString(144446570)]);
                        }
                    }

                    // The closing fragment is appended on every path through this branch, whether
                    // or not narrowing was added.
                    sSQL += StringTable.ResolveString(144446464);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144446691))
                {
                    // sSQL is still empty here, so += acts as a plain assignment.
                    sSQL += StringTable.ResolveString(144446718) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144446274))
                {
                    // The same integer entry 144664991 is embedded twice, once here and once two
                    // lines below.
                    sSQL = StringTable.ResolveString(144446245) + ValueConverter.Int(ht[StringTable.ResolveString(144664991)]);
                    sSQL += StringTable.ResolveString(144335463);
                    sSQL += StringTable.ResolveString(144445988) + ValueConverter.Int(ht[StringTable.ResolveString(144664991)]) + StringTable.ResolveString(144445700);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144445893))
                {
                    // An empty id list returns null before any database call, which a caller
                    // cannot tell apart from the null returned for a non-dictionary argument.
                    string empIDs = ValueConverter.Str(ht[StringTable.ResolveString(144407857)]);
                    if (empIDs == string.Empty)
                    {
                        return null;
                    }
                    // Trim(',') removes leading and trailing commas, and ToIdList also drops empty
                    // pieces in the middle, so ",4,,9," reduces to the two converted ids.
                    string empIDStr = ToIdList(empIDs.Trim(','));
                    // The flag entry 144665857 picks between a longer batch, which can include the
                    // AutoMoveToMss statements, and the shorter batch in the else branch.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144665857)]) == StringTable.ResolveString(144665879))
                    {
                        // The wrapped id list is built once and reused in several of the
                        // statements below and in the AutoMoveToMss query.
                        string value = StringTable.ResolveString(144445913) + empIDStr + StringTable.ResolveString(144445566);
                        sSQL = StringTable.ResolveString(144594564);
                        sSQL += StringTable.ResolveString(144594276);
                        sSQL += StringTable.ResolveString(144445479) + Users.CompanyID + StringTable.ResolveString(144449385) + empIDStr + StringTable.ResolveString(144449365);
                        sSQL += StringTable.ResolveString(144449341) + Users.CompanyID + StringTable.ResolveString(144593497) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(144449106) + value + StringTable.ResolveString(144449084) + empIDStr + StringTable.ResolveString(143290113);
                        sSQL += StringTable.ResolveString(144449042) + empIDStr + StringTable.ResolveString(144449242) + value + StringTable.ResolveString(143290360);
                        sSQL += StringTable.ResolveString(144449154);
                        // The conditional repeats the test from the enclosing if, so inside this
                        // branch it always yields 1.
                        sSQL += StringTable.ResolveString(144448787) + Users.CompanyID + StringTable.ResolveString(144449002) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)])
                            + StringTable.ResolveString(143288297) + (ValueConverter.Str(ht[StringTable.ResolveString(144665857)]) == StringTable.ResolveString(144665879) ? 1 : 0)
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(144665886)])
                            + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263602)])
                            + StringTable.ResolveString(144448961) + empIDStr + StringTable.ResolveString(144448946) + value + StringTable.ResolveString(143290113);

                        // The query below runs right away, before the batch in sSQL is executed.
                        // It therefore sees the database as it is before that batch is applied.
                        // Its errDesc is overwritten by the final ExecuteDataTable call.
                        if (Users.AutoMoveToMss)
                        {
                            DataTable dt = new DataTable();
                            string sql = StringTable.ResolveString(144448924) + empIDStr + StringTable.ResolveString(144448946) + value + StringTable.ResolveString(143290360);
                            dt = dataTier.ExecuteDataTable(sql, out errDesc);
                            // A null table appends nothing, and the batch runs without per-row
                            // statements.
                            if (dt != null)
                            {
                                string valStr = string.Empty;
                                int reportsTO = 0;
                                // Each returned row appends eight fragments, so two rows add
                                // sixteen to sSQL.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // The row's id, a string column and an integer column are read
                                    // by the names from StringTable. reportsTO is reassigned on
                                    // every row, so nothing carries over from the previous one.
                                    int employeeId = ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(143285948)]);
                                    sSQL += StringTable.ResolveString(144593767) + employeeId + StringTable.ResolveString(143013110);
                                    valStr = ValueConverter.Str(dt.Rows[i][StringTable.ResolveString(143282392)]);
                                    reportsTO = ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(143284824)]);
                                    sSQL += StringTable.ResolveString(144593683) + employeeId + StringTable.ResolveString(144593497) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143290113);
                                    sSQL += StringTable.ResolveString(144275218);
                                    // The same row value is embedded twice: once escaped through
                                    // StrDBSafe and once as the result of Users.EncryptPassword.
                                    sSQL += StringTable.ResolveString(144275451) + employeeId + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(valStr) + StringTable.ResolveString(143287773) + Users.EncryptPassword(valStr) + StringTable.ResolveString(143282923) + reportsTO + StringTable.ResolveString(144593459);
                                    sSQL += StringTable.ResolveString(144593420);
                                    sSQL += StringTable.ResolveString(144270939);
                                    sSQL += StringTable.ResolveString(144593654) + reportsTO;
                                    sSQL += StringTable.ResolveString(144593539) + reportsTO + StringTable.ResolveString(143331851) + employeeId;
                                }
                            }
                        }
                    }
                    else
                    {
                        sSQL = StringTable.ResolveString(144448573);
                        // This is the branch where the flag test at the top failed, so the
                        // repeated conditional always yields 0 here.
                        sSQL += StringTable.ResolveString(144235913) + Users.CompanyID + StringTable.ResolveString(144449002) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)])
                            + StringTable.ResolveString(143288297) + (ValueConverter.Str(ht[StringTable.ResolveString(144665857)]) == StringTable.ResolveString(144665879) ? 1 : 0)
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(144665886)])
                            + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263602)])
                            + StringTable.ResolveString(144448643) + empIDStr + StringTable.ResolveString(144448381) + Users.CompanyID;
                    }
                }
                // The whole concatenated batch goes to the database in one call, and its table is
                // the method's result.
                return dataTier.ExecuteDataTable(sSQL, out errDesc);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Appends statements to a StringBuilder and sends them to UpdateDB in one call, returning
        /// its count. A non-dictionary argument, or an empty id or row list, returns 0 without
        /// touching the database.
        /// </summary>
        int IDao.InsertData(object o, out string errDesc)
        {
            errDesc = String.Empty;
            StringBuilder sbSQL = new StringBuilder();

            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144445893))
                {
                    string empIDs = ValueConverter.Str(ht[StringTable.ResolveString(144407857)]);
                    if (empIDs == string.Empty)
                    {
                        return 0;
                    }

                    // These header fragments are appended before the id list is computed. The
                    // fragment 144594276 also opens batches in SelectData and in the third branch
                    // here.
                    sbSQL.Append(StringTable.ResolveString(144448346));
                    sbSQL.Append(StringTable.ResolveString(144448319));
                    sbSQL.Append(StringTable.ResolveString(144594276));
                    string empIDStr = ToIdList(empIDs.Trim(','));

                    // The outer test accepts two values of entry 143323589, and only the first
                    // adds the statement just below. Any other value leaves just the three header
                    // fragments, which are still sent at the end.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143323589)]) == StringTable.ResolveString(144664217) || ValueConverter.Str(ht[StringTable.ResolveString(143323589)]) == StringTable.ResolveString(144448275))
                    {
                        if (ValueConverter.Str(ht[StringTable.ResolveString(143323589)]) == StringTable.ResolveString(144664217))
                        {
                            sbSQL.Append(StringTable.ResolveString(144448483) + Users.CompanyID + StringTable.ResolveString(144448036) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(144448246) + empIDStr + StringTable.ResolveString(144445566));
                        }
                        sbSQL.Append(StringTable.ResolveString(144448182) + empIDStr + StringTable.ResolveString(143290360));
                        // Entry 144665886 is embedded both here and in the statement that follows.
                        sbSQL.Append(StringTable.ResolveString(144449042) + empIDStr + StringTable.ResolveString(144447995) + ValueConverter.Int(ht[StringTable.ResolveString(144665886)]));
                        sbSQL.Append(StringTable.ResolveString(144447928) + Users.CompanyID + StringTable.ResolveString(144449002) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)])
                            + StringTable.ResolveString(143288297) + (ValueConverter.Str(ht[StringTable.ResolveString(144665857)]) == StringTable.ResolveString(144665879) ? 1 : 0)
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(144665886)])
                            + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263602)])
                            + StringTable.ResolveString(144447504) + empIDStr + StringTable.ResolveString(144448381) + Users.CompanyID);

                        if (Users.AutoMoveToMss)
                        {
                            DataTable dt = new DataTable();
                            // ToIdList is given the untrimmed list, but it drops empty pieces
                            // itself, so the result matches empIDStr.
                            string sql = StringTable.ResolveString(144447683) + ToIdList(empIDs) + StringTable.ResolveString(143290360);
                            dt = dataTier.ExecuteDataTable(sql, out errDesc);
                            if (dt != null)
                            {
                                string valStr = string.Empty;
                                int reportsTO = 0;
                                // This loop mirrors the one in SelectData. Its fourth append uses
                                // fragment 144397580 where SelectData uses 144275451.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    int employeeId = ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(143285948)]);
                                    sbSQL.Append(StringTable.ResolveString(144593767) + employeeId + StringTable.ResolveString(143013110));
                                    valStr = ValueConverter.Str(dt.Rows[i][StringTable.ResolveString(143282392)]);
                                    reportsTO = ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(143284824)]);
                                    sbSQL.Append(StringTable.ResolveString(144593683) + employeeId + StringTable.ResolveString(144593497) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143290113));
                                    sbSQL.Append(StringTable.ResolveString(144275218));
                                    sbSQL.Append(StringTable.ResolveString(144397580) + employeeId + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(valStr) + StringTable.ResolveString(143287773) + Users.EncryptPassword(valStr) + StringTable.ResolveString(143282923) + reportsTO + StringTable.ResolveString(144593459));
                                    sbSQL.Append(StringTable.ResolveString(144593420));
                                    sbSQL.Append(StringTable.ResolveString(144270939));
                                    sbSQL.Append(StringTable.ResolveString(144593654) + reportsTO);
                                    sbSQL.Append(StringTable.ResolveString(144593539) + reportsTO + StringTable.ResolveString(143331851) + employeeId);
                                }
                            }
                        }
                    }
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144612825))
                {
                    // Each non-empty piece of the row list adds two statements, both keyed by
                    // Users.CompanyID and the piece's integer value. The second statement also
                    // uses entry 144612236.
                    string rowIDs = ValueConverter.Str(ht[StringTable.ResolveString(143282841)]);
                    if (rowIDs == string.Empty)
                    {
                        return 0;
                    }
                    string[] ids = rowIDs.Split(',');
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // Only exactly empty pieces are skipped here, not whitespace ones as in
                        // ToIdList. "3,,7," gives two ids and four statements.
                        if (ids[i] != string.Empty)
                        {
                            sbSQL.Append(StringTable.ResolveString(144500583) + Users.CompanyID + StringTable.ResolveString(144500729) + Users.CompanyID + StringTable.ResolveString(144500609) + ValueConverter.Int(ids[i]) + StringTable.ResolveString(144500321) + Users.CompanyID + StringTable.ResolveString(144500449));
                            sbSQL.Append(StringTable.ResolveString(144500444) + Users.CompanyID + StringTable.ResolveString(144500017) + Users.CompanyID + StringTable.ResolveString(144500609) + ValueConverter.Int(ids[i]) + StringTable.ResolveString(144612258) + ValueConverter.Int(ht[StringTable.ResolveString(144612236)]) + StringTable.ResolveString(143290841));
                        }
                    }
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144500222))
                {
                    // Each non-empty id costs one immediate scalar query while the batch is built,
                    // plus its share of the final batch. The errDesc from those queries is
                    // overwritten by later calls.
                    string rowIDs = ValueConverter.Str(ht[StringTable.ResolveString(143282841)]);
                    if (rowIDs == string.Empty)
                    {
                        return 0;
                    }
                    string[] ids = rowIDs.Split(',');
                    // These two fragments open the batch once, before the per-id statements.
                    sbSQL.Append(StringTable.ResolveString(144594276));
                    sbSQL.Append(StringTable.ResolveString(144500170));
                    for (int i = 0; i < ids.Length; i++)
                    {
                        if (ids[i] != string.Empty)
                        {
                            // The scalar result is read while the batch is being built, before
                            // anything in sbSQL has run.
                            string valStr = ValueConverter.Str(dataTier.GetExecuteScalar(StringTable.ResolveString(144441887) + ValueConverter.Int(ids[i]) + StringTable.ResolveString(143142616) + Users.CompanyID, out errDesc));
                            sbSQL.Append(StringTable.ResolveString(144593683) + Users.CompanyID + StringTable.ResolveString(144593497) + ValueConverter.Int(ht[StringTable.ResolveString(144406117)]) + StringTable.ResolveString(143290113));
                            sbSQL.Append(StringTable.ResolveString(144500149));
                            sbSQL.Append(StringTable.ResolveString(144500118));
                            sbSQL.Append(StringTable.ResolveString(144442253) + Users.CompanyID + StringTable.ResolveString(144456130));
                            // The fetched value is embedded only after Users.EncryptPassword.
                            // Entry 144406117 is used here and in the statement three lines above.
                            sbSQL.Append(StringTable.ResolveString(144445268) + Users.CompanyID + StringTable.ResolveString(144445362) + Users.EncryptPassword(valStr) + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(144406117)]) + StringTable.ResolveString(144445320) + ValueConverter.Int(ids[i]) + StringTable.ResolveString(143141830));
                            sbSQL.Append(StringTable.ResolveString(144593420));
                            sbSQL.Append(StringTable.ResolveString(143333946));
                            sbSQL.Append(StringTable.ResolveString(144593654) + ValueConverter.Int(ids[i]));
                            sbSQL.Append(StringTable.ResolveString(144593539) + ValueConverter.Int(ids[i]) + StringTable.ResolveString(143331851) + Users.CompanyID);
                        }
                    }
                }
                // The accumulated text runs as a single UpdateDB call, and its result is returned.
                return dataTier.UpdateDB(sbSQL.ToString(), out errDesc);
            }
            return 0;
        }

        /// <summary>
        /// Does no database work and always returns 0 with an empty errDesc.
        /// </summary>
        int IDao.UpdateData(object o, out string errDesc)
        {
            errDesc = String.Empty;

            return 0;
        }

        /// <summary>
        /// Only one selector value is handled. Anything else, or a non-dictionary argument, returns
        /// 0.
        /// </summary>
        int IDao.DeleteData(object o, out string errDesc)
        {
            errDesc = String.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                StringBuilder sbSQL = new StringBuilder();

                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144407585))
                {
                    string empIDs = ValueConverter.Str(ht[StringTable.ResolveString(144407722)]);
                    if (empIDs == string.Empty)
                    {
                        return 0;
                    }
                    string[] ids = empIDs.Split(',');
                    // Each non-empty id adds two statements. Both use the id and entry 144442078,
                    // and the second also uses Users.CompanyID. All of them run in one UpdateDB
                    // call.
                    for (int i = 0; i < ids.Length; i++)
                    {
                        if (ids[i] != string.Empty)
                        {
                            sbSQL.Append(StringTable.ResolveString(144499815) + ValueConverter.Int(ids[i]) + StringTable.ResolveString(144499724) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143290841));
                            sbSQL.Append(StringTable.ResolveString(144449341) + Users.CompanyID + StringTable.ResolveString(144593497) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143057176) + ValueConverter.Int(ids[i]));
                        }
                    }

                    return dataTier.UpdateDB(sbSQL.ToString(), out errDesc);
                }
            }
            return 0;
        }

        /// <summary>
        /// The result comes from dataTier.checkloginexist on the built query. If the selector does
        /// not match, an empty query string is passed to it.
        /// </summary>
        Boolean IDao.CheckRecordExist(object o, out string errDesc)
        {
            errDesc = String.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                string sSQL = String.Empty;

                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144407585))
                {
                    // The subquery embeds entry 144442078 and Users.CompanyID twice, and is then
                    // wrapped by the outer query below.
                    string subQuery = StringTable.ResolveString(144499945) + ValueConverter.Int(ht[StringTable.ResolveString(144442078)]) + StringTable.ResolveString(143254392) + Users.CompanyID + StringTable.ResolveString(144499875) + Users.CompanyID + StringTable.ResolveString(143310060);
                    // An empty id entry makes ToIdList return an empty string, which is embedded
                    // as is.
                    sSQL = StringTable.ResolveString(144499465) + subQuery + StringTable.ResolveString(143159978) + ToIdList(ValueConverter.Str(ht[StringTable.ResolveString(144407722)])) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                return dataTier.checkloginexist(sSQL, out errDesc);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ExecuteDataSet is called even when the argument is not a HybridDictionary or the
        /// selector does not match. In those cases sSQL is still empty.
        /// </summary>
        DataSet IDao.SelectDataSet(object o, out string errDesc)
        {
            String sSQL = String.Empty;
            errDesc = String.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144612658))
                {
                    sSQL = StringTable.ResolveString(144456408) + Users.CompanyID;
                    sSQL += StringTable.ResolveString(144499678) + ValueConverter.Int(ht[StringTable.ResolveString(144499214)]) + StringTable.ResolveString(144499226) + Users.CompanyID + StringTable.ResolveString(144499418);
                }

            }
            return dataTier.ExecuteDataSet(sSQL, out errDesc);
        }

        #endregion
    }
}
