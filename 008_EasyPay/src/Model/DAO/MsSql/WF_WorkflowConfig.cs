/*
 * Builds SQL command text for workflow configuration records and runs it through one MSDataTier
 * instance, covering the IDao select, insert, update, delete and existence-check operations. Each
 * operation accepts an object and acts only when it is a HybridDictionary; the value under
 * StringTable id 143289925, read with ValueConverter.Str, picks a branch, and the value under
 * 143226319 often picks a variant inside it. A branch concatenates resolved StringTable fragments,
 * dictionary values and Users.CompanyID into one string, then passes it to ExecuteDataSet,
 * ExecuteDataTable, GetExecuteScalar, UpdateDB or checkloginexist. Calls share no state apart from
 * the dataTier field and the Users.CompanyID value that many branches read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using EasyPay.Model;
using System.Web.SessionState;
using System.Web.Security;
using System.Web;
#region "MsSql"
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so these members can only be called through an IDao reference,
    /// never on a WF_WorkflowConfig variable. All six methods dispatch on the same dictionary key
    /// (StringTable id 143289925), so a caller chooses both the operation, by which method it
    /// calls, and the variant, by the value it stores under that key. Several keys mean different
    /// things in different branches; for example 143323589 is read as plain text in some branches
    /// and cast to a string array in others.
    /// </summary>
    public class WF_WorkflowConfig : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per DAO instance, created with the object. Every command built below is
        /// executed through it, and the errmsg it reports is handed straight back through each
        /// method's out parameter.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        /// <summary>
        /// Assembles one command in sql and makes a single ExecuteDataSet call after the whole
        /// branch ladder, so the branches only build text. If obj is not a HybridDictionary the
        /// method returns null without touching the database.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string errmsg)
        {
            // Most branches assign a first fragment and then append to it, so the order of the
            // appends is the order of the command text.
            string sql = string.Empty;
            // Filled from a small StringTable mapping in two branches and spliced into the middle
            // of a shared query shape.
            string name = string.Empty;
            // Cleared first so the out parameter is assigned and empty on the path that returns
            // null.
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                // The direct cast is safe to perform because the is test above has already
                // confirmed the type.
                HybridDictionary data = (HybridDictionary)obj;
                // First dispatch case: the entry under 143182592 is read twice as a single integer
                // and once as a comma-separated list, and CompanyID is written twice, so one
                // command carries three related statements.
                if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143182645))
                {
                    // ValueConverter.Int converts the entry before concatenation, so only integer
                    // text from this entry reaches the command here.
                    sql = StringTable.ResolveString(146560207) + ValueConverter.Int(data[StringTable.ResolveString(143182592)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
                    // The list is normalised before use: trailing commas are trimmed, the text is
                    // split on commas, each piece is converted with ValueConverter.Int through
                    // Array.ConvertAll, and the numbers are rejoined with commas. For "3,7,12,"
                    // this gives the pieces "3", "7" and "12", then the text "3,7,12".
                    sql = sql + StringTable.ResolveString(146560146) + string.Join(",", Array.ConvertAll(ValueConverter.Str(data[StringTable.ResolveString(143182592)]).TrimEnd(',').Split(','), ValueConverter.Int)) + StringTable.ResolveString(144261807);
                    // A third fragment repeats the single integer and CompanyID, then the final
                    // ExecuteDataSet call runs the three appended parts as one command.
                    sql = sql + StringTable.ResolveString(146559282) + ValueConverter.Int(data[StringTable.ResolveString(143182592)]) + StringTable.ResolveString(146559034) + Users.CompanyID;
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146559207))
                {
                    // Second dispatch case: the integer under 143333753 appears twice in the
                    // opening fragment. The discriminator under 143226319 then decides whether a
                    // further fragment with the same integer is appended.
                    sql = StringTable.ResolveString(146559230) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146559108) + ValueConverter.Int(data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143387411);
                    // Three discriminator values share the first extra fragment and a fourth value
                    // gets a different one. Any other value leaves sql with only the opening
                    // fragment.
                    if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562901) || ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562848) || ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562873))
                    {
                        // Uses the same closing fragment, 143387411, as the opening part, so both
                        // pieces end the same way.
                        sql = sql + StringTable.ResolveString(146562826) + ValueConverter.Int(data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143387411);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146563035))
                    {
                        // Differs from the previous extra fragment only in its leading text; the
                        // integer and the closing fragment are the same.
                        sql = sql + StringTable.ResolveString(146562992) + ValueConverter.Int(data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143387411);
                    }
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146562687))
                {
                    // Maps six discriminator values to six resolved names. When none matches, name
                    // stays string.Empty and the shared query below is built with nothing between
                    // its two fragments.
                    if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562901))
                    {
                        name = StringTable.ResolveString(146562655);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146563035))
                    {
                        name = StringTable.ResolveString(146562612);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                    {
                        name = StringTable.ResolveString(146562586);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562803))
                    {
                        name = StringTable.ResolveString(146562755);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562848))
                    {
                        name = StringTable.ResolveString(146562781);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562873))
                    {
                        name = StringTable.ResolveString(146562740);
                    }
                    // Shared query shape: fragment 142936867, CompanyID, fragment 144070669, the
                    // chosen name and closing fragment 143260871. SelectData builds the same
                    // prefix in three branches, so a change to the fragment order here is not
                    // picked up there.
                    sql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(144070669)
                        + name + StringTable.ResolveString(143260871);
                    // A second CompanyID-filtered fragment is appended to the same command text,
                    // so one execution covers both parts.
                    sql = sql + StringTable.ResolveString(146523697) + Users.CompanyID;
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146562691))
                {
                    // Two-way version of the mapping above. One discriminator value gets the name
                    // resolved from 146562655 and every other value gets 146562612, so this branch
                    // always assigns a name from StringTable.
                    if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                    {
                        name = StringTable.ResolveString(146562655);
                    }
                    else
                    {
                        name = StringTable.ResolveString(146562612);
                    }
                    // Same two appends as the six-way mapping branch, so the two dispatch values
                    // differ only in how name is chosen.
                    sql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(144070669)
                        + name + StringTable.ResolveString(143260871);
                    sql = sql + StringTable.ResolveString(146523697) + Users.CompanyID;
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143213644))
                {
                    // Start of a reusable query head: fragment 143228316 followed by 143392615,
                    // CompanyID and 143279983. The same head opens a later SelectDataSet branch
                    // and three SelectData branches, and each copy is followed by its own filter
                    // chain.
                    sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    // Filter chain: because it is an else-if ladder, at most one filter fragment
                    // is appended, namely the first rung whose entry is present and converts to an
                    // integer above zero. The first three rungs also require a particular
                    // discriminator value. A zero, negative or missing id skips its rung, and when
                    // several positive ids are supplied only the earliest in this order takes
                    // effect.
                    if (data.Contains(StringTable.ResolveString(143226334)) && ValueConverter.Int(data[StringTable.ResolveString(143226334)]) > 0 && ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361575))
                    {
                        // Each rung places its integer between its own opening fragment and the
                        // common closing fragment 143331888.
                        sql = sql + StringTable.ResolveString(143545544) + ValueConverter.Int(data[StringTable.ResolveString(143226334)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226297)) && ValueConverter.Int(data[StringTable.ResolveString(143226297)]) > 0 && ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143226286))
                    {
                        // Needs both a positive id under 143226297 and a matching discriminator.
                        // With the id present but a different discriminator, control moves on to
                        // the next rung.
                        sql = sql + StringTable.ResolveString(143247228) + ValueConverter.Int(data[StringTable.ResolveString(143226297)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226266)) && ValueConverter.Int(data[StringTable.ResolveString(143226266)]) > 0 && ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143226261))
                    {
                        sql = sql + StringTable.ResolveString(143250592) + ValueConverter.Int(data[StringTable.ResolveString(143226266)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143225927)) && ValueConverter.Int(data[StringTable.ResolveString(143225927)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143249515) + ValueConverter.Int(data[StringTable.ResolveString(143225927)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143225897)) && ValueConverter.Int(data[StringTable.ResolveString(143225897)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143246078) + ValueConverter.Int(data[StringTable.ResolveString(143225897)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143289972)) && ValueConverter.Int(data[StringTable.ResolveString(143289972)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143247473) + ValueConverter.Int(data[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143831965)) && ValueConverter.Int(data[StringTable.ResolveString(143831965)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143831650) + ValueConverter.Int(data[StringTable.ResolveString(143831965)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(144692849)) && ValueConverter.Int(data[StringTable.ResolveString(144692849)]) > 0)
                    {
                        // The ids under 144692849 and 144652646 use opening fragments from the
                        // 1465xxxxx range, but the rung shape is the same as the others.
                        sql = sql + StringTable.ResolveString(146562406) + ValueConverter.Int(data[StringTable.ResolveString(144692849)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(144652646)) && ValueConverter.Int(data[StringTable.ResolveString(144652646)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(146562326) + ValueConverter.Int(data[StringTable.ResolveString(144652646)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(146562446)) && ValueConverter.Int(data[StringTable.ResolveString(146562446)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143247981) + ValueConverter.Int(data[StringTable.ResolveString(146562446)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143225864)) && ValueConverter.Int(data[StringTable.ResolveString(143225864)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143251115) + ValueConverter.Int(data[StringTable.ResolveString(143225864)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226094)) && ValueConverter.Int(data[StringTable.ResolveString(143226094)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143246541) + ValueConverter.Int(data[StringTable.ResolveString(143226094)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226105)) && ValueConverter.Int(data[StringTable.ResolveString(143226105)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143252932) + ValueConverter.Int(data[StringTable.ResolveString(143226105)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226062)) && ValueConverter.Int(data[StringTable.ResolveString(143226062)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143547813) + ValueConverter.Int(data[StringTable.ResolveString(143226062)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226018)) && ValueConverter.Int(data[StringTable.ResolveString(143226018)]) > 0)
                    {
                        // Last rung; when none of the fifteen rungs applies, the command keeps
                        // only the head and moves straight to the discriminator tail.
                        sql = sql + StringTable.ResolveString(143253310) + ValueConverter.Int(data[StringTable.ResolveString(143226018)]) + StringTable.ResolveString(143331888);
                    }

                    // After the optional filter the discriminator selects the tail of the command.
                    // The ladder ends in an else, so exactly one tail is appended or substituted.
                    if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361552))
                    {
                        // The list under 146561832 is appended as text after trimming trailing
                        // commas; unlike the first dispatch case, its items are not converted one
                        // by one. For "4,8," the text written is "4,8". The same trimmed list
                        // appears four times across these three appends.
                        sql = sql + StringTable.ResolveString(146562457) + ValueConverter.Str(data[StringTable.ResolveString(146561832)]).TrimEnd(',')
                            + StringTable.ResolveString(146561793) + ValueConverter.Str(data[StringTable.ResolveString(146561832)]).TrimEnd(',') + StringTable.ResolveString(144261807);
                        // Closes with fragment 143290113 instead of 144261807, so the list sits
                        // between different fragments here.
                        sql = sql + StringTable.ResolveString(146561456) + ValueConverter.Str(data[StringTable.ResolveString(146561832)]).TrimEnd(',') + StringTable.ResolveString(143290113);
                        sql = sql + StringTable.ResolveString(146561275) + ValueConverter.Str(data[StringTable.ResolveString(146561832)]).TrimEnd(',') + StringTable.ResolveString(144261807);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361575))
                    {
                        // This tail adds a fixed fragment, then either the list or, when the list
                        // key is absent, a single integer from 143215126.
                        sql += StringTable.ResolveString(146548724);
                        // Contains checks only whether the key exists. A key that is present with
                        // an empty value still takes the list path.
                        if (data.Contains(StringTable.ResolveString(146561832)))
                        {
                            sql = sql + StringTable.ResolveString(146561456) + ValueConverter.Str(data[StringTable.ResolveString(146561832)]).TrimEnd(',') + StringTable.ResolveString(143290113);
                        }
                        else
                        {
                            // The integer from 143215126 is the same value the fallback tail at
                            // the end of this ladder uses.
                            sql = sql + StringTable.ResolveString(146547943) + ValueConverter.Int(data[StringTable.ResolveString(143215126)]);
                        }
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146547491))
                    {
                        // CompanyID is written four times across these three appends and the
                        // integer from 143333753 twice, so every statement in this tail is tied to
                        // the company.
                        sql = sql + StringTable.ResolveString(146547518) + Users.CompanyID + StringTable.ResolveString(146547428) + Users.CompanyID + StringTable.ResolveString(143288242);
                        sql = sql + StringTable.ResolveString(146546885) + ValueConverter.Int(data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144418010) + Users.CompanyID;
                        sql = sql + StringTable.ResolveString(146546830) + Users.CompanyID + StringTable.ResolveString(146550580)
                            + ValueConverter.Int(data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144866411);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(144023900))
                    {
                        // Reads the integer under 143282841, which no other branch of this method
                        // uses. SelectData reads the same key in one of its branches.
                        sql = sql + StringTable.ResolveString(146547518) + Users.CompanyID + StringTable.ResolveString(146550545);
                        sql = sql + StringTable.ResolveString(146296734) + ValueConverter.Int(data[StringTable.ResolveString(143282841)]);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143226072))
                    {
                        // The text under 146550419 is inserted twice, as ValueConverter.Str
                        // returns it, then the integer from 143228838 and a fixed closing fragment
                        // follow.
                        sql = sql + StringTable.ResolveString(146550745) + ValueConverter.Str(data[StringTable.ResolveString(146550419)])
                            + StringTable.ResolveString(146550124) + ValueConverter.Str(data[StringTable.ResolveString(146550419)]) + StringTable.ResolveString(146549591);
                        sql = sql + StringTable.ResolveString(146549562) + ValueConverter.Int(data[StringTable.ResolveString(143228838)]) + StringTable.ResolveString(146549670);
                        // A fixed fragment with no values ends this tail.
                        sql += StringTable.ResolveString(146549640);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628))
                    {
                        // Embeds the discriminator value itself and the text under 143224961 twice
                        // each, and each pair sits next to a CompanyID, so both appear in two
                        // places in the command.
                        sql = sql + StringTable.ResolveString(146549087) + Users.CompanyID
                            + StringTable.ResolveString(146548817) + ValueConverter.Str(data[StringTable.ResolveString(143226319)])
                            + StringTable.ResolveString(146548789) + ValueConverter.Str(data[StringTable.ResolveString(143224961)])
                            + StringTable.ResolveString(146548756) + Users.CompanyID
                            + StringTable.ResolveString(146552329) + ValueConverter.Str(data[StringTable.ResolveString(143226319)])
                            + StringTable.ResolveString(146552522) + ValueConverter.Str(data[StringTable.ResolveString(143224961)])
                            + StringTable.ResolveString(143288107);
                        // Reuses fragment 146549562 and the integer from 143228838, as the
                        // previous tail does, then closes with another CompanyID.
                        sql = sql + StringTable.ResolveString(146549562) + ValueConverter.Int(data[StringTable.ResolveString(143228838)])
                            + StringTable.ResolveString(143769514) + Users.CompanyID + StringTable.ResolveString(143387411);
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146552456))
                    {
                        // The integer from 143333753 is always appended in this tail. The two
                        // further statements are added only when the entry under 143185491 equals
                        // the value resolved from 143541743.
                        sql = sql + StringTable.ResolveString(146552474) + ValueConverter.Int(data[StringTable.ResolveString(143333753)]);
                        if (ValueConverter.Str(data[StringTable.ResolveString(143185491)]) == StringTable.ResolveString(143541743))
                        {
                            // Each statement repeats the same integer and adds CompanyID through
                            // fragment 144147484, the first statement twice.
                            sql = sql + StringTable.ResolveString(146552266) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                                + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(144147484) + Users.CompanyID;
                            sql = sql + StringTable.ResolveString(146551843) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                                + StringTable.ResolveString(144147484) + Users.CompanyID;
                        }
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146551942))
                    {
                        // Both variants embed the same integer, CompanyID and StrDBSafe text from
                        // 146554803 in the same order. They differ only in their opening and
                        // closing fragments, and the common CompanyID fragment after the if runs
                        // for either one.
                        if (ValueConverter.Str(data[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(143285049))
                        {
                            sql = sql + StringTable.ResolveString(146551964) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                                + StringTable.ResolveString(146554682) + Users.CompanyID
                                + StringTable.ResolveString(146554874) + ValueConverter.StrDBSafe(data[StringTable.ResolveString(146554803)])
                                + StringTable.ResolveString(146554754);
                        }
                        else
                        {
                            sql = sql + StringTable.ResolveString(146554776) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                                + StringTable.ResolveString(146554682) + Users.CompanyID
                                + StringTable.ResolveString(146554874) + ValueConverter.StrDBSafe(data[StringTable.ResolveString(146554803)])
                                + StringTable.ResolveString(146553401);
                        }
                        sql = sql + StringTable.ResolveString(146553367) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146553548))
                    {
                        // This is an assignment, not an append: this case discards the head and
                        // any filter built above and replaces sql with three CompanyID-scoped
                        // fragments.
                        sql = StringTable.ResolveString(146553508) + Users.CompanyID;
                        sql = sql + StringTable.ResolveString(146553291) + Users.CompanyID;
                        sql = sql + StringTable.ResolveString(146553030) + Users.CompanyID;
                    }
                    else
                    {
                        // Fallback tail for every other discriminator value: the discriminator
                        // text is embedded directly, followed by the integer from 143215126.
                        sql = sql + StringTable.ResolveString(146540525) + ValueConverter.Str(data[StringTable.ResolveString(143226319)]) + StringTable.ResolveString(146540286);
                        sql = sql + StringTable.ResolveString(146539761) + ValueConverter.Int(data[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(146539079);
                    }
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146553548))
                {
                    // This dispatch value resolves from 146553548, the same id that selects the
                    // assignment tail above. Here it is compared with the dispatch entry rather
                    // than with the discriminator.
                    sql = StringTable.ResolveString(146539010) + ValueConverter.Int(data[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(146542409) + Users.CompanyID
                        + StringTable.ResolveString(146542564) + ValueConverter.Str(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143290113);
                    // A CompanyID-only fragment separates the two statements that carry dictionary
                    // values.
                    sql = sql + StringTable.ResolveString(146542514) + Users.CompanyID;
                    // The integer from 143543794 and the text from 143311421 appear again in the
                    // same relative positions as in the opening fragment.
                    sql = sql + StringTable.ResolveString(146542198) + ValueConverter.Int(data[StringTable.ResolveString(143543794)])
                        + StringTable.ResolveString(146542564) + ValueConverter.Str(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146541838) + Users.CompanyID;
                    sql = sql + StringTable.ResolveString(146542019) + Users.CompanyID;
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143550545))
                {
                    // The StrDBSafe text from 143550904 and the integer from 143550504 fill the
                    // first two fragments. The last two appends add CompanyID-scoped text without
                    // dictionary values.
                    sql = StringTable.ResolveString(146542014) + ValueConverter.StrDBSafe(data[StringTable.ResolveString(143550904)]) + StringTable.ResolveString(143290360);
                    sql = sql + StringTable.ResolveString(146541645) + ValueConverter.Int(data[StringTable.ResolveString(143550504)]) + StringTable.ResolveString(143288242);
                    sql = sql + StringTable.ResolveString(146541755) + Users.CompanyID + StringTable.ResolveString(146541170);
                    sql = sql + StringTable.ResolveString(144582546) + Users.CompanyID;
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146541074))
                {
                    // One long concatenation that interleaves the integers under 143311421 and
                    // 146544412 with CompanyID many times, and ends with integers from 146543313
                    // and 143333753. Here 143311421 is read with ValueConverter.Int, whereas the
                    // previous dispatch case reads the same key with ValueConverter.Str.
                    sql = StringTable.ResolveString(146541302) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID
                        + StringTable.ResolveString(146540961) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146540558) + Users.CompanyID
                        + StringTable.ResolveString(146540794) + ValueConverter.Int(data[StringTable.ResolveString(146544412)])
                        + StringTable.ResolveString(146544616) + Users.CompanyID
                        + StringTable.ResolveString(146544559) + ValueConverter.Int(data[StringTable.ResolveString(146544412)])
                        + StringTable.ResolveString(146544616) + Users.CompanyID
                        + StringTable.ResolveString(146544311) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146543988) + ValueConverter.Int(data[StringTable.ResolveString(146544412)])
                        + StringTable.ResolveString(146543951) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146540558) + Users.CompanyID
                        + StringTable.ResolveString(146544061) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146540558) + Users.CompanyID
                        + StringTable.ResolveString(146543635) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146540558) + Users.CompanyID
                        + StringTable.ResolveString(146543775) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(146544616) + Users.CompanyID
                        + StringTable.ResolveString(146543537) + ValueConverter.Int(data[StringTable.ResolveString(146543313)])
                        + StringTable.ResolveString(146543322) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146543081) + Users.CompanyID
                        + StringTable.ResolveString(146543026);
                    // A second statement pairs fragments 144164905 and 143254392 with the first id
                    // and CompanyID, the same closing fragment the first dispatch case uses.
                    sql = sql + StringTable.ResolveString(144164905) + ValueConverter.Int(data[StringTable.ResolveString(143311421)])
                        + StringTable.ResolveString(143254392) + Users.CompanyID;
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146542712))
                {
                    // Identical, fragment for fragment, to the first variant of a SelectData
                    // branch, which returns a table instead of a data set.
                    sql = StringTable.ResolveString(146542667) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146546555) + ValueConverter.Str(data[StringTable.ResolveString(146546523)])
                        + StringTable.ResolveString(144392285) + Users.CompanyID;
                    // Adds the integer from 143334944 after the text from 146546523. SelectData
                    // builds a near-identical statement that takes its last id from 146601617
                    // instead.
                    sql = sql + StringTable.ResolveString(146546475) + ValueConverter.Int(data[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(146546586) + Users.CompanyID
                        + StringTable.ResolveString(146546262) + ValueConverter.Str(data[StringTable.ResolveString(146546523)])
                        + StringTable.ResolveString(146546225) + ValueConverter.Int(data[StringTable.ResolveString(143334944)])
                        + StringTable.ResolveString(143288242);
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143225781))
                {
                    // Second copy of the head and filter chain. It differs from the first copy in
                    // two places: its third rung has no discriminator test, and it has an extra
                    // rung for 144625636 between 143225897 and 143289972. Edits to one copy are
                    // not picked up by the others.
                    sql = StringTable.ResolveString(143228316);
                    sql = sql + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (data.Contains(StringTable.ResolveString(143226334)) && ValueConverter.Int(data[StringTable.ResolveString(143226334)]) > 0 && ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361575))
                    {
                        sql = sql + StringTable.ResolveString(143545544) + ValueConverter.Int(data[StringTable.ResolveString(143226334)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226297)) && ValueConverter.Int(data[StringTable.ResolveString(143226297)]) > 0 && ValueConverter.Str(data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143226286))
                    {
                        sql = sql + StringTable.ResolveString(143247228) + ValueConverter.Int(data[StringTable.ResolveString(143226297)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226266)) && ValueConverter.Int(data[StringTable.ResolveString(143226266)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143250592) + ValueConverter.Int(data[StringTable.ResolveString(143226266)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143225927)) && ValueConverter.Int(data[StringTable.ResolveString(143225927)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143249515) + ValueConverter.Int(data[StringTable.ResolveString(143225927)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143225897)) && ValueConverter.Int(data[StringTable.ResolveString(143225897)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143246078) + ValueConverter.Int(data[StringTable.ResolveString(143225897)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(144625636)) && ValueConverter.Int(data[StringTable.ResolveString(144625636)]) > 0)
                    {
                        // This rung exists only in this copy of the chain, so an id under
                        // 144625636 is ignored by the other copies.
                        sql = sql + StringTable.ResolveString(144625653) + ValueConverter.Int(data[StringTable.ResolveString(144625636)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143289972)) && ValueConverter.Int(data[StringTable.ResolveString(143289972)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143247473) + ValueConverter.Int(data[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143831965)) && ValueConverter.Int(data[StringTable.ResolveString(143831965)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143831650) + ValueConverter.Int(data[StringTable.ResolveString(143831965)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(144692849)) && ValueConverter.Int(data[StringTable.ResolveString(144692849)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(146562406) + ValueConverter.Int(data[StringTable.ResolveString(144692849)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(144652646)) && ValueConverter.Int(data[StringTable.ResolveString(144652646)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(146562326) + ValueConverter.Int(data[StringTable.ResolveString(144652646)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(146562446)) && ValueConverter.Int(data[StringTable.ResolveString(146562446)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143247981) + ValueConverter.Int(data[StringTable.ResolveString(146562446)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143225864)) && ValueConverter.Int(data[StringTable.ResolveString(143225864)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143251115) + ValueConverter.Int(data[StringTable.ResolveString(143225864)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226094)) && ValueConverter.Int(data[StringTable.ResolveString(143226094)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143246541) + ValueConverter.Int(data[StringTable.ResolveString(143226094)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226105)) && ValueConverter.Int(data[StringTable.ResolveString(143226105)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143252932) + ValueConverter.Int(data[StringTable.ResolveString(143226105)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226062)) && ValueConverter.Int(data[StringTable.ResolveString(143226062)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143547813) + ValueConverter.Int(data[StringTable.ResolveString(143226062)]) + StringTable.ResolveString(143331888);
                    }
                    else if (data.Contains(StringTable.ResolveString(143226018)) && ValueConverter.Int(data[StringTable.ResolveString(143226018)]) > 0)
                    {
                        sql = sql + StringTable.ResolveString(143253310) + ValueConverter.Int(data[StringTable.ResolveString(143226018)]) + StringTable.ResolveString(143331888);
                    }
                    // There is no discriminator tail here. A single closing fragment with the
                    // integer from 143185666 ends the command.
                    sql = sql + StringTable.ResolveString(146546192) + ValueConverter.Int(data[StringTable.ResolveString(143185666)]) + StringTable.ResolveString(146546086);
                }
                // The method's only database call: the text produced by the matched branch is run
                // once, and errmsg comes from the data tier.
                return dataTier.ExecuteDataSet(sql, out errmsg);
            }
            // Reached only when obj is not a HybridDictionary. A dictionary whose dispatch value
            // matches no branch still reaches the execute call above.
            return null;
        }
        /// <summary>
        /// Each branch builds query and returns the ExecuteDataTable result at once, so at most one
        /// branch runs. A non-dictionary argument, or a dispatch value that matches no branch,
        /// falls through to null.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string query = string.Empty;
            // Only one branch below uses name.
            string name = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary _data = (HybridDictionary)obj;
                if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146545871))
                {
                    // The discriminator text is written as given between two fragments and
                    // followed by CompanyID.
                    query = StringTable.ResolveString(146545830) + ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) + StringTable.ResolveString(143307410) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143185030))
                {
                    // Id from 143184739, then CompanyID and a fixed trailing fragment.
                    query = StringTable.ResolveString(146545510) + ValueConverter.Int(_data[StringTable.ResolveString(143184739)])
                          + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(146545409);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143544001))
                {
                    // Uses the same closing fragment, 143254392, as SelectDataSet's first dispatch
                    // case, here with the id from 143329470.
                    query = StringTable.ResolveString(146545635) + ValueConverter.Int(_data[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146545546))
                {
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                    {
                        query = StringTable.ResolveString(146545255) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146545394);
                    }
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                {
                    // Same head as the name-based queries in SelectDataSet, but the discriminator
                    // text itself stands where the mapped name goes, and the closing fragment is
                    // 143288107 instead of 143260871.
                    query = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(144070669)
                          + ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) + StringTable.ResolveString(143288107);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146392271))
                {
                    // Same prefix with the fixed fragment 146545372 in place of a name, so no
                    // dictionary value is used besides the dispatch entry.
                    query = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146545372);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146392202))
                {
                    // Two-way name mapping like the one in SelectDataSet, but keyed on the value
                    // from 146545287 rather than 146562575. Every other discriminator value maps
                    // to 146562612.
                    name = string.Empty;
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146545287))
                    {
                        name = StringTable.ResolveString(146562655);
                    }
                    else
                    {
                        name = StringTable.ResolveString(146562612);
                    }
                    query = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(144070669) + name + StringTable.ResolveString(143288107);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146545300))
                {
                    // Id from 143333753 followed by CompanyID through fragment 143310428.
                    query = StringTable.ResolveString(146545012) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146544952))
                {
                    // columns starts from a fixed list and can gain up to two extra fragments: one
                    // when the discriminator matches 143268429, and one when the integer under
                    // 143385592 is exactly 1. Any other integer, such as 0 or 2, adds nothing, and
                    // when both conditions hold they are applied in that order.
                    string columns = StringTable.ResolveString(146391993);
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143268429))
                    {
                        columns += StringTable.ResolveString(146544921);
                    }
                    if (ValueConverter.Int(_data[StringTable.ResolveString(143385592)]) == 1)
                    {
                        columns += StringTable.ResolveString(146391960);
                    }
                    // The accumulated column text is placed between fragments 146394855 and
                    // 143290113, after CompanyID and the id from 143333753.
                    query = StringTable.ResolveString(146545148) + Users.CompanyID + StringTable.ResolveString(146544663)
                          + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146394855)
                          + columns + StringTable.ResolveString(143290113);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146544895))
                {
                    // Same shape as the earlier id and CompanyID branch, with a different opening
                    // fragment.
                    query = StringTable.ResolveString(146544856) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597742))
                {
                    // Combines the integer from 146597472, the text under 143323589 read as a
                    // plain string, and CompanyID.
                    query = StringTable.ResolveString(146597726) + ValueConverter.Int(_data[StringTable.ResolveString(146597472)])
                          + StringTable.ResolveString(146597497) + ValueConverter.Str(_data[StringTable.ResolveString(143323589)])
                          + StringTable.ResolveString(146597457) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146393620))
                {
                    // Reuses the opening of the SelectDataSet statement built from fragments
                    // 146546475 and 146546586, and stops after CompanyID.
                    query = StringTable.ResolveString(146546475) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146546586) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597379))
                {
                    // The id comes from 146597226 and CompanyID closes the query.
                    query = StringTable.ResolveString(146597400) + ValueConverter.Int(_data[StringTable.ResolveString(146597226)]) + StringTable.ResolveString(146597185) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597154))
                {
                    query = string.Empty;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597176))
                {
                    query = string.Empty;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597128))
                {
                    query = string.Empty;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146597348))
                {
                    // The discriminator text is embedded as given after CompanyID and closed by
                    // 143274813.
                    query = StringTable.ResolveString(146597364) + Users.CompanyID + StringTable.ResolveString(146597113)
                          + ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) + StringTable.ResolveString(143274813);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144258432))
                {
                    // This branch and the next share fragment 146597027 and add no CompanyID. They
                    // differ only in which dictionary key supplies the id: 146596653 here,
                    // 146596625 in the next.
                    query = StringTable.ResolveString(146597027) + ValueConverter.Int(_data[StringTable.ResolveString(146596653)]);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146596665))
                {
                    query = StringTable.ResolveString(146597027) + ValueConverter.Int(_data[StringTable.ResolveString(146596625)]);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143331072))
                {
                    // Third copy of the head and filter chain. Its first three rungs compare the
                    // entry under 143283903 rather than the usual discriminator 143226319, so
                    // callers must set that key for those rungs to apply. Like the first copy, it
                    // has no rung for 144625636.
                    query = StringTable.ResolveString(143228316);
                    query = query + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    // The id key and the value compared are the same as in SelectDataSet's first
                    // rung; only the key holding the compared value differs.
                    if (_data.Contains(StringTable.ResolveString(143226334)) && ValueConverter.Int(_data[StringTable.ResolveString(143226334)]) > 0 && ValueConverter.Str(_data[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143361575))
                    {
                        query = query + StringTable.ResolveString(143545544) + ValueConverter.Int(_data[StringTable.ResolveString(143226334)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143226297)) && ValueConverter.Int(_data[StringTable.ResolveString(143226297)]) > 0 && ValueConverter.Str(_data[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143226286))
                    {
                        query = query + StringTable.ResolveString(143247228) + ValueConverter.Int(_data[StringTable.ResolveString(143226297)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143226266)) && ValueConverter.Int(_data[StringTable.ResolveString(143226266)]) > 0 && ValueConverter.Str(_data[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143226261))
                    {
                        query = query + StringTable.ResolveString(143250592) + ValueConverter.Int(_data[StringTable.ResolveString(143226266)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143225927)) && ValueConverter.Int(_data[StringTable.ResolveString(143225927)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143249515) + ValueConverter.Int(_data[StringTable.ResolveString(143225927)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143225897)) && ValueConverter.Int(_data[StringTable.ResolveString(143225897)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143246078) + ValueConverter.Int(_data[StringTable.ResolveString(143225897)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143289972)) && ValueConverter.Int(_data[StringTable.ResolveString(143289972)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143247473) + ValueConverter.Int(_data[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143831965)) && ValueConverter.Int(_data[StringTable.ResolveString(143831965)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143831650) + ValueConverter.Int(_data[StringTable.ResolveString(143831965)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(144692849)) && ValueConverter.Int(_data[StringTable.ResolveString(144692849)]) > 0)
                    {
                        query = query + StringTable.ResolveString(146562406) + ValueConverter.Int(_data[StringTable.ResolveString(144692849)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(144652646)) && ValueConverter.Int(_data[StringTable.ResolveString(144652646)]) > 0)
                    {
                        query = query + StringTable.ResolveString(146562326) + ValueConverter.Int(_data[StringTable.ResolveString(144652646)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(146562446)) && ValueConverter.Int(_data[StringTable.ResolveString(146562446)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143247981) + ValueConverter.Int(_data[StringTable.ResolveString(146562446)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143225864)) && ValueConverter.Int(_data[StringTable.ResolveString(143225864)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143251115) + ValueConverter.Int(_data[StringTable.ResolveString(143225864)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143226094)) && ValueConverter.Int(_data[StringTable.ResolveString(143226094)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143246541) + ValueConverter.Int(_data[StringTable.ResolveString(143226094)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143226105)) && ValueConverter.Int(_data[StringTable.ResolveString(143226105)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143252932) + ValueConverter.Int(_data[StringTable.ResolveString(143226105)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143226062)) && ValueConverter.Int(_data[StringTable.ResolveString(143226062)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143547813) + ValueConverter.Int(_data[StringTable.ResolveString(143226062)]) + StringTable.ResolveString(143331888);
                    }
                    else if (_data.Contains(StringTable.ResolveString(143226018)) && ValueConverter.Int(_data[StringTable.ResolveString(143226018)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143253310) + ValueConverter.Int(_data[StringTable.ResolveString(143226018)]) + StringTable.ResolveString(143331888);
                    }

                    // A second ladder keyed on the entry under 143331148 appends at most one tail;
                    // when its value matches none, the command ends after the filter. Most tails
                    // use the integer from 143331102.
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143268775))
                    {
                        query = query + StringTable.ResolveString(146596847) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)]) + StringTable.ResolveString(146596606);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143226034))
                    {
                        query = query + StringTable.ResolveString(146596519) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)]) + StringTable.ResolveString(146596286);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143225996))
                    {
                        query = query + StringTable.ResolveString(146595942) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)]) + StringTable.ResolveString(146599804);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143225696))
                    {
                        // This case takes its integer from 143225714 instead and has no closing
                        // fragment.
                        query = query + StringTable.ResolveString(146599713) + ValueConverter.Int(_data[StringTable.ResolveString(143225714)]);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143331252))
                    {
                        query = query + StringTable.ResolveString(146599450) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)]);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143331265))
                    {
                        query = query + StringTable.ResolveString(146599338) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)]);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143225854))
                    {
                        query = query + StringTable.ResolveString(146598777) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)]) + StringTable.ResolveString(146598597);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143331161))
                    {
                        // The dictionary key has the same StringTable id as the value just
                        // compared. Its StrDBSafe text is computed once, written five times
                        // between different fragments, and followed by the integer from 143331102.
                        string filter = ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143331161)]);
                        query = query + StringTable.ResolveString(146598575) + filter
                              + StringTable.ResolveString(142974224) + filter
                              + StringTable.ResolveString(143323989) + filter
                              + StringTable.ResolveString(146598188) + filter
                              + StringTable.ResolveString(146598397) + filter
                              + StringTable.ResolveString(146598286) + ValueConverter.Int(_data[StringTable.ResolveString(143331102)])
                              + StringTable.ResolveString(146596606);
                    }
                    // One execution for the head, the optional filter and the optional tail
                    // together.
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168))
                {
                    // CompanyID is the only value in this query.
                    query = StringTable.ResolveString(144264135) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146598128))
                {
                    // Three variants. The first is identical to the SelectDataSet statement built
                    // from 146542667. The second uses only the id and CompanyID. The third embeds
                    // the text from 146546523 between different fragments.
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                    {
                        query = StringTable.ResolveString(146542667) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146546555) + ValueConverter.Str(_data[StringTable.ResolveString(146546523)])
                              + StringTable.ResolveString(144392285) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562803))
                    {
                        query = StringTable.ResolveString(146598093) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143259089) + Users.CompanyID;
                    }
                    else
                    {
                        query = StringTable.ResolveString(146601746) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146601536) + ValueConverter.Str(_data[StringTable.ResolveString(146546523)])
                              + StringTable.ResolveString(146601507) + Users.CompanyID;
                    }
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145095761))
                {
                    // Picks a table value from the discriminator, with 143307364 as the default.
                    // Two discriminator values, 146562901 and 146601664, both map to 145751680.
                    // Several of the resolved ids used here are the same ids used elsewhere in
                    // this file as discriminator values.
                    string table = string.Empty;
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562901))
                    {
                        table = StringTable.ResolveString(145751680);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146563035))
                    {
                        table = StringTable.ResolveString(143268429);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562575))
                    {
                        table = StringTable.ResolveString(143213628);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562803))
                    {
                        table = StringTable.ResolveString(143340412);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562848))
                    {
                        table = StringTable.ResolveString(143361575);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562873))
                    {
                        table = StringTable.ResolveString(143361552);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146601498))
                    {
                        table = StringTable.ResolveString(146601712);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146601664))
                    {
                        table = StringTable.ResolveString(145751680);
                    }
                    else
                    {
                        table = StringTable.ResolveString(143307364);
                    }
                    // A non-blank entry under 143159056, as judged by ValueConverter.IsBlank,
                    // replaces the mapped value completely. The discriminator matters only when
                    // that entry is absent or blank.
                    if (_data.Contains(StringTable.ResolveString(143159056)) && !ValueConverter.IsBlank(_data[StringTable.ResolveString(143159056)]))
                    {
                        table = ValueConverter.Str(_data[StringTable.ResolveString(143159056)]);
                    }
                    // The chosen value is written as given between fragments 143948535 and
                    // 143307410, then CompanyID follows.
                    query = StringTable.ResolveString(143948535) + table + StringTable.ResolveString(143307410) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146601693))
                {
                    // query is still empty at this point, so query + ... works as a plain
                    // assignment. Both variants take ids from 143333753 and 146601617 and end with
                    // 143288242; only the first also embeds the text from 146546523.
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628))
                    {
                        query = query + StringTable.ResolveString(146546475) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146546586) + Users.CompanyID
                              + StringTable.ResolveString(146546262) + ValueConverter.Str(_data[StringTable.ResolveString(146546523)])
                              + StringTable.ResolveString(146601641) + ValueConverter.Int(_data[StringTable.ResolveString(146601617)])
                              + StringTable.ResolveString(143288242);
                    }
                    else
                    {
                        query = query + StringTable.ResolveString(146601315) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146546586) + Users.CompanyID
                              + StringTable.ResolveString(146601433) + ValueConverter.Int(_data[StringTable.ResolveString(146601617)])
                              + StringTable.ResolveString(143288242);
                    }
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143214798))
                {
                    // Two ids, from 143282841 and 143226631, and no CompanyID.
                    query = StringTable.ResolveString(146601345) + ValueConverter.Int(_data[StringTable.ResolveString(143282841)])
                          + StringTable.ResolveString(146601024) + ValueConverter.Int(_data[StringTable.ResolveString(143226631)])
                          + StringTable.ResolveString(146601051);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146600986))
                {
                    // A fixed command that uses no dictionary values.
                    query = StringTable.ResolveString(145083067);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146381099))
                {
                    // This branch and the next are CompanyID-only queries that differ in their
                    // fragment.
                    query = StringTable.ResolveString(146695025) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145003348))
                {
                    query = StringTable.ResolveString(145003309) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143546043))
                {
                    // Head plus one optional filter on 143226334, which here has no discriminator
                    // test. It is followed by a tail with the integers from 143228813 and
                    // 143543671.
                    query = StringTable.ResolveString(143228316);
                    query = query + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (_data.Contains(StringTable.ResolveString(143226334)) && ValueConverter.Int(_data[StringTable.ResolveString(143226334)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143545544) + ValueConverter.Int(_data[StringTable.ResolveString(143226334)]) + StringTable.ResolveString(143331888);
                    }
                    query = query + StringTable.ResolveString(146695980) + ValueConverter.Int(_data[StringTable.ResolveString(143228813)])
                          + StringTable.ResolveString(146601203) + ValueConverter.Int(_data[StringTable.ResolveString(143543671)])
                          + StringTable.ResolveString(146600921);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143544534))
                {
                    // Same pattern with the optional filter on 143226062 and a tail using
                    // 143544489 and the same 143543671.
                    query = StringTable.ResolveString(143228316);
                    query = query + StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);
                    if (_data.Contains(StringTable.ResolveString(143226062)) && ValueConverter.Int(_data[StringTable.ResolveString(143226062)]) > 0)
                    {
                        query = query + StringTable.ResolveString(143547813) + ValueConverter.Int(_data[StringTable.ResolveString(143226062)]) + StringTable.ResolveString(143331888);
                    }
                    query = query + StringTable.ResolveString(146600625) + ValueConverter.Int(_data[StringTable.ResolveString(143544489)])
                          + StringTable.ResolveString(146600238) + ValueConverter.Int(_data[StringTable.ResolveString(143543671)])
                          + StringTable.ResolveString(146599989);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146603836))
                {
                    // CompanyID sits between two fragments and the id from 143792894 closes the
                    // query.
                    query = StringTable.ResolveString(146603796) + Users.CompanyID + StringTable.ResolveString(146603983) + ValueConverter.Int(_data[StringTable.ResolveString(143792894)]);
                    return dataTier.ExecuteDataTable(query, out errmsg);
                }

            }
            // Reached for non-dictionary input or a dispatch value that matches no branch.
            return null;
        }
        /// <summary>
        /// Three insert branches. One builds a long command from dictionary fields, one executes
        /// caller-supplied text, and one builds a single-row command. Each returns
        /// ValueConverter.Int of the scalar from GetExecuteScalar, and the method returns 0 when no
        /// branch applies.
        /// </summary>
        int IDao.InsertData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string query = string.Empty;

            if (obj is HybridDictionary)
            {
                #region WFCONFIG
                HybridDictionary _data = (HybridDictionary)obj;

                // Inside this branch the discriminator chooses one of three layouts: a level list
                // given as a string array, a fixed pair of levels, or a general layout driven by a
                // level count.
                if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146603951))
                {
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628))
                    {
                        // The entry under 145383641 must hold a string[]: the direct cast throws
                        // InvalidCastException for any other type, and a missing entry gives null,
                        // which then fails at levels.GetLength(0).
                        string[] levels = (string[])_data[StringTable.ResolveString(145383641)];
                        // An opening fragment, then a header statement built from CompanyID, the
                        // StrDBSafe text from 143556559 and two integers. The level fragments
                        // follow it.
                        query += StringTable.ResolveString(146603904);
                        query = query + StringTable.ResolveString(146603640) + Users.CompanyID
                              + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143556559)])
                              + StringTable.ResolveString(143332080) + ValueConverter.Int(_data[StringTable.ResolveString(144319079)])
                              + StringTable.ResolveString(146603722) + ValueConverter.Int(_data[StringTable.ResolveString(146603680)])
                              + StringTable.ResolveString(146603708);
                        // columns must also be a string[]; the same array is reused for every
                        // level.
                        string[] columns = (string[])_data[StringTable.ResolveString(143323589)];
                        // Appends one level fragment for each level text, followed by its columns.
                        // Columns are split by two resolved names compared after ToLower: the
                        // level whose lowercase text equals 146603117 gets only the matching
                        // columns plus a fixed fragment, and every other level gets all remaining
                        // columns. With columns [A, X, B] where only X matches, that level gets
                        // one column fragment and each other level gets two.
                        for (int i = 0; i < levels.GetLength(0); i++)
                        {
                            query = query + StringTable.ResolveString(146603364) + Users.CompanyID + StringTable.ResolveString(146603487) + ValueConverter.Str(levels[i]) + StringTable.ResolveString(146603442);
                            if (ValueConverter.Str(levels[i]).ToLower() == StringTable.ResolveString(146603117))
                            {
                                for (int j = 0; j < columns.Length; j++)
                                {
                                    if (ValueConverter.Str(columns[j]).ToLower() == StringTable.ResolveString(143391604) || ValueConverter.Str(columns[j]).ToLower() == StringTable.ResolveString(143388314))
                                    {
                                        // columns[j] is appended as given; ToLower is used only
                                        // for the comparison.
                                        query = query + StringTable.ResolveString(146603133) + Users.CompanyID + StringTable.ResolveString(146603208) + columns[j] + StringTable.ResolveString(143287719);
                                    }
                                }
                                query = query + StringTable.ResolveString(146603182) + Users.CompanyID + StringTable.ResolveString(146602808);
                            }
                            else
                            {
                                for (int j = 0; j < columns.Length; j++)
                                {
                                    // The exact complement of the test above, so each column goes
                                    // either to the special level or to the other levels, never
                                    // both.
                                    if (ValueConverter.Str(columns[j]).ToLower() != StringTable.ResolveString(143391604) && ValueConverter.Str(columns[j]).ToLower() != StringTable.ResolveString(143388314))
                                    {
                                        query = query + StringTable.ResolveString(146603133) + Users.CompanyID + StringTable.ResolveString(146603208) + columns[j] + StringTable.ResolveString(143287719);
                                    }
                                }
                            }
                        }
                        // Closing fragment. Executing the whole command gives the scalar that
                        // becomes the method's result.
                        query += StringTable.ResolveString(146602988);
                    }
                    else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143340412))
                    {
                        // Same opening and header as the previous layout, except that fragment
                        // 146602945 replaces 146603722.
                        query += StringTable.ResolveString(146603904);
                        query = query + StringTable.ResolveString(146603640) + Users.CompanyID
                              + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143556559)])
                              + StringTable.ResolveString(143332080) + ValueConverter.Int(_data[StringTable.ResolveString(144319079)])
                              + StringTable.ResolveString(146602945) + ValueConverter.Int(_data[StringTable.ResolveString(146603680)])
                              + StringTable.ResolveString(146603708);
                        // Exactly two levels, numbered 0 and 1, each followed by every column
                        // without filtering; with three columns this appends two level fragments
                        // and six column fragments. Levels here start at 0, whereas the general
                        // layout below numbers them from 1.
                        for (int level = 0; level < 2; level++)
                        {
                            query = query + StringTable.ResolveString(146602960) + Users.CompanyID + StringTable.ResolveString(146602559) + level + StringTable.ResolveString(146602517);
                            // The cast is repeated on each pass but reads the same dictionary
                            // entry every time.
                            string[] columns = (string[])_data[StringTable.ResolveString(143323589)];
                            for (int j = 0; j < columns.Length; j++)
                            {
                                query = query + StringTable.ResolveString(146602695) + Users.CompanyID + StringTable.ResolveString(146603208) + columns[j] + StringTable.ResolveString(143287719);
                            }
                        }
                        query += StringTable.ResolveString(146602988);
                    }
                    else
                    {
                        // General layout: one header statement from CompanyID, StrDBSafe text,
                        // four integers and two strings, one of which is the discriminator itself.
                        query = StringTable.ResolveString(146602327) + Users.CompanyID
                              + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143556559)])
                              + StringTable.ResolveString(143332080) + ValueConverter.Int(_data[StringTable.ResolveString(144319079)])
                              + StringTable.ResolveString(143387862) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                              + StringTable.ResolveString(143331858) + ValueConverter.Str(_data[StringTable.ResolveString(143226319)])
                              + StringTable.ResolveString(143332080) + ValueConverter.Int(_data[StringTable.ResolveString(146603680)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146602021)])
                              + StringTable.ResolveString(143282692) + ValueConverter.Str(_data[StringTable.ResolveString(146601986)])
                              + StringTable.ResolveString(146602215);
                        // For one discriminator value, an extra statement carries eighteen
                        // integers from separate keys, separated by 143288297 and closed with
                        // CompanyID. UpdateData's matching case carries twenty-three, and its
                        // first eighteen come from the same keys in the same order.
                        if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361552))
                        {
                            query += StringTable.ResolveString(146602190);
                            query = query + StringTable.ResolveString(146589295) + ValueConverter.Int(_data[StringTable.ResolveString(146589304)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589277)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589236)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589201)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589424)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589395)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589360)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589323)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589037)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146588997)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589017)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146588976)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146588937)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589164)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589121)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589146)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589117)])
                                  + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589073)])
                                  + StringTable.ResolveString(143288297) + Users.CompanyID
                                  + StringTable.ResolveString(143290113);
                        }
                        // approvers stays null for discriminator values outside both groups below,
                        // and then no approver fragments are written.
                        string[] approvers = null;
                        string[] columns = (string[])_data[StringTable.ResolveString(143323589)];
                        // The approver list is split on commas. In this group every element is
                        // written, empty ones included, while the next group skips empty elements.
                        // For "5,9," Split yields "5", "9" and "", so this group appends three
                        // fragments and the next group two.
                        if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146545287) || ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361575) || ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361552))
                        {
                            approvers = ValueConverter.Str(_data[StringTable.ResolveString(143547119)]).Split(',');
                            for (int i = 0; i < approvers.Length; i++)
                            {
                                query = query + StringTable.ResolveString(146588779) + Users.CompanyID + StringTable.ResolveString(146602559) + ValueConverter.Int(approvers[i]) + StringTable.ResolveString(143332002);
                            }
                        }
                        else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143268429))
                        {
                            // Same split as above, but for discriminator 143268429, whose fragment
                            // 146588905 differs from this group's 146588779.
                            approvers = ValueConverter.Str(_data[StringTable.ResolveString(143547119)]).Split(',');
                            for (int i = 0; i < approvers.Length; i++)
                            {
                                if (ValueConverter.Str(approvers[i]) != string.Empty)
                                {
                                    query = query + StringTable.ResolveString(146588905) + Users.CompanyID + StringTable.ResolveString(146602559) + ValueConverter.Int(approvers[i]) + StringTable.ResolveString(143332002);
                                }
                            }
                        }
                        // The level count comes from the integer under 146390247, the same value
                        // written into the header, and levels are numbered from 1. A count of 0 or
                        // less writes no level fragments.
                        for (int level = 0; level < ValueConverter.Int(_data[StringTable.ResolveString(146390247)]); level++)
                        {
                            query = query + StringTable.ResolveString(146588817) + Users.CompanyID + StringTable.ResolveString(146602559) + (level + 1) + StringTable.ResolveString(146602517);
                            for (int j = 0; j < columns.Length; j++)
                            {
                                // level + 1 <= 1 holds only for the first level, which gets every
                                // column; later levels skip the column whose lowercase text equals
                                // the resolved 143391585. With a count of 3 and columns [A, X, B]
                                // where X matches, level 1 gets three column fragments and levels
                                // 2 and 3 get two each.
                                if (level + 1 <= 1 || ValueConverter.Str(columns[j]).ToLower() != StringTable.ResolveString(143391585))
                                {
                                    query = query + StringTable.ResolveString(146603182) + Users.CompanyID + StringTable.ResolveString(146603208) + columns[j] + StringTable.ResolveString(143287719);
                                }
                            }
                            // For discriminator 143268429 only, the last level, where level + 1
                            // equals the count, gets one extra fragment after its columns.
                            if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143268429) && level + 1 == ValueConverter.Int(_data[StringTable.ResolveString(146390247)]))
                            {
                                query = query + StringTable.ResolveString(146603182) + Users.CompanyID + StringTable.ResolveString(146588671);
                            }
                        }
                        query += StringTable.ResolveString(146602988);
                    }
                    // Shared exit for all three layouts: the scalar from GetExecuteScalar is
                    // converted with ValueConverter.Int and returned.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(query, out errmsg));
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143213601))
                {
                    // Executes the text stored under 143334080 as given, with no CompanyID added.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(ValueConverter.Str(_data[StringTable.ResolveString(143334080)]), out errmsg));
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145602949))
                {
                    // Single command built from CompanyID, three integers and two StrDBSafe texts.
                    // Suffix 145049718 is appended before it is executed for a scalar.
                    query = StringTable.ResolveString(146588587) + Users.CompanyID
                          + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)])
                          + StringTable.ResolveString(146588360) + ValueConverter.Int(_data[StringTable.ResolveString(144359101)])
                          + StringTable.ResolveString(145214084) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389698)])
                          + StringTable.ResolveString(142968962) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389717)])
                          + StringTable.ResolveString(143282923) + ValueConverter.Int(_data[StringTable.ResolveString(146588381)])
                          + StringTable.ResolveString(144594860);
                    query += StringTable.ResolveString(145049718);
                    return ValueConverter.Int(dataTier.GetExecuteScalar(query, out errmsg));
                }
                #endregion
            }
            // Returned for non-dictionary input or an unmatched dispatch value.
            return 0;
        }
        /// <summary>
        /// Five branches. The first and third run GetExecuteScalar and convert the scalar, and the
        /// others return UpdateDB's integer directly. The method returns 0 when nothing matches.
        /// </summary>
        int IDao.UpdateData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                // query starts empty and the first branch builds it only by appending, so the
                // order of the blocks below is the order of the statements.
                string query = string.Empty;
                HybridDictionary _data = (HybridDictionary)obj;
                if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146588332))
                {
                    #region "EDIT"
                    // One discriminator value first gets a statement with the id from 143333753
                    // and a row of twenty-three integers plus CompanyID. The blocks that follow
                    // still append to the same text, so for this value both parts are executed
                    // together.
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361552))
                    {
                        query = query + StringTable.ResolveString(146588289) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                        query += StringTable.ResolveString(146587975);
                        query = query + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589304)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589277)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589236)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589201)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589424)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589395)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589360)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589323)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589037)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146588997)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589017)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146588976)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146588937)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589164)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589121)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589146)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589117)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146589073)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146587819)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146587786)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146591593)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146591567)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146591521)])
                              + StringTable.ResolveString(143288297) + Users.CompanyID
                              + StringTable.ResolveString(143290113);
                    }
                    // Two discriminator values take the short update with name text, two integers,
                    // the id and the discriminator; all other values take the long form together
                    // with the approver and column handling.
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628) || ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143340412))
                    {
                        // Uses the same integer and text keys as InsertData's header, so an edit
                        // can resend the dictionary shape used for insertion.
                        query = query + StringTable.ResolveString(146591490) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143556559)])
                              + StringTable.ResolveString(146591693) + ValueConverter.Int(_data[StringTable.ResolveString(144319079)])
                              + StringTable.ResolveString(146591660) + ValueConverter.Int(_data[StringTable.ResolveString(146603680)])
                              + StringTable.ResolveString(146591629) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146548817) + ValueConverter.Str(_data[StringTable.ResolveString(143226319)])
                              + StringTable.ResolveString(144392285) + Users.CompanyID;
                    }
                    else
                    {
                        // Long form with more fields, including the level count from 146390247 and
                        // the text from 146601986, followed by the id, the discriminator and
                        // CompanyID.
                        query = query + StringTable.ResolveString(146591337) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146591416) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143556559)])
                              + StringTable.ResolveString(146591693) + ValueConverter.Int(_data[StringTable.ResolveString(144319079)])
                              + StringTable.ResolveString(146591012) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                              + StringTable.ResolveString(146590983) + ValueConverter.Int(_data[StringTable.ResolveString(146603680)])
                              + StringTable.ResolveString(146591207) + ValueConverter.Str(_data[StringTable.ResolveString(146601986)])
                              + StringTable.ResolveString(146591169) + ValueConverter.Int(_data[StringTable.ResolveString(146602021)])
                              + StringTable.ResolveString(146591159) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                              + StringTable.ResolveString(146548817) + ValueConverter.Str(_data[StringTable.ResolveString(143226319)])
                              + StringTable.ResolveString(144392285) + Users.CompanyID;
                        // columns must be a string[] here too; the cast throws for any other type.
                        string[] columns = (string[])_data[StringTable.ResolveString(143323589)];
                        string[] approvers = null;
                        // Same discriminator group as InsertData's first approver group. The level
                        // count and id are written first, then four fragments for each column
                        // around the column name and CompanyID.
                        if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146545287) || ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361575) || ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143361552))
                        {
                            approvers = ValueConverter.Str(_data[StringTable.ResolveString(143547119)]).Split(',');
                            query = query + StringTable.ResolveString(146591120) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                                  + StringTable.ResolveString(146590833) + Users.CompanyID
                                  + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(146590884);
                            for (int i = 0; i < columns.Length; i++)
                            {
                                query = query + StringTable.ResolveString(146590872) + columns[i] + StringTable.ResolveString(143274813);
                                query += StringTable.ResolveString(146590576);
                                query = query + StringTable.ResolveString(146590525) + Users.CompanyID + StringTable.ResolveString(146590607) + columns[i] + StringTable.ResolveString(143287719);
                                query += StringTable.ResolveString(146590311);
                            }
                            // First approver pass. When the split list is exactly one empty
                            // element, as Split gives for an empty string, a single fragment keyed
                            // on the id is written instead of approver rows. Otherwise each
                            // element, empty ones included, produces a fragment with CompanyID,
                            // the id and the approver.
                            for (int i = 0; i < approvers.Length; i++)
                            {
                                if (approvers.Length == 1 && ValueConverter.Str(approvers[i]) == string.Empty)
                                {
                                    query = query + StringTable.ResolveString(146590324) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                                }
                                else
                                {
                                    query = query + StringTable.ResolveString(146590213) + Users.CompanyID
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(approvers[i])
                                          + StringTable.ResolveString(143332002);
                                }
                            }
                            // Fixed statements with the level count and id follow, then a fragment
                            // keyed on the id alone.
                            query = query + StringTable.ResolveString(146590395) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                                  + StringTable.ResolveString(146590055) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(146590190);
                            query = query + StringTable.ResolveString(146589790) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(144500118);
                            query = query + StringTable.ResolveString(146590324) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                            // Second approver pass: only non-empty elements produce fragments, so
                            // an empty list leaves just the id fragment written before it. Suffix
                            // 144222214 closes the block.
                            for (int i = 0; i < approvers.Length; i++)
                            {
                                if (ValueConverter.Str(approvers[i]) != string.Empty)
                                {
                                    query = query + StringTable.ResolveString(146590213) + Users.CompanyID
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(approvers[i])
                                          + StringTable.ResolveString(143332002);
                                }
                            }
                            query += StringTable.ResolveString(144222214);
                        }
                        else if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143268429))
                        {
                            // Variant for discriminator 143268429. It has the same overall order
                            // as the group above, but different fragments around the columns, an
                            // extra statement keyed on the id, and a final statement built from
                            // the level count, id and CompanyID.
                            approvers = ValueConverter.Str(_data[StringTable.ResolveString(143547119)]).Split(',');
                            query = query + StringTable.ResolveString(146591120) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                                  + StringTable.ResolveString(146590833) + Users.CompanyID
                                  + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(146590884);
                            query = query + StringTable.ResolveString(146589746) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146593613);
                            for (int i = 0; i < columns.Length; i++)
                            {
                                query = query + StringTable.ResolveString(146590872) + columns[i] + StringTable.ResolveString(143274813);
                                query += StringTable.ResolveString(146590576);
                                query = query + StringTable.ResolveString(146593581) + Users.CompanyID + StringTable.ResolveString(146590607) + columns[i] + StringTable.ResolveString(143287719);
                                query += StringTable.ResolveString(146590311);
                            }
                            query = query + StringTable.ResolveString(146593715) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(146593687);
                            query = query + StringTable.ResolveString(146590525) + Users.CompanyID + StringTable.ResolveString(146593383);
                            // Same single-empty-element rule as the other group, with fragments
                            // 146593363 and 146593311 instead.
                            for (int i = 0; i < approvers.Length; i++)
                            {
                                if (approvers.Length == 1 && ValueConverter.Str(approvers[i]) == string.Empty)
                                {
                                    query = query + StringTable.ResolveString(146593363) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                                }
                                else
                                {
                                    query = query + StringTable.ResolveString(146593311) + Users.CompanyID
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(approvers[i])
                                          + StringTable.ResolveString(143332002);
                                }
                            }
                            query = query + StringTable.ResolveString(146590395) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                                  + StringTable.ResolveString(146590055) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(146593414) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)])
                                  + StringTable.ResolveString(146593219) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                  + StringTable.ResolveString(146592810) + Users.CompanyID
                                  + StringTable.ResolveString(146592986);
                            query = query + StringTable.ResolveString(146589790) + ValueConverter.Int(_data[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(144500118);
                            query = query + StringTable.ResolveString(146592917) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                            // Non-empty approvers only, using fragment 146588905, which InsertData
                            // also uses for this discriminator.
                            for (int i = 0; i < approvers.Length; i++)
                            {
                                if (ValueConverter.Str(approvers[i]) != string.Empty)
                                {
                                    query = query + StringTable.ResolveString(146588905) + Users.CompanyID
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                                          + StringTable.ResolveString(143331851) + ValueConverter.Int(approvers[i])
                                          + StringTable.ResolveString(143332002);
                                }
                            }
                            query += StringTable.ResolveString(144222214);
                        }
                    }
                    #endregion
                    // Whichever discriminator applied, the accumulated text is executed once and
                    // the scalar is converted with ValueConverter.Int.
                    return ValueConverter.Int(dataTier.GetExecuteScalar(query, out errmsg));
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146592592))
                {
                    // Two discriminator values take the shorter field list. The other form adds
                    // the integers from 146378138 and 146378092 and the text from 146378067, and
                    // uses different fragments for some shared fields. Both forms end with the id
                    // from 144003323.
                    if (ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(143213628) || ValueConverter.Str(_data[StringTable.ResolveString(143226319)]) == StringTable.ResolveString(146562803))
                    {
                        query = StringTable.ResolveString(146592565) + ValueConverter.Int(_data[StringTable.ResolveString(144005600)])
                            + StringTable.ResolveString(146592767) + ValueConverter.Int(_data[StringTable.ResolveString(143226034)])
                            + StringTable.ResolveString(146592728) + ValueConverter.Int(_data[StringTable.ResolveString(143225696)])
                            + StringTable.ResolveString(146377832) + ValueConverter.Int(_data[StringTable.ResolveString(146377815)])
                            + StringTable.ResolveString(146592644) + ValueConverter.Int(_data[StringTable.ResolveString(143014808)])
                            + StringTable.ResolveString(146592356) + ValueConverter.Int(_data[StringTable.ResolveString(146377590)])
                            + StringTable.ResolveString(146592323) + ValueConverter.Int(_data[StringTable.ResolveString(143225996)])
                            + StringTable.ResolveString(146592310) + ValueConverter.Int(_data[StringTable.ResolveString(143383042)])
                            + StringTable.ResolveString(146592276) + ValueConverter.Int(_data[StringTable.ResolveString(146378167)])
                            + StringTable.ResolveString(146592500) + ValueConverter.Int(_data[StringTable.ResolveString(146592475)])
                            + StringTable.ResolveString(146592444) + ValueConverter.Int(_data[StringTable.ResolveString(144003323)]);
                    }
                    else
                    {
                        query = StringTable.ResolveString(146592565) + ValueConverter.Int(_data[StringTable.ResolveString(144005600)])
                            + StringTable.ResolveString(146592767) + ValueConverter.Int(_data[StringTable.ResolveString(143226034)])
                            + StringTable.ResolveString(146592728) + ValueConverter.Int(_data[StringTable.ResolveString(143225696)])
                            + StringTable.ResolveString(146377832) + ValueConverter.Int(_data[StringTable.ResolveString(146377815)])
                            + StringTable.ResolveString(146592644) + ValueConverter.Int(_data[StringTable.ResolveString(143014808)])
                            + StringTable.ResolveString(146592356) + ValueConverter.Int(_data[StringTable.ResolveString(146377590)])
                            + StringTable.ResolveString(146592323) + ValueConverter.Int(_data[StringTable.ResolveString(143225996)])
                            + StringTable.ResolveString(146592310) + ValueConverter.Int(_data[StringTable.ResolveString(143383042)])
                            + StringTable.ResolveString(146592103) + ValueConverter.Int(_data[StringTable.ResolveString(146378167)])
                            + StringTable.ResolveString(146592068) + ValueConverter.Int(_data[StringTable.ResolveString(146378138)])
                            + StringTable.ResolveString(146592500) + ValueConverter.Int(_data[StringTable.ResolveString(146592475)])
                            + StringTable.ResolveString(146592090) + ValueConverter.Int(_data[StringTable.ResolveString(146378092)])
                            + StringTable.ResolveString(146592005) + ValueConverter.Str(_data[StringTable.ResolveString(146378067)])
                            + StringTable.ResolveString(146592024) + ValueConverter.Int(_data[StringTable.ResolveString(144003323)]);
                    }
                    // Returns UpdateDB's result directly rather than a converted scalar.
                    return dataTier.UpdateDB(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146592194))
                {
                    // The integer under 146377214 is written first, and ValueConverter.Bool of the
                    // same entry then chooses between a full field list and the fixed fragment
                    // 146591949. The id from 143333753 closes the statement in either case.
                    query = StringTable.ResolveString(146592163) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)]);
                    if (ValueConverter.Bool(_data[StringTable.ResolveString(146377214)]))
                    {
                        query = query + StringTable.ResolveString(146591819) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)])
                              + StringTable.ResolveString(146377955) + ValueConverter.Int(_data[StringTable.ResolveString(144359101)])
                              + StringTable.ResolveString(146377924) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(142711312)])
                              + StringTable.ResolveString(146377894) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146377862)])
                              + StringTable.ResolveString(146591785) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389698)])
                              + StringTable.ResolveString(146376859) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389717)])
                              + StringTable.ResolveString(146591803) + ValueConverter.Int(_data[StringTable.ResolveString(146588381)])
                              + StringTable.ResolveString(146591768) + ValueConverter.Int(_data[StringTable.ResolveString(146591997)])
                              + StringTable.ResolveString(143545537);
                    }
                    else
                    {
                        query += StringTable.ResolveString(146591949);
                    }
                    query = query + StringTable.ResolveString(146595627) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146595600))
                {
                    // Builds several CompanyID-scoped statements in order, then the same
                    // Bool-driven field list as the previous branch, then a statement keyed on the
                    // StrDBSafe text from 143323589, and finally either a full insert or a short
                    // one depending on the same Bool reading.
                    query = StringTable.ResolveString(146595837);
                    // The integer from 145186439 is read only in this branch.
                    query = query + StringTable.ResolveString(146595426) + Users.CompanyID
                          + StringTable.ResolveString(146595555) + Users.CompanyID
                          + StringTable.ResolveString(146595199) + ValueConverter.Int(_data[StringTable.ResolveString(145186439)])
                          + StringTable.ResolveString(146595108);
                    query = query + StringTable.ResolveString(146595278) + Users.CompanyID
                          + StringTable.ResolveString(146594861) + Users.CompanyID
                          + StringTable.ResolveString(146594658);
                    query = query + StringTable.ResolveString(146594762) + Users.CompanyID
                          + StringTable.ResolveString(146594316) + Users.CompanyID
                          + StringTable.ResolveString(146594164) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)])
                          + StringTable.ResolveString(146594122);
                    // From here to the end of the Bool branch, the text repeats the previous
                    // branch's statement with a different opening fragment, 146594249.
                    query = query + StringTable.ResolveString(146594249) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)]);
                    if (ValueConverter.Bool(_data[StringTable.ResolveString(146377214)]))
                    {
                        query = query + StringTable.ResolveString(146591819) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)])
                              + StringTable.ResolveString(146377955) + ValueConverter.Int(_data[StringTable.ResolveString(144359101)])
                              + StringTable.ResolveString(146377924) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(142711312)])
                              + StringTable.ResolveString(146377894) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146377862)])
                              + StringTable.ResolveString(146591785) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389698)])
                              + StringTable.ResolveString(146376859) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389717)])
                              + StringTable.ResolveString(146591803) + ValueConverter.Int(_data[StringTable.ResolveString(146588381)])
                              + StringTable.ResolveString(146591768) + ValueConverter.Int(_data[StringTable.ResolveString(146591997)])
                              + StringTable.ResolveString(143545537);
                    }
                    else
                    {
                        query += StringTable.ResolveString(146591949);
                    }
                    // The entry under 143323589 goes through StrDBSafe here, whereas InsertData
                    // casts the same key to a string array.
                    query = query + StringTable.ResolveString(146594197) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143323589)])
                          + StringTable.ResolveString(143307410) + Users.CompanyID;
                    // Second check of the same Bool value. Both checks give the same answer
                    // because the dictionary is not changed in between.
                    if (ValueConverter.Bool(_data[StringTable.ResolveString(146377214)]))
                    {
                        // Full insert: eight values from the dictionary, four of them StrDBSafe
                        // texts, in the same key order as the update list above.
                        query = query + StringTable.ResolveString(146593828) + Users.CompanyID
                              + StringTable.ResolveString(146581280) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143323589)])
                              + StringTable.ResolveString(143282923) + ValueConverter.Int(_data[StringTable.ResolveString(146377214)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(144359101)])
                              + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(142711312)])
                              + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146377862)])
                              + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389698)])
                              + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(146389717)])
                              + StringTable.ResolveString(143282923) + ValueConverter.Int(_data[StringTable.ResolveString(146588381)])
                              + StringTable.ResolveString(143288297) + ValueConverter.Int(_data[StringTable.ResolveString(146591997)])
                              + StringTable.ResolveString(146581263);
                    }
                    else
                    {
                        // Short insert with only CompanyID and the StrDBSafe text.
                        query = query + StringTable.ResolveString(146581441) + Users.CompanyID
                              + StringTable.ResolveString(146581192) + ValueConverter.StrDBSafe(_data[StringTable.ResolveString(143323589)])
                              + StringTable.ResolveString(146581172);
                    }
                    // Closing fragment; the result is the converted scalar, as in InsertData.
                    query += StringTable.ResolveString(146580836);
                    return ValueConverter.Int(dataTier.GetExecuteScalar(query, out errmsg));
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146580801))
                {
                    // levels must be a two-dimensional string array. Only row 0 is read: [0,0] is
                    // used as text and [0,1] as an integer. An array without a row 0 throws
                    // IndexOutOfRangeException.
                    string[,] levels = (string[,])_data[StringTable.ResolveString(145383641)];
                    string[] columns = (string[])_data[StringTable.ResolveString(143323589)];
                    query = StringTable.ResolveString(146580826) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                          + StringTable.ResolveString(146580546) + ValueConverter.Str(levels[0, 0])
                          + StringTable.ResolveString(146580531);
                    // Level number [0,1], CompanyID, the id and the level text [0,0] open the
                    // column section.
                    query = query + StringTable.ResolveString(146591120) + ValueConverter.Int(levels[0, 1])
                          + StringTable.ResolveString(146580708) + Users.CompanyID
                          + StringTable.ResolveString(143331851) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                          + StringTable.ResolveString(146580261) + ValueConverter.Str(levels[0, 0])
                          + StringTable.ResolveString(146580287);
                    // Every column except the one whose lowercase text equals the resolved
                    // 143391585 produces a fragment that names the column three times and
                    // CompanyID twice.
                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (ValueConverter.Str(columns[i]).ToLower() != StringTable.ResolveString(143391585))
                        {
                            query = query + StringTable.ResolveString(146580461) + columns[i]
                                  + StringTable.ResolveString(146580383) + Users.CompanyID
                                  + StringTable.ResolveString(146590607) + columns[i]
                                  + StringTable.ResolveString(146580210) + Users.CompanyID
                                  + StringTable.ResolveString(146590607) + columns[i]
                                  + StringTable.ResolveString(146579768);
                        }
                    }
                    // The closing statement repeats [0,1], the id and [0,0], the same values the
                    // opening statement used.
                    query = query + StringTable.ResolveString(146590395) + ValueConverter.Int(levels[0, 1])
                          + StringTable.ResolveString(146579720) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)])
                          + StringTable.ResolveString(146579858) + ValueConverter.Str(levels[0, 0])
                          + StringTable.ResolveString(146579570);
                    // The result of UpdateDB is returned as is.
                    return dataTier.UpdateDB(query, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143554237))
                {
                    // Runs caller-supplied text through UpdateDB unchanged.
                    query = ValueConverter.Str(_data[StringTable.ResolveString(143334080)]);
                    return dataTier.UpdateDB(query, out errmsg);
                }
            }
            // Returned for non-dictionary input or an unmatched dispatch value.
            return 0;
        }
        /// <summary>
        /// Three delete branches. Each is one fragment plus one integer id with no CompanyID,
        /// executed with UpdateDB, whose result is returned; otherwise the method returns 0.
        /// </summary>
        int IDao.DeleteData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary _data = (HybridDictionary)obj;
                if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146579628))
                {
                    // The id comes from 143333753, the key most branches in this file use for the
                    // main record id.
                    string qstr = StringTable.ResolveString(146579585) + ValueConverter.Int(_data[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(qstr, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423709))
                {
                    // This dispatch value and id key match CheckRecordExist's second branch
                    // (144423709, 146380264). The next branch pairs with it in the same way
                    // through 146380225 and 146379872.
                    string qstr = StringTable.ResolveString(146380066) + ValueConverter.Int(_data[StringTable.ResolveString(146380264)]);
                    return dataTier.UpdateDB(qstr, out errmsg);
                }
                else if (ValueConverter.Str(_data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146380225))
                {
                    string qstr = StringTable.ResolveString(146380198) + ValueConverter.Int(_data[StringTable.ResolveString(146379872)]);
                    return dataTier.UpdateDB(qstr, out errmsg);
                }
            }
            // Reached for non-dictionary input or an unmatched dispatch value.
            return 0;
        }
        /// <summary>
        /// Four branches each start from a fragment with the integer under 143014808. When the
        /// entry under 143263518 equals the value resolved from 143282086, a second clause with
        /// another id is appended. The result is checkloginexist's boolean, and false when nothing
        /// applies.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string query = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary data = (HybridDictionary)obj;
                if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
                {
                    query = StringTable.ResolveString(146583375) + ValueConverter.Int(data[StringTable.ResolveString(143014808)]);
                    // The flag is compared as text, so it must match the resolved value exactly.
                    // Any other value leaves only the first clause.
                    if (ValueConverter.Str(data[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        query = query + StringTable.ResolveString(146583322) + ValueConverter.Int(data[StringTable.ResolveString(146583493)]);
                    }
                    // Returns the data tier's answer directly, with errmsg taken from the same
                    // call.
                    return dataTier.checkloginexist(query, out errmsg);
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423709))
                {
                    // Same pattern with fragments 146380010 and 146379907 and the id from
                    // 146380264.
                    query = StringTable.ResolveString(146380010) + ValueConverter.Int(data[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(data[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        query = query + StringTable.ResolveString(146379907) + ValueConverter.Int(data[StringTable.ResolveString(146380264)]);
                    }
                    return dataTier.checkloginexist(query, out errmsg);
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146380225))
                {
                    // Same pattern with fragments 146379618 and 146379583 and the id from
                    // 146379872.
                    query = StringTable.ResolveString(146379618) + ValueConverter.Int(data[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(data[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        query = query + StringTable.ResolveString(146379583) + ValueConverter.Int(data[StringTable.ResolveString(146379872)]);
                    }
                    return dataTier.checkloginexist(query, out errmsg);
                }
                else if (ValueConverter.Str(data[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146583508))
                {
                    // Only this branch adds CompanyID, and it places it before the optional
                    // clause. The optional id here comes from 143333753.
                    query = StringTable.ResolveString(146583461) + ValueConverter.Int(data[StringTable.ResolveString(143014808)])
                          + StringTable.ResolveString(143259089) + Users.CompanyID;
                    if (ValueConverter.Str(data[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086))
                    {
                        query = query + StringTable.ResolveString(146583322) + ValueConverter.Int(data[StringTable.ResolveString(143333753)]);
                    }
                    return dataTier.checkloginexist(query, out errmsg);
                }
            }
            // Returned for non-dictionary input or an unmatched dispatch value.
            return false;
        }
    }
}
#endregion
