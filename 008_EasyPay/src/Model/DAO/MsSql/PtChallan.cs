/*
 * Handles IDao reads and writes driven by a HybridDictionary. SelectData branches on a selector
 * entry into three modes. The second mode has two steps: it runs a lookup, and if that returns
 * rows it replaces the command with one built from the first row's columns. InsertData and
 * UpdateData each build one command from a header plus one group per row of a two-dimensional
 * object array. They differ only in the fragment that closes the header. Each value comes from a
 * ValueConverter conversion of a dictionary entry, a row column, or Users.CompanyID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class PTChallan: BaseDao, IDao
    {
        #region attributes
        private DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        #endregion

        #region Constructors
        public PTChallan()
        { }
        #endregion
        #region Methods
        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                string strSql = string.Empty;
                // Filled only in the second mode, where its first row supplies values for the
                // follow-up command.
                DataTable dtbl;
                // First mode appends in a fixed order: CompanyID, two integer entries, an optional
                // text filter, and then a closing fragment.
                if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145633568))
                {
                    strSql = StringTable.ResolveString(145633596) + Users.CompanyID;
                    strSql = strSql + StringTable.ResolveString(143772849) + ValueConverter.Int(hd[StringTable.ResolveString(144506018)]);
                    strSql = strSql + StringTable.ResolveString(143286483) + ValueConverter.Int(hd[StringTable.ResolveString(144506034)]) + StringTable.ResolveString(143290360);
                    // The text filter is added only when the boolean entry is false. When it is
                    // true, the command is not narrowed by that text value.
                    if (!(ValueConverter.Bool(hd[StringTable.ResolveString(144446586)])))
                    {
                        strSql = strSql + StringTable.ResolveString(145633465) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145637224)]) + StringTable.ResolveString(143290360);
                    }
                    strSql = strSql + StringTable.ResolveString(145637186);
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144505600))
                {
                    // The integer and text entries used here reappear in the follow-up command
                    // below, so both steps work from the same values.
                    string strSQl = StringTable.ResolveString(145637182) + Users.CompanyID + StringTable.ResolveString(145637095) + ValueConverter.Int(hd[StringTable.ResolveString(145637061)]) +
                                    StringTable.ResolveString(145637084) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(144492047)]) +
                                    StringTable.ResolveString(145637054) + ValueConverter.Int(hd[StringTable.ResolveString(143008580)]) + StringTable.ResolveString(145636859);
                    strSql = strSQl;
                    strSql += StringTable.ResolveString(145636197);
                    dtbl = objDataTier.ExecuteDataTable(strSql, out errmsg);

                    #region Payment OF Challan
                    // The follow-up is built only when the lookup returns at least one row, and it
                    // reads only row 0, so any extra rows are ignored. With zero rows, strSql
                    // still holds the lookup text, and the final ExecuteDataTable call runs it a
                    // second time.
                    if (dtbl.Rows.Count > 0)
                    {
                        string UpdateQuery = string.Empty;
                        // UpdateQuery is left empty when the dictionary value equals one resolved
                        // string. Otherwise it wraps that value through StrDBSafe. It is spliced
                        // into two places of the command.
                        if (ValueConverter.Str(hd[StringTable.ResolveString(143278046)]) == StringTable.ResolveString(145636339))
                        {
                            UpdateQuery = string.Empty;
                        }
                        else
                        {
                            UpdateQuery = StringTable.ResolveString(145402280) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
                        }
                        // Two parallel parts each repeat the text entry, the integer entry,
                        // CompanyID, three row-0 columns and UpdateQuery. The second part then
                        // adds two more row-0 columns before the closing fragment.
                        string strSQl1 = StringTable.ResolveString(145636346) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(144492047)]) +
                                   StringTable.ResolveString(145636062) + ValueConverter.Int(hd[StringTable.ResolveString(145637061)]) +
                                   StringTable.ResolveString(145636026) + Users.CompanyID +
                                   StringTable.ResolveString(143774800) + ValueConverter.Str(dtbl.Rows[0][StringTable.ResolveString(145635650)]) +
                                   StringTable.ResolveString(145635672) + ValueConverter.Str(dtbl.Rows[0][StringTable.ResolveString(145635831)]) +
                                   StringTable.ResolveString(145635777) + ValueConverter.Int(dtbl.Rows[0][StringTable.ResolveString(143427270)]) + UpdateQuery +
                                   StringTable.ResolveString(145635722) + ValueConverter.StrDBSafe(hd[StringTable.ResolveString(144492047)]) +
                                   StringTable.ResolveString(145635472) + ValueConverter.Int(hd[StringTable.ResolveString(145637061)]) +
                                   StringTable.ResolveString(145636026) + Users.CompanyID +
                                   StringTable.ResolveString(143169504) + ValueConverter.Str(dtbl.Rows[0][StringTable.ResolveString(145635650)]) +
                                   StringTable.ResolveString(145622908) + ValueConverter.Str(dtbl.Rows[0][StringTable.ResolveString(145635831)]) +
                                   StringTable.ResolveString(145622794) + ValueConverter.Int(dtbl.Rows[0][StringTable.ResolveString(143427270)]) + UpdateQuery +
                                   StringTable.ResolveString(145623004) + ValueConverter.Int(dtbl.Rows[0][StringTable.ResolveString(143773704)]) +
                                   StringTable.ResolveString(145622583) + ValueConverter.Str(dtbl.Rows[0][StringTable.ResolveString(142860218)]) +
                                   StringTable.ResolveString(143288107);
                        strSql = strSQl1;
                    }

                    #endregion
                }
                else if (ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145622761))
                {
                    // Third mode uses only one integer entry and CompanyID.
                    strSql = StringTable.ResolveString(145622726) + ValueConverter.Int(hd[StringTable.ResolveString(145622349)]) + StringTable.ResolveString(145448755) + Users.CompanyID;
                }
                // This single exit runs whatever strSql the chosen branch left. If no selector
                // value matched, that is the empty string.
                return objDataTier.ExecuteDataTable(strSql, out errmsg);
            }
            return null;
        }
        /// <summary>
        /// Builds one command with a header, made of CompanyID and an integer entry, followed by
        /// one group per array row. Returns UpdateDB's integer result.
        /// </summary>
        int IDao.InsertData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                string strSql;
                strSql = StringTable.ResolveString(145622366) + Users.CompanyID +
                         StringTable.ResolveString(145622446) + ValueConverter.Int(hd[StringTable.ResolveString(145622349)]) +
                         StringTable.ResolveString(143290841);

                // The entry must be a two-dimensional object array, and each row needs at least
                // five columns (indices 0 to 4); extra columns are ignored. For a 3×5 array,
                // GetUpperBound(0) is 2, so the loop runs for i = 0, 1 and 2 and appends three
                // groups. In each group the first four integers are followed by one fragment, and
                // the fifth by a different closing fragment.
                object[,] values = (Object[,])hd[StringTable.ResolveString(142879536)];
                for (int i = 0; i < values.GetUpperBound(0) + 1; i++)
                {
                    strSql = strSql + StringTable.ResolveString(145622403) + ValueConverter.Int(values[i, 0]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 1]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 2]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 3]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 4]) + StringTable.ResolveString(143141830);
                }
                return objDataTier.UpdateDB(strSql, out errmsg);
            }
            // Non-dictionary input returns 0 without calling the data tier.
            return 0;
        }

        /// <summary>
        /// Identical to InsertData except for the fragment that ends the header, so changes to the
        /// row loop must be made in both methods.
        /// </summary>
        int IDao.UpdateData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                string strSql;
                strSql = StringTable.ResolveString(145622366) + Users.CompanyID +
                         StringTable.ResolveString(145622446) + ValueConverter.Int(hd[StringTable.ResolveString(145622349)]) +
                         StringTable.ResolveString(145622208);

                // A null entry here makes the following GetUpperBound call throw, and so does a
                // missing entry, since a lookup on an absent key gives null.
                object[,] values = (Object[,])hd[StringTable.ResolveString(142879536)];
                for (int i = 0; i < values.GetUpperBound(0) + 1; i++)
                {
                    strSql = strSql + StringTable.ResolveString(145622403) + ValueConverter.Int(values[i, 0]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 1]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 2]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 3]) + StringTable.ResolveString(143288297);
                    strSql = strSql + ValueConverter.Int(values[i, 4]) + StringTable.ResolveString(143141830);
                }
                return objDataTier.UpdateDB(strSql, out errmsg);
            }
            // Non-dictionary input returns 0 without calling the data tier.
            return 0;
        }
        #endregion
    }
}
