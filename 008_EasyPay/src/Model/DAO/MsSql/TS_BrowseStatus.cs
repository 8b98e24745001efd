/*
 * Handles one data area through SQL assembled from string-table templates, dispatched on a mode
 * string taken from a HybridDictionary. Besides DataTable selects, it builds a single multi-part
 * batch for SelectDataSet that uses the same ids and text value twice. Insert and update write the
 * same ten text values in the same key order. Insert returns a scalar from GetExecuteScalar, while
 * update and delete return counts from UpdateDB, and existence checks reuse the insert and delete
 * mode strings.
 */
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// This class is used for TS_BrowseStatus
    /// </summary>
    /// 
    public class TS_BrowseStatus : BaseDao, IDao
    {
        #region Constructor
        /// <summary>
        /// TS_BrowseStatus
        /// </summary>
        /// 
        private DAL.MSDataTier objMFT = new DAL.MSDataTier();
        /// <summary>
        /// Empty constructor; the field initializer creates the MSDataTier used by every method.
        /// </summary>
        public TS_BrowseStatus()
        {

        }
        #endregion
        
        #region IDao Members
        /// <summary>
        /// Returns null for a non-HybridDictionary argument. Otherwise three modes are checked in
        /// order, and the first match supplies the query for ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object ValueObject, out string Error)
        {
            string sQuery = string.Empty;
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary obj = (HybridDictionary)ValueObject;
                
                if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971873))
                {
                    // Only the first select mode takes input: one integer id is appended after the
                    // prefix. The other two modes run fixed queries.
                    sQuery = StringTable.ResolveString(144971890) + ValueConverter.Int(obj[StringTable.ResolveString(144970456)]);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971933))
                {
                    sQuery = StringTable.ResolveString(145024878);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145024928))
                {
                    sQuery = StringTable.ResolveString(145024957);
                }
                return objMFT.ExecuteDataTable(sQuery, out Error);
            }
            return null;
        }

        /// <summary>
        /// There is a single mode, and the query is built by successive appends into one batch
        /// executed by ExecuteDataSet. Returns null when the argument is not a HybridDictionary.
        /// </summary>
        DataSet IDao.SelectDataSet(object ValueObject, out string Error)
        {
            string sQuery = string.Empty;
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary obj = (HybridDictionary)ValueObject;

                if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145024147))
                {
                    // The first part uses three integer ids in the order of the 144970456,
                    // 145023876 and 145023503 keys. The second and third ids are each followed by
                    // the same closing fragment.
                    sQuery = StringTable.ResolveString(145023854) + ValueConverter.Int(obj[StringTable.ResolveString(144970456)]);
                    sQuery = sQuery + StringTable.ResolveString(145023747)
                        + ValueConverter.Int(obj[StringTable.ResolveString(145023876)]) + StringTable.ResolveString(143013110);

                    sQuery = sQuery + StringTable.ResolveString(145023894)
                        + ValueConverter.Int(obj[StringTable.ResolveString(145023503)]) + StringTable.ResolveString(143013110);
                    
                    // A fixed fragment then joins the text value, converted with StrDBSafe and
                    // wrapped in its own prefix and suffix, to the following section.
                    sQuery += StringTable.ResolveString(145023516);
                    
                    sQuery = sQuery + StringTable.ResolveString(145026346) + ValueConverter.StrDBSafe(obj[StringTable.ResolveString(145025892)])
                        + StringTable.ResolveString(145025898);
                    sQuery += StringTable.ResolveString(145025834);
                    // The later section reads the same three ids again, in a different order:
                    // 145023876, then 144970456, then 145023503. Changing a key above therefore
                    // means changing it here too.
                    sQuery = sQuery + StringTable.ResolveString(145026017) + ValueConverter.Int(obj[StringTable.ResolveString(145023876)]);
                    sQuery = sQuery + StringTable.ResolveString(145025594) + ValueConverter.Int(obj[StringTable.ResolveString(144970456)]);
                    sQuery = sQuery + StringTable.ResolveString(145025743) + ValueConverter.Int(obj[StringTable.ResolveString(145023503)]);
                    sQuery += StringTable.ResolveString(145025510);
                    // The text value is read a second time and ends the batch, so both occurrences
                    // always carry the same input.
                    sQuery = sQuery + StringTable.ResolveString(145025029) + ValueConverter.StrDBSafe(obj[StringTable.ResolveString(145025892)])
                        + StringTable.ResolveString(143290113);
                }
                return objMFT.ExecuteDataSet(sQuery, out Error);
            }
            return null;
        }

        /// <summary>
        /// Returns the scalar from GetExecuteScalar converted to int, rather than a row count.
        /// </summary>
        int IDao.InsertData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            string query = string.Empty;
            int inscount = 0;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsQueries = (HybridDictionary)ValueObject;
                if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {

                    // Ten text values are each converted with StrDBSafe and separated by the same
                    // joiner template. UpdateData reads them in the same key order, so a key added
                    // to one statement must be added to the other in the matching position.
                    query = query + StringTable.ResolveString(145029064) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028701)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028652)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028669)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(142652900)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143383733)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143383395)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028610)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028627)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143292916)]) + StringTable.ResolveString(143273497);
                }
            }
            inscount = ValueConverter.Int(objMFT.GetExecuteScalar(query, out Error));
            return inscount;
        }

        int IDao.UpdateData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            string query = string.Empty;
            int inscount = 0;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsQueries = (HybridDictionary)ValueObject;
                if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145028832))
                {
                    // This mode uses the same ten keys as InsertData in the same order. Each value
                    // is followed by its own column fragment, and the integer row id is appended
                    // last to pick the row.
                    query = StringTable.ResolveString(145028857) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(145028783)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028701)]) + StringTable.ResolveString(145028794)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028652)]) + StringTable.ResolveString(145028758)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028669)]) + StringTable.ResolveString(145028451)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(142652900)]) + StringTable.ResolveString(143201338)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143383733)]) + StringTable.ResolveString(145028467)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143383395)]) + StringTable.ResolveString(145028428)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028610)]) + StringTable.ResolveString(145028441)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(145028627)]) + StringTable.ResolveString(145028405)
                        + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143292916)]) + StringTable.ResolveString(145028359)
                        + ValueConverter.Int(hsQueries[StringTable.ResolveString(143333753)]);
                }
            }
            inscount = objMFT.UpdateDB(query, out Error);
            return inscount;
        }

        /// <summary>
        /// There is a single delete mode, which removes one row by the integer id read under the
        /// same key as UpdateData's row id.
        /// </summary>
        int IDao.DeleteData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            HybridDictionary hsQueries = (HybridDictionary)ValueObject;
            string query = string.Empty;
            if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145735993))
            {
                query = StringTable.ResolveString(145028379) + ValueConverter.Int(hsQueries[StringTable.ResolveString(143333753)]);
            }
            return objMFT.UpdateDB(query, out Error);
        }

        /// <summary>
        /// Both modes here fall through to one shared checkloginexist call after the branch.
        /// Returns false only when the argument is not a HybridDictionary.
        /// </summary>
        bool IDao.CheckRecordExist(object ValueObject, out string Error)
        {
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsCond = (HybridDictionary)ValueObject;
                string sQuery = string.Empty;
                if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {
                    // The insert-mode check looks only at the first of the ten text values,
                    // wrapped in a prefix and a suffix.
                    sQuery = StringTable.ResolveString(143011504) + ValueConverter.StrDBSafe(hsCond[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(143288107);
                }
                else if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145735993))
                {
                    // The delete-mode check shares DeleteData's mode string and id key, so
                    // presence can be confirmed with the same dictionary before deleting.
                    sQuery = StringTable.ResolveString(145028564) + ValueConverter.Int(hsCond[StringTable.ResolveString(143333753)]);
                }
                return objMFT.checkloginexist(sQuery, out Error);
            }
            return false;
        }
        #endregion
    }
}
