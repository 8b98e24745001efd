/*
 * Implements the IDao contract against a database through one MSDataTier instance. Each IDao
 * member checks whether its argument is a HybridDictionary and, if so, uses the value under one
 * selector key to pick a branch of an if/else chain. That branch joins StringTable fragments,
 * dictionary entries converted by ValueConverter and session values from Users into command text
 * for the data tier. Non-dictionary input, or a selector that matches no branch, yields null, 0 or
 * false with an empty error. UpdateData's applicant branch calls autogenerate_empcode, whose
 * helper writes a dictionary entry that autogenerate_empcode then reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Collections.Specialized;
using EasyPay.Utils;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Every IDao member below is implemented explicitly, so callers reach SelectData, UpdateData
    /// and the rest only through an IDao-typed reference, never through an RI_Applicant variable.
    /// </summary>
    public class RI_Applicant : BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// One data tier per DAO instance, shared by every branch and by both private employee-code
        /// helpers; all queries issued by one instance go through this object.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        /// <summary>
        /// Nothing to set up here; the only state is the dataTier field, created by its initializer
        /// before this body runs.
        /// </summary>
        public RI_Applicant()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns a single table for the read chosen by the selector entry; when obj is not a
        /// HybridDictionary or no selector constant matches, the result is null while error stays
        /// empty, so callers must test for null rather than for an error message.
        /// </summary>
        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object obj, out string error)
        {
            // An out parameter must be assigned on every path, and the early returns in each
            // branch rely on it already being empty until the data tier overwrites it.
            error = string.Empty;
            string sqlstr = string.Empty;
            // Only a HybridDictionary is understood; any other object, including null, skips every
            // branch and reaches the final return of null.
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary entcomp_dic = (System.Collections.Specialized.HybridDictionary)obj;
                // Every branch test reads the same selector key and compares with ==, so matching
                // is an exact, case-sensitive string comparison; the first equal constant wins and
                // later branches are not examined.
                if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144890578))
                {
                    // The query is scoped by the logged-in company from Users.CompanyID, a pattern
                    // repeated in nearly every branch of this class.
                    sqlstr = StringTable.ResolveString(144890538) + Users.CompanyID;
                    // ValueConverter.Int turns the dictionary entry into a number before it is
                    // appended, so the text receives digits rather than the raw object; the same
                    // key is read the same way in the next branch.
                    sqlstr += StringTable.ResolveString(144890152) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144890120)]);
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144890136))
                {
                    // The base text is built in four appends that must stay in this order, because
                    // each fragment continues the one before it: company, the current user twice,
                    // then the numeric entry.
                    sqlstr = StringTable.ResolveString(144890353) + Users.CompanyID;
                    sqlstr += StringTable.ResolveString(144890039) + Users.UserID;
                    // The user ID is placed between two fragments here, the trailing one being the
                    // same closing fragment another SelectData branch uses after a string value.
                    sqlstr += StringTable.ResolveString(144877411) + Users.UserID + StringTable.ResolveString(143290113);
                    sqlstr += StringTable.ResolveString(144877400) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144890120)]);
                    // A second dictionary entry, and inside it a third, choose one optional
                    // fragment to append; if neither entry matches any constant, nothing is added
                    // and the base text runs unchanged.
                    if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144877370))
                    {
                        sqlstr += StringTable.ResolveString(144877332);
                    }
                    else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144877519))
                    {
                        // The three third-level choices here append the same three fragments as
                        // the matching choices in the next branch, so a change to one set of
                        // filters usually has to be mirrored in the other.
                        if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143104327))
                        {
                            sqlstr += StringTable.ResolveString(144877472);
                        }
                        else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143384633))
                        {
                            sqlstr += StringTable.ResolveString(144877332);
                        }
                        else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143384588))
                        {
                            sqlstr += StringTable.ResolveString(144877155);
                        }
                    }
                    // All sub-choices share this single execution, so whichever fragment (if any)
                    // was appended above is part of the one query sent.
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144877146))
                {
                    // The numeric entry precedes the company ID in this branch, the reverse of the
                    // first branch, so the fragment between them must fit that order.
                    sqlstr = StringTable.ResolveString(144877110) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144890120)]) + StringTable.ResolveString(144876559) + Users.CompanyID;
                    // The outer choice again depends on the second entry; its first option appends
                    // the same fragment the previous branch used for its own first option.
                    if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144876753))
                    {
                        sqlstr += StringTable.ResolveString(144877332);
                    }
                    else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144876710))
                    {
                        // The inner test compares against the same constant that selected this
                        // outer option, so an equal value in both entries picks the second inner
                        // fragment.
                        if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143104327))
                        {
                            sqlstr += StringTable.ResolveString(144876725);
                        }
                        else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(144876710))
                        {
                            sqlstr += StringTable.ResolveString(144876352);
                        }
                    }
                    else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(144876318))
                    {
                        if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143104327))
                        {
                            sqlstr += StringTable.ResolveString(144877472);
                        }
                        else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143384633))
                        {
                            sqlstr += StringTable.ResolveString(144877332);
                        }
                        else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144877534)]) == StringTable.ResolveString(143384588))
                        {
                            sqlstr += StringTable.ResolveString(144877155);
                        }
                        // The two module checks are separate if statements, not else-if, and run
                        // after the third-level fragment, so a module fragment is added on top of
                        // whatever that choice appended.
                        if (Users.ModuleName == StringTable.ResolveString(143292646))
                        {
                            sqlstr += StringTable.ResolveString(144876526) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143385523)]) + StringTable.ResolveString(143288242);
                        }
                        if (Users.ModuleName == StringTable.ResolveString(143278662))
                        {
                            // For this module a user-ID condition is inserted first, then the same
                            // numeric fragment the other module gets, so both modules end their
                            // text identically.
                            sqlstr += StringTable.ResolveString(144876505) + Users.UserID;
                            sqlstr += StringTable.ResolveString(144876526) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143385523)]) + StringTable.ResolveString(143288242);
                        }
                    }
                    // One execution covers every combination of options assembled in this branch,
                    // including the case where none of them applied.
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144876425))
                {
                    // A shared template from StringTable is adapted by two chained Replace calls
                    // before being spliced in; SelectDataSet reuses the same template with
                    // different replacements, so editing the template affects both queries.
                    sqlstr = StringTable.ResolveString(144876141) + StringTable.ResolveString(144321114).Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144876094)).Replace(StringTable.ResolveString(144876260), StringTable.ResolveString(144876280)) + StringTable.ResolveString(144876200) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144875786))
                {
                    // This branch reads the key as an integer; another branch below reads the same
                    // key through StrDBSafe, so callers may store either form there.
                    sqlstr = StringTable.ResolveString(144876021) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144875913))
                {
                    // Needs nothing from the dictionary beyond the selector; the result depends
                    // only on the session's company, and SelectDataSet runs this same text as its
                    // first table in one branch.
                    sqlstr = StringTable.ResolveString(144875620) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144875580))
                {
                    // DateTime.Now.Date strips the time of day before formatting, so the query
                    // compares against today's server-local date whatever the hour, together with
                    // the company and an integer entry.
                    sqlstr = StringTable.ResolveString(144875528) + System.DateTime.Now.Date.ToString(StringTable.ResolveString(143271232)) + StringTable.ResolveString(144879377) + Users.CompanyID + StringTable.ResolveString(144879338) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144879311)]);
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144879321))
                {
                    // A single integer entry plus the company fills this query; the fragment
                    // before CompanyID is the same one used by an UpdateData branch with the same
                    // shape.
                    sqlstr = StringTable.ResolveString(144879280) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144644350)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144878892))
                {
                    // The entry is inserted as text after passing through
                    // ValueConverter.StrDBSafe, so non-numeric values reach the query here, unlike
                    // the integer reading of the same key above.
                    sqlstr = StringTable.ResolveString(144878848) + ValueConverter.StrDBSafe(entcomp_dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144878644) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144068397))
                {
                    // The whole statement comes from StringTable; neither the dictionary nor the
                    // session adds anything to it, so the result does not vary by company.
                    sqlstr = StringTable.ResolveString(144878840);
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144077170))
                {
                    sqlstr = StringTable.ResolveString(144878779) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144878454))
                {
                    // The entry is converted with ValueConverter.Str and placed between the
                    // company condition and the closing fragment.
                    sqlstr = StringTable.ResolveString(144878410) + Users.CompanyID + StringTable.ResolveString(144878249) + ValueConverter.Str(entcomp_dic[StringTable.ResolveString(145665129)]) + StringTable.ResolveString(143290113);
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144878223))
                {
                    // Another single-integer lookup scoped by company; the key differs from the
                    // other integer branches, so callers must fill the entry this branch reads.
                    sqlstr = StringTable.ResolveString(144877923) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144878049) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144878034))
                {
                    sqlstr = StringTable.ResolveString(144877996) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlstr, out error);
                }
            }
            // Reached when obj is not a HybridDictionary or when the selector matches no constant;
            // error is still the empty string assigned at the top.
            return null;
        }

        /// <summary>
        /// Same dispatch scheme as SelectData, but branches return a DataSet so one batch can bring
        /// back several result tables; the fall-through result is null with an empty error.
        /// </summary>
        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object obj, out string error)
        {
            error = string.Empty;
            string sqlstr = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary entcomp_dic = (System.Collections.Specialized.HybridDictionary)obj;
                // The selector key and the exact-match comparison are the same as in SelectData,
                // but these constants form a separate set, so a selector value means nothing
                // across the two methods unless both list it.
                if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144877692))
                {
                    // Eleven statements are joined, each scoped by the same Users.CompanyID, and
                    // sent as one batch so every table comes back from a single call.
                    sqlstr = StringTable.ResolveString(144877646) + Users.CompanyID
                        + StringTable.ResolveString(144877768) + Users.CompanyID
                        + StringTable.ResolveString(144881485) + Users.CompanyID
                        + StringTable.ResolveString(144881614) + Users.CompanyID
                        + StringTable.ResolveString(144881223) + Users.CompanyID
                        + StringTable.ResolveString(144881351) + Users.CompanyID
                        + StringTable.ResolveString(144881017) + Users.CompanyID
                        + StringTable.ResolveString(144881148) + Users.CompanyID
                        + StringTable.ResolveString(144880704) + Users.CompanyID
                        + StringTable.ResolveString(144880657) + Users.CompanyID
                        + StringTable.ResolveString(144880802) + Users.CompanyID
                        + StringTable.ResolveString(143288242);
                    // The batch is expected to yield at least nine result sets; the renaming below
                    // indexes Tables[0] through Tables[8], and a shorter collection makes the
                    // DataTableCollection indexer throw.
                    System.Data.DataSet applicantds = dataTier.ExecuteDataSet(sqlstr, out error);

                    // Tables are renamed so callers can address them by name; the nine names are
                    // the same StringTable keys the UpdateData settings branch reads its nine
                    // values from, which lets a caller carry values from each table into that
                    // dictionary.
                    applicantds.Tables[0].TableName = StringTable.ResolveString(143375720);
                    applicantds.Tables[1].TableName = StringTable.ResolveString(143375737);
                    applicantds.Tables[2].TableName = StringTable.ResolveString(143375694);
                    applicantds.Tables[3].TableName = StringTable.ResolveString(143375708);
                    applicantds.Tables[4].TableName = StringTable.ResolveString(143268816);
                    applicantds.Tables[5].TableName = StringTable.ResolveString(143383713);
                    applicantds.Tables[6].TableName = StringTable.ResolveString(143375620);
                    applicantds.Tables[7].TableName = StringTable.ResolveString(143375637);
                    applicantds.Tables[8].TableName = StringTable.ResolveString(144372184);

                    return applicantds;
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144880479))
                {
                    // Four statements are concatenated and run as one batch, and the integer entry
                    // appears in both the first and the last, so the tables relate to the same
                    // record.
                    sqlstr = StringTable.ResolveString(144880427) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    sqlstr += StringTable.ResolveString(144880522) + Users.CompanyID;
                    sqlstr += StringTable.ResolveString(144880217) + Users.CompanyID;
                    // This statement splices in the same shared template as the SelectData branch,
                    // with different Replace arguments, so both branches depend on its
                    // placeholders staying intact.
                    sqlstr += StringTable.ResolveString(144880365) + StringTable.ResolveString(144321114).Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144880299)).Replace(StringTable.ResolveString(144876260), StringTable.ResolveString(144880258)) + StringTable.ResolveString(144879983) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144880074) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144880028))
                {
                    // A fixed statement from StringTable with no company or dictionary input,
                    // returned as a whole DataSet.
                    sqlstr = StringTable.ResolveString(144879725);
                    return dataTier.ExecuteDataSet(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144882953))
                {
                    // The command text is taken directly from a dictionary entry and handed to the
                    // data tier, so the caller decides the whole statement; UpdateData has a
                    // matching branch that reads the same key.
                    sqlstr = ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143282900)]);
                    return dataTier.ExecuteDataSet(sqlstr, out error);
                }
                else if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144390579))
                {
                    // The first statement is the same company-scoped text one SelectData branch
                    // runs alone, so Tables[0] here matches that branch's table and a second
                    // company-scoped table follows.
                    sqlstr = StringTable.ResolveString(144875620) + Users.CompanyID;
                    sqlstr += StringTable.ResolveString(144882975) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(sqlstr, out error);
                }
            }
            // Fall-through for unknown selectors or non-dictionary input; callers receive null and
            // an empty error.
            return null;
        }

        /// <summary>
        /// Writes chosen by the selector entry; most branches return whatever UpdateDB or the
        /// scalar check gives, while unmatched input and the per-applicant batch branch end at the
        /// final return of updt.
        /// </summary>
        int EasyPay.Model.DAO.IDao.UpdateData(object obj, out string error)
        {
            // Starts at zero and is changed only by the duplicate-check branch, which either
            // returns it or goes on to return UpdateDB's result, so the final return always yields
            // zero.
            int updt = 0;
            error = string.Empty;
            string sqlstr = string.Empty;


            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary erm_dic = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144883154))
                {
                    // The entry is normalised before the substring tests: for example " X,Y, "
                    // becomes " x,y, " after ToLower, "x,y," after Trim and "x,y" after Trim(','),
                    // so only lower-case tokens will match.
                    string strVals = ValueConverter.Str(erm_dic[StringTable.ResolveString(143177181)]).ToLower().Trim().Trim(',');
                    sqlstr = StringTable.ResolveString(144883114);
                    // Each of the eight tests below appends exactly one of two fragments, so the
                    // statement always gets eight parts whatever the input; Contains matches
                    // substrings, not whole comma-separated items.
                    if (strVals.Contains(StringTable.ResolveString(143265501)))
                        sqlstr += StringTable.ResolveString(144883100);
                    else
                        sqlstr += StringTable.ResolveString(144882815);

                    if (strVals.Contains(StringTable.ResolveString(144882782)))
                        sqlstr += StringTable.ResolveString(144882735);
                    else
                        sqlstr += StringTable.ResolveString(144882746);

                    if (strVals.Contains(StringTable.ResolveString(144882705)))
                        sqlstr += StringTable.ResolveString(144882919);
                    else
                        sqlstr += StringTable.ResolveString(144882943);

                    if (strVals.Contains(StringTable.ResolveString(144882903)))
                        sqlstr += StringTable.ResolveString(144882904);
                    else
                        sqlstr += StringTable.ResolveString(144882868);

                    if (strVals.Contains(StringTable.ResolveString(144882816)))
                        sqlstr += StringTable.ResolveString(144882839);
                    else
                        sqlstr += StringTable.ResolveString(144882540);

                    if (strVals.Contains(StringTable.ResolveString(143383733)))
                        sqlstr += StringTable.ResolveString(144882501);
                    else
                        sqlstr += StringTable.ResolveString(144882512);

                    if (strVals.Contains(StringTable.ResolveString(144882479)))
                        sqlstr += StringTable.ResolveString(144882492);
                    else
                        sqlstr += StringTable.ResolveString(144882442);

                    if (strVals.Contains(StringTable.ResolveString(143324703)))
                        sqlstr += StringTable.ResolveString(144882656);
                    else
                        sqlstr += StringTable.ResolveString(144882629);

                    // Surrounding whitespace and commas left by the last appended fragment are
                    // trimmed before the company condition is added, so fragment endings and this
                    // trim must stay consistent.
                    sqlstr = sqlstr.Trim().Trim(',') + StringTable.ResolveString(144229230) + Users.CompanyID;
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144882654))
                {
                    updt = 0;
                    // When the key entry converts to zero or less, a count query runs first to
                    // look for an existing combination of the eight values; a positive key skips
                    // the check and goes straight to the write.
                    if (ValueConverter.Int(erm_dic[StringTable.ResolveString(144882619)]) <= 0)
                    {
                        sqlstr = StringTable.ResolveString(144882581) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375720)])
                            + StringTable.ResolveString(144882191) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375737)])
                            + StringTable.ResolveString(144882374) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375694)])
                            + StringTable.ResolveString(144882309) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375708)])
                            + StringTable.ResolveString(144882045) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143268816)])
                            + StringTable.ResolveString(144881975) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143383713)])
                            + StringTable.ResolveString(144882153) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375620)])
                            + StringTable.ResolveString(144882083) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375637)])
                            + StringTable.ResolveString(144881760) + Users.CompanyID;
                        // The scalar is converted to an integer; a positive count means a matching
                        // row exists.
                        updt = ValueConverter.Int(dataTier.GetExecuteScalar(sqlstr, out error));
                        if (updt > 0)
                        {
                            // On a match, error is set to a StringTable message and the count is
                            // returned with no write, so callers see a positive result together
                            // with a non-empty error.
                            error = StringTable.ResolveString(144881704);
                            return updt;
                        }
                    }

                    // The first statement takes nine values with the 144372184 entry first; the
                    // second statement below takes the same nine in a different order with that
                    // entry last, so adding a field means editing both in matching positions.
                    sqlstr = StringTable.ResolveString(144881901) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144372184)])
                        + StringTable.ResolveString(144881830) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375720)])
                        + StringTable.ResolveString(144882191) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375737)])
                        + StringTable.ResolveString(144882374) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375694)])
                        + StringTable.ResolveString(144882309) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375708)])
                        + StringTable.ResolveString(144882045) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143268816)])
                        + StringTable.ResolveString(144881975) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143383713)])
                        + StringTable.ResolveString(144882153) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375620)])
                        + StringTable.ResolveString(144882083) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375637)])
                        + StringTable.ResolveString(144881760) + Users.CompanyID;
                    // These two fragments sit between the first and second statements of the
                    // batch; the whole text is sent through one UpdateDB call.
                    sqlstr += StringTable.ResolveString(143128925);
                    sqlstr += StringTable.ResolveString(144869219);
                    // The separators between values are not uniform, so each value has to keep its
                    // own preceding fragment when the list changes.
                    sqlstr += StringTable.ResolveString(144206537) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375720)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375737)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375694)])
                        + StringTable.ResolveString(145697658) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375708)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143268816)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143383713)])
                        + StringTable.ResolveString(145697658) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375620)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143375637)])
                        + StringTable.ResolveString(143331851) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144372184)])
                        + StringTable.ResolveString(143288297) + Users.CompanyID
                        + StringTable.ResolveString(143290360);
                    sqlstr += StringTable.ResolveString(143333946);
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144869307))
                {
                    sqlstr = StringTable.ResolveString(144869279);
                    // Each value is converted to its own type before concatenation: integers with
                    // Int, decimals with Flt, and the date through Date and a StringTable format,
                    // keyed by the 143228838 entry and the company.
                    sqlstr += StringTable.ResolveString(144868990) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143163048)])
                        + StringTable.ResolveString(144868910) + ValueConverter.Flt(erm_dic[StringTable.ResolveString(144868867)])
                        + StringTable.ResolveString(144868880) + ValueConverter.Flt(erm_dic[StringTable.ResolveString(144869077)])
                        + StringTable.ResolveString(144869031) + ValueConverter.Date(erm_dic[StringTable.ResolveString(143212810)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(144868997) + ValueConverter.Flt(erm_dic[StringTable.ResolveString(143307600)])
                        + StringTable.ResolveString(144868727) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                        + StringTable.ResolveString(143766616) + Users.CompanyID;
                    // A count built from the same integer key and the same formatted date as the
                    // write, so it describes the record the write is about to touch.
                    string sqlCnt = StringTable.ResolveString(144868693) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                        + StringTable.ResolveString(144868837) + ValueConverter.Date(erm_dic[StringTable.ResolveString(143212810)]).ToString(StringTable.ResolveString(143288094))
                        + StringTable.ResolveString(143015930) + Users.CompanyID;
                    // The count runs before the write, so it reflects the state before this
                    // update; storing it in the caller's dictionary is how the number reaches the
                    // caller, since the return value carries the write result. The error from this
                    // call is overwritten by the write below.
                    erm_dic[StringTable.ResolveString(144868777)] = ValueConverter.Int(dataTier.GetExecuteScalar(sqlCnt, out error));
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144868740))
                {
                    int result = 0;
                    string empcode = string.Empty;
                    // The comma-separated IDs are split without trimming and then sorted as
                    // strings, not numbers: "9,10,2" becomes ["10","2","9"], and codes are
                    // generated and written in that order.
                    string[] applicantIds = ValueConverter.Str(erm_dic[StringTable.ResolveString(144877146)]).Split(',');
                    Array.Sort(applicantIds);
                    for (int i = 0; i < applicantIds.Length; i++)
                    {
                        empcode = string.Empty;
                        // A new code is generated for every applicant inside the loop, after the
                        // previous applicant's update has been issued, so each generation query
                        // runs against the data as left by the earlier iterations.
                        if (Users.AutoEmployeeCode)
                        {
                            empcode = autogenerate_empcode(erm_dic);
                        }
                        // A blank code is replaced by a fixed StringTable fragment; otherwise the
                        // code is wrapped on both sides by the same fragment before it goes into
                        // the statement.
                        empcode = ValueConverter.IsBlank(empcode) ? StringTable.ResolveString(144868754) : StringTable.ResolveString(143288107) + empcode + StringTable.ResolveString(143288107);
                        // The 144868483 entry used here is the same one the code generator reads,
                        // so the generated code and the update refer to the same setting.
                        sqlstr = StringTable.ResolveString(144868455) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144868389)])
                            + StringTable.ResolveString(144868406) + empcode
                            + StringTable.ResolveString(144868367) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
                            + StringTable.ResolveString(144868551) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144868483)])
                            + StringTable.ResolveString(144868508) + ValueConverter.Int(applicantIds[i])
                            + StringTable.ResolveString(143310428) + Users.CompanyID
                            + StringTable.ResolveString(143387411);
                        // Only the last UpdateDB result and its error survive the loop; an earlier
                        // failure is masked if a later applicant succeeds.
                        result = dataTier.UpdateDB(sqlstr, out error);
                    }
                    return result;
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144868178))
                {
                    // Runs command text supplied whole by the caller under the same key
                    // SelectDataSet's pass-through branch reads.
                    sqlstr = ValueConverter.Str(erm_dic[StringTable.ResolveString(143282900)]);
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144868150))
                {
                    // The three entries are cast directly, so each must hold the exact generic
                    // dictionary type; a missing entry yields null and the foreach below would
                    // then throw.
                    Dictionary<string, string> upecand = ((Dictionary<string, string>)erm_dic[StringTable.ResolveString(144868119)]);
                    Dictionary<string, byte[]> upimcand = ((Dictionary<string, byte[]>)erm_dic[StringTable.ResolveString(144868120)]);
                    Dictionary<string, string> upedcand = ((Dictionary<string, string>)erm_dic[StringTable.ResolveString(144868333)]);
                    sqlstr = StringTable.ResolveString(144363606);
                    // For each text pair two statements are appended, keyed by the 143228838
                    // entry, the 144867965 entry, the integer form of the pair's key and the
                    // company.
                    foreach (KeyValuePair<string, string> kvp in upecand)
                    {
                        sqlstr += StringTable.ResolveString(144868342) + ValueConverter.StrDBSafe(kvp.Value)
                            + StringTable.ResolveString(144868267) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                            + StringTable.ResolveString(144868255) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144867965)])
                            + StringTable.ResolveString(144867906) + ValueConverter.Int(kvp.Key)
                            + StringTable.ResolveString(143762943) + Users.CompanyID;
                        sqlstr += StringTable.ResolveString(144867874);
                        sqlstr += StringTable.ResolveString(144867844) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144867965)])
                            + StringTable.ResolveString(143288297) + ValueConverter.Int(kvp.Key)
                            + StringTable.ResolveString(143122005) + ValueConverter.StrDBSafe(kvp.Value)
                            + StringTable.ResolveString(143282923) + Users.CompanyID
                            + StringTable.ResolveString(144867998);
                    }
                    // Byte-array values cannot be concatenated into text, so each one is written
                    // immediately through ParamaterizedUpdateDB, before the batched text built
                    // here is sent at the end of this branch.
                    foreach (KeyValuePair<string, byte[]> kvp in upimcand)
                    {
                        string strUpdateQry = string.Empty;
                        strUpdateQry += StringTable.ResolveString(144867680);
                        strUpdateQry += StringTable.ResolveString(144867874);
                        strUpdateQry += StringTable.ResolveString(144867763);
                        // The parameter array alternates name and value, five pairs, with the raw
                        // byte array as one value; the names must correspond to the placeholders
                        // in strUpdateQry.
                        object[] parameters = new object[]
                        {
                            StringTable.ResolveString(144867577), ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)]),
                            StringTable.ResolveString(144867530), ValueConverter.Int(erm_dic[StringTable.ResolveString(144867965)]),
                            StringTable.ResolveString(144867546), ValueConverter.Int(kvp.Key),
                            StringTable.ResolveString(144867511), kvp.Value,
                            StringTable.ResolveString(144867463), Users.CompanyID
                        };
                        // The result is ignored and error is overwritten by later calls, so a
                        // failed image write is not reported unless it is the last operation.
                        dataTier.ParamaterizedUpdateDB(strUpdateQry, out error, parameters);
                    }
                    // The third dictionary adds one statement per pair, reusing the connector
                    // fragments of the first loop's first statement but with its own leading
                    // fragment.
                    foreach (KeyValuePair<string, string> kvp in upedcand)
                    {
                        sqlstr += StringTable.ResolveString(144867478) + ValueConverter.StrDBSafe(kvp.Value)
                            + StringTable.ResolveString(144868267) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                            + StringTable.ResolveString(144868255) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144867965)])
                            + StringTable.ResolveString(144867906) + ValueConverter.Int(kvp.Key)
                            + StringTable.ResolveString(143762943) + Users.CompanyID;
                    }
                    // Two closing statements, scoped by the 143228838 entry and the company, are
                    // appended after all per-field statements and run in the same batch.
                    sqlstr += StringTable.ResolveString(144871247) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                        + StringTable.ResolveString(143766616) + Users.CompanyID
                        + StringTable.ResolveString(144271801);
                    sqlstr += StringTable.ResolveString(144871312) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143228838)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID
                        + StringTable.ResolveString(144871137);
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144871124))
                {
                    // A lookup table is fetched once before the loop; each of its rows adds two
                    // statements per applicant below, so its row count multiplies the batch size.
                    System.Data.DataTable table = dataTier.ExecuteDataTable(StringTable.ResolveString(144871074), out error);
                    // IDs and passwords are parallel lists matched by position; both have
                    // surrounding commas trimmed before splitting, and the password list must have
                    // at least as many items as the ID list or passwords[i] throws.
                    string[] applicantIds = ValueConverter.Str(erm_dic[StringTable.ResolveString(143333753)]).Trim(',').Split(',');
                    string[] passwords = ValueConverter.Str(erm_dic[StringTable.ResolveString(143372394)]).Trim(',').Split(',');
                    string password = string.Empty;
                    for (int i = 0; i < applicantIds.Length; i++)
                    {
                        // IDs that convert to zero, such as empty items, are skipped and produce
                        // no statements.
                        if (ValueConverter.Int(applicantIds[i]) != 0)
                        {
                            // All leading and trailing single quotes are stripped, so "''x'"
                            // becomes "x".
                            password = passwords[i].TrimEnd('\'').TrimStart('\'');
                            // All statements for one applicant are gathered in this builder and
                            // sent together, giving one data-tier call per applicant.
                            StringBuilder sb = new StringBuilder(StringTable.ResolveString(145518398));
                            sb.Append(StringTable.ResolveString(144870742));
                            sb.Append(StringTable.ResolveString(144870698));
                            sb.Append(StringTable.ResolveString(144870675) + Users.CompanyID + StringTable.ResolveString(144593282));
                            sb.Append(StringTable.ResolveString(144870803) + Users.CompanyID
                                + StringTable.ResolveString(144870143) + Users.CompanyID
                                + StringTable.ResolveString(144869678) + Users.CompanyID
                                + StringTable.ResolveString(144869815) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(145517492));
                            sb.Append(StringTable.ResolveString(144873023) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(143891060) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144872755) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144872382) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144872006) + Users.CompanyID
                                + StringTable.ResolveString(144871999) + Users.CompanyID
                                + StringTable.ResolveString(144871692) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144872382) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144871899) + Users.CompanyID
                                + StringTable.ResolveString(144871520) + Users.CompanyID
                                + StringTable.ResolveString(144871578) + Users.CompanyID
                                + StringTable.ResolveString(144875313) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(144875282) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144872382) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144875467) + Users.CompanyID
                                + StringTable.ResolveString(144875394) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144872382) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144875157) + Users.CompanyID
                                + StringTable.ResolveString(144874831) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144872382) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144874577) + Users.CompanyID
                                + StringTable.ResolveString(144874507) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            // Two statements per lookup row, each using the row's 144874177 column
                            // value together with the applicant and company.
                            for (int row = 0; row < table.Rows.Count; row++)
                            {
                                sb.Append(StringTable.ResolveString(144874269) + ValueConverter.Str(table.Rows[row][StringTable.ResolveString(144874177)])
                                    + StringTable.ResolveString(144874206) + ValueConverter.Int(applicantIds[i])
                                    + StringTable.ResolveString(144874163) + Users.CompanyID);
                                sb.Append(StringTable.ResolveString(144874135));
                                sb.Append(StringTable.ResolveString(144873848) + ValueConverter.Str(table.Rows[row][StringTable.ResolveString(144874177)])
                                    + StringTable.ResolveString(144874206) + ValueConverter.Int(applicantIds[i])
                                    + StringTable.ResolveString(144874163) + Users.CompanyID);
                            }
                            sb.Append(StringTable.ResolveString(144873876) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144873693) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144926485) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144926284) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144873034) + Users.CompanyID);
                            // The blank test looks at the raw item before quote stripping, so an
                            // item made only of quotes passes the test while password has become
                            // empty.
                            if (!ValueConverter.IsBlank(passwords[i]))
                            {
                                // The stripped password is run through StrDBSafe and wrapped in
                                // literal quotes for one column, and also passed to
                                // Users.EncryptPassword for another, along with a timestamp and
                                // Users.CompanyDefaultReportFormat.
                                sb.Append(StringTable.ResolveString(144926393) + "'" + ValueConverter.StrDBSafe(password) + "'"
                                    + StringTable.ResolveString(143282692) + Users.EncryptPassword(password)
                                    + StringTable.ResolveString(144926152) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                    + StringTable.ResolveString(144275839) + Users.CompanyDefaultReportFormat
                                    + StringTable.ResolveString(144926133) + ValueConverter.Int(applicantIds[i])
                                    + StringTable.ResolveString(144873034) + Users.CompanyID);
                            }
                            sb.Append(StringTable.ResolveString(144925805) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144925540) + Users.CompanyID);
                            // Eight statements of this shape follow, each using today's date twice
                            // in the 143271232 format; the first six share their tail fragment and
                            // the last two use their own tails.
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144925216) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144925388) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144925005) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144925388) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144924942) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144925388) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144925138) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144925388) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144925074) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144925388) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144924709) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144925388) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144924902) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144924844) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            sb.Append(StringTable.ResolveString(144925512) + Users.CompanyID
                                + StringTable.ResolveString(144928547) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(143222058) + DateTime.Now.ToString(StringTable.ResolveString(143271232))
                                + StringTable.ResolveString(144928766) + ValueConverter.Int(applicantIds[i])
                                + StringTable.ResolveString(144873034) + Users.CompanyID);
                            // This statement is keyed by the applicant ID alone, with no company
                            // condition, unlike the statements around it.
                            sb.Append(StringTable.ResolveString(144928370) + DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(144928317) + ValueConverter.Int(applicantIds[i]));
                            sb.Append(StringTable.ResolveString(144928457) + ValueConverter.Int(applicantIds[i]) + StringTable.ResolveString(144928101) + Users.CompanyID);
                            // ValueConverter.IsBlank is given the builder itself; when it passes,
                            // the whole per-applicant batch runs in one UpdateDB call, whose
                            // result is discarded and whose error replaces the previous one.
                            if (!ValueConverter.IsBlank(sb))
                            {
                                dataTier.UpdateDB(sb.ToString(), out error);
                            }
                        }
                    }
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144928082))
                {
                    // Four text entries go into the first statement and, after the separator, into
                    // the second in the same order, both scoped by the company.
                    sqlstr = StringTable.ResolveString(144928047) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144928229)])
                        + StringTable.ResolveString(144928253) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144928178)])
                        + StringTable.ResolveString(144928145) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144927826)])
                        + StringTable.ResolveString(144927794) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144927984)])
                        + StringTable.ResolveString(144069593) + Users.CompanyID;
                    sqlstr += StringTable.ResolveString(142994337);
                    sqlstr += StringTable.ResolveString(144927957) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144928229)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144928178)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144927826)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144927984)])
                        + StringTable.ResolveString(143282923) + Users.CompanyID
                        + StringTable.ResolveString(143290113);
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144927527))
                {
                    // Two integer entries and the company make up the whole statement.
                    sqlstr = StringTable.ResolveString(144927348) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144927253)])
                        + StringTable.ResolveString(144927471) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144927415)])
                        + StringTable.ResolveString(143142616) + Users.CompanyID;
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144927362))
                {
                    // Twenty text entries and two integers build the first statement, ending with
                    // the 143215126 entry as its key and the company.
                    sqlstr = StringTable.ResolveString(144927076) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926981)])
                        + StringTable.ResolveString(144927002) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144927197)])
                        + StringTable.ResolveString(144927154) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926834)])
                        + StringTable.ResolveString(144926808) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926746)])
                        + StringTable.ResolveString(144926914) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926903)])
                        + StringTable.ResolveString(144926854) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930667)])
                        + StringTable.ResolveString(144930682) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930593)])
                        + StringTable.ResolveString(144930602) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143606726)])
                        + StringTable.ResolveString(144930587) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930767)])
                        + StringTable.ResolveString(144930777) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930700)])
                        + StringTable.ResolveString(144930713) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144930384)])
                        + StringTable.ResolveString(144930352) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930548)])
                        + StringTable.ResolveString(144930513) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930433)])
                        + StringTable.ResolveString(144930463) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143384520)])
                        + StringTable.ResolveString(144930125) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143557207)])
                        + StringTable.ResolveString(144930100) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930278)])
                        + StringTable.ResolveString(144930302) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930219)])
                        + StringTable.ResolveString(144930178) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144929898)])
                        + StringTable.ResolveString(144929912) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144929834)])
                        + StringTable.ResolveString(144929794) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930046)])
                        + StringTable.ResolveString(144930000) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143387864)])
                        + StringTable.ResolveString(143118563) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143142616) + Users.CompanyID;
                    sqlstr += StringTable.ResolveString(144929976);
                    // The second statement repeats every value from the first, but the 144930046
                    // and 143387864 entries move earlier in the list, so when a field is added its
                    // position has to be found separately in each statement.
                    sqlstr += StringTable.ResolveString(144929938) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143288297) + Users.CompanyID
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926981)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144927197)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926834)])
                        + StringTable.ResolveString(144929472) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926746)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144926903)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930667)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930593)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143606726)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930767)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930700)])
                        + StringTable.ResolveString(144929472) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930046)])
                        + StringTable.ResolveString(143282923) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144930384)])
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930548)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143387864)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930433)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143384520)])
                        + StringTable.ResolveString(144929472) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(143557207)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930278)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144930219)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144929898)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(erm_dic[StringTable.ResolveString(144929834)])
                        + StringTable.ResolveString(144223865);
                    // A third statement in the same batch combines the 144929434 integer entry
                    // with the same 143215126 key.
                    sqlstr += StringTable.ResolveString(144929456) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144929434)])
                        + StringTable.ResolveString(144292394) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143215126)])
                        + StringTable.ResolveString(143142616) + Users.CompanyID;
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144929131))
                {
                    // The same key the first UpdateData branch reads as a comma list is here
                    // expected to hold a string[,]; column 0 is converted to an integer ID and
                    // column 1 is the text value.
                    string[,] preferences = (string[,])erm_dic[StringTable.ResolveString(143177181)];
                    StringBuilder sqlstring = new StringBuilder();
                    // One statement per row, each on its own line via AppendLine; with zero rows
                    // the text is empty and is still passed to UpdateDB.
                    for (int i = 0; i < preferences.GetLength(0); i++)
                    {
                        sqlstring.AppendLine(StringTable.ResolveString(144929102) + ValueConverter.StrDBSafe(preferences[i, 1])
                            + StringTable.ResolveString(145653936) + ValueConverter.Int(preferences[i, 0])
                            + StringTable.ResolveString(143142616) + Users.CompanyID);
                    }
                    sqlstr = sqlstring.ToString();
                    return dataTier.UpdateDB(sqlstr, out error);
                }
            }
            // Reached for non-dictionary input, an unmatched selector, or the per-applicant batch
            // branch, which never returns inside its block; updt is still zero here.
            return updt;
        }

        /// <summary>
        /// Produces the employee code text from the numeric ID found by the generator helper plus
        /// the prefix and length settings; it must call that helper before reading the length
        /// entry, because the helper rewrites that entry.
        /// </summary>
        private string autogenerate_empcode(System.Collections.Specialized.HybridDictionary entcomp_dic)
        {
            string autogenerate_empcode = string.Empty;
            // Runs first because it writes the 144574372 entry into the caller's dictionary, which
            // autoemplengths reads a few statements later.
            string autogenerate_empcodeid = autogenerate_empcodeid_generate(entcomp_dic);
            bool addprefixdivevnt = false;
            bool addsuffixdivevnt = false;
            // Checks both the prefix and the suffix template for either of two tokens; a hit in
            // any of the four places sets the flag, and the helper uses the same four-way test to
            // pick its query path.
            if (Users.AutoEmployeeCodePrefix.Contains(StringTable.ResolveString(143289684)) || Users.AutoEmployeeCodePrefix.Contains(StringTable.ResolveString(144929080)) || Users.AutoEmployeeCodeSuffix.Contains(StringTable.ResolveString(143289684)) || Users.AutoEmployeeCodeSuffix.Contains(StringTable.ResolveString(144929080)))
            {
                addprefixdivevnt = true;
            }
            else
            {
                addprefixdivevnt = false;
            }

            bool findIntVal = false;
            string autoemplengths = ValueConverter.Str(entcomp_dic[StringTable.ResolveString(144574372)]);
            // The helper writes the constant 144574413 into this entry when no fixed code applies;
            // in that case findIntVal is false, otherwise the entry is treated as a length.
            if (autoemplengths.ToLower() != StringTable.ResolveString(144574413))
            {
                findIntVal = true;
            }
            else
            {
                findIntVal = false;
            }
            // The helper's result comes back as a string and is converted to an integer here; the
            // length entry is also passed through ValueConverter.Int.
            autogenerate_empcode = EasyPay.Core.AutoGenerateEmployeeCode.PrepareAutoEmployeeCode(ValueConverter.Int(autogenerate_empcodeid), addprefixdivevnt, addsuffixdivevnt, findIntVal, ValueConverter.Int(autoemplengths));
            return autogenerate_empcode;
        }

        /// <summary>
        /// Finds the numeric part for the next employee code: it reads a fixed-code setting, then
        /// builds a lookup from either the expanded prefix/suffix templates or the default lengths,
        /// records the outcome in the caller's dictionary and returns the scalar as text.
        /// </summary>
        private string autogenerate_empcodeid_generate(System.Collections.Specialized.HybridDictionary entcomp_dic)
        {
            string error = string.Empty;
            string autogenerate_empcodeid = string.Empty;
            string sel_fixed_empcode = string.Empty;
            string prefix_empcode = string.Empty;
            string suffix_empcode = string.Empty;
            // Default lengths come from the AutoGenerateEmployeeCode statics; the prefix/suffix
            // path below replaces them with the lengths of the expanded templates.
            string auto_suf_length = ValueConverter.Str(EasyPay.Core.AutoGenerateEmployeeCode.SuffixLength);
            string auto_pre_length = ValueConverter.Str(EasyPay.Core.AutoGenerateEmployeeCode.PrefixLength);
            // Scalar lookup keyed by the 144868483 entry and the company; the string result
            // decides below whether the fixed-code condition is added.
            sel_fixed_empcode = StringTable.ResolveString(144929039) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144868483)]) + StringTable.ResolveString(144929155) + Users.CompanyID + StringTable.ResolveString(144928890);
            string fixed_empcode = ValueConverter.Str(dataTier.GetExecuteScalar(sel_fixed_empcode, out error));

            if (Users.AutoEmployeeCodePrefix.Contains(StringTable.ResolveString(143289684)) || Users.AutoEmployeeCodePrefix.Contains(StringTable.ResolveString(144929080)) || Users.AutoEmployeeCodeSuffix.Contains(StringTable.ResolveString(143289684)) || Users.AutoEmployeeCodeSuffix.Contains(StringTable.ResolveString(144929080)))
            {
                // The same variable is reused for a different query, one that returns placeholder
                // values as rows rather than a scalar.
                sel_fixed_empcode = StringTable.ResolveString(144932663) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(144868483)]) + StringTable.ResolveString(144929155) + Users.CompanyID + StringTable.ResolveString(144932776);
                System.Data.DataTable pre_suf_empcode_set = dataTier.ExecuteDataTable(sel_fixed_empcode, out error);

                prefix_empcode = ValueConverter.Str(Users.AutoEmployeeCodePrefix);
                suffix_empcode = ValueConverter.Str(Users.AutoEmployeeCodeSuffix);

                // Each row supplies a replacement value and a type; the type, compared in lower
                // case, chooses which placeholder is swapped, and Replace changes every occurrence
                // in both templates.
                for (int i = 0; i < pre_suf_empcode_set.Rows.Count; i++)
                {
                    string replace_pre_suff_code;
                    replace_pre_suff_code = ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(143572501)]);
                    // The first four types are exclusive else-if branches; the four types after
                    // them are independent ifs, each applied only when the matching Users.Enable
                    // flag is on.
                    if (ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324725))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144587248), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144587248), replace_pre_suff_code);
                    }
                    else if (ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324728))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144587212), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144587212), replace_pre_suff_code);
                    }
                    else if (ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324683))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144587172), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144587172), replace_pre_suff_code);
                    }
                    else if (ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324703))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144587185), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144587185), replace_pre_suff_code);
                    }
                    if (Users.EnableDivisionMaster && ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324905))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144587144), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144587144), replace_pre_suff_code);
                    }
                    if (Users.EnableEmpCatMaster && ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324867))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144586854), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144586854), replace_pre_suff_code);
                    }
                    if (Users.EnableProjectMaster && ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324888))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144586823), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144586823), replace_pre_suff_code);
                    }
                    if (Users.EnableUnitMaster && ValueConverter.Str(pre_suf_empcode_set.Rows[i][StringTable.ResolveString(144932326)]).ToLower() == StringTable.ResolveString(143324926))
                    {
                        prefix_empcode = prefix_empcode.Replace(StringTable.ResolveString(144586834), replace_pre_suff_code);
                        suffix_empcode = suffix_empcode.Replace(StringTable.ResolveString(144586834), replace_pre_suff_code);
                    }
                }

                // Lengths are taken after all replacements. For example, a 6-character template
                // holding one 4-character placeholder filled with a 2-character value gives length
                // 4, and that length goes into the lookup below.
                auto_suf_length = ValueConverter.Str(suffix_empcode.Length);
                auto_pre_length = ValueConverter.Str(prefix_empcode.Length);
                // The expanded suffix and prefix are saved in session state under two StringTable
                // keys.
                EasyPay.Utils.SessionValue.SetSessionValue(StringTable.ResolveString(143327199), suffix_empcode);
                EasyPay.Utils.SessionValue.SetSessionValue(StringTable.ResolveString(143327231), prefix_empcode);

                // The suffix length is inserted four times and the prefix length twice, in the
                // pattern suffix, suffix, prefix, suffix, suffix, prefix, followed by the expanded
                // prefix and suffix text and the company.
                sel_fixed_empcode = StringTable.ResolveString(144932337) + auto_suf_length
                    + StringTable.ResolveString(144932251) + auto_suf_length
                    + StringTable.ResolveString(144586901) + auto_pre_length
                    + StringTable.ResolveString(144931930) + auto_suf_length
                    + StringTable.ResolveString(144932251) + auto_suf_length
                    + StringTable.ResolveString(144586901) + auto_pre_length
                    + StringTable.ResolveString(144932073) + prefix_empcode
                    + StringTable.ResolveString(144574405) + suffix_empcode
                    + StringTable.ResolveString(144931630) + Users.CompanyID;
                // The fixed-code condition is added only when the setting read earlier differs
                // from the marker constant and the 143182331 entry is not blank; otherwise the
                // marker is written back, which later turns findIntVal off.
                if (fixed_empcode.ToLower() != StringTable.ResolveString(144574413) && !ValueConverter.IsBlank(entcomp_dic[StringTable.ResolveString(143182331)]))
                {
                    entcomp_dic[StringTable.ResolveString(144574372)] = fixed_empcode;
                    sel_fixed_empcode = sel_fixed_empcode + StringTable.ResolveString(143316274) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143182331)]);
                }
                else
                {
                    entcomp_dic[StringTable.ResolveString(144574372)] = StringTable.ResolveString(144574413);
                }
            }
            else
            {
                // Without placeholder tokens the same six-length pattern is used with the default
                // lengths, and no template text is added.
                sel_fixed_empcode = StringTable.ResolveString(144931596) + auto_suf_length
                    + StringTable.ResolveString(144931748) + auto_suf_length
                    + StringTable.ResolveString(144574012) + auto_pre_length
                    + StringTable.ResolveString(144931729) + auto_suf_length
                    + StringTable.ResolveString(144931748) + auto_suf_length
                    + StringTable.ResolveString(144574012) + auto_pre_length
                    + StringTable.ResolveString(144931415) + Users.CompanyID;
                // Same rule as the other path: a usable fixed code and a non-blank 143182331 entry
                // add the extra condition and store the fixed code; otherwise the marker is
                // stored.
                if (fixed_empcode.ToLower() != StringTable.ResolveString(144574413) && !ValueConverter.IsBlank(entcomp_dic[StringTable.ResolveString(143182331)]))
                {
                    entcomp_dic[StringTable.ResolveString(144574372)] = fixed_empcode;
                    sel_fixed_empcode = sel_fixed_empcode + StringTable.ResolveString(143316274) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143182331)]);
                }
                else
                {
                    entcomp_dic[StringTable.ResolveString(144574372)] = StringTable.ResolveString(144574413);
                }
            }

            // The chosen lookup runs as a scalar and its value is returned as a string; the caller
            // turns it into the number passed to PrepareAutoEmployeeCode.
            autogenerate_empcodeid = ValueConverter.Str(dataTier.GetExecuteScalar(sel_fixed_empcode, out error));
            return autogenerate_empcodeid;
        }

        /// <summary>
        /// Deletes chosen by the selector; both branches return UpdateDB's result, and anything
        /// else returns zero with an empty error.
        /// </summary>
        int EasyPay.Model.DAO.IDao.DeleteData(object obj, out string error)
        {
            int updt = 0;
            error = string.Empty;
            string sqlstr = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary erm_dic = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144931485))
                {
                    // One integer entry and the company identify what is removed.
                    sqlstr = StringTable.ResolveString(144931188) + ValueConverter.Int(erm_dic[StringTable.ResolveString(144356047)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.UpdateDB(sqlstr, out error);
                }
                else if (ValueConverter.Str(erm_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144931087))
                {
                    // This selector constant and fragment are shared with CheckRecordExist, so a
                    // caller can test for the record and then delete it with the same dictionary.
                    sqlstr = StringTable.ResolveString(144931301) + ValueConverter.Int(erm_dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144931248) + Users.CompanyID;
                    return dataTier.UpdateDB(sqlstr, out error);
                }
            }
            // Zero means no branch ran; it is not a row count from the database.
            return updt;
        }

        /// <summary>
        /// Answers a yes/no question through dataTier.checkloginexist; only one selector is
        /// recognised and every other input returns false with an empty error.
        /// </summary>
        bool EasyPay.Model.DAO.IDao.CheckRecordExist(object obj, out string error)
        {
            error = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary entcomp_dic = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(entcomp_dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144931087))
                {
                    string sqlstr;
                    // Uses the same integer key, fragment and company scope as the matching
                    // DeleteData branch, so both refer to the same record.
                    sqlstr = StringTable.ResolveString(144930940) + ValueConverter.Int(entcomp_dic[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144931248) + Users.CompanyID;
                    return dataTier.checkloginexist(sqlstr, out error);
                }
            }
            // False here can mean either that no branch matched or that the input was not a
            // dictionary, not that a check ran and found nothing.
            return false;
        }


        #endregion

    }
}
