/*
 * Turns a HybridDictionary of request values into SQL command text and runs it through one
 * MSDataTier, implementing IDao's table select, data-set select, insert, update, delete and
 * existence-check calls explicitly. Every method reads the same dictionary entry (key 143289925)
 * and compares it with resolved values to pick a branch. Each branch then concatenates fixed
 * StringTable fragments with values converted by ValueConverter: text values pass through
 * EscapeSql, and integers are appended as converted numbers. The finished text goes to a single
 * dataTier call, and its result and error message are returned unchanged. Several selector values
 * are shared across methods: CheckRecordExist reuses the three insert selectors and the two delete
 * selectors.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using System;
    using System.Collections.Specialized;
    using System.Data;

    /// <summary>
    /// Every member is an explicit IDao implementation, so callers reach them only through an IDao
    /// reference, not through a TS_ProjectActivity variable.
    /// </summary>
    public class TS_ProjectActivity : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns its own data tier, and every command text built below is executed
        /// through it; this is the only state kept between calls.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        /// <summary>
        /// Doubles every single quote, so a value such as O'Neil becomes O''Neil before it is
        /// placed between the fragments around it. A null input is returned as null. Only text
        /// values pass through here; integers are formatted by ValueConverter.Int instead.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Picks one command text by the selector entry, executes it with ExecuteDataTable and
        /// returns the table and its error. An argument that is not a HybridDictionary, including
        /// null, returns null with an empty error and runs nothing.
        /// </summary>
        DataTable IDao.SelectData(object roparamaters, out string error)
        {
            string commandtext = string.Empty;
            error = string.Empty;
            // The `is` test is false for null, so a null argument falls straight to the final
            // return.
            if (roparamaters is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)roparamaters;

                // HybridDictionary's indexer yields null for a missing key before
                // ValueConverter.Str converts it. The selector comparisons are exact and
                // case-sensitive; only the mode checks further down lower-case their input.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973364))
                {
                    commandtext = StringTable.ResolveString(145021262);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145060819))
                {
                    // The integer from key 145711253 sits between two fragments, and the suffix
                    // depends on two flags. Setting flag 145060429, or setting neither flag,
                    // appends the same fragment 145060434. Only flag 145060411 on its own changes
                    // the text, by adding fragment 145060362 and the integer from key 145637664.
                    // If both flags are set, the first one wins.
                    commandtext = StringTable.ResolveString(145060783) + ValueConverter.Int(dictionary[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(145060753);
                    if (ValueConverter.Bool(dictionary[StringTable.ResolveString(145060429)]))
                    {
                        commandtext = commandtext + StringTable.ResolveString(145060434);
                    }
                    else if (ValueConverter.Bool(dictionary[StringTable.ResolveString(145060411)]))
                    {
                        commandtext = commandtext + StringTable.ResolveString(145060362) + ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]);
                    }
                    else
                    {
                        commandtext = commandtext + StringTable.ResolveString(145060434);
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145060591))
                {
                    // The integer from key 143333753 closes the text. The same entry ends several
                    // other select commands and every update and delete command.
                    commandtext = StringTable.ResolveString(145060603) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145060493))
                {
                    commandtext = StringTable.ResolveString(145060505);
                    // A value of 0 or below leaves only the base text. A positive value, say 7,
                    // appends fragment 145060313 followed by 7.
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(143150385)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145060313) + ValueConverter.Int(dictionary[StringTable.ResolveString(143150385)]);
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145060282))
                {
                    // A second entry (key 143307671) picks between two fixed texts. It is compared
                    // without lower-casing here, while the later branches lower-case it first. A
                    // value matching neither case leaves commandtext empty.
                    if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145060247))
                    {
                        commandtext = StringTable.ResolveString(145059943) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                    }
                    else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]) == StringTable.ResolveString(145059881))
                    {
                        commandtext = StringTable.ResolveString(145059897) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145060035))
                {
                    commandtext = StringTable.ResolveString(145060063);
                    // Same positive-only filter as the earlier branch, with fragment 145063736 in
                    // place of 145060313.
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(143150385)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145063736) + ValueConverter.Int(dictionary[StringTable.ResolveString(143150385)]);
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145063909))
                {
                    // Produces exactly the text of the second sub-case of the previous mode
                    // branch, from the same fragment and the same integer entry, without
                    // consulting key 143307671.
                    commandtext = StringTable.ResolveString(145059897) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145063921))
                {
                    // The text from key 143177181 is split on '|'. The token count and the
                    // lower-cased tokens after the first decide which fragments are joined;
                    // tokens[0] is never compared. For example "x|y" gives two tokens, "x|y|z"
                    // gives three, and text with no '|' gives one.
                    string tokenText = ValueConverter.Str(dictionary[StringTable.ResolveString(143177181)]);
                    string[] tokens = tokenText.Split(new char[] { '|' });
                    // When flag 145063874 is set, the tokens are ignored and one of two fixed
                    // texts is chosen by the lower-cased value of key 143307671. Any other mode
                    // value leaves commandtext empty.
                    if (ValueConverter.Bool(dictionary[StringTable.ResolveString(145063874)]))
                    {
                        // Value 145063889 selects the first mode here and is reused later as a
                        // token value; 145063619 selects the second mode.
                        if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063889))
                        {
                            commandtext = StringTable.ResolveString(145063841);
                        }
                        else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063619))
                        {
                            commandtext = StringTable.ResolveString(145063635);
                        }
                    }
                    else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063889))
                    {
                        // A single token selects a fixed text. Only two or more tokens reach the
                        // composed form below, so indexing tokens[1] there stays in range.
                        if (tokens.Length == 1)
                        {
                            commandtext = StringTable.ResolveString(145063368);
                        }
                        else
                        {
                            // Worked paths, naming fragments by number. Two tokens with tokens[1]
                            // equal to 145062745 give 145063157, 145062697, 145062805 and
                            // 145062512, then 145062561, the integer from key 145062266, and
                            // 145062228. Three or more tokens with that value give the same first
                            // four fragments plus 145062411, then the integers from keys 145062266
                            // and 145637664 placed between 145062358, 145062333 and 145061999.
                            commandtext = StringTable.ResolveString(145063157);
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745))
                            {
                                commandtext = commandtext + StringTable.ResolveString(145062697);
                            }
                            else
                            {
                                // Any tokens[1] other than 145062745 takes this fragment. A
                                // tokens[1] that matches neither compared value ends with only
                                // 145062805 after it.
                                commandtext = commandtext + StringTable.ResolveString(145062867);
                            }
                            // Appended on every multi-token path of this mode, between the
                            // fragment chosen above and the conditional pieces that follow.
                            commandtext = commandtext + StringTable.ResolveString(145062805);
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745))
                            {
                                commandtext = commandtext + StringTable.ResolveString(145062512);
                            }
                            // With tokens[1] equal to 143324888, only exactly two tokens add
                            // anything: fragment 145062411 here and the integer from key 145637664
                            // further down. Three or more tokens with that value add nothing after
                            // 145062805.
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(143324888) && tokens.Length == 2)
                            {
                                commandtext = commandtext + StringTable.ResolveString(145062411);
                            }
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && tokens.Length > 2)
                            {
                                commandtext = commandtext + StringTable.ResolveString(145062411);
                            }
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && tokens.Length == 2)
                            {
                                // string.Concat over an object array calls ToString on the
                                // integer, so the text matches what the + operator builds in the
                                // other branches.
                                commandtext = string.Concat(new object[] {
                                    commandtext, StringTable.ResolveString(145062561), ValueConverter.Int(dictionary[StringTable.ResolveString(145062266)]), StringTable.ResolveString(145062228)
                                });
                            }
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(143324888) && tokens.Length == 2)
                            {
                                // Pairs with the 145062411 fragment added under the same condition
                                // above. Both need tokens[1] equal to 143324888 and exactly two
                                // tokens.
                                commandtext = commandtext + StringTable.ResolveString(145062194) + ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]);
                            }
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && tokens.Length > 2)
                            {
                                commandtext = commandtext + StringTable.ResolveString(145062358) + ValueConverter.Int(dictionary[StringTable.ResolveString(145062266)]);
                                commandtext = commandtext + StringTable.ResolveString(145062333) + ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]);
                                commandtext = commandtext + StringTable.ResolveString(145061999);
                            }
                        }
                    }
                    else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063619))
                    {
                        // The second mode also uses a fixed text for one token. With two or more
                        // tokens it builds three parts in order: a first section chosen here,
                        // separator 145048693, then conditional tail fragments and integer values.
                        if (tokens.Length == 1)
                        {
                            commandtext = StringTable.ResolveString(145061908);
                        }
                        else
                        {
                            commandtext = StringTable.ResolveString(145049346);
                            // Three or four tokens compare tokens[1] and tokens[2]. Two tokens, or
                            // five and more, fall to the else branch, whose checks all require
                            // exactly two. Five or more tokens therefore always take 145062867 and
                            // 145049011, and nothing is added after 145048693.
                            if (tokens.Length == 3 || tokens.Length == 4)
                            {
                                // Two ordered pairs have their own fragment: tokens[1] 145062745
                                // with tokens[2] 143324888 takes 145049489, and tokens[1]
                                // 145063889 with tokens[2] 143324888 takes 145049117. Every other
                                // pair builds two fragments, the first chosen by tokens[2] and the
                                // second by tokens[1].
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(143324888))
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145049489);
                                }
                                else if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(143324888))
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145049117);
                                }
                                else
                                {
                                    // For example, tokens[1] 145063889 with tokens[2] 145062745
                                    // yields 145049241 then 145048841. Tokens matching none of the
                                    // values yield 145062867 then 145049011.
                                    if (ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(145062745))
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145049241);
                                    }
                                    else
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145062867);
                                    }
                                    if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889))
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145048841);
                                    }
                                    else
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145049011);
                                    }
                                }
                            }
                            else
                            {
                                // With two tokens, 145062745 takes 145062697 and any other value
                                // takes 145062867; then 145063889 takes 145048841 and anything
                                // else takes 145049011. So tokens[1] equal to 143324888 gives
                                // 145062867 and 145049011.
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && tokens.Length == 2)
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145062697);
                                }
                                else
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145062867);
                                }
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && tokens.Length == 2)
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145048841);
                                }
                                else
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145049011);
                                }
                            }
                            // Separator appended on every multi-token path of this mode, between
                            // the first section and the tail.
                            commandtext = commandtext + StringTable.ResolveString(145048693);
                            if (tokens.Length == 3 || tokens.Length == 4)
                            {
                                // The tail mirrors the first section's pairs. The two 143324888
                                // pairs add 145048656 plus either 145062512 or 145048814. Other
                                // pairs add 145048656 only when there are four tokens, then
                                // 145062512 when tokens[2] is 145062745, and 145048814 when
                                // tokens[1] is 145063889.
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(143324888))
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145048656);
                                    commandtext = commandtext + StringTable.ResolveString(145062512);
                                }
                                else if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(143324888))
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145048656);
                                    commandtext = commandtext + StringTable.ResolveString(145048814);
                                }
                                else
                                {
                                    if (tokens.Length == 4)
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145048656);
                                    }
                                    if (ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(145062745))
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145062512);
                                    }
                                    if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889))
                                    {
                                        commandtext = commandtext + StringTable.ResolveString(145048814);
                                    }
                                }
                            }
                            else
                            {
                                // With two tokens, each of the three token values adds its own
                                // single fragment: 145048656, 145062512 or 145048814. Any other
                                // value adds none.
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(143324888) && tokens.Length == 2)
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145048656);
                                }
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && tokens.Length == 2)
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145062512);
                                }
                                if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && tokens.Length == 2)
                                {
                                    commandtext = commandtext + StringTable.ResolveString(145048814);
                                }
                            }
                            // Still two tokens: each token value also appends one integer behind
                            // its own fragment. Value 145062745 uses key 145062266, 145063889 uses
                            // key 145048428, and 143324888 uses key 145637664.
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && tokens.Length == 2)
                            {
                                commandtext = commandtext + StringTable.ResolveString(145062358) + ValueConverter.Int(dictionary[StringTable.ResolveString(145062266)]);
                            }
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && tokens.Length == 2)
                            {
                                commandtext = commandtext + StringTable.ResolveString(145048705) + ValueConverter.Int(dictionary[StringTable.ResolveString(145048428)]);
                            }
                            if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(143324888) && tokens.Length == 2)
                            {
                                commandtext = commandtext + StringTable.ResolveString(145048446) + ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]);
                            }
                            // Three or four tokens append integers only for specific combinations;
                            // every other combination ends after the tail fragments.
                            if (tokens.Length == 3 || tokens.Length == 4)
                            {
                                if (tokens.Length == 4)
                                {
                                    // Four tokens take values only when tokens[1], tokens[2] and
                                    // tokens[3] are 145063889, 145062745 and 143324888 in that
                                    // order. That case appends the integers from keys 145637664,
                                    // 145062266 and 145048428, each behind its own fragment.
                                    if (ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(145062745) && ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && ValueConverter.Str(tokens[3]).ToLower() == StringTable.ResolveString(143324888))
                                    {
                                        commandtext = string.Concat(new object[] {
                                            commandtext, StringTable.ResolveString(145048402), ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]), StringTable.ResolveString(145048335), ValueConverter.Int(dictionary[StringTable.ResolveString(145062266)]), StringTable.ResolveString(145048513), ValueConverter.Int(dictionary[StringTable.ResolveString(145048428)])
                                        });
                                        // Closing fragment, added only for that one four-token
                                        // combination.
                                        commandtext = commandtext + StringTable.ResolveString(145048493);
                                    }
                                }
                                else
                                {
                                    // With three tokens, these three checks run independently.
                                    // Each covers one ordered pair of tokens[1] and tokens[2] and
                                    // appends two of the integers from keys 145062266, 145048428
                                    // and 145637664, in the order shown.
                                    if (ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(145062745) && ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889))
                                    {
                                        commandtext = string.Concat(new object[] {
                                            commandtext, StringTable.ResolveString(145048119), ValueConverter.Int(dictionary[StringTable.ResolveString(145062266)]), StringTable.ResolveString(145048513), ValueConverter.Int(dictionary[StringTable.ResolveString(145048428)]), StringTable.ResolveString(145048230)
                                        });
                                    }
                                    if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145062745) && ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(143324888))
                                    {
                                        commandtext = string.Concat(new object[] {
                                            commandtext, StringTable.ResolveString(145047882), ValueConverter.Int(dictionary[StringTable.ResolveString(145062266)]), StringTable.ResolveString(145047822), ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)])
                                        });
                                    }
                                    if (ValueConverter.Str(tokens[1]).ToLower() == StringTable.ResolveString(145063889) && ValueConverter.Str(tokens[2]).ToLower() == StringTable.ResolveString(143324888))
                                    {
                                        commandtext = string.Concat(new object[] {
                                            commandtext, StringTable.ResolveString(145047998), ValueConverter.Int(dictionary[StringTable.ResolveString(145048428)]), StringTable.ResolveString(145047666), ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]), StringTable.ResolveString(145047778)
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145047722))
                {
                    // Fixed text; no dictionary values are read for this selector.
                    commandtext = StringTable.ResolveString(144282313);
                }
                // Runs whatever text was chosen, including string.Empty when no branch matched,
                // and passes the data tier's error message through.
                return this.dataTier.ExecuteDataTable(commandtext, out error);
            }
            return null;
        }

        /// <summary>
        /// Same selector pattern as SelectData, but returns a DataSet from ExecuteDataSet. An
        /// argument that is not a HybridDictionary returns null without touching the data tier, and
        /// an unmatched selector still runs an empty text.
        /// </summary>
        DataSet IDao.SelectDataSet(object roparamaters, out string error)
        {
            string commandtext = string.Empty;
            error = string.Empty;
            if (roparamaters is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)roparamaters;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364))
                {
                    commandtext = StringTable.ResolveString(145047684);
                    // The lower-cased key 143307671 appends one of two suffixes; any other value
                    // leaves the base text alone. Only the second suffix can add a filter: a
                    // positive integer from key 145637664, say 12, is wrapped as 145051566, 12,
                    // 143288242, while 0 or below adds nothing.
                    if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063889))
                    {
                        commandtext = commandtext + StringTable.ResolveString(145051400);
                    }
                    else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063619))
                    {
                        commandtext = commandtext + StringTable.ResolveString(145051640);
                        if (ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]) > 0)
                        {
                            commandtext = string.Concat(new object[] {
                                commandtext, StringTable.ResolveString(145051566), ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]), StringTable.ResolveString(143288242)
                            });
                        }
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973452))
                {
                    // One integer from key 145711253, placed between two fixed fragments; no
                    // escaping is needed because only a converted integer is inserted.
                    commandtext = StringTable.ResolveString(145051523) + ValueConverter.Int(dictionary[StringTable.ResolveString(145711253)]) + StringTable.ResolveString(145051147);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145051368))
                {
                    // Three fixed fragments joined in order; no dictionary values are read.
                    commandtext = StringTable.ResolveString(145051334);
                    commandtext = commandtext + StringTable.ResolveString(145050972);
                    commandtext = commandtext + StringTable.ResolveString(145050656);
                }
                return this.dataTier.ExecuteDataSet(commandtext, out error);
            }
            return null;
        }

        /// <summary>
        /// Builds one insert command text, appends fragment 145049718, runs it through
        /// GetExecuteScalar and returns the scalar converted by ValueConverter.Int. The append and
        /// the call sit outside the type test. An argument that is not a HybridDictionary, or an
        /// unmatched selector, therefore still executes fragment 145049718 on its own.
        /// </summary>
        int IDao.InsertData(object roparamaters, out string error)
        {
            error = string.Empty;
            string commandtext = string.Empty;
            int num = 0;
            if (roparamaters is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)roparamaters;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012680))
                {
                    // The optional fragment here and the integer after the value list are both
                    // gated by key 145637664 being positive, which keeps them in step. A positive
                    // value adds 145050514 here and 143331505 plus the value later; zero or below
                    // adds neither. Changing one condition without the other would leave a
                    // fragment without its value.
                    commandtext = commandtext + StringTable.ResolveString(145050445);
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145050514);
                    }
                    commandtext = commandtext + StringTable.ResolveString(143331888);
                    // Three escaped text values are separated by fragments 143287773 and
                    // 143282923. Four integers from keys 145050217, 145050234, 145050198 and
                    // 145050148 follow, separated by 143288297. Two more escaped texts come next,
                    // and the current local time, formatted with format 143270829, closes the
                    // list.
                    commandtext = string.Concat(new object[] { 
                        commandtext, StringTable.ResolveString(144363822), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143012818)])), StringTable.ResolveString(143287773), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275181)])), StringTable.ResolveString(143287773), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275198)])), StringTable.ResolveString(143282923),
                        ValueConverter.Int(dictionary[StringTable.ResolveString(145050217)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145050234)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145050198)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145050148)]), StringTable.ResolveString(143331851),
                        EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143263602)])), StringTable.ResolveString(143331851), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143263525)])), StringTable.ResolveString(145059467), DateTime.Now.ToString(StringTable.ResolveString(143270829)), StringTable.ResolveString(143274813)
                     });
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]) > 0)
                    {
                        // Emits the value that matches the 145050514 fragment added under the same
                        // condition earlier.
                        commandtext = commandtext + StringTable.ResolveString(143331505) + ValueConverter.Int(dictionary[StringTable.ResolveString(145637664)]);
                    }
                    // Closing fragment for this branch; the other two insert branches close with
                    // 143290113 instead.
                    commandtext = commandtext + StringTable.ResolveString(143335266);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145050164))
                {
                    // Two independent optional parts, gated by keys 143294821 and 145050248, each
                    // add a fragment here and an integer after the value list, in the same order.
                    // With both positive, say 3 and 9, the text gets 145050514 and 145049965 here,
                    // then 143331505 3 and 143331505 9 after the list.
                    commandtext = StringTable.ResolveString(145050126);
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(143294821)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145050514);
                    }
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145050248)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145049965);
                    }
                    commandtext = commandtext + StringTable.ResolveString(143331888);
                    commandtext = string.Concat(new object[] { 
                        commandtext, StringTable.ResolveString(145049923), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143012818)])), StringTable.ResolveString(143287773), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275181)])), StringTable.ResolveString(143287773), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275198)])), StringTable.ResolveString(143282923),
                        ValueConverter.Int(dictionary[StringTable.ResolveString(145049949)]), StringTable.ResolveString(145059467), DateTime.Now.ToString(StringTable.ResolveString(143270829)), StringTable.ResolveString(143274813)
                     });
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(143294821)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(143331505) + ValueConverter.Int(dictionary[StringTable.ResolveString(143294821)]);
                    }
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145050248)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(143331505) + ValueConverter.Int(dictionary[StringTable.ResolveString(145050248)]);
                    }
                    commandtext = commandtext + StringTable.ResolveString(143290113);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145049903))
                {
                    // Same pattern with a third optional part gated by key 145050047, which adds
                    // fragment 145050000 here and its integer last. The value list holds three
                    // escaped texts and the current time but no other integers.
                    commandtext = commandtext + StringTable.ResolveString(145049857);
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(143294821)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145050514);
                    }
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145050248)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145049965);
                    }
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145050047)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(145050000);
                    }
                    commandtext = commandtext + StringTable.ResolveString(143331888);
                    // Every part here is already a string, so the string[] overload of
                    // string.Concat is used.
                    commandtext = string.Concat(new string[] { 
                        commandtext, StringTable.ResolveString(145049923), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143012818)])), StringTable.ResolveString(143287773), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275181)])), StringTable.ResolveString(143287773), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275198)])), StringTable.ResolveString(145027588),
                        DateTime.Now.ToString(StringTable.ResolveString(143270829)), StringTable.ResolveString(143274813)
                     });
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(143294821)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(143331505) + ValueConverter.Int(dictionary[StringTable.ResolveString(143294821)]);
                    }
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145050248)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(143331505) + ValueConverter.Int(dictionary[StringTable.ResolveString(145050248)]);
                    }
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145050047)]) > 0)
                    {
                        commandtext = commandtext + StringTable.ResolveString(143331505) + ValueConverter.Int(dictionary[StringTable.ResolveString(145050047)]);
                    }
                    commandtext = commandtext + StringTable.ResolveString(143290113);
                }
            }
            commandtext = commandtext + StringTable.ResolveString(145049718);
            num = ValueConverter.Int(this.dataTier.GetExecuteScalar(commandtext, out error));
            return num;
        }

        /// <summary>
        /// Builds one update text by selector and returns the count from UpdateDB. Each branch
        /// interleaves escaped texts and integers between fixed fragments, stamps the current local
        /// time with format 143270829, and ends with the integer from key 143333753. An argument
        /// that is not a HybridDictionary, or an unmatched selector, still calls UpdateDB with
        /// string.Empty.
        /// </summary>
        int IDao.UpdateData(object roparamaters, out string error)
        {
            error = string.Empty;
            string commandtext = string.Empty;
            int num = 0;
            if (roparamaters is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)roparamaters;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143013115))
                {
                    // Reads the same value keys as the first insert branch. Here each value
                    // follows its own fragment rather than a shared separator, and the trailing
                    // integer from key 143333753 takes the place of the optional insert part.
                    commandtext = string.Concat(new object[] {
                        StringTable.ResolveString(145049674), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275181)])), StringTable.ResolveString(145049613), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275198)])), StringTable.ResolveString(145049826), ValueConverter.Int(dictionary[StringTable.ResolveString(145050217)]), StringTable.ResolveString(145049848), ValueConverter.Int(dictionary[StringTable.ResolveString(145050234)]),
                        StringTable.ResolveString(145049809), ValueConverter.Int(dictionary[StringTable.ResolveString(145050198)]), StringTable.ResolveString(145049761), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143263602)])), StringTable.ResolveString(145049735), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143263525)])), StringTable.ResolveString(145049755), ValueConverter.Int(dictionary[StringTable.ResolveString(145050148)]),
                        StringTable.ResolveString(145058242), DateTime.Now.ToString(StringTable.ResolveString(143270829)), StringTable.ResolveString(145053556), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)])
                    });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053522))
                {
                    // Reads the same text keys and integer key 145049949 as the second insert
                    // branch; the optional insert keys are not used.
                    commandtext = string.Concat(new object[] {
                        StringTable.ResolveString(145053492), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275181)])), StringTable.ResolveString(145049613), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275198)])), StringTable.ResolveString(145053679), ValueConverter.Int(dictionary[StringTable.ResolveString(145049949)]),
                        StringTable.ResolveString(145058242), DateTime.Now.ToString(StringTable.ResolveString(143270829)), StringTable.ResolveString(145053690), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)])
                    });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053600))
                {
                    // Three escaped texts and the current time, with no other integers besides the
                    // trailing one from key 143333753.
                    commandtext = string.Concat(new object[] {
                        StringTable.ResolveString(145053626), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275181)])), StringTable.ResolveString(145049613), EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143275198)])), StringTable.ResolveString(145027573),
                        DateTime.Now.ToString(StringTable.ResolveString(143270829)), StringTable.ResolveString(145053309), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)])
                    });
                }
            }
            num = this.dataTier.UpdateDB(commandtext, out error);
            return num;
        }

        /// <summary>
        /// Unlike the other methods, the argument is cast without a type test, so it must be a
        /// non-null HybridDictionary. Another type throws InvalidCastException at the cast, and
        /// null throws NullReferenceException at the first lookup. An unmatched selector, or a mode
        /// value matching neither case, passes string.Empty to UpdateDB.
        /// </summary>
        int IDao.DeleteData(object roparamaters, out string error)
        {
            error = string.Empty;
            HybridDictionary dictionary = (HybridDictionary)roparamaters;
            string commandtext = string.Empty;
            // Both branches end with the integer from key 143333753. The second branch picks its
            // fragment by the lower-cased value of key 143307671.
            if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053275))
            {
                commandtext = StringTable.ResolveString(145053233) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
            }
            else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053438))
            {
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063889))
                {
                    commandtext = StringTable.ResolveString(145053397) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063619))
                {
                    commandtext = StringTable.ResolveString(145053330) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                }
            }
            return this.dataTier.UpdateDB(commandtext, out error);
        }

        /// <summary>
        /// Returns checkloginexist's result for the command picked by the selector. It returns
        /// false with an empty error when the argument is not a HybridDictionary or no selector
        /// matches. Its selector values match InsertData's three branches and DeleteData's two, so
        /// one dictionary can drive both the check and the write.
        /// </summary>
        bool IDao.CheckRecordExist(object roparamaters, out string error)
        {
            error = string.Empty;
            if (roparamaters is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)roparamaters;
                string sql = string.Empty;
                // The three insert-matching branches differ only in their leading fragment. Each
                // escapes the text from key 143012818 and closes with 143288107.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012680))
                {
                    sql = StringTable.ResolveString(143012642) + EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143012818)])) + StringTable.ResolveString(143288107);
                    return this.dataTier.checkloginexist(sql, out error);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145050164))
                {
                    sql = StringTable.ResolveString(145053019) + EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143012818)])) + StringTable.ResolveString(143288107);
                    return this.dataTier.checkloginexist(sql, out error);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145049903))
                {
                    sql = StringTable.ResolveString(145053131) + EscapeSql(ValueConverter.Str(dictionary[StringTable.ResolveString(143012818)])) + StringTable.ResolveString(143288107);
                    return this.dataTier.checkloginexist(sql, out error);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053275))
                {
                    // Uses the same integer entry that DeleteData appends for this selector.
                    sql = StringTable.ResolveString(145052913) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                    return this.dataTier.checkloginexist(sql, out error);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053438))
                {
                    // Unlike DeleteData, any value other than 145063889 takes the else fragment,
                    // including a value that matches neither delete case.
                    if (ValueConverter.Str(dictionary[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063889))
                    {
                        sql = StringTable.ResolveString(145052652) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                    }
                    else
                    {
                        sql = StringTable.ResolveString(145052269) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                    }
                    return this.dataTier.checkloginexist(sql, out error);
                }
            }
            return false;
        }
    }
}
