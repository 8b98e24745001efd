/*
 * Implements the IDao select, insert, delete and update operations by building SQL text and
 * passing it to one shared MSDataTier. Every method reads a selector from the HybridDictionary
 * under the same resolved key and compares it with resolved strings to pick a branch. Each branch
 * joins resolved SQL fragments with caller values passed through ValueConverter, and most branches
 * also add Users.CompanyID. Several insert and update branches apply the same replacement rules to
 * an optional text value and two day numbers. Some branches write a parent record and then detail
 * rows parsed from a two-dimensional string array. Results come back as a DataTable, a DataSet, or
 * an integer from UpdateDB or from an output value.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;
using System.Text;
using EasyPay.Utils;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are explicit interface implementations, so callers can reach them only
    /// through an IDao reference, not through a SalaryPayment variable.
    /// </summary>
    public class SalaryPayment : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns one MSDataTier, and every query and update below runs through it. The
        /// output-procedure path in InsertData also writes its error into this object's Err field.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #region IDao Members

        public SalaryPayment()
        { }

        /// <summary>
        /// Returns null without touching the database when dic is not a HybridDictionary. Otherwise
        /// exactly one branch, chosen by the selector value, fills the builder, and the result is a
        /// single ExecuteDataTable call. If no branch matches, the builder stays empty and that
        /// empty text is what gets executed.
        /// </summary>
        DataTable IDao.SelectData(object dic, out string errStr)
        {
            errStr = string.Empty;
            if (dic is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)dic;
                StringBuilder sql = new StringBuilder();
                // The selector key read here is the one every method in this class dispatches on.
                // The else-if chain compares the selector again for each branch, so the order only
                // matters if two branches resolve to the same string.
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144937876))
                {
                    // The filter fragment has a default value and is swapped when a second key
                    // holds one particular value. The chosen fragment is spliced in twice, once in
                    // the first statement and once after condPlus, so both parts of the query use
                    // the same variant.
                    string filter = StringTable.ResolveString(144937589);
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(144937567))
                    {
                        filter = StringTable.ResolveString(144937518);
                    }
                    sql.Append(StringTable.ResolveString(144937645) + filter + StringTable.ResolveString(144937347) + Users.CompanyID);
                    // This optional condition is added only when the value is non-empty. The value
                    // passes through StrDBSafe and is enclosed by the resolved fragments on either
                    // side.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144940628)]) != string.Empty)
                        sql.Append(StringTable.ResolveString(144860371) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144940628)]) + StringTable.ResolveString(143290113));

                    // The range condition is added only when both ends are non-empty. Each end is
                    // converted with ValueConverter.Int, so the two bounds are emitted as
                    // integers, not quoted text.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143261808)]) != string.Empty && ValueConverter.Str(ht[StringTable.ResolveString(143261760)]) != string.Empty)
                        sql.Append(StringTable.ResolveString(144940577) + ValueConverter.Int(ht[StringTable.ResolveString(143261808)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(ht[StringTable.ResolveString(143261760)]));
                    // These two extra conditions depend on the same second key that chose the
                    // filter above. At most one of them is appended, and neither is appended for
                    // any other value.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(144940558))
                        sql.Append(StringTable.ResolveString(144940574));
                    else if (ValueConverter.Str(ht[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(144937567))
                        sql.Append(StringTable.ResolveString(144940724));
                    // This condition depends on a third key, and its value comes from yet another
                    // key read through ValueConverter.Str.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144940365)]) == StringTable.ResolveString(144940371))
                        sql.Append(StringTable.ResolveString(144940326) + ValueConverter.Str(ht[StringTable.ResolveString(143147990)]) + StringTable.ResolveString(143290360));

                    // condPlus separates the filtered first statement from the follow-up fragments
                    // that reuse the same filter.
                    sql.Append(QueryConstants.condPlus);
                    sql.Append(StringTable.ResolveString(144940295) + filter + StringTable.ResolveString(144940111));
                    sql.Append(StringTable.ResolveString(144940092));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144961306))
                {
                    // This branch and most of the single-statement branches below only add
                    // Users.CompanyID to a fixed resolved fragment, so every result they return is
                    // limited to the current company.
                    sql.Append(StringTable.ResolveString(144961487) + Users.CompanyID);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144940286))
                {
                    // This query is assembled from six appends. Only one caller value is inserted
                    // into it, an integer read from its own key.
                    sql.Append(StringTable.ResolveString(144940252) + Users.CompanyID);
                    sql.Append(StringTable.ResolveString(144939478));
                    sql.Append(StringTable.ResolveString(144939448));
                    sql.Append(StringTable.ResolveString(144939126) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]));
                    sql.Append(StringTable.ResolveString(144939096));
                    sql.Append(StringTable.ResolveString(144729974));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144729907) || ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143211276))
                {
                    // Two different selector values share this single fixed query. It is the only
                    // SelectData branch that does not add Users.CompanyID.
                    sql.Append(StringTable.ResolveString(144729865));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144730059))
                {
                    // This selector value is also the only one SelectDataSet handles. There it
                    // builds a larger three-statement batch from the same integer key and the same
                    // StrDBSafe value.
                    sql.Append(StringTable.ResolveString(144730074) + ValueConverter.Int(ht[StringTable.ResolveString(144729457)]) + StringTable.ResolveString(144729409) + Users.CompanyID + StringTable.ResolveString(144729353) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(142874561)]) + StringTable.ResolveString(144729546));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144729124))
                {
                    sql.Append(StringTable.ResolveString(144729141) + Users.CompanyID);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144729260))
                {
                    // The text value comes from the same key that InsertData uses for its optional
                    // text field. The integer comes from the key that the single-record insert and
                    // update store as an integer column.
                    sql.Append(StringTable.ResolveString(144729225) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144729069)]) + StringTable.ResolveString(144729081) + ValueConverter.Int(ht[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144729008) + Users.CompanyID);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144728681))
                {
                    sql.Append(StringTable.ResolveString(144728647) + Users.CompanyID);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144728540))
                {
                    sql.Append(StringTable.ResolveString(144728504) + Users.CompanyID);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144057556))
                {
                    // Each of the three filters after this line is optional. The middle one needs
                    // both ends to differ from the same resolved sentinel string, not merely to be
                    // non-empty.
                    sql.Append(StringTable.ResolveString(144728279) + Users.CompanyID);
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143211276)]) != string.Empty)
                        sql.Append(StringTable.ResolveString(144731518) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143211276)]) + StringTable.ResolveString(143290113));
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143263602)]) != StringTable.ResolveString(143288085) && ValueConverter.Str(ht[StringTable.ResolveString(143263525)]) != StringTable.ResolveString(143288085))
                        sql.Append(StringTable.ResolveString(144731447) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263602)]) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263525)]));
                    if (ValueConverter.Str(ht[StringTable.ResolveString(143550904)]) != string.Empty)
                        sql.Append(StringTable.ResolveString(144731410) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143550904)]) + StringTable.ResolveString(143290113));
                    // As in the first branch, condPlus separates the filtered statement from a
                    // closing fragment.
                    sql.Append(QueryConstants.condPlus);
                    sql.Append(StringTable.ResolveString(144731598));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144731526))
                {
                    sql.Append(StringTable.ResolveString(144731237) + Users.CompanyID + StringTable.ResolveString(144731306) + ValueConverter.Int(ht[StringTable.ResolveString(144731287)]));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144730984))
                {
                    // The integer key read here is the same record id that UpdateData and the
                    // multi-row delete use.
                    sql.Append(StringTable.ResolveString(144730958) + Users.CompanyID + StringTable.ResolveString(144730664) + ValueConverter.Int(ht[StringTable.ResolveString(144730645)]));
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144730848))
                {
                    // Reads a list from session state, not from the dictionary, and trims commas
                    // and spaces from both ends. For example, ",12, 15, " becomes "12, 15". A
                    // blank result is replaced by a resolved fallback, so the statements below
                    // never receive an empty list.
                    string p = ValueConverter.Str(SessionValue.GetSessionValue(StringTable.ResolveString(144730877))).Trim(',', ' ');
                    p = ValueConverter.IsBlank(p) ? StringTable.ResolveString(143288186) : p;

                    // The list, the integer range and the StrDBSafe value each appear in both the
                    // first and third statements, with matching resolved fragments around them, so
                    // both parts of the batch use the same criteria.
                    sql.Append(StringTable.ResolveString(144730836) + p + StringTable.ResolveString(144730364) + ValueConverter.Int(ht[StringTable.ResolveString(143261808)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(ht[StringTable.ResolveString(143261760)]) + StringTable.ResolveString(144867264) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144940628)]) + StringTable.ResolveString(144730279) + Users.CompanyID + QueryConstants.condPlus + StringTable.ResolveString(143141830));
                    sql.Append(StringTable.ResolveString(144730252) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sql.Append(StringTable.ResolveString(144734167) + p + StringTable.ResolveString(144733408) + ValueConverter.Int(ht[StringTable.ResolveString(143261808)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(ht[StringTable.ResolveString(143261760)]) + StringTable.ResolveString(144867264) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144940628)]) + StringTable.ResolveString(144730279) + Users.CompanyID + QueryConstants.condPlus + StringTable.ResolveString(144733339));
                }
                // errStr is filled by ExecuteDataTable, which replaces the empty string set at the
                // start of the method.
                return dataTier.ExecuteDataTable(sql.ToString(), out errStr);
            }
            return null;
        }

        /// <summary>
        /// Handles only one selector value. Any other selector, or a dic that is not a
        /// HybridDictionary, returns null without running a query.
        /// </summary>
        DataSet IDao.SelectDataSet(object dic, out string errStr)
        {
            errStr = string.Empty;
            if (dic is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)dic;
                StringBuilder sql = new StringBuilder();
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144730059))
                {
                    // The company id is inserted twice in this first statement and once in each of
                    // the next two. The whole batch is sent to ExecuteDataSet in one call.
                    sql.Append(StringTable.ResolveString(144732938) + Users.CompanyID + StringTable.ResolveString(143000270) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(142874561)]) + StringTable.ResolveString(144732713) + Users.CompanyID + StringTable.ResolveString(143165550) + ValueConverter.Int(ht[StringTable.ResolveString(144729457)]) + StringTable.ResolveString(144732892));
                    sql.Append(StringTable.ResolveString(144732817) + Users.CompanyID);
                    sql.Append(StringTable.ResolveString(144732427) + Users.CompanyID);
                    return dataTier.ExecuteDataSet(sql.ToString(), out errStr);
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches to one of three insert styles: a bulk parent-and-detail batch from a string
        /// array, a batch grouped by record id, or a single record sent through an output call. It
        /// returns 0 when dic is not a HybridDictionary or when the selector matches none of them.
        /// </summary>
        int IDao.InsertData(object dic, out string errStr)
        {
            errStr = string.Empty;
            StringBuilder sql = new StringBuilder();
            if (dic is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)dic;

                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144732182))
                {
                    // The two-dimensional array is taken from the dictionary as is. A null array
                    // returns 0 before any SQL is built, and a missing key gives the same result.
                    string[,] row = (string[,])ht[StringTable.ResolveString(144732393)];
                    if (row == null)
                    {
                        return 0;
                    }
                    // GetUpperBound(0) is the last row index, so the loop visits every row. With
                    // an array of zero rows the loop body never runs, and only the closing
                    // fragment after the loop is sent.
                    for (int i = 0; i <= row.GetUpperBound(0); i++)
                    {
                        // The opening fragment is appended only before the first row, and the
                        // closing fragment after the loop. All rows therefore share one batch and
                        // one UpdateDB call.
                        if (i == 0)
                        {
                            sql.Append(StringTable.ResolveString(144732358));
                        }
                        // The optional text value is the same for every row but is recomputed on
                        // each pass. When it is empty, the resolved fallback is inserted as is;
                        // otherwise the StrDBSafe value is enclosed by two copies of the same
                        // resolved delimiter.
                        string fac = ValueConverter.Str(ht[StringTable.ResolveString(144729069)]);
                        if (fac == string.Empty)
                            fac = StringTable.ResolveString(143154559);
                        else
                            fac = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144729069)]) + StringTable.ResolveString(143288107);
                        // A day value whose Int conversion is zero is replaced by the same
                        // fallback. Any other value is re-rendered from its Int form, so what
                        // reaches the SQL is ValueConverter's integer text rather than the raw
                        // cell.
                        string fday = ValueConverter.Str(row[i, 6]);
                        if (ValueConverter.Int(fday) == 0)
                            fday = StringTable.ResolveString(143154559);
                        else
                            fday = ValueConverter.Str(ValueConverter.Int(row[i, 6]));
                        string lday = ValueConverter.Str(row[i, 4]);
                        if (ValueConverter.Int(lday) == 0)
                            lday = StringTable.ResolveString(143154559);
                        else
                            lday = ValueConverter.Str(ValueConverter.Int(row[i, 4]));
                        sql.Append(StringTable.ResolveString(144732322));
                        // The column layout used here is: 6 and 4 as day values, 2, 3, 5 and 7 as
                        // StrDBSafe text, 1 as a Dbl and 0 as an Int. The single-record insert
                        // branch lays out the same fields from dictionary keys.
                        sql.Append(StringTable.ResolveString(143290352) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144736223)]) + StringTable.ResolveString(143288297) + fac + StringTable.ResolveString(143288297) + fday + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(row[i, 2]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(row[i, 3]) + StringTable.ResolveString(143288297) + lday + StringTable.ResolveString(143288297) + ValueConverter.Dbl(row[i, 1]) + StringTable.ResolveString(143288297) + ValueConverter.Int(row[i, 0]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(row[i, 7]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(row[i, 5]) + StringTable.ResolveString(143287719));
                        sql.Append(StringTable.ResolveString(144736180));
                        // Column 8 holds a comma-separated list of id|amount pairs, each written
                        // as its own detail row after the parent row. For example, "3|150.5,4|20"
                        // gives details (3, 150.5) and (4, 20). Every part must contain '|', or
                        // GetValue(1) throws IndexOutOfRangeException.
                        string[] bonusScheduleID = row[i, 8].Split(',');
                        for (int j = 0; j < bonusScheduleID.Length; j++)
                        {
                            sql.Append(StringTable.ResolveString(144736146));
                            sql.Append(StringTable.ResolveString(144206537) + Users.CompanyID + StringTable.ResolveString(144735759) + ValueConverter.Int(bonusScheduleID[j].Split('|').GetValue(0)) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(bonusScheduleID[j].Split('|').GetValue(1)) + StringTable.ResolveString(143141830));
                        }
                    }
                    sql.Append(StringTable.ResolveString(144735975));
                    // The return value is whatever UpdateDB reports for the whole batch.
                    return dataTier.UpdateDB(sql.ToString(), out errStr);
                }

                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144735583))
                {
                    // Rows are grouped by the integer in column 2. The parent statements are
                    // written once per distinct id, and a detail statement is written for every
                    // row.
                    string[,] row = (string[,])ht[StringTable.ResolveString(144732393)];
                    // ok records the ids already seen, each followed by the resolved delimiter,
                    // with one delimiter at the start. Because the Contains check wraps the id in
                    // the delimiter on both sides, it matches whole ids only. After 12 is
                    // recorded, a later 1 or 2 is not treated as seen.
                    string ok = StringTable.ResolveString(143288297);
                    for (int i = 0; i <= row.GetUpperBound(0); i++)
                    {
                        // The first row with a given id produces the parent insert and the
                        // statement that follows it. Later rows with that id skip straight to the
                        // detail insert, which relies on the parent having been appended earlier
                        // in the same batch.
                        if (!ok.Contains(StringTable.ResolveString(143288297) + ValueConverter.Int(row[i, 2]) + StringTable.ResolveString(143288297)))
                        {
                            ok += ValueConverter.Int(row[i, 2]) + StringTable.ResolveString(143288297);
                            sql.Append(StringTable.ResolveString(144735548) + ValueConverter.Int(row[i, 2]) + StringTable.ResolveString(144735506));
                            string fac = ValueConverter.Str(ht[StringTable.ResolveString(144729069)]);
                            if (fac == string.Empty)
                                fac = StringTable.ResolveString(143154559);
                            else
                                fac = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144729069)]) + StringTable.ResolveString(143288107);

                            // Unlike the bulk branch, the first day value comes from the
                            // dictionary, so it is the same for every group. Only the fields in
                            // columns 2 to 6 vary per parent.
                            string fday = ValueConverter.Str(ht[StringTable.ResolveString(144735713)]);
                            if (ValueConverter.Int(fday) == 0)
                                fday = StringTable.ResolveString(143154559);
                            else
                                fday = ValueConverter.Str(ValueConverter.Int(ht[StringTable.ResolveString(144735713)]));

                            sql.Append(StringTable.ResolveString(144735740));
                            sql.Append(StringTable.ResolveString(143290352) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144736223)]) + StringTable.ResolveString(143288297) + fac + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(row[i, 4]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(row[i, 5]) + StringTable.ResolveString(143288297) + fday + StringTable.ResolveString(143288297) + ValueConverter.Dbl(row[i, 3]) + StringTable.ResolveString(143288297) + ValueConverter.Int(row[i, 2]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(row[i, 6]) + StringTable.ResolveString(143287719));
                            sql.Append(StringTable.ResolveString(144735256) + ValueConverter.Int(row[i, 2]) + StringTable.ResolveString(144735474));
                        }
                        // This detail insert runs for every row, including the first row of a
                        // group. It takes the group id from column 2, an Int from column 0 and a
                        // Dbl from column 1.
                        sql.Append(StringTable.ResolveString(144736146));
                        sql.Append(StringTable.ResolveString(144206537) + Users.CompanyID + StringTable.ResolveString(144735439) + ValueConverter.Int(row[i, 2]) + StringTable.ResolveString(143288297) + ValueConverter.Int(row[i, 0]) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(row[i, 1]) + StringTable.ResolveString(143141830));
                    }
                    // Stripping the leading and trailing commas and splitting gives one entry per
                    // distinct id, in first-seen order. Each entry then gets one more statement in
                    // which the id appears twice.
                    string[] idStrs = ok.TrimEnd(',').TrimStart(',').Split(',');
                    for (int i = 0; i <= idStrs.GetUpperBound(0); i++)
                    {
                        sql.Append(StringTable.ResolveString(144735396) + idStrs[i] + StringTable.ResolveString(144735027) + idStrs[i] + StringTable.ResolveString(143290841));
                    }
                    return dataTier.UpdateDB(sql.ToString(), out errStr);
                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144735214))
                {
                    // This branch reads every field from dictionary keys. It uses the same
                    // fallback and enclosing rules for the optional text and the two day values as
                    // the array-based branches.
                    string fac = ValueConverter.Str(ht[StringTable.ResolveString(143211276)]);
                    if (fac == string.Empty)
                        fac = StringTable.ResolveString(143154559);
                    else
                        fac = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143211276)]) + StringTable.ResolveString(143288107);

                    string fday = ValueConverter.Str(ht[StringTable.ResolveString(144735170)]);
                    if (ValueConverter.Int(fday) == 0)
                        fday = StringTable.ResolveString(143154559);
                    else
                        fday = ValueConverter.Str(ValueConverter.Int(ht[StringTable.ResolveString(144735170)]));

                    string lday = ValueConverter.Str(ht[StringTable.ResolveString(143211045)]);
                    if (ValueConverter.Int(lday) == 0)
                        lday = StringTable.ResolveString(143154559);
                    else
                        lday = ValueConverter.Str(ValueConverter.Int(ht[StringTable.ResolveString(143211045)]));

                    sql.Append(StringTable.ResolveString(144732322));
                    sql.Append(StringTable.ResolveString(143290352) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144736223)]) + StringTable.ResolveString(143288297) + fac + StringTable.ResolveString(143288297) + fday + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144735199)]) + StringTable.ResolveString(143282923) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144735144)]) + StringTable.ResolveString(143288297) + lday + StringTable.ResolveString(143288297) + ValueConverter.Dbl(ht[StringTable.ResolveString(144735111)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143139709)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144735134)]) + StringTable.ResolveString(143287719));

                    // Instead of UpdateDB, the SQL text is passed as a parameter to the output
                    // call under the resolved procedure name. One output key is pre-seeded with an
                    // empty string so the call has a slot to fill.
                    HybridDictionary parameters = new HybridDictionary();
                    parameters[StringTable.ResolveString(144591068)] = sql.ToString();
                    HybridDictionary outputs = new HybridDictionary();
                    outputs[StringTable.ResolveString(144591010)] = string.Empty;
                    // The error from this call goes into dataTier.Err, not errStr, so errStr stays
                    // empty on this path. The method returns the output value converted with Int.
                    outputs = dataTier.output(parameters, outputs, StringTable.ResolveString(144591031), out dataTier.Err);
                    return ValueConverter.Int(outputs[StringTable.ResolveString(144591010)]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the select and insert methods, dic is cast without a type check, so a
        /// non-HybridDictionary argument throws InvalidCastException. With an unmatched selector,
        /// sql stays empty and that empty text is passed to UpdateDB.
        /// </summary>
        int IDao.DeleteData(object dic, out string errStr)
        {
            errStr = string.Empty;
            HybridDictionary ht = (HybridDictionary)dic;
            string sql = string.Empty;
            if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144734832))
            {
                // A scalar query runs first, keyed by the integer id, and its result is read as a
                // double before anything is deleted.
                sql = StringTable.ResolveString(144734815) + ValueConverter.Int(ht[StringTable.ResolveString(144734915)]) + StringTable.ResolveString(143290841);
                double count = ValueConverter.Dbl(dataTier.GetExecuteScalar(sql, out errStr));
                // These two assignments write back into the caller's dictionary, so the caller can
                // read the fixed status value and the resolved prefix plus count after the call
                // returns. The count query's errStr is later overwritten by UpdateDB.
                ht[StringTable.ResolveString(144734884)] = StringTable.ResolveString(144734900);
                ht[StringTable.ResolveString(144734868)] = StringTable.ResolveString(144734564) + count;
                // Two statements use the same id and end with the same closing fragment as the
                // bulk insert batch. They run together in the single UpdateDB call at the end.
                sql = StringTable.ResolveString(144734588) + ValueConverter.Int(ht[StringTable.ResolveString(144734915)]) + StringTable.ResolveString(143141830);
                sql = sql + StringTable.ResolveString(144734687) + ValueConverter.Int(ht[StringTable.ResolveString(144734915)]) + StringTable.ResolveString(143290841);
                sql += StringTable.ResolveString(144735975);
            }

            //刪除多筆記錄     
            else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144734325))
            {
                // The id list is split on commas, and each part is converted with Int before it is
                // inserted. The result is one statement per id, concatenated into a single batch.
                string[] idStrs = ValueConverter.Str(ht[StringTable.ResolveString(144730645)]).Split(',');
                sql = string.Empty;
                for (int i = 0; i < idStrs.GetLength(0); i++)
                {
                    sql = sql + StringTable.ResolveString(144734282) + ValueConverter.Int(idStrs[i]) + StringTable.ResolveString(143290841);
                }
            }
            return dataTier.UpdateDB(sql, out errStr);
        }

        /// <summary>
        /// Like DeleteData, this method casts dic without a type check. For an unmatched selector
        /// it sends an empty builder to UpdateDB.
        /// </summary>
        int IDao.UpdateData(object dic, out string errStr)
        {
            errStr = string.Empty;
            StringBuilder sql = new StringBuilder();
            HybridDictionary ht = (HybridDictionary)dic;
            // The selector value here is the same one that InsertData uses for its single-record
            // output path, and the same dictionary keys and replacement rules apply.
            if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144735214))
            {
                string fac = ValueConverter.Str(ht[StringTable.ResolveString(143211276)]);
                if (fac == string.Empty)
                    fac = StringTable.ResolveString(143154559);
                else
                    fac = StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143211276)]) + StringTable.ResolveString(143288107);
                string fday = ValueConverter.Str(ht[StringTable.ResolveString(144735170)]);
                if (ValueConverter.Int(fday) == 0)
                    fday = StringTable.ResolveString(143154559);
                else
                    fday = ValueConverter.Str(ValueConverter.Int(ht[StringTable.ResolveString(144735170)]));
                string lday = ValueConverter.Str(ht[StringTable.ResolveString(143211045)]);
                if (ValueConverter.Int(lday) == 0)
                    lday = StringTable.ResolveString(143154559);
                else
                    lday = ValueConverter.Str(ValueConverter.Int(ht[StringTable.ResolveString(143211045)]));
                // Each value is preceded by its own resolved fragment, so the field order must
                // match the insert branch for the same keys to land in the same columns. The last
                // text value is closed by the same delimiter that encloses the optional text.
                sql.Append(StringTable.ResolveString(144734226) + Users.CompanyID + StringTable.ResolveString(144734409) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144736223)]) + StringTable.ResolveString(144734368) + fac + StringTable.ResolveString(144734392) + fday + StringTable.ResolveString(144734353) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144735199)]) + StringTable.ResolveString(144721775) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144735144)]) + StringTable.ResolveString(144721734) + lday + StringTable.ResolveString(144721698) + ValueConverter.Dbl(ht[StringTable.ResolveString(144735111)]) + StringTable.ResolveString(143666499) + ValueConverter.Int(ht[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144721666) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143139709)]) + StringTable.ResolveString(144721889) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144735134)]) + StringTable.ResolveString(143288107));
                // The record to update is chosen by the integer under the same id key that the
                // multi-row delete and one SelectData branch use.
                sql.Append(StringTable.ResolveString(144721863) + ValueConverter.Int(ht[StringTable.ResolveString(144730645)]));
            }
            else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144721826))
            {
                // Detail rows come from a different array key than the insert branches. A null
                // array returns 0 before any SQL is built.
                string[,] row = (string[,])ht[StringTable.ResolveString(143177181)];
                if (row == null)
                {
                    return 0;
                }
                for (int i = 0; i <= row.GetUpperBound(0); i++)
                {
                    // Each row adds a detail insert that takes the record id from the dictionary,
                    // an Int from column 0 and a Dbl from column 1. It is followed by a statement
                    // that references the same record id twice.
                    sql.Append(StringTable.ResolveString(144736146));
                    sql.Append(StringTable.ResolveString(144206537) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(144730645)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(row[i, 0]) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(row[i, 1]) + StringTable.ResolveString(143141830));
                    sql.Append(StringTable.ResolveString(144721797) + ValueConverter.Int(ht[StringTable.ResolveString(144730645)]) + StringTable.ResolveString(144721434) + ValueConverter.Int(ht[StringTable.ResolveString(144730645)]) + StringTable.ResolveString(143290841));
                }
            }
            // The return value is UpdateDB's result for the whole batch.
            return dataTier.UpdateDB(sql.ToString(), out errStr);
        }
    }
        #endregion
}
