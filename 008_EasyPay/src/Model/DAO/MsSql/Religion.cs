/*
 * Reads, checks, inserts, updates and deletes religion records through one data tier, driven by a
 * HybridDictionary of values. Select, insert and update choose their statement by comparing a mode
 * entry with resolved strings. CheckRecordExist chooses by a CRUDMode value, and DeleteData reads
 * only the integer key. No statement here uses the company id.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using global::Conversion;
    using static EasyPay.Enums;
    using System.Collections.Specialized;
    using System.Data;

    public class Religion : BaseDao, IDao
    {
        /// <summary>
        /// Every method on this instance shares this data tier.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public Religion()
        {
        }

        /// <summary>
        /// Two modes are handled: one runs a fixed query with no parameters, the other fetches by
        /// an integer key. Any other mode or input type gives null with empty error text.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string error)
        {
            error = "";
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                if (ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145611510))
                {
                    string query = StringTable.ResolveString(145611459);
                    return this.dataTier.ExecuteDataTable(query, out error);
                }
                if (ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145611451))
                {
                    // The key goes through ValueConverter.Int, so only its numeric form reaches
                    // the SQL.
                    string keyQuery = StringTable.ResolveString(145611412) + ValueConverter.Int(values[StringTable.ResolveString(145611085)]);
                    return this.dataTier.ExecuteDataTable(keyQuery, out error);
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes by the integer key without checking any mode entry, and returns UpdateDB's
        /// result, or 0 for non-dictionary input.
        /// </summary>
        int IDao.DeleteData(object criteria, out string error)
        {
            error = "";
            string sql = "";
            int result = 0;
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                sql = StringTable.ResolveString(145611100) + ValueConverter.Int(values[StringTable.ResolveString(145611085)]);
                result = this.dataTier.UpdateDB(sql, out error);
                return result;
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object criteria, out string error)
        {
            error = "";
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                string query = "";
                // The mode entry must hold a boxed CRUDMode, because unboxing throws when it is
                // missing or of another type.
                if ((CRUDMode)values[StringTable.ResolveString(143011686)] == CRUDMode.Insert)
                {
                    // Insert checks the text value alone, update checks the text value together
                    // with the integer key, and delete checks by the key only.
                    query = StringTable.ResolveString(145611019) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143138685)]) + StringTable.ResolveString(143288107);
                }
                else if ((CRUDMode)values[StringTable.ResolveString(143011686)] == CRUDMode.Update)
                {
                    query = StringTable.ResolveString(145611208) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143138685)]) + StringTable.ResolveString(145610857) + ValueConverter.Int(values[StringTable.ResolveString(145611085)]) + StringTable.ResolveString(143288242);
                }
                else if ((CRUDMode)values[StringTable.ResolveString(143011686)] == CRUDMode.Delete)
                {
                    query = StringTable.ResolveString(145610828) + ValueConverter.Int(values[StringTable.ResolveString(145611085)]);
                }
                // For any other mode the query stays empty and is still passed to the data tier.
                return this.dataTier.checkloginexist(query, out error);
            }
            return false;
        }

        int IDao.InsertData(object criteria, out string error)
        {
            error = "";
            int result = 0;
            HybridDictionary values = (HybridDictionary)criteria;
            if (criteria is HybridDictionary && ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145610766))
            {
                string sql = "";
                // The id is kept as text. A value that converts to zero or less, such as -1, is
                // replaced with a resolved literal before the statement is built.
                string religionId = ValueConverter.Str(values[StringTable.ResolveString(142938419)]);
                if (ValueConverter.Int(values[StringTable.ResolveString(142938419)]) <= 0)
                {
                    religionId = StringTable.ResolveString(145610981);
                }
                // The parts are a fragment, the text value, a separator, the id and a terminator,
                // joined in that order by string.Concat.
                object[] sqlParts = new object[5];
                sqlParts[0] = StringTable.ResolveString(145610973);
                sqlParts[1] = ValueConverter.StrDBSafe(values[StringTable.ResolveString(143138685)]);
                sqlParts[2] = StringTable.ResolveString(143282923);
                sqlParts[3] = religionId;
                sqlParts[4] = StringTable.ResolveString(143141830);
                sql = string.Concat(sqlParts);
                // UpdateDB's result is returned through ValueConverter.Int; result stays 0 when
                // the mode does not match.
                result = ValueConverter.Int(this.dataTier.UpdateDB(sql, out error));
            }
            return result;
        }

        int IDao.UpdateData(object criteria, out string error)
        {
            error = "";
            int result = 0;
            HybridDictionary values = (HybridDictionary)criteria;
            if (criteria is HybridDictionary && ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145610896))
            {
                string sql = "";
                string religionId = ValueConverter.Str(values[StringTable.ResolveString(142938419)]);
                if (ValueConverter.Int(values[StringTable.ResolveString(142938419)]) <= 0)
                {
                    religionId = StringTable.ResolveString(145610981);
                }
                // sqlParts[0] is the still-empty sql string, so the statement begins with the
                // resolved fragment, and the integer key at the end selects the record to change.
                object[] sqlParts = new object[7];
                sqlParts[0] = sql;
                sqlParts[1] = StringTable.ResolveString(145598319);
                sqlParts[2] = ValueConverter.StrDBSafe(values[StringTable.ResolveString(143138685)]);
                sqlParts[3] = StringTable.ResolveString(145503094);
                sqlParts[4] = religionId;
                sqlParts[5] = StringTable.ResolveString(145598291);
                sqlParts[6] = ValueConverter.Int(values[StringTable.ResolveString(145611085)]);
                sql = string.Concat(sqlParts);
                result = ValueConverter.Int(this.dataTier.UpdateDB(sql, out error));
            }
            return result;
        }
    }
}
