/*
 * Builds and runs database statements for a per-company configuration that ties eight code slots
 * to setting columns. Each IDao operation picks its branch from the value stored under the
 * SelectorKey entry of a HybridDictionary argument. All statement text comes from
 * StringTable.ResolveString fragments, with Users.CompanyID and dictionary values converted
 * through ValueConverter spliced between them, and every statement runs through the single
 * MSDataTier field. SelectDataSet reads each slot's code row first and then builds a second batch
 * from those rows. BuildCodeStatement does the same read-then-build for one slot and serves both
 * SelectData and SelectDataSet. Except in UpdateData, an argument that isn't a HybridDictionary
 * skips the database and yields null, false or 0.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao is implemented explicitly, so these operations are reached only through an IDao
    /// reference. Selector values are shared across methods: the same value picks a branch in
    /// DeleteData and CheckRecordExist, another in CheckRecordExist and UpdateData, and another in
    /// CheckRecordExist and InsertData.
    /// </summary>
    public class ManPowerBudgetConfig : BaseDao, IDao
    {
        /// <summary>
        /// Dictionary key whose value selects the branch in every IDao method here. This and the
        /// ids below are resolved through StringTable.ResolveString at each use.
        /// </summary>
        private const int SelectorKey = 143289925;
        private const int IdFilterText = 143754855;
        private const int CompanyClauseText = 143755173;
        private const int CompanyFilterText = 143142616;
        /// <summary>
        /// Three column names read from the first row of a slot's code table, both in SelectDataSet
        /// and in BuildCodeStatement.
        /// </summary>
        private const int ActiveColumn = 143180864;
        private const int CodeColumn = 142651617;
        private const int NameColumn = 143180833;
        private const int DateFormat = 143288094;
        /// <summary>
        /// Setting values are lowered with ToLower before being compared with this text, so the
        /// stored case of the setting does not affect the match.
        /// </summary>
        private const int FlagOnText = 144390095;
        private const int LookupHead = 144078532;
        private const int LookupMiddle = 144078180;
        private const int NoOpStatement = 144077837;
        private const int CodeTail = 143756150;
        private const int InactiveCodeText = 144078565;

        /// <summary>
        /// Per-slot setting column names, index-aligned with CodeSelectIds: slot n reads its code
        /// row with CodeSelectIds[n] and its setting from SettingColumns[n]. The same ids also
        /// serve as dictionary keys for the setting values in InsertData and UpdateData.
        /// </summary>
        private static readonly int[] SettingColumns = { 143517061, 143517067, 143517081, 143516783, 143516797, 143516739, 143753319, 143753333 };
        /// <summary>
        /// Heads of the eight per-slot queries. SelectDataSet reads result sets by position, so
        /// this order decides that Tables[0] to Tables[7] hold slots 0 to 7.
        /// </summary>
        private static readonly int[] CodeSelectIds = { 143755112, 143754841, 143754890, 143754695, 143754288, 143754093, 143754206, 143753739 };
        /// <summary>
        /// Holds only seven entries because AppendCodeList writes the first code after its own head
        /// fragment and uses CodeJoinIds[n - 1] for each later code, which limits it to eight
        /// codes.
        /// </summary>
        private static readonly int[] CodeJoinIds = { 143756123, 143755850, 143755591, 143755378, 143759209, 143758948, 143758995 };

        /// <summary>
        /// One data-tier instance per DAO object; every query and update in this class goes through
        /// it.
        /// </summary>
        private MSDataTier getData = new MSDataTier();

        public ManPowerBudgetConfig()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns the DataSet of a second batch built from rows read by a first batch, for three
        /// selector values. It returns null for any other selector, when the first batch yields no
        /// DataSet, or when the argument isn't a dictionary.
        /// </summary>
        DataSet IDao.SelectDataSet(object p, out string errorMsg)
        {
            // sqlStatement collects the first batch and sqlStatementNew the second, larger one.
            errorMsg = string.Empty; string sqlStatement = string.Empty;
            System.Text.StringBuilder sqlStatementNew = new System.Text.StringBuilder();

            if (p is HybridDictionary)
            {
                HybridDictionary cT = (HybridDictionary)p;

                // First selector: reads the eight slot code rows, a pay row and a setting row,
                // then assembles a long statement batch from them.
                if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(143767690))
                {
                    int configId = ValueConverter.Int(cT[StringTable.ResolveString(143754818)]);

                    // The code reads results by position. The eight slot queries appended here
                    // must come out as Tables[0] to Tables[7], the next statement as Tables[8] and
                    // the last as Tables[9], so reordering these appends changes which table is
                    // read as what.
                    foreach (int selectId in CodeSelectIds)
                    {
                        sqlStatement += CompanyScopedQuery(selectId, CompanyClauseText, configId);
                    }
                    sqlStatement += StringTable.ResolveString(143753540) + configId + StringTable.ResolveString(CompanyFilterText) + Users.CompanyID;
                    sqlStatement += StringTable.ResolveString(143753712) + Users.CompanyID + StringTable.ResolveString(IdFilterText) + configId;

                    DataSet codeSet = getData.ExecuteDataSet(sqlStatement, out errorMsg);
                    // When the first batch returns no DataSet, the whole build is skipped and
                    // control falls through to the final return null.
                    if (codeSet != null)
                    {
                        DataTable payTable = codeSet.Tables[8];
                        DataTable settingTable = codeSet.Tables[9];

                        // Defaults are false, 0 and empty string. A slot whose code table is
                        // missing or has no rows therefore still feeds code 0, an empty name and
                        // an empty setting into the statements below.
                        bool[] active = new bool[8];
                        int[] codes = new int[8];
                        string[] settings = new string[8];
                        string[] names = new string[8];
                        for (int n = 0; n < 8; n++)
                        {
                            settings[n] = string.Empty;
                            names[n] = string.Empty;
                        }
                        // Fallback pay code, used unless the pay table has at least one row.
                        string payCode = StringTable.ResolveString(143288085);

                        for (int n = 0; n < 8; n++)
                        {
                            DataTable codeTable = codeSet.Tables[n];
                            // Only the first row of each slot's table is used. The setting is read
                            // from the shared setting row at the same slot index through
                            // SettingColumns[n].
                            if (codeTable != null && codeTable.Rows.Count > 0)
                            {
                                active[n] = ValueConverter.Bool(codeTable.Rows[0][StringTable.ResolveString(ActiveColumn)]);
                                codes[n] = ValueConverter.Int(codeTable.Rows[0][StringTable.ResolveString(CodeColumn)]);
                                settings[n] = ValueConverter.Str(settingTable.Rows[0][StringTable.ResolveString(SettingColumns[n])]);
                                names[n] = ValueConverter.Str(codeTable.Rows[0][StringTable.ResolveString(NameColumn)]);
                            }
                        }
                        if (payTable != null && payTable.Rows.Count > 0)
                        {
                            payCode = ValueConverter.Str(payTable.Rows[0][StringTable.ResolveString(143282021)]);
                        }

                        // The date under this key is formatted once with DateFormat and reused in
                        // several statements below.
                        string lastModified = ValueConverter.Date(cT[StringTable.ResolveString(143336208)]).ToString(StringTable.ResolveString(DateFormat));

                        // One prefix per slot in slot order, so names[n] always follows
                        // namePrefixIds[n].
                        int[] namePrefixIds = { 143753339, 143753458, 143753431, 143753384, 143753357, 143757158, 143757179, 143757148 };
                        for (int n = 0; n < 8; n++)
                        {
                            sqlStatementNew.Append(StringTable.ResolveString(namePrefixIds[n]) + names[n]);
                        }
                        // Filters by the config id and the company twice, once per fragment pair.
                        sqlStatementNew.Append(StringTable.ResolveString(143757105) + configId + StringTable.ResolveString(CompanyFilterText) + Users.CompanyID
                            + StringTable.ResolveString(143757219) + configId + StringTable.ResolveString(CompanyFilterText) + Users.CompanyID);

                        // Writes all eight codes, including 0 for slots that had no code row.
                        AppendCodeList(sqlStatementNew, 143757043, codes);
                        sqlStatementNew.Append(StringTable.ResolveString(143758734) + Users.CompanyID + StringTable.ResolveString(143758484) + Users.CompanyID);
                        int[] settingPrefixIds = { 143757923, 143757600, 143757361, 143761158, 143760919, 143760868, 143760629, 143760325 };
                        for (int n = 0; n < 8; n++)
                        {
                            // Every slot's setting is written here, whether or not the slot is
                            // active, each followed by the company id.
                            sqlStatementNew.Append(StringTable.ResolveString(settingPrefixIds[n]) + settings[n] + StringTable.ResolveString(143757683) + Users.CompanyID);
                        }
                        // lastModified is spliced in twice within this fragment.
                        sqlStatementNew.Append(StringTable.ResolveString(143760074) + Users.CompanyID
                            + StringTable.ResolveString(143759379) + lastModified
                            + StringTable.ResolveString(143759525) + lastModified
                            + StringTable.ResolveString(143274813));

                        // Uses the pay code chosen above, which is either the default or the pay
                        // table's first row.
                        sqlStatementNew.Append(StringTable.ResolveString(143759511) + payCode + StringTable.ResolveString(144074567) + Users.CompanyID
                            + StringTable.ResolveString(144074526) + lastModified + StringTable.ResolveString(144074737));

                        // Active slots contribute a statement built from their setting value.
                        // Inactive or missing slots contribute one built from their code, and the
                        // first two slots use a different head fragment than the other six.
                        // Example: with active = {true, false, false, ...}, slot 0 uses
                        // settings[0], slot 1 uses the n < 2 head with codes[1], and slot 2 uses
                        // the other head with codes[2].
                        for (int n = 0; n < 8; n++)
                        {
                            if (active[n])
                            {
                                sqlStatementNew.Append(StringTable.ResolveString(144074625) + StringTable.ResolveString(144074684) + settings[n]
                                    + StringTable.ResolveString(144348152) + Users.CompanyID);
                            }
                            else
                            {
                                sqlStatementNew.Append(StringTable.ResolveString(n < 2 ? 144074365 : 144074481) + codes[n]
                                    + StringTable.ResolveString(CodeTail) + Users.CompanyID);
                            }
                        }

                        // Six statements that take only the company id, appended in this order.
                        int[] companyStatementIds = { 144074100, 144074003, 144074169, 144073817, 144073979, 144073882 };
                        foreach (int statementId in companyStatementIds)
                        {
                            sqlStatementNew.Append(StringTable.ResolveString(statementId) + Users.CompanyID);
                        }

                        // The same eight-code list again, this time under a different head
                        // fragment.
                        AppendCodeList(sqlStatementNew, 144073565, codes);
                        sqlStatementNew.Append(StringTable.ResolveString(144073048) + Users.CompanyID
                            + StringTable.ResolveString(144072837) + lastModified + StringTable.ResolveString(143274813));

                        // The company's pay codes are read with a separate query, so this is a
                        // third database call for this selector.
                        DataTable payCodes = getData.ExecuteDataTable(StringTable.ResolveString(144076665) + Users.CompanyID, out errorMsg);
                        string payCodeList = string.Empty;
                        for (int row = 0; row < payCodes.Rows.Count; row++)
                        {
                            string code = ValueConverter.Str(payCodes.Rows[row][StringTable.ResolveString(143282021)]);
                            // Each code is written twice. With codes A and B the list grows as
                            // prefix, A, middle, A, prefix, B, middle, B.
                            payCodeList = payCodeList + StringTable.ResolveString(144076566) + code + StringTable.ResolveString(144076773) + code;
                        }

                        // Trim(',') strips commas from both ends of the joined list before it is
                        // spliced in. With no pay code rows the list is empty.
                        sqlStatementNew.Append(StringTable.ResolveString(143228136) + payCodeList.Trim(',')
                            + StringTable.ResolveString(144076777) + Users.CompanyID
                            + StringTable.ResolveString(144076528) + lastModified + StringTable.ResolveString(144076129));

                        // Callers receive this second batch's DataSet. errorMsg reflects only this
                        // last call, because each execution overwrites it.
                        return getData.ExecuteDataSet(sqlStatementNew.ToString(), out errorMsg);
                    }
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144076043))
                {
                    // Second selector: runs the same eight slot reads, but here the setting row is
                    // only the ninth statement, so it arrives as Tables[8] instead of Tables[9].
                    int configId = ValueConverter.Int(cT[StringTable.ResolveString(144076285)]);

                    foreach (int selectId in CodeSelectIds)
                    {
                        sqlStatement += CompanyScopedQuery(selectId, CompanyClauseText, configId);
                    }
                    sqlStatement += StringTable.ResolveString(143753712) + Users.CompanyID + StringTable.ResolveString(IdFilterText) + configId;

                    DataSet codeSet = getData.ExecuteDataSet(sqlStatement, out errorMsg);
                    if (codeSet != null)
                    {
                        DataTable settingTable = codeSet.Tables[8];

                        bool[] active = new bool[8];
                        string[] settings = new string[8];
                        for (int n = 0; n < 8; n++)
                        {
                            settings[n] = string.Empty;
                        }
                        // Holds the 1-based index of a slot that has no code row but whose setting
                        // matches FlagOnText, and 0 means none. A later match overwrites an
                        // earlier one, so if slots 2 and 5 both match, emptySlot ends as 6.
                        int emptySlot = 0;

                        for (int n = 0; n < 8; n++)
                        {
                            DataTable codeTable = codeSet.Tables[n];
                            // An active flag and a setting are captured only for slots with a code
                            // row. The else branch reads the setting row solely to test it against
                            // FlagOnText.
                            if (codeTable != null && codeTable.Rows.Count > 0)
                            {
                                active[n] = ValueConverter.Bool(codeTable.Rows[0][StringTable.ResolveString(ActiveColumn)]);
                                settings[n] = ValueConverter.Str(settingTable.Rows[0][StringTable.ResolveString(SettingColumns[n])]);
                            }
                            else if (ValueConverter.Str(settingTable.Rows[0][StringTable.ResolveString(SettingColumns[n])]).ToLower() == StringTable.ResolveString(FlagOnText))
                            {
                                emptySlot = n + 1;
                            }
                        }

                        // Each slot gets three fragments, chosen three ways. An active slot builds
                        // them from its own setting. A slot that is emptySlot, when cost
                        // categories are enabled, uses fixed fragments and also has its setting
                        // replaced. Any other slot uses fixed default fragments and keeps its
                        // setting as read, which is empty when it had no code row.
                        string[] selected = new string[8];
                        string[] firsts = new string[8];
                        string[] seconds = new string[8];
                        for (int n = 0; n < 8; n++)
                        {
                            if (active[n])
                            {
                                // The setting value is concatenated after the fragment, and the
                                // first and second fragments are derived from the same value.
                                selected[n] = StringTable.ResolveString(144074684) + settings[n];
                                firsts[n] = settings[n] + StringTable.ResolveString(143184249);
                                seconds[n] = settings[n] + StringTable.ResolveString(143279323);
                            }
                            else if (Users.EnableCostCategory && emptySlot == n + 1)
                            {
                                // This case is reachable only when emptySlot is non-zero, because
                                // n + 1 is at least 1. Example: with EnableCostCategory on and
                                // emptySlot = 3, slot 2 lands here.
                                selected[n] = StringTable.ResolveString(143320424);
                                firsts[n] = StringTable.ResolveString(143606609);
                                seconds[n] = StringTable.ResolveString(143606535);
                                // Overwriting settings[n] means the settings loop below writes
                                // this fixed text for the slot instead of its empty setting.
                                settings[n] = StringTable.ResolveString(144076234);
                            }
                            else
                            {
                                selected[n] = StringTable.ResolveString(143029526);
                                firsts[n] = StringTable.ResolveString(143424376);
                                seconds[n] = StringTable.ResolveString(143424265);
                            }
                        }

                        int[] secondPrefixIds = { 144076199, 144076220, 144076170, 144075872, 144075902, 144075860, 144075810, 144075832 };
                        int[] settingPrefixIds = { 144075798, 144076002, 144076030, 144075978, 144075942, 144075954, 144075918, 144075930 };
                        int[] firstPrefixIds = { 144075538, 144075695, 144075656, 144075381, 144075350, 144075315, 144075292, 144075513 };

                        // Cleared so the second batch does not include the first batch's text. The
                        // batch is built as all seconds, then all settings, then the
                        // selected/first pairs, then two tails filtered by company and config.
                        sqlStatement = string.Empty;
                        for (int n = 0; n < 8; n++)
                        {
                            sqlStatement += StringTable.ResolveString(secondPrefixIds[n]) + seconds[n];
                        }
                        for (int n = 0; n < 8; n++)
                        {
                            sqlStatement += StringTable.ResolveString(settingPrefixIds[n]) + settings[n];
                        }
                        for (int n = 0; n < 8; n++)
                        {
                            // The first pair uses its own leading fragment and the seven later
                            // pairs share another one.
                            sqlStatement += StringTable.ResolveString(n == 0 ? 144075638 : 144075775) + selected[n]
                                + StringTable.ResolveString(firstPrefixIds[n]) + firsts[n];
                        }
                        sqlStatement += StringTable.ResolveString(144075482) + Users.CompanyID + StringTable.ResolveString(144075420) + configId;
                        sqlStatement += StringTable.ResolveString(144075130) + Users.CompanyID + StringTable.ResolveString(IdFilterText) + configId;

                        return getData.ExecuteDataSet(sqlStatement, out errorMsg);
                    }
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144075178))
                {
                    // Third selector: builds statements for slots 6 and 7 only, one
                    // BuildCodeStatement call each, after a fixed leading fragment, and runs them
                    // as one batch. Each call overwrites errorMsg, so only the final
                    // ExecuteDataSet's message is returned.
                    int configId = ValueConverter.Int(cT[StringTable.ResolveString(144076285)]);

                    string batch = StringTable.ResolveString(144075136);
                    // Slot 6 uses the same pair as CodeSelectIds[6] and SettingColumns[6]. Its
                    // active and lookup id sets differ only in their first fragment.
                    batch += BuildCodeStatement(configId, 143754206, 143753319,
                        new[] { 144074756, 144074974, 144078620, 144078803 },
                        new[] { 144078280, 144074974, 144078620, 144078803 },
                        144078731, 144078369, out errorMsg);
                    // Slot 7 uses the same pair as CodeSelectIds[7] and SettingColumns[7], and
                    // again the two id sets differ only in their first fragment.
                    batch += BuildCodeStatement(configId, 143753739, 143753333,
                        new[] { 144078029, 144077671, 144077733, 144078803 },
                        new[] { 144077546, 144077671, 144077733, 144078803 },
                        144077720, 144077366, out errorMsg);

                    return getData.ExecuteDataSet(batch, out errorMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Each branch only builds statement text, and the single ExecuteDataTable call after the
        /// branches runs it. The BuildCodeStatement branches query the database while building,
        /// before that final call.
        /// </summary>
        DataTable IDao.SelectData(object p, out string errorMsg)
        {
            errorMsg = string.Empty; string sqlStatement = string.Empty;

            if (p is HybridDictionary)
            {
                HybridDictionary cT = (HybridDictionary)p;

                if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144077155))
                {
                    // Company-wide statement without a config filter.
                    sqlStatement = StringTable.ResolveString(144503225) + Users.CompanyID + StringTable.ResolveString(144502911);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144077170))
                {
                    // Filters by company and the integer id converted from the dictionary.
                    sqlStatement = StringTable.ResolveString(144077129) + Users.CompanyID + StringTable.ResolveString(IdFilterText)
                        + ValueConverter.Int(cT[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144077067))
                {
                    sqlStatement = StringTable.ResolveString(144077288) + Users.CompanyID + StringTable.ResolveString(144076856);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144076825))
                {
                    // Slots 0 to 5 each have their own selector here, and each passes
                    // CodeSelectIds[n] with SettingColumns[n]. For slot 0, the lookup id set
                    // differs from the active set in its first and third fragments.
                    sqlStatement = BuildCodeStatement(ValueConverter.Int(cT[StringTable.ResolveString(144076285)]), 143755112, 143517061,
                        new[] { 144077035, 144080684, 144080482, 144078803 },
                        new[] { 144080562, 144080684, 144080375, 144078803 },
                        144080416, 144080638, out errorMsg);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144080298))
                {
                    // For slots 1 to 4, the active and lookup id sets are identical, so both paths
                    // produce the same statement shape.
                    sqlStatement = BuildCodeStatement(ValueConverter.Int(cT[StringTable.ResolveString(144076285)]), 143754841, 143517067,
                        new[] { 144080260, 144080121, 144079679, 144078803 },
                        new[] { 144080260, 144080121, 144079679, 144078803 },
                        144079858, 144079752, out errorMsg);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144079436))
                {
                    sqlStatement = BuildCodeStatement(ValueConverter.Int(cT[StringTable.ResolveString(144076285)]), 143754890, 143517081,
                        new[] { 144079454, 144079507, 144079313, 144078803 },
                        new[] { 144079454, 144079507, 144079313, 144078803 },
                        144079252, 144078882, out errorMsg);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144079078))
                {
                    sqlStatement = BuildCodeStatement(ValueConverter.Int(cT[StringTable.ResolveString(144076285)]), 143754695, 143516783,
                        new[] { 144079088, 144066357, 144066155, 144078803 },
                        new[] { 144079088, 144066357, 144066155, 144078803 },
                        144066094, 144066244, out errorMsg);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144066232))
                {
                    sqlStatement = BuildCodeStatement(ValueConverter.Int(cT[StringTable.ResolveString(144076285)]), 143754288, 143516797,
                        new[] { 144066186, 144065999, 144065549, 144078803 },
                        new[] { 144066186, 144065999, 144065549, 144078803 },
                        144065728, 144065694, out errorMsg);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144065362))
                {
                    // For slot 5, the lookup id set differs from its active set in three of four
                    // fragments, including the last one that the other slots share.
                    sqlStatement = BuildCodeStatement(ValueConverter.Int(cT[StringTable.ResolveString(144076285)]), 143754093, 143516739,
                        new[] { 144065324, 144065121, 144065191, 144078803 },
                        new[] { 144065012, 144064555, 144065191, 144068457 },
                        144065178, 144064816, out errorMsg);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144068397))
                {
                    // Company-only statement without any id from the dictionary.
                    sqlStatement = StringTable.ResolveString(144068408) + Users.CompanyID;
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144068567))
                {
                    // The integer id comes before the company here, the reverse of the order used
                    // in the second branch.
                    sqlStatement = StringTable.ResolveString(144068542) + ValueConverter.Int(cT[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(144068179) + Users.CompanyID;
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144068149))
                {
                    sqlStatement = StringTable.ResolveString(144068108) + Users.CompanyID + StringTable.ResolveString(144076856);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144068231))
                {
                    // The company id is spliced in twice, around a third integer id read from its
                    // own key.
                    sqlStatement = StringTable.ResolveString(144067939) + ValueConverter.Int(cT[StringTable.ResolveString(144068023)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID
                        + StringTable.ResolveString(144067980) + Users.CompanyID;
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067814))
                {
                    sqlStatement = StringTable.ResolveString(144067837) + Users.CompanyID + StringTable.ResolveString(144067764);
                }
                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067732))
                {
                    sqlStatement = StringTable.ResolveString(144067427) + ValueConverter.Int(cT[StringTable.ResolveString(144076285)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID;
                }

                // Runs whichever statement the matched branch built.
                return getData.ExecuteDataTable(sqlStatement, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Deletes by integer id and company for two selectors and returns UpdateDB's result, or 0
        /// when the argument isn't a dictionary. The first selector is the same one
        /// CheckRecordExist tests first.
        /// </summary>
        int IDao.DeleteData(object p, out string errorMsg)
        {
            errorMsg = string.Empty; string sqlStatement = string.Empty; int myResult = 0;

            if (p is HybridDictionary)
            {
                HybridDictionary cT = (HybridDictionary)p;

                if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067379))
                {
                    sqlStatement = StringTable.ResolveString(144067346) + ValueConverter.Int(cT[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(CompanyFilterText) + Users.CompanyID;
                }

                else if (ValueConverter.Str(cT[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067494))
                {
                    sqlStatement = StringTable.ResolveString(144067470) + ValueConverter.Int(cT[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(CompanyFilterText) + Users.CompanyID;
                }
                // Both branches share this single execution.
                myResult = getData.UpdateDB(sqlStatement, out errorMsg);
                return myResult;

            }
            return 0;
        }

        /// <summary>
        /// The parameter and local names are the reverse of those in SelectData: the argument is cT
        /// and the dictionary is p.
        /// </summary>
        bool IDao.CheckRecordExist(object cT, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (cT is HybridDictionary)
            {
                HybridDictionary p = (HybridDictionary)cT;

                string sqlStatement = string.Empty;

                // Same selector and id key as the first DeleteData branch, with a different
                // fragment after the id.
                if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067379))
                {
                    sqlStatement = StringTable.ResolveString(144067104) + ValueConverter.Int(p[StringTable.ResolveString(143333753)])
                        + StringTable.ResolveString(143259089) + Users.CompanyID;
                    return getData.checkloginexist(sqlStatement, out errorMsg);
                }
                else if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067250))
                {
                    // The existence query is built only when this flag entry is true. When it is
                    // false, the statement is passed on empty.
                    if (ValueConverter.Bool(p[StringTable.ResolveString(144067229)]))
                    {
                        sqlStatement = StringTable.ResolveString(144067104) + ValueConverter.Int(p[StringTable.ResolveString(143333753)])
                            + StringTable.ResolveString(143259089) + Users.CompanyID;
                    }
                    return getData.checkloginexist(sqlStatement, out errorMsg);
                }
                else if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144066914))
                {

                    // Matches eight integer fields plus the config id and the company. The same
                    // selector inserts such a record in InsertData, though the insert also writes
                    // a ninth integer.
                    sqlStatement = StringTable.ResolveString(144066890) + ValueConverter.Int(p[StringTable.ResolveString(144067025)])
                    + StringTable.ResolveString(144066977) + ValueConverter.Int(p[StringTable.ResolveString(144067003)])
                    + StringTable.ResolveString(144066955) + ValueConverter.Int(p[StringTable.ResolveString(144066669)])
                    + StringTable.ResolveString(144066685) + ValueConverter.Int(p[StringTable.ResolveString(144066647)])
                    + StringTable.ResolveString(144066599) + ValueConverter.Int(p[StringTable.ResolveString(144066617)])
                    + StringTable.ResolveString(144066569) + ValueConverter.Int(p[StringTable.ResolveString(144066787)])
                    + StringTable.ResolveString(144066803) + ValueConverter.Int(p[StringTable.ResolveString(144066773)])
                    + StringTable.ResolveString(144066725) + ValueConverter.Int(p[StringTable.ResolveString(144066751)])
                    + StringTable.ResolveString(144066703) + ValueConverter.Int(p[StringTable.ResolveString(144076285)])
                    + StringTable.ResolveString(143310428) + Users.CompanyID
                    ;

                    return getData.checkloginexist(sqlStatement, out errorMsg);
                }



            }
            return false;

        }

        /// <summary>
        /// Inserts for two selectors and returns UpdateDB's result, or 0 for any other input.
        /// </summary>
        int IDao.InsertData(object cT, out string errorMsg)
        {
            errorMsg = string.Empty;

            string sqlStatement = string.Empty;

            int myResult = 0;

            if (cT is HybridDictionary)
            {
                HybridDictionary p = (HybridDictionary)cT;

                if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144070516))
                {
                    // Inserts a config record. Text values go through StrDBSafe, and the eight
                    // setting values are read under the same ids that SettingColumns lists. The
                    // date is formatted with DateFormat, like lastModified in SelectDataSet.
                    sqlStatement = StringTable.ResolveString(144070487)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(144070553)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143517061)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143517067)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143517081)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143516783)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143516797)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143516739)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143753319)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143753333)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143282021)]) + StringTable.ResolveString(143282923)
                        + Users.CompanyID + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(143422392)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144070256)]) + StringTable.ResolveString(143282692)
                        + ValueConverter.Date(p[StringTable.ResolveString(144070221)]).ToString(StringTable.ResolveString(DateFormat))
                        + StringTable.ResolveString(143273497)
                    ;
                    myResult = getData.UpdateDB(sqlStatement, out errorMsg);
                    return myResult;
                }
                else if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144066914))
                {
                    // Inserts a detail record made of nine integers, the company, the config id, a
                    // float converted with Flt and one StrDBSafe text value.
                    sqlStatement = StringTable.ResolveString(144070236)
                        + ValueConverter.Int(p[StringTable.ResolveString(144067025)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144067003)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144066669)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144066647)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144066617)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144066787)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144066773)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144066751)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(143451676)]) + StringTable.ResolveString(143288297)
                        + Users.CompanyID + StringTable.ResolveString(143288297)
                        + ValueConverter.Int(p[StringTable.ResolveString(144076285)]) + StringTable.ResolveString(143288297)
                        + ValueConverter.Flt(p[StringTable.ResolveString(144070301)]) + StringTable.ResolveString(143282692)
                        + ValueConverter.StrDBSafe(p[StringTable.ResolveString(144069998)])
                        + StringTable.ResolveString(143273497);
                    return getData.UpdateDB(sqlStatement, out errorMsg);
                }

            }
            return myResult;
        }

        /// <summary>
        /// Updates for two selectors. The first selector matches the flagged branch of
        /// CheckRecordExist.
        /// </summary>
        int IDao.UpdateData(object cT, out string errorMsg)
        {
            errorMsg = string.Empty;

            string sqlStatement = string.Empty;

            int myResult = 0;



            if (cT is HybridDictionary)
            {
                HybridDictionary p = (HybridDictionary)cT;

                if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144067250))
                {
                    // Rewrites every config value set by the first InsertData branch, filtered by
                    // company and the integer id.
                    sqlStatement = StringTable.ResolveString(144070011) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(144070553)])
                        + StringTable.ResolveString(144069893) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143282021)])
                        + StringTable.ResolveString(144070140) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143517061)])
                        + StringTable.ResolveString(144070062) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143517067)])
                        + StringTable.ResolveString(144070041) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143517081)])
                        + StringTable.ResolveString(144069704) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143516783)])
                        + StringTable.ResolveString(144069691) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143516797)])
                        + StringTable.ResolveString(144069866) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143516739)])
                        + StringTable.ResolveString(144069797) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143753319)])
                        + StringTable.ResolveString(144069780) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(143753333)])
                        + StringTable.ResolveString(144069447) + ValueConverter.Int(p[StringTable.ResolveString(143422392)])
                        + StringTable.ResolveString(144069425) + ValueConverter.Int(p[StringTable.ResolveString(144070256)])
                        + StringTable.ResolveString(144069613) + ValueConverter.Date(p[StringTable.ResolveString(144070221)]).ToString(StringTable.ResolveString(DateFormat))
                        + StringTable.ResolveString(144069593) + Users.CompanyID
                        + StringTable.ResolveString(IdFilterText) + ValueConverter.Int(p[StringTable.ResolveString(143333753)])
                    ;
                    return getData.UpdateDB(sqlStatement, out errorMsg);
                }
                else if (ValueConverter.Str(p[StringTable.ResolveString(SelectorKey)]) == StringTable.ResolveString(144069523))
                {
                    // Rewrites the detail fields set by the second InsertData branch except the
                    // config id, filtered by company and the record id.
                    sqlStatement = StringTable.ResolveString(144069243) + ValueConverter.Int(p[StringTable.ResolveString(144067025)])
                        + StringTable.ResolveString(144069144) + ValueConverter.Int(p[StringTable.ResolveString(144067003)])
                        + StringTable.ResolveString(144069332) + ValueConverter.Int(p[StringTable.ResolveString(144066669)])
                        + StringTable.ResolveString(144069254) + ValueConverter.Int(p[StringTable.ResolveString(144066647)])
                        + StringTable.ResolveString(144068976) + ValueConverter.Int(p[StringTable.ResolveString(144066617)])
                        + StringTable.ResolveString(144068898) + ValueConverter.Int(p[StringTable.ResolveString(144066787)])
                        + StringTable.ResolveString(144068892) + ValueConverter.Int(p[StringTable.ResolveString(144066773)])
                        + StringTable.ResolveString(144069070) + ValueConverter.Int(p[StringTable.ResolveString(144066751)])
                        + StringTable.ResolveString(144069048) + ValueConverter.Int(p[StringTable.ResolveString(143451676)])
                        + StringTable.ResolveString(144068715) + ValueConverter.Flt(p[StringTable.ResolveString(144070301)])
                        + StringTable.ResolveString(144068647) + ValueConverter.StrDBSafe(p[StringTable.ResolveString(144069998)])
                        + StringTable.ResolveString(144069593) + Users.CompanyID
                        + StringTable.ResolveString(144068639) + ValueConverter.Int(p[StringTable.ResolveString(143333753)])
                    ;
                    return getData.UpdateDB(sqlStatement, out errorMsg);
                }
            }
            myResult = getData.UpdateDB(sqlStatement, out errorMsg);
            return myResult;
        }

        #endregion

        /// <summary>
        /// Shape shared by every per-slot query: head, company, middle, company again,
        /// IdFilterText, config id. Example: with company 7 and config 12, the text is head + 7 +
        /// middle + 7 + filter + 12.
        /// </summary>
        private string CompanyScopedQuery(int headId, int middleId, int configId)
        {
            return StringTable.ResolveString(headId) + Users.CompanyID + StringTable.ResolveString(middleId) + Users.CompanyID
                + StringTable.ResolveString(IdFilterText) + configId;
        }

        /// <summary>
        /// ids must hold at least four entries. They frame the company, the config id, the slot
        /// name and the company again, in that order.
        /// </summary>
        private string ActiveCodeStatement(int[] ids, int configId, string name)
        {
            return StringTable.ResolveString(ids[0]) + Users.CompanyID + StringTable.ResolveString(IdFilterText) + configId
                + StringTable.ResolveString(ids[1]) + name + StringTable.ResolveString(ids[2]) + Users.CompanyID
                + StringTable.ResolveString(ids[3]);
        }

        /// <summary>
        /// Builds the statement for a slot whose code row is present but not active. The slot name
        /// comes after the head, and the numeric code comes last after InactiveCodeText.
        /// </summary>
        private string InactiveCodeStatement(int headId, string name, int middleId, int code)
        {
            return StringTable.ResolveString(headId) + name + StringTable.ResolveString(middleId) + Users.CompanyID
                + StringTable.ResolveString(InactiveCodeText) + code;
        }

        /// <summary>
        /// Resolves one slot. If its code row exists, the row's active flag chooses
        /// ActiveCodeStatement with activeIds or InactiveCodeStatement with the code. If there is
        /// no code row, it reads a lookup row for the config and uses lookupIds when the slot's
        /// setting matches FlagOnText, and NoOpStatement when it doesn't. Each query overwrites
        /// errorMsg.
        /// </summary>
        private string BuildCodeStatement(int configId, int selectId, int settingColumnId, int[] activeIds, int[] lookupIds,
            int inactiveHeadId, int inactiveMiddleId, out string errorMsg)
        {
            string statement = CompanyScopedQuery(selectId, CompanyClauseText, configId);
            DataTable codeTable = getData.ExecuteDataTable(statement, out errorMsg);
            if (codeTable != null && codeTable.Rows.Count > 0)
            {
                int code = ValueConverter.Int(codeTable.Rows[0][StringTable.ResolveString(CodeColumn)]);
                string name = ValueConverter.Str(codeTable.Rows[0][StringTable.ResolveString(NameColumn)]);
                if (ValueConverter.Bool(codeTable.Rows[0][StringTable.ResolveString(ActiveColumn)]))
                {
                    statement = ActiveCodeStatement(activeIds, configId, name);
                }
                else
                {
                    statement = InactiveCodeStatement(inactiveHeadId, name, inactiveMiddleId, code);
                }
            }
            else
            {
                // The lookup query is scoped by company and config id in the same shape as the
                // slot queries.
                statement = CompanyScopedQuery(LookupHead, LookupMiddle, configId);
                DataTable lookupTable = getData.ExecuteDataTable(statement, out errorMsg);
                if (lookupTable != null && lookupTable.Rows.Count > 0)
                {
                    string name = ValueConverter.Str(lookupTable.Rows[0][StringTable.ResolveString(NameColumn)]);
                    // settingColumnId names this slot's own setting column, so only that slot's
                    // flag decides the result here.
                    if (ValueConverter.Str(lookupTable.Rows[0][StringTable.ResolveString(settingColumnId)]).ToLower() == StringTable.ResolveString(FlagOnText))
                    {
                        statement = ActiveCodeStatement(lookupIds, configId, name);
                    }
                    else
                    {
                        statement = StringTable.ResolveString(NoOpStatement);
                    }
                }
            }
            return statement;
        }

        /// <summary>
        /// Example with eight codes: codes[0] follows headId, codes[1] follows CodeJoinIds[0], and
        /// so on up to codes[7] after CodeJoinIds[6]. Each code is followed by CodeTail and the
        /// company id. The array may hold at most eight codes, because CodeJoinIds has seven
        /// entries.
        /// </summary>
        private void AppendCodeList(System.Text.StringBuilder target, int headId, int[] codes)
        {
            target.Append(StringTable.ResolveString(headId) + codes[0] + StringTable.ResolveString(CodeTail) + Users.CompanyID);
            for (int n = 1; n < codes.Length; n++)
            {
                target.Append(StringTable.ResolveString(CodeJoinIds[n - 1]) + codes[n] + StringTable.ResolveString(CodeTail) + Users.CompanyID);
            }
        }
    }
}
