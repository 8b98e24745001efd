/*
 * Builds company-scoped SQL text for help-desk records and runs it through one MSDataTier
 * instance. Every operation reads a mode entry from a HybridDictionary and picks a statement by
 * comparing it with resolved strings. Each branch embeds integers via ValueConverter.Int, strings
 * via ValueConverter.StrDBSafe, and Users.CompanyID. CheckRecordExist handles the same mode values
 * as the first and second insert branches and the first delete branch, with the same key values.
 * The insert and update branches build multi-statement batches, some of them repeated per item,
 * which run as a single command.
 */
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using NHibernate;
using NHibernate.Criterion;
using EasyPay;
using System.Security.Cryptography;
using Telerik.Web.UI;


namespace EasyPay.Model.DAO.MsSql
{
    public class HelpDesk : BaseDao, IDao
    {
        /// <summary>
        /// Every query in this class goes through this per-instance data tier.
        /// </summary>
        DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        public HelpDesk()
        {

        }

        /// <summary>
        /// Eight mode values each select one statement. If Param is a HybridDictionary but no mode
        /// matches, an empty string is passed to ExecuteDataTable. A Param of any other type
        /// returns null without querying.
        /// </summary>
        DataTable IDao.SelectData(object Param, out string Msg)
        {
            string strSql = string.Empty;
            Msg = string.Empty;
            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;
                // The modes are tested in order with else-if, so exactly one statement is chosen
                // for a matching mode.
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143790563))
                {

                    strSql = StringTable.ResolveString(143790588) + Users.CompanyID;
                }

                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143790513))
                {
                    strSql = StringTable.ResolveString(143790475) + ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143288242);
                }
                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143790116))
                {
                    strSql = StringTable.ResolveString(143790128) + ValueConverter.Int(hstbl[StringTable.ResolveString(143794151)])
                        + StringTable.ResolveString(143794161) + ValueConverter.Int(hstbl[StringTable.ResolveString(143385592)])
                        + StringTable.ResolveString(143794132) + Users.CompanyID;

                }
                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143794106))
                {
                    strSql = StringTable.ResolveString(143794070) + Users.CompanyID;
                }
                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793717))
                {
                    strSql = StringTable.ResolveString(143793678) + Users.CompanyID;
                }

                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793869))
                {
                    // strSql is still empty at this point, so prefixing it changes nothing.
                    strSql = strSql + StringTable.ResolveString(143793827) + ValueConverter.Int(hstbl[StringTable.ResolveString(142995484)])
                        + StringTable.ResolveString(143254392) + Users.CompanyID;
                }

                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793514))
                {
                    strSql = StringTable.ResolveString(143793486) + Users.CompanyID;
                }

                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793417))
                {
                    strSql = StringTable.ResolveString(143793639) + Users.CompanyID;
                }

                // This call runs for any dictionary Param, whether or not a mode matched.
                return objDataTier.ExecuteDataTable(strSql, out Msg);
            }
            return null;
        }

        /// <summary>
        /// Only one mode builds text here. That text is three fragments joined into one command, so
        /// a single call returns everything they produce. An unmatched mode still calls
        /// ExecuteDataSet, with an empty string.
        /// </summary>
        DataSet IDao.SelectDataSet(object Param, out string Msg)
        {
            string strSql = string.Empty;

            Msg = string.Empty;
            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793624))
                {
                    // The first two fragments filter on the same record id, read from the
                    // dictionary as an integer, and on the company. The third is scoped only by
                    // company.
                    strSql = StringTable.ResolveString(143793589) + ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID;

                    strSql = strSql + StringTable.ResolveString(143793261) + ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)])
                        + StringTable.ResolveString(143310428) + Users.CompanyID;
                    strSql = strSql + StringTable.ResolveString(143793195) + Users.CompanyID;


                }
                return objDataTier.ExecuteDataSet(strSql, out Msg);
            }
            return null;
        }
        /// <summary>
        /// Handles two insert modes and returns the data tier's result as an int. If Param is not a
        /// dictionary or the mode is unknown, nothing runs and the result is 0.
        /// </summary>
        int IDao.InsertData(object Param, out string Msg)
        {
            Msg = string.Empty;
            string strSql = string.Empty;
            int iReturn = 0;
            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143792929))
                {
                    strSql = StringTable.ResolveString(143792956);

                    // Header values: three strings through StrDBSafe, the company id, then five
                    // integers. One of these integers is the item count that also drives the loop
                    // below.
                    strSql = strSql + StringTable.ResolveString(143792925) + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792695)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792640)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143341148)])
                        + StringTable.ResolveString(143332080) + Users.CompanyID + StringTable.ResolveString(143288297)  + ValueConverter.Int(hstbl[StringTable.ResolveString(143792669)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(hstbl[StringTable.ResolveString(143792877)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(hstbl[StringTable.ResolveString(143792894)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(hstbl[StringTable.ResolveString(143792847)])
                        + StringTable.ResolveString(143288297) + ValueConverter.Int(hstbl[StringTable.ResolveString(144319079)])
                        + StringTable.ResolveString(143290113);

                    strSql = strSql + StringTable.ResolveString(143792807);

                    // Repeats the per-item fragments count times, passing a 1-based index with the
                    // company id. A count of 3 adds indices 1, 2 and 3. A count of zero or less
                    // adds none.
                    for (int i = 0; i < ValueConverter.Int(hstbl[StringTable.ResolveString(143792847)]); i++)
                    {
                        strSql = strSql + StringTable.ResolveString(143792791);
                        strSql = strSql + StringTable.ResolveString(143792503) + Users.CompanyID
                            + StringTable.ResolveString(143288297) + (i + 1);
                        strSql = strSql + StringTable.ResolveString(143792625);
                        strSql = strSql + StringTable.ResolveString(143792583);
                    }

                    // The whole batch runs as one scalar command, and its first value, converted
                    // with ValueConverter.Int, becomes the return value.
                    iReturn = ValueConverter.Int(objDataTier.GetExecuteScalar(strSql, out Msg));
                }
                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143792601))
                {
                    // Single statement mixing integer and StrDBSafe string fields. The string key
                    // used here is the same one CheckRecordExist tests for this mode.
                    strSql = StringTable.ResolveString(143792573) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]) + StringTable.ResolveString(143282692) +
                        ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792377)]) + StringTable.ResolveString(143282923) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143288297) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143792331)]) + StringTable.ResolveString(143331851) + Users.CompanyID
                        + StringTable.ResolveString(143331858)
                        + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143383042)]) + StringTable.ResolveString(143332080) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143329470)]) + StringTable.ResolveString(143282692) +
                        ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792351)])   + StringTable.ResolveString(143185084);




                    // Here the return value is whatever UpdateDB reports, not a scalar.
                    iReturn = objDataTier.UpdateDB(strSql, out Msg);
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Two update modes build their batches. UpdateDB then runs in every case, with an empty
        /// command when Param is not a dictionary or no mode matched.
        /// </summary>
        int IDao.UpdateData(object Param, out string Msg)
        {
            Msg = string.Empty;
            string strSql = string.Empty;
            int iReturn = 0;
            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143792296))
                {
                    // Opens a batch that updates the record identified by the id key. Later
                    // fragments reuse that id and the item count to rebuild the items.
                    strSql = StringTable.ResolveString(143792263) +
                        ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792640)]) + StringTable.ResolveString(143845238) +
                        ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(143845167) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143792669)]) + StringTable.ResolveString(143845133) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143792877)]) + StringTable.ResolveString(143845357) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143845370) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143792894)]) + StringTable.ResolveString(143845343) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]);

                    // The following fragments are appended in a fixed order, alternating between
                    // the record id and the item count. Reordering them changes the order in which
                    // the batch statements run.
                    strSql = strSql + StringTable.ResolveString(143845265) +
                       ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]) + StringTable.ResolveString(143844883);

                    strSql = strSql + StringTable.ResolveString(143845116) +
                       ValueConverter.Int(hstbl[StringTable.ResolveString(143792847)]) + StringTable.ResolveString(143288242);
                    strSql = strSql + StringTable.ResolveString(142878806);
                    strSql = strSql + StringTable.ResolveString(143845074);

                    strSql = strSql + StringTable.ResolveString(143845005) +

                        ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]) +
                        StringTable.ResolveString(143331851) + Users.CompanyID
                        + StringTable.ResolveString(143844623);
                    strSql = strSql + StringTable.ResolveString(143844838);

                    strSql = strSql + StringTable.ResolveString(143844853) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143792847)]) + StringTable.ResolveString(143288242);
                    strSql = strSql + StringTable.ResolveString(142878806);

                    strSql = strSql + StringTable.ResolveString(143844810) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]) + StringTable.ResolveString(143288242);
                    strSql = strSql + StringTable.ResolveString(143844469);
                    strSql = strSql + StringTable.ResolveString(143333946);

                    // The batch ends with the count and the id, matching the pair used in the
                    // opening update.
                    strSql = strSql + StringTable.ResolveString(143844389) +
                        ValueConverter.Int(hstbl[StringTable.ResolveString(143792847)]) +
                        StringTable.ResolveString(143845343) + ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]);
                }

                else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143844371))
                {
                    // The value at this key is embedded in the statement and also chooses which
                    // extra clause follows. For any other value, no extra clause is added.
                    strSql = StringTable.ResolveString(143844599) + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143331148)])
                        + StringTable.ResolveString(143288107);
                    // The three choices filter by an integer, a StrDBSafe string or another
                    // integer, each read from its own key.
                    if (ValueConverter.Str(hstbl[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143844535))
                    {
                        strSql = strSql + StringTable.ResolveString(143844536)
                            + ValueConverter.Int(hstbl[StringTable.ResolveString(143329470)]);
                    }
                    else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143271685))
                    {
                        strSql = strSql + StringTable.ResolveString(143844501) + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143383042)])
                        + StringTable.ResolveString(143288107);
                    }
                    else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143331148)]) == StringTable.ResolveString(143844198))
                    {
                        strSql = strSql + StringTable.ResolveString(143844213) + ValueConverter.Int(hstbl[StringTable.ResolveString(142973864)]);
                    }
                    // Every form of this mode ends with the same two integer filters and the
                    // company id.
                    strSql = strSql + StringTable.ResolveString(143844170) + ValueConverter.Int(hstbl[StringTable.ResolveString(143385592)])
                       + StringTable.ResolveString(143844139) + ValueConverter.Int(hstbl[StringTable.ResolveString(143794151)])
                       + StringTable.ResolveString(143844108) + Users.CompanyID;
                }
            }
            iReturn = objDataTier.UpdateDB(strSql, out Msg);
            return iReturn;
        }



        /// <summary>
        /// Param is cast directly, so a non-HybridDictionary throws InvalidCastException here
        /// instead of returning.
        /// </summary>
        int IDao.DeleteData(object Param, out string Msg)
        {
            Msg = string.Empty;
            HybridDictionary hstbl = (HybridDictionary)Param;
            string strSql = string.Empty;
            // Three delete modes. The first embeds the same record id twice, the second filters on
            // one integer, and the third filters on an integer plus the company id.
            if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143844305))
            {
                strSql = StringTable.ResolveString(143844264) + ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)])
                + StringTable.ResolveString(143843940) + ValueConverter.Int(hstbl[StringTable.ResolveString(143790165)]);

            }
            else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143843878))
            {
                strSql = StringTable.ResolveString(143843846) + ValueConverter.Int(hstbl[StringTable.ResolveString(143794151)]);

            }
            else if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
            {
                strSql = StringTable.ResolveString(143844034) + ValueConverter.Int(hstbl[StringTable.ResolveString(143014808)])
                    + StringTable.ResolveString(143254392) + Users.CompanyID;

            }
            // UpdateDB runs even when no mode matched; in that case the command text is empty.
            return objDataTier.UpdateDB(strSql, out Msg);
        }

        /// <summary>
        /// Answers existence checks with checkloginexist. The three mode tests are independent ifs,
        /// and each returns as soon as it matches. A non-dictionary Param or an unknown mode gives
        /// false.
        /// </summary>
        bool IDao.CheckRecordExist(object Param, out string Msg)
        {
            Msg = string.Empty;
            if ((Param is HybridDictionary))
            {
                HybridDictionary hstbl = (HybridDictionary)Param;

                string strSql = string.Empty;
                // Same mode value as the first InsertData branch. It tests the same string key
                // inside the company before that insert.
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143792929))
                {
                    strSql = StringTable.ResolveString(143844027) +
                     ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792695)]) + StringTable.ResolveString(144402757) + Users.CompanyID;

                    return objDataTier.checkloginexist(strSql, out Msg);
                }

                // Same mode value as the first DeleteData branch, but the check is scoped only by
                // company and does not use the record id.
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143844305))
                {
                    strSql = StringTable.ResolveString(143843672) + Users.CompanyID;
                    return objDataTier.checkloginexist(strSql, out Msg);
                }


                // Same mode value as the second InsertData branch. It checks the same string key
                // within the company.
                if (ValueConverter.Str(hstbl[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143792601))
                {
                    strSql = StringTable.ResolveString(143843449) + ValueConverter.StrDBSafe(hstbl[StringTable.ResolveString(143792377)])
                    + StringTable.ResolveString(144402757) + Users.CompanyID;

                    return objDataTier.checkloginexist(strSql, out Msg);
                }

            }
            return false;
        }

    }
}
