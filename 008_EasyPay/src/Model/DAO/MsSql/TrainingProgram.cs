/*
 * Builds query text for training-program records by joining fragments returned by
 * StringTable.ResolveString with values read from a HybridDictionary, then runs that text through
 * one shared MSDataTier instance. Every method reads the same selector entry (key 143289925) and
 * uses its value to pick one branch. Each branch adds Users.CompanyID to its text, except the
 * third SelectDataSet branch. Several selector values recur across methods, so one value can
 * choose both a CheckRecordExist branch and a matching InsertData, UpdateData or DeleteData
 * branch. The strings that choose list branches in SelectData also act as entry keys in InsertData
 * and UpdateData.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;

// Data Access Object for TrainingProgram.

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a TrainingProgram variable. Each member takes its input as a plain
    /// object and reports failures through the out string rather than by throwing.
    /// </summary>
    public class TrainingProgram : BaseDao, IDao
    {        
        /// <summary>
        /// Each DAO instance creates its own data tier, and every method sends its finished text
        /// through this one object.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public TrainingProgram()
        {
        }

        #region IDao Members

        /// <summary>
        /// Get the list from database on the basis of condition
        /// </summary>
        /// <param name="c">HybridDictionary object containing all condition</param>
        /// <param name="e">Error while executing Function</param>
        /// <returns>Datatable containing the tested records</returns>  
        DataTable IDao.SelectData(object c, out string e)
        {
            // An out parameter must be assigned on every path. Starting it empty means a call that
            // runs no query reports no error text.
            e = string.Empty;
            // Input that is not a HybridDictionary, including null, skips all branches and falls
            // through to the null return at the end.
            if (c is HybridDictionary)
            {
                HybridDictionary d = (HybridDictionary)c;
                string qry = string.Empty;

                // In this branch, whether the 143226631 entry converts to zero chooses between two
                // forms of the statement. Both forms apply the same role-based additions.
                if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423564))
                {
                    qry = string.Empty;
                    // For example, an entry of 0 takes the first form, which has no id in it. An
                    // entry of 12 takes the else form, where 12 is embedded after fragment
                    // 145209874.
                    if (ValueConverter.Int(d[StringTable.ResolveString(143226631)]) == 0)
                    {
                        qry = StringTable.ResolveString(145210804);
                        // Users whose role code is none of the three listed codes get an extra
                        // fragment here. The check at the next condition uses the identical test,
                        // so the two additions are always both present or both absent.
                        if (Users.UserRoleCode != StringTable.ResolveString(143335546) && Users.UserRoleCode != StringTable.ResolveString(143148312) && Users.UserRoleCode != StringTable.ResolveString(143380346))
                        {
                            qry += StringTable.ResolveString(145210504);
                        }
                        // The company id is appended in both forms, so this branch always filters
                        // on Users.CompanyID.
                        qry += StringTable.ResolveString(145210121) + Users.CompanyID;
                        if (Users.UserRoleCode != StringTable.ResolveString(143335546) && Users.UserRoleCode != StringTable.ResolveString(143148312) && Users.UserRoleCode != StringTable.ResolveString(143380346))
                        {
                            // The user id sits between two fragments, which only restricted roles
                            // receive.
                            qry += StringTable.ResolveString(144436205) + Users.UserID + StringTable.ResolveString(145210361);
                        }
                        // The same closing fragment ends both forms, so text appended before it
                        // must keep its structure valid.
                        qry += StringTable.ResolveString(145210272);
                    }
                    else
                    {
                        // This form starts from the same opening fragment as the zero case. It
                        // adds the non-zero id and uses a different joiner before the company id.
                        qry = StringTable.ResolveString(145210804);
                        if (Users.UserRoleCode != StringTable.ResolveString(143335546) && Users.UserRoleCode != StringTable.ResolveString(143148312) && Users.UserRoleCode != StringTable.ResolveString(143380346))
                        {
                            qry += StringTable.ResolveString(145210269);
                        }
                        // ValueConverter.Int is called again here rather than reused from the test
                        // above, so the embedded number is the same converted value that the
                        // condition checked.
                        qry += StringTable.ResolveString(145209874) + ValueConverter.Int(d[StringTable.ResolveString(143226631)]);
                        qry += StringTable.ResolveString(145210049) + Users.CompanyID;
                        if (Users.UserRoleCode != StringTable.ResolveString(143335546) && Users.UserRoleCode != StringTable.ResolveString(143148312) && Users.UserRoleCode != StringTable.ResolveString(143380346))
                        {
                            qry += StringTable.ResolveString(144436205) + Users.UserID + StringTable.ResolveString(145210361);
                        }
                        qry += StringTable.ResolveString(145210272);
                    }

                    // The table and e come straight from the data tier. This method adds no error
                    // handling of its own.
                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145210038))
                {
                    // The five branches from here on each join a single fragment to the company id
                    // and take nothing from the dictionary beyond the selector.
                    qry = StringTable.ResolveString(145209989) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143375847))
                {
                    qry = StringTable.ResolveString(145209726) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145209653))
                {
                    qry = StringTable.ResolveString(145209604) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145209797))
                {
                    qry = StringTable.ResolveString(145209811) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145209569))
                {
                    qry = StringTable.ResolveString(145209597) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145514906))
                {
                    // The record id from the 143333753 entry is converted with ValueConverter.Int
                    // before being joined in, so the text only ever receives its integer form.
                    qry = StringTable.ResolveString(145209535) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145197008) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145196934))
                {
                    // This branch and the next end with the same tail fragment 145196383 but use
                    // different opening and joining fragments.
                    qry = StringTable.ResolveString(145196953) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145196675) + Users.CompanyID;
                    qry += StringTable.ResolveString(145196383);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145196295))
                {
                    qry = StringTable.ResolveString(145196314) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145196046) + Users.CompanyID;
                    qry += StringTable.ResolveString(145196383);

                    return dataTier.ExecuteDataTable(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145196195))
                {
                    // This branch and the next share the opening fragment 145196221. They differ
                    // in the fragment before the company id, and only this one adds the 145195523
                    // tail.
                    qry = StringTable.ResolveString(145196221) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(143310428) + Users.CompanyID;
                    qry += StringTable.ResolveString(145195523);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145195287))
                {
                    qry = StringTable.ResolveString(145196221) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145195504) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145195231))
                {
                    qry = StringTable.ResolveString(145195176) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145198891) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145199051))
                {
                    // The id is read from the 143226631 entry, the same key the first branch tests
                    // against zero, not from the 143333753 entry used by its neighbours.
                    qry = StringTable.ResolveString(145199012) + ValueConverter.Int(d[StringTable.ResolveString(143226631)]);
                    qry += StringTable.ResolveString(145198839) + Users.CompanyID;
                    qry += StringTable.ResolveString(143768180);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145099675))
                {
                    qry = StringTable.ResolveString(145198778) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198407))
                {
                    // The 143155480 entry supplies the id here, and the ending fragment 145198575
                    // closes the statement after the company filter.
                    qry = StringTable.ResolveString(145198425) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(143254392) + Users.CompanyID;
                    qry += StringTable.ResolveString(145198575);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198530))
                {
                    // The date from the 145198149 entry is formatted with the pattern resolved
                    // from 143288094. SelectDataSet builds the same three fragments for the same
                    // selector value before appending more.
                    qry = StringTable.ResolveString(145198559) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145198179) + ValueConverter.Date(d[StringTable.ResolveString(145198149)]).ToString(StringTable.ResolveString(143288094));
                    qry += StringTable.ResolveString(144402757) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198166))
                {
                    // Id and company id are each embedded twice, once in each half. For example,
                    // with id 5 and company 2 the text carries 5, 2, 5 and 2 in that order.
                    qry = StringTable.ResolveString(145198124) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145197636) + Users.CompanyID;
                    qry += StringTable.ResolveString(145197612);
                    qry += StringTable.ResolveString(145197803) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]);
                    qry += StringTable.ResolveString(145197636) + Users.CompanyID;
                    qry += StringTable.ResolveString(145197077);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388345))
                {
                    // The 143254392 joiner before the company id is the same one used by the 168
                    // branch and the DeleteData statements.
                    qry = StringTable.ResolveString(145197264) + ValueConverter.Int(d[StringTable.ResolveString(143226631)]);
                    qry += StringTable.ResolveString(143254392) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145197187))
                {
                    // Two text values pass through ValueConverter.StrDBSafe before being placed
                    // after the company filter, followed by a fixed closing fragment.
                    qry = StringTable.ResolveString(145200998) + Users.CompanyID;
                    qry += StringTable.ResolveString(145200758) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143263602)]);
                    qry += StringTable.ResolveString(145200675) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143263525)]);
                    qry += StringTable.ResolveString(145200658);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144436266))
                {
                    // The id comes from the 143152960 entry, a key that no other branch in this
                    // class reads.
                    qry = StringTable.ResolveString(145200846) + ValueConverter.Int(d[StringTable.ResolveString(143152960)]);
                    qry += StringTable.ResolveString(143310428) + Users.CompanyID;
                    qry += StringTable.ResolveString(143672671);

                    return dataTier.ExecuteDataTable(qry, out e);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145215725))
                {
                    // This branch mixes an integer id from the 143155480 entry with a text value
                    // from the 145219417 entry converted through StrDBSafe.
                    qry = StringTable.ResolveString(145215686) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145219397) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145219417)]);
                    qry += StringTable.ResolveString(145219370) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(qry, out e);
                }
            }
            // Reached when c is not a HybridDictionary or when no selector value matches. Callers
            // therefore get null rather than an empty table and must check for it.
            return null;
        }

        /// <summary>
        /// Get the list from database on the basis of condition with ExecuteDataSet type
        /// </summary>
        /// <param name="c">HybridDictionary object containing all condition</param>
        /// <param name="e">Error while executing Function</param>
        /// <returns>DataSet containing the tested records</returns>  
        DataSet IDao.SelectDataSet(object c, out string e)
        {
            // qry stays empty unless a branch below fills it, and that empty text still reaches
            // ExecuteDataSet.
            string qry = string.Empty;
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary d = (HybridDictionary)c;

                // This repeats SelectData's three fragments for the same selector value and then
                // appends a second part keyed on the same 143155480 value and company id. The
                // resulting data set can therefore carry more than one table.
                if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145198530))
                {
                    qry = StringTable.ResolveString(145198559) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145198179) + ValueConverter.Date(d[StringTable.ResolveString(145198149)]).ToString(StringTable.ResolveString(143288094));
                    qry += StringTable.ResolveString(144402757) + Users.CompanyID;
                    qry += StringTable.ResolveString(145200585) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(143254392) + Users.CompanyID;
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145200532) || ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145200234))
                {
                    // Two selector values share this text. The 143155480 value is embedded six
                    // times, and the 145707885 text and 145219071 number five times each. The
                    // company id appears five times. A change to any of these inputs reaches every
                    // repeated place at once.
                    qry = StringTable.ResolveString(145200200) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(144435976) + Users.CompanyID;
                    qry += StringTable.ResolveString(145219134) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145218888) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145707885)]);
                    qry += StringTable.ResolveString(145200071) + Users.CompanyID;
                    qry += StringTable.ResolveString(145200001) + ValueConverter.Int(d[StringTable.ResolveString(145219071)]);
                    qry += StringTable.ResolveString(145199716) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145544674) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145707885)]);
                    qry += StringTable.ResolveString(145218368) + ValueConverter.Int(d[StringTable.ResolveString(145219071)]);
                    qry += StringTable.ResolveString(145218468) + Users.CompanyID;
                    qry += StringTable.ResolveString(145199472) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145707885)]);
                    qry += StringTable.ResolveString(145218201) + Users.CompanyID;
                    qry += StringTable.ResolveString(145217873) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145200001) + ValueConverter.Int(d[StringTable.ResolveString(145219071)]);
                    qry += StringTable.ResolveString(145199231) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145707885)]);
                    qry += StringTable.ResolveString(145218201) + Users.CompanyID;
                    qry += StringTable.ResolveString(145217756) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145200001) + ValueConverter.Int(d[StringTable.ResolveString(145219071)]);
                    qry += StringTable.ResolveString(145203017) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                    qry += StringTable.ResolveString(145204813) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145707885)]);
                    qry += StringTable.ResolveString(145204768) + ValueConverter.Int(d[StringTable.ResolveString(145219071)]);
                    qry += StringTable.ResolveString(145202751);
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144432210))
                {
                    // This branch embeds the 145202642 value between two fragments as
                    // ValueConverter.Str returns it and adds two integers. No company id is added
                    // here, unlike every other branch in this file.
                    qry = StringTable.ResolveString(145202456) + ValueConverter.Str(d[StringTable.ResolveString(145202642)]) + StringTable.ResolveString(143290113);
                    qry += StringTable.ResolveString(145202593) + ValueConverter.Int(d[StringTable.ResolveString(145202589)]);
                    qry += StringTable.ResolveString(145202281) + ValueConverter.Int(d[StringTable.ResolveString(143152271)]);
                }
            }
            // This is the single exit for every path. When c is not a dictionary or no selector
            // value matches, an empty text is passed to ExecuteDataSet.
            return dataTier.ExecuteDataSet(qry, out e);
        }

        /// <summary>
        /// Inserting new records in database
        /// </summary>
        /// <param name="c">HybridDictionary object containing all condition</param>
        /// <param name="e">Error while executing Function</param>
        /// <returns>Identity of the new record, -99 when dates are already taken</returns>        
        int IDao.InsertData(object c, out string e)
        {
            e = string.Empty;
            string qry = string.Empty;
            // retValue carries the scalar result of the last executed statement and becomes the
            // return value.
            int retValue = 0;

            if (c is HybridDictionary)
            {
                HybridDictionary d = (HybridDictionary)c;

                // The selector value 145202216 also chooses a CheckRecordExist branch, which can
                // be called first to test for an existing record.
                if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145202216))
                {
                    #region INSERT QRY
                    // Two fixed fragments open the statement before the value list starts.
                    qry = StringTable.ResolveString(145202180);
                    qry += StringTable.ResolveString(145202200);

                    // Nineteen values follow in fixed order, with the company id second. Each
                    // value after the first is preceded by the 143288297 separator, except the
                    // last, which uses 143331851. Texts go through DBStr, decimals through Dbl and
                    // counts through Int, with DBInt for the final entry.
                    qry += StringTable.ResolveString(143004509) + ValueConverter.Int(d[StringTable.ResolveString(145210038)]);
                    qry += StringTable.ResolveString(143288297) + Users.CompanyID;
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.DBStr(d[StringTable.ResolveString(143279323)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.DBStr(d[StringTable.ResolveString(143278071)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.DBStr(d[StringTable.ResolveString(143278023)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.DBStr(d[StringTable.ResolveString(145202165)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Dbl(d[StringTable.ResolveString(144431653)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Dbl(d[StringTable.ResolveString(144431664)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(145209653)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(145209797)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(145202114)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(144431630)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Dbl(d[StringTable.ResolveString(145202130)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Dbl(d[StringTable.ResolveString(145202093)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Dbl(d[StringTable.ResolveString(145202110)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(145209569)]);
                    qry += StringTable.ResolveString(143288297) + ValueConverter.DBStr(d[StringTable.ResolveString(144431803)]);
                    qry += StringTable.ResolveString(143331851) + ValueConverter.DBInt(d[StringTable.ResolveString(144431844)]);
                    qry += StringTable.ResolveString(143141830);

                    // A further fragment starts the statements that follow the value list. They
                    // all travel in the same text and run in the same call.
                    qry += StringTable.ResolveString(145202062);

                    // This statement and the three after it are all keyed on the 143375847 value
                    // and the company id. The last three share the 143310428 joiner.
                    qry += StringTable.ResolveString(145201782) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]);
                    qry += StringTable.ResolveString(145201852) + Users.CompanyID;
                    qry += StringTable.ResolveString(145201435) + Users.CompanyID;

                    qry += StringTable.ResolveString(145201585) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]);
                    qry += StringTable.ResolveString(143310428) + Users.CompanyID;

                    qry += StringTable.ResolveString(145201392) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]);
                    qry += StringTable.ResolveString(143310428) + Users.CompanyID;

                    qry += StringTable.ResolveString(144992032) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]);
                    qry += StringTable.ResolveString(143310428) + Users.CompanyID;

                    // The closing fragment comes last, so the scalar read below is whatever this
                    // combined text returns.
                    qry += StringTable.ResolveString(144992163);

                    // ValueConverter.Int turns the scalar into the returned number. Any error text
                    // from the call lands in e.
                    retValue = ValueConverter.Int(dataTier.GetExecuteScalar(qry, out e));
                    return retValue;
                    #endregion
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144992185))
                {
                    // duplicateStr collects each date that already has a record, so one message
                    // can list them all after the loop.
                    string duplicateStr = string.Empty;
                    string firstField = string.Empty;
                    string secondField = string.Empty;

                    // firstField ends up holding the converted 144992148 value in either branch.
                    // It is placed into the statements later, between the 143208239 and 143288297
                    // fragments.
                    if (ValueConverter.Str(d[StringTable.ResolveString(144992148)]) != StringTable.ResolveString(143288085))
                    {
                        firstField = ValueConverter.Str(d[StringTable.ResolveString(144992148)]);
                    }
                    else
                    {
                        firstField = StringTable.ResolveString(143288085);
                    }
                    // secondField is set the same way from the 144991840 entry and follows
                    // firstField in every statement that uses them.
                    if (ValueConverter.Str(d[StringTable.ResolveString(144991840)]) != StringTable.ResolveString(143288085))
                    {
                        secondField = ValueConverter.Str(d[StringTable.ResolveString(144991840)]);
                    }
                    else
                    {
                        secondField = StringTable.ResolveString(143288085);
                    }

                    // A non-empty end-date entry that differs from the resolved 143288085 text
                    // selects the per-day range path. Otherwise only the single 145198149 date is
                    // handled.
                    if (ValueConverter.Str(d[StringTable.ResolveString(144991858)]) != StringTable.ResolveString(143288085) && ValueConverter.Str(d[StringTable.ResolveString(144991858)]) != string.Empty)
                    {
                        #region FROM - TO DT
                        // The start date is converted once. The end date is converted again on
                        // every pass because the loop condition calls ValueConverter.Date each
                        // time.
                        DateTime FromDt = ValueConverter.Date(d[StringTable.ResolveString(145198149)]);

                        // The range includes its end because of the <= test. For example, a start
                        // on day 1 and an end on day 3 run three passes. An end before the start
                        // runs none, leaving retValue at 0 and duplicateStr empty, so the method
                        // returns 0.
                        for (var date = FromDt; date <= ValueConverter.Date(d[StringTable.ResolveString(144991858)]); date = date.AddDays(1))
                        {
                            //Check Date Duplication
                            qry = StringTable.ResolveString(144991817) + ValueConverter.Date(date).ToString(StringTable.ResolveString(143288094));
                            // The check for a day is narrowed by the 143155480 value and the
                            // company id, so only that record's existing entries count.
                            qry += StringTable.ResolveString(144991981) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                            qry += StringTable.ResolveString(143310428) + Users.CompanyID;
                            // e is reassigned by every call inside the loop, so after the loop it
                            // holds only the latest call's error text.
                            retValue = ValueConverter.Int(dataTier.GetExecuteScalar(qry, out e));

                            // Only a zero result from the check leads to an insert. Any other
                            // number marks the day as taken.
                            if (retValue == 0)
                            {
                                #region INSERT QRY
                                // Unlike the check, the per-day statement writes the loop's
                                // current date, not the 145198149 entry. Every day in the range
                                // therefore gets its own row.
                                qry = StringTable.ResolveString(144991951);
                                qry += StringTable.ResolveString(144206537) + Users.CompanyID;
                                qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                                qry += StringTable.ResolveString(143204451) + date.ToString(StringTable.ResolveString(143288094));
                                qry += StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(144991715)]);
                                qry += StringTable.ResolveString(144991731) + ValueConverter.Int(d[StringTable.ResolveString(144991681)]);
                                qry += StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143382632)]);
                                qry += StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(144991697)]);
                                qry += StringTable.ResolveString(143208239) + firstField;
                                qry += StringTable.ResolveString(143288297) + secondField;
                                qry += StringTable.ResolveString(143331851) + ValueConverter.Int(d[StringTable.ResolveString(144991649)]);
                                qry += StringTable.ResolveString(144991671);
                                // retValue is overwritten with this statement's scalar, which then
                                // keys the byte update below.
                                retValue = ValueConverter.Int(dataTier.GetExecuteScalar(qry, out e));
                                #endregion

                                // The byte entry is optional. When it is present but not a byte[],
                                // the cast throws InvalidCastException.
                                if (d[StringTable.ResolveString(144991627)] != null)
                                {
                                    string updateQry = StringTable.ResolveString(144991335);
                                    // The parameter array is read as name, value, name, value: one
                                    // name paired with the new retValue and another with the
                                    // bytes.
                                    dataTier.ParamaterizedUpdateDB(updateQry, out e, new object[] { StringTable.ResolveString(144991461), retValue, StringTable.ResolveString(144991478), (byte[])d[StringTable.ResolveString(144991627)] });
                                }
                            }
                            else
                            {
                                // Taken days are formatted with the 143280049 pattern and get a
                                // separator appended. Nothing is written for them, and the loop
                                // moves on to the next day.
                                duplicateStr = duplicateStr + date.ToString(StringTable.ResolveString(143280049)) + StringTable.ResolveString(143331851);
                            }
                        }
                        #endregion

                        // Days that were free have already been written by now. For example, for
                        // days 1 to 3 with day 2 taken, days 1 and 3 are inserted, the message
                        // lists day 2, and the method returns -99.
                        if (duplicateStr != string.Empty)
                        {
                            // Trim strips commas and spaces from both ends, which removes the
                            // trailing separator left by the last appended date.
                            e = StringTable.ResolveString(144991437) + duplicateStr.Trim(',', ' ');
                            return -99;
                        }
                    }
                    else
                    {
                        // The single-date path writes the byte update before building the main
                        // text, so it keys on the existing 143155480 id rather than on a new
                        // result.
                        string updateQry = string.Empty;

                        if (d[StringTable.ResolveString(144991627)] != null)
                        {
                            // The update is narrowed by the formatted 145198149 date and the
                            // company id, matching the filter used later in this branch.
                            updateQry = StringTable.ResolveString(144991367) + ValueConverter.Date(d[StringTable.ResolveString(145198149)]).ToString(StringTable.ResolveString(143288094));
                            updateQry += StringTable.ResolveString(144402757) + Users.CompanyID;
                            // The bytes use the same parameter name as the other two byte updates
                            // in this method. Only the id's parameter name, 144990978, differs
                            // here.
                            dataTier.ParamaterizedUpdateDB(updateQry, out e, new object[] { StringTable.ResolveString(144990978), ValueConverter.Int(d[StringTable.ResolveString(143155480)]), StringTable.ResolveString(144991478), (byte[])d[StringTable.ResolveString(144991627)] });
                        }

                        #region INSERT QRY
                        // The first part of this text takes the same fields as the insert and is
                        // narrowed by the 143155480 id, date and company id. A second statement
                        // follows in the same call.
                        qry = StringTable.ResolveString(144990994) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                        qry += StringTable.ResolveString(144991198) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(144991715)]);
                        qry += StringTable.ResolveString(144991166) + ValueConverter.Int(d[StringTable.ResolveString(144991681)]);
                        qry += StringTable.ResolveString(144990821) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143382632)]);
                        qry += StringTable.ResolveString(144990787) + ValueConverter.Int(d[StringTable.ResolveString(144991649)]);
                        qry += StringTable.ResolveString(144990815) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(144991697)]);
                        qry += StringTable.ResolveString(145103280) + firstField;
                        qry += StringTable.ResolveString(145103245) + secondField;
                        qry += StringTable.ResolveString(144990775) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                        qry += StringTable.ResolveString(145198179) + ValueConverter.Date(d[StringTable.ResolveString(145198149)]).ToString(StringTable.ResolveString(143288094));
                        qry += StringTable.ResolveString(144402757) + Users.CompanyID;

                        qry += StringTable.ResolveString(144990737);

                        // From here on the fragments repeat the per-day statement, but use the
                        // dictionary date in place of the loop date, and the closing fragment
                        // differs.
                        qry += StringTable.ResolveString(144206537) + Users.CompanyID;
                        qry += StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(143155480)]);
                        qry += StringTable.ResolveString(143204451) + ValueConverter.Date(d[StringTable.ResolveString(145198149)]).ToString(StringTable.ResolveString(143288094));
                        qry += StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(144991715)]);
                        qry += StringTable.ResolveString(144991731) + ValueConverter.Int(d[StringTable.ResolveString(144991681)]);
                        qry += StringTable.ResolveString(143204451) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143382632)]);
                        qry += StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(144991697)]);
                        qry += StringTable.ResolveString(143208239) + firstField;
                        qry += StringTable.ResolveString(143288297) + secondField;
                        qry += StringTable.ResolveString(143331851) + ValueConverter.Int(d[StringTable.ResolveString(144991649)]);
                        qry += StringTable.ResolveString(144990485);

                        // One call runs both statements, and its scalar becomes retValue.
                        retValue = ValueConverter.Int(dataTier.GetExecuteScalar(qry, out e));
                        #endregion

                        // Here the byte update runs only when the scalar is positive. The range
                        // path, by contrast, runs it after every insert without checking retValue.
                        if (retValue > 0 && d[StringTable.ResolveString(144991627)] != null)
                        {
                            updateQry = StringTable.ResolveString(144991335);
                            dataTier.ParamaterizedUpdateDB(updateQry, out e, new object[] { StringTable.ResolveString(144991461), retValue, StringTable.ResolveString(144991478), (byte[])d[StringTable.ResolveString(144991627)] });
                        }
                    }

                    // After a range with no taken days, this is the scalar from the last day's
                    // insert. After the single-date path, it is the combined statement's scalar.
                    return retValue;
                }
            }
            // A non-dictionary input or an unmatched selector returns 0 without touching the
            // database.
            return 0;
        }

        /// <summary>
        /// Updating existing record in database
        /// </summary>
        /// <param name="c">HybridDictionary object containing all condition</param>
        /// <param name="e">Error while executing Function</param>
        /// <returns>Result of the update</returns>   
        int IDao.UpdateData(object c, out string e)
        {
            e = string.Empty;
            string qry = string.Empty;
            int retValue = 0;

            if (c is HybridDictionary)
            {
                HybridDictionary d = (HybridDictionary)c;

                // The selector value 144990709 also chooses a CheckRecordExist branch that adds a
                // condition on the same 143333753 id used here.
                if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144990709))
                {
                    #region UPDATE QRY
                    // The same eighteen keys as InsertData come first, in the same order, without
                    // the company id. The 143333753 record id comes last. A new field therefore
                    // has to be added in both methods.
                    qry = StringTable.ResolveString(144990657) + ValueConverter.Int(d[StringTable.ResolveString(145210038)]) + ""
                                               + StringTable.ResolveString(144990654) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]) + ""
                                               + StringTable.ResolveString(144990603) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143279323)]) + ""
                                               + StringTable.ResolveString(144990318) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143278071)]) + ""
                                               + StringTable.ResolveString(144990330) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143278023)]) + ""
                                               + StringTable.ResolveString(144990282) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(145202165)]) + ""
                                               + StringTable.ResolveString(144990249) + ValueConverter.Dbl(d[StringTable.ResolveString(144431653)]) + ""
                                               + StringTable.ResolveString(144990209) + ValueConverter.Dbl(d[StringTable.ResolveString(144431664)]) + ""
                                               + StringTable.ResolveString(144990233) + ValueConverter.Int(d[StringTable.ResolveString(145209653)]) + ""
                                               + StringTable.ResolveString(144990460) + ValueConverter.Int(d[StringTable.ResolveString(145209797)]) + ""
                                               + StringTable.ResolveString(144990430) + ValueConverter.Int(d[StringTable.ResolveString(145202114)]) + ""
                                               + StringTable.ResolveString(144990378) + ValueConverter.Int(d[StringTable.ResolveString(144431630)]) + ""
                                               + StringTable.ResolveString(144990349) + ValueConverter.Dbl(d[StringTable.ResolveString(145202130)]) + ""
                                               + StringTable.ResolveString(144994156) + ValueConverter.Dbl(d[StringTable.ResolveString(145202093)]) + ""
                                               + StringTable.ResolveString(144994121) + ValueConverter.Dbl(d[StringTable.ResolveString(145202110)]) + ""
                                               + StringTable.ResolveString(144994089) + ValueConverter.Int(d[StringTable.ResolveString(145209569)]) + ""
                                               + StringTable.ResolveString(144994056) + ValueConverter.DBStr(d[StringTable.ResolveString(144431803)]) + ""
                                               + StringTable.ResolveString(144994277) + ValueConverter.Int(d[StringTable.ResolveString(144431844)]) + ""
                                               + StringTable.ResolveString(144994300) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + "";
                    #endregion
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994270) || ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994225))
                {
                    // The cast lets null through, which leaves qry empty. A non-null value of
                    // another type throws InvalidCastException.
                    string[,] AttachmentContentText = (string[,])d[StringTable.ResolveString(144994190)];
                    if (AttachmentContentText != null)
                    {
                        if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994270))
                        {
                            #region UPDATE QRY
                            // The text starts with a statement keyed on the record id and company
                            // id, and the 143387411 fragment then opens room for the per-row
                            // statements appended by the loop.
                            qry = StringTable.ResolveString(144994201) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                            + StringTable.ResolveString(143310428) + Users.CompanyID + ""
                                            + StringTable.ResolveString(143387411);
                            #endregion

                            // Each row holds an id in column 0 and an amount in column 1, and only
                            // rows whose amount converts above zero are written. For example, rows
                            // {"5","0"} and {"7","3"} add one statement, for id 7.
                            for (int x = 0; x < AttachmentContentText.GetLength(0); x++)
                            {
                                if (ValueConverter.Int(AttachmentContentText[x, 1]) > 0)
                                {
                                    // This branch writes column 1 through Dbl. The sibling branch
                                    // uses Int for the same column and ends with a different
                                    // closing fragment.
                                    qry += StringTable.ResolveString(144993835) + Users.CompanyID + ""
                                         + StringTable.ResolveString(143331851) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                         + StringTable.ResolveString(143331851) + ValueConverter.Int(AttachmentContentText[x, 0]) + ""
                                         + StringTable.ResolveString(143331851) + ValueConverter.Dbl(AttachmentContentText[x, 1]) + ""
                                         + StringTable.ResolveString(143332002);
                                }
                            }
                        }
                        else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144994225))
                        {
                            // The sibling branch follows the same pattern with its own opening
                            // fragment 144993930.
                            qry = StringTable.ResolveString(144993930) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                            + StringTable.ResolveString(143310428) + Users.CompanyID + ""
                                            + StringTable.ResolveString(143387411);

                            for (int x = 0; x < AttachmentContentText.GetLength(0); x++)
                            {
                                if (ValueConverter.Int(AttachmentContentText[x, 1]) > 0)
                                {
                                    qry += StringTable.ResolveString(144993568) + Users.CompanyID + ""
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(AttachmentContentText[x, 0]) + ""
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(AttachmentContentText[x, 1]) + ""
                                          + StringTable.ResolveString(144417983);
                                }
                            }
                        }
                    }
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144993687))
                {
                    #region UPDATE QRY
                    // Both id lists arrive as comma-separated text in two separate entries and are
                    // split on commas.
                    string[] firstIds = ValueConverter.Str(d[StringTable.ResolveString(144993378)]).Split(',');
                    string[] secondIds = ValueConverter.Str(d[StringTable.ResolveString(144993400)]).Split(',');

                    // Two statements come first. One is keyed on the record id and company id, and
                    // one carries the 144993499 and 144993419 numbers with the same id and
                    // company.
                    qry = StringTable.ResolveString(144993362) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                         + StringTable.ResolveString(143254392) + Users.CompanyID + ""
                                         + StringTable.ResolveString(143290841);

                    qry += StringTable.ResolveString(144993510) + ValueConverter.Int(d[StringTable.ResolveString(144993499)]) + ""
                                         + StringTable.ResolveString(144993462) + ValueConverter.Int(d[StringTable.ResolveString(144993419)]) + ""
                                         + StringTable.ResolveString(144993122) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                         + StringTable.ResolveString(144993102) + Users.CompanyID + ""
                                         + StringTable.ResolveString(143290841);

                    if (firstIds.Length > 0)
                    {
                        // Elements that convert to 0 are skipped. For example, "4,0,9" adds
                        // statements for 4 and 9 only.
                        for (int x = 0; x < firstIds.Length; x++)
                        {
                            int id = ValueConverter.Int(firstIds[x]);
                            if (id != 0)
                            {
                                // Both loops use the same lead fragment and differ only in the
                                // closing one, 144993241 here and 144993215 below. The written row
                                // for each id therefore depends on which list it came from.
                                qry += StringTable.ResolveString(144993056) + Users.CompanyID + ""
                                     + StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                     + StringTable.ResolveString(143288297) + id + ""
                                     + StringTable.ResolveString(144993241);
                            }
                        }
                    }

                    if (secondIds.Length > 0)
                    {
                        for (int y = 0; y < secondIds.Length; y++)
                        {
                            int id = ValueConverter.Int(secondIds[y]);
                            if (id != 0)
                            {
                                qry += StringTable.ResolveString(144993056) + Users.CompanyID + ""
                                     + StringTable.ResolveString(143288297) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                     + StringTable.ResolveString(143288297) + id + ""
                                     + StringTable.ResolveString(144993215);
                            }
                        }
                    }
                    #endregion
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144418843))
                {
                    #region UPDATE QRY
                    // The first statement is keyed on the record id and company id. The second
                    // joins the company id, the record id and the 144992956 number.
                    qry = StringTable.ResolveString(144993170) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                               + StringTable.ResolveString(143254392) + Users.CompanyID;
                    qry += StringTable.ResolveString(144992775) + Users.CompanyID + ""
                                               + StringTable.ResolveString(143331851) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + ""
                                               + StringTable.ResolveString(144497102) + ValueConverter.Int(d[StringTable.ResolveString(144992956)]) + ""
                                               + StringTable.ResolveString(143290113);
                    #endregion
                }

                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144992910))
                {
                    qry = ValueConverter.Str(d[StringTable.ResolveString(143282900)]);
                }

                // This is the one execution point for every branch. An unmatched selector, or a
                // null attachment array, sends an empty text to UpdateDB.
                retValue = dataTier.UpdateDB(qry, out e);
                return retValue;
            }
            // Non-dictionary input returns 0 without any database call.
            return 0;
        }

        /// <summary>
        /// Deleting existing record in database
        /// </summary>
        /// <param name="c">HybridDictionary object containing all condition</param>
        /// <param name="e">Error while executing Function</param>
        /// <returns>Result of the update</returns>        
        int IDao.DeleteData(object c, out string e)
        {
            e = string.Empty;
            // The direct cast assumes c is a HybridDictionary. Any other type throws
            // InvalidCastException, and a null c makes the indexer below throw
            // NullReferenceException.
            HybridDictionary d = (HybridDictionary)c;
            string sQry = string.Empty;

            // The selector value 143554804 also chooses the first CheckRecordExist branch, which
            // is keyed on the same 143333753 id.
            if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143554804))
            {
                // The two branches differ only in their opening fragment. Both join the record id
                // and company id through the 143254392 fragment.
                sQry = StringTable.ResolveString(144992614) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
            }
            else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144992545))
            {
                sQry = StringTable.ResolveString(144992570) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
            }
            // When neither selector value matches, sQry is still empty when it reaches UpdateDB.
            return dataTier.UpdateDB(sQry, out e);
        }

        /// <summary>
        /// Checking if the record for the coureses currently exists
        /// </summary>
        /// <param name="c">HybridDictionary object containing all condition</param>
        /// <param name="e">Error while executing Function</param>
        /// <returns>True / False : Boolean</returns>     
        bool IDao.CheckRecordExist(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary d = (HybridDictionary)c;
                string qry = string.Empty;

                // The first check embeds the company id before the record id, the reverse of the
                // order used by DeleteData.
                if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143554804))
                {
                    qry = StringTable.ResolveString(144088382) + Users.CompanyID + ""
                                         + StringTable.ResolveString(144409902) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + "";
                    return dataTier.checkloginexist(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145202216))
                {
                    // This check compares four fields from the record being inserted, two numbers
                    // and two texts, within the company. It takes the same keys that InsertData
                    // reads for those fields.
                    qry = StringTable.ResolveString(144992725) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]) + ""
                                         + StringTable.ResolveString(144992325) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143279323)]) + ""
                                         + StringTable.ResolveString(144992260) + ValueConverter.Int(d[StringTable.ResolveString(145209797)]) + ""
                                         + StringTable.ResolveString(144992450) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143278071)]) + ""
                                         + StringTable.ResolveString(144378887) + Users.CompanyID;
                    return dataTier.checkloginexist(qry, out e);
                }
                else if (ValueConverter.Str(d[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144990709))
                {
                    // The check for the update selector repeats the four comparisons and then adds
                    // one more condition on the 143333753 record id.
                    qry = StringTable.ResolveString(144992725) + ValueConverter.Int(d[StringTable.ResolveString(143375847)]) + ""
                                         + StringTable.ResolveString(144992325) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143279323)]) + ""
                                         + StringTable.ResolveString(144992260) + ValueConverter.Int(d[StringTable.ResolveString(145209797)]) + ""
                                         + StringTable.ResolveString(144992450) + ValueConverter.StrDBSafe(d[StringTable.ResolveString(143278071)]) + ""
                                         + StringTable.ResolveString(143254392) + Users.CompanyID + ""
                                         + StringTable.ResolveString(144992441) + ValueConverter.Int(d[StringTable.ResolveString(143333753)]) + "";
                    return dataTier.checkloginexist(qry, out e);
                }
            }
            // A non-dictionary input or an unmatched selector returns false, the same result as a
            // check that finds no record.
            return false;
        }

        #endregion
    }
}
