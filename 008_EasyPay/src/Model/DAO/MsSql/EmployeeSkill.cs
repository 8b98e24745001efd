/*
 * Builds SQL for two lookups, an insert, an update, two deletes and an existence check, using
 * values from a HybridDictionary and Users.CompanyID, and runs it through one MSDataTier. As in
 * the other DAO classes, the entry under StringTable.ResolveString(143289925) chooses the branch.
 * Some branches begin with the text from ReportConstants.GetCompanyIDSql(ht). InsertData and
 * UpdateData turn each element of a string[] entry into one statement and send them all in a
 * single UpdateDB call.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for EmployeeSkill.
    /// </summary>
    public class EmployeeSkill : BaseDao, IDao
    {
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public EmployeeSkill()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns null for a non-dictionary argument or an unmatched selector. Each matching
        /// branch executes its own text and returns the result.
        /// </summary>
        DataTable IDao.SelectData(Object o, out string errDesc)
        {
            errDesc = String.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                String sSQL;

                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144499053))
                {
                    sSQL = ReportConstants.GetCompanyIDSql(ht);
                    // Integer entry 143215126 is embedded twice after the prefix from
                    // GetCompanyIDSql.
                    sSQL += StringTable.ResolveString(144499056) + ValueConverter.Int(ht[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(144498762) + ValueConverter.Int(ht[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143290360);

                   return dataTier.ExecuteDataTable(sSQL, out errDesc);

                }
                else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502613))
                {
                    sSQL = StringTable.ResolveString(143228316);
                    sSQL += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                    // A positive entry 143226094 takes priority. Otherwise a positive entry
                    // 143289972 is used. If neither is positive, no filter fragment is added, and
                    // the fragment with entry 143276369 follows in every case.
                    if (ht.Contains(StringTable.ResolveString(143226094)) && ValueConverter.Int(ht[StringTable.ResolveString(143226094)]) > 0)
                    {
                        sSQL += StringTable.ResolveString(143246541) + ValueConverter.Int(ht[StringTable.ResolveString(143226094)]) + StringTable.ResolveString(143331888);
                    }
                    else if (ht.Contains(StringTable.ResolveString(143289972)) && ValueConverter.Int(ht[StringTable.ResolveString(143289972)]) > 0)
                    {
                        sSQL += StringTable.ResolveString(143247473) + ValueConverter.Int(ht[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143331888);
                    }
                    sSQL += StringTable.ResolveString(144502575) + ValueConverter.Int(ht[StringTable.ResolveString(143276369)]);

                    return dataTier.ExecuteDataTable(sSQL, out errDesc);
                }

                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 0 for a non-dictionary argument or an unmatched selector.
        /// </summary>
        int IDao.InsertData(object o, out string errDesc)
        {
            errDesc = String.Empty;
            string sSQL = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502681))
                {
                    sSQL = ReportConstants.GetCompanyIDSql(ht);
                    // The entry must hold a string[]. Each element adds one statement pairing it
                    // with integer entry 143215126. An empty array sends only the GetCompanyIDSql
                    // prefix.
                    string[] skillIDs = (string[])ht[StringTable.ResolveString(144417392)];

                    for (int i = 0; i < skillIDs.Length; ++i)
                    {
                        sSQL += StringTable.ResolveString(144502387) + ValueConverter.Int(ht[StringTable.ResolveString(143215126)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(skillIDs[i]) + StringTable.ResolveString(143279983);
                    }
                    return dataTier.UpdateDB(sSQL, out errDesc);
                }
            }
            return 0;
        }

        int IDao.DeleteData(object o, out string errDesc)
        {
            errDesc = String.Empty;
            // Unlike the other methods, this casts directly, so an argument that is not a
            // HybridDictionary throws InvalidCastException instead of returning 0.
            HybridDictionary ht = (HybridDictionary)o;
            string sSQL = string.Empty;

            if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502288))
            {
                // Entry 144502446 is the same one CheckRecordExist embeds in update mode.
                sSQL = StringTable.ResolveString(144502498) + Users.CompanyID + StringTable.ResolveString(144502486) + ValueConverter.Int(ht[StringTable.ResolveString(144502446)]);
                return dataTier.UpdateDB(sSQL, out errDesc);
            }
            else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502460))
            {
                sSQL = StringTable.ResolveString(144502422) + ValueConverter.Int(ht[StringTable.ResolveString(144502091)]);
                return dataTier.UpdateDB(sSQL, out errDesc);
            }
            return 0;
        }

        int IDao.UpdateData(object o, out string errDesc)
        {
            errDesc = String.Empty;
            string sSQL = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                // With an empty array, sSQL stays empty and UpdateDB receives an empty string.
                if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502049))
                {
                    string[] skillIDs = (string[])ht[StringTable.ResolveString(144417392)];
                    for (int i = 0; i < skillIDs.Length; ++i)
                    {
                        // Every statement uses the same integer entry 144502242, and each one ends
                        // with a line break.
                        sSQL += StringTable.ResolveString(144502067) + ValueConverter.Int(ht[StringTable.ResolveString(144502242)]) + StringTable.ResolveString(144229230) + Users.CompanyID + StringTable.ResolveString(144502486) + ValueConverter.Int(skillIDs[i]) + StringTable.ResolveString(143387411) + Environment.NewLine;
                    } return dataTier.UpdateDB(sSQL, out errDesc);
                }
            }
            return 0;
        }

        Boolean IDao.CheckRecordExist(object o, out string errDesc)
        {
            errDesc = String.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)o;
                string sSQL = String.Empty;

                // The entry must hold a boxed Enums.CRUDMode, or the unboxing cast throws. Any
                // mode other than Insert or Update leaves sSQL empty for checkloginexist.
                if ((Enums.CRUDMode)ht[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Insert)
                {
                    sSQL = StringTable.ResolveString(144502270) + Users.CompanyID + StringTable.ResolveString(144502166) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144501865)]) + StringTable.ResolveString(143288107);
                }
                else if ((Enums.CRUDMode)ht[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
                {
                    // Update mode builds the Insert query and adds entry 144502446 at the end.
                    sSQL = StringTable.ResolveString(144502270) + Users.CompanyID + StringTable.ResolveString(144502166) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144501865)]) + StringTable.ResolveString(144501881) + ValueConverter.Int(ht[StringTable.ResolveString(144502446)]);
                }

                return dataTier.checkloginexist(sSQL.ToString(), out errDesc);
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
