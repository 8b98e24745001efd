/*
 * Turns requests for one data area into SQL text and runs it through a per-instance MSDataTier.
 * Each IDao method reads a mode string from the HybridDictionary under one shared selector key and
 * picks a matching SQL template from the string table. It splices in the caller's values and hands
 * the finished text to the data tier. Integer inputs pass through ValueConverter.Int and text
 * inputs through ValueConverter.StrDBSafe before concatenation. The only state is the data-tier
 * object, so the methods can be called in any order.
 */
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// This class is used for TRVL_TravelType
    /// </summary>
    /// 
    public class TRVL_TravelType : BaseDao, IDao
    {
        #region Constructor
        /// <summary>
        /// TRVL_TravelType
        /// </summary>
        /// 
        private DAL.MSDataTier objMFT = new DAL.MSDataTier();
        /// <summary>
        /// Empty constructor; the data-tier field is created by its own initializer for every
        /// instance, so each DAO object talks to its own MSDataTier.
        /// </summary>
        public TRVL_TravelType()
        {
        }
        #endregion
        
        #region IDao Members
        /// <summary>
        /// Returns null without querying when the argument is not a HybridDictionary. Otherwise the
        /// mode entries are compared in order and the first match sets the query, whose DataTable
        /// from ExecuteDataTable is returned together with that call's error text.
        /// </summary>
        DataTable IDao.SelectData(object ValueObject, out string Error)
        {
            string sQuery = string.Empty;
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary obj = (HybridDictionary)ValueObject;
                // Four select modes exist: two use fixed SQL with no caller values, and two wrap a
                // single integer id between a prefix template and a suffix template.
                if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144967782))
                {
                    sQuery = StringTable.ResolveString(144967805);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144967719))
                {
                    // The id is converted with ValueConverter.Int before concatenation, so only
                    // its integer form reaches the SQL; an id of 12 gives prefix + "12" + suffix.
                    sQuery = StringTable.ResolveString(144967730) + ValueConverter.Int(obj[StringTable.ResolveString(144967933)]) + StringTable.ResolveString(143288242);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144967886))
                {
                    sQuery = StringTable.ResolveString(144967847);
                }
                else if (ValueConverter.Str(obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144967823))
                {
                    // This mode reads its id from a different key than the second mode. The second
                    // update mode, the second delete mode and the fourth existence check read that
                    // same key.
                    sQuery = StringTable.ResolveString(144971620) + ValueConverter.Int(obj[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                }
                return objMFT.ExecuteDataTable(sQuery, out Error);
            }
            return null;
        }

        /// <summary>
        /// Returns 0 without touching the database when the argument is not a HybridDictionary.
        /// Otherwise it returns the count reported by UpdateDB for the built statement.
        /// </summary>
        int IDao.InsertData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            string query = string.Empty;
            int inscount = 0;

            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsQueries = (HybridDictionary)ValueObject;
                // The first insert mode stores one text value. The second stores a text value plus
                // Users.CompanyID as read at call time, which places the new row under that
                // company.
                if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971559))
                {
                    query = StringTable.ResolveString(144971580) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(144971733)]) + StringTable.ResolveString(143273497);
                }
                else if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971680))
                {
                    query = StringTable.ResolveString(144971707) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143362911)]) + StringTable.ResolveString(143282923)
                     + Users.CompanyID + StringTable.ResolveString(143290113);

                }
                else
                {
                    query = string.Empty;
                }
                inscount = objMFT.UpdateDB(query, out Error);
            }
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
                // Each update mode sets one text value and targets a row by an integer id appended
                // last; with text "Bus" and id 7 the statement ends prefix + Bus + middle + "7".
                if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971302))
                {
                    query = StringTable.ResolveString(144971327) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(144971733)]) + StringTable.ResolveString(144971496)
                        + ValueConverter.Int(hsQueries[StringTable.ResolveString(144967933)]);
                }
                else if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971439))
                {

                    query = StringTable.ResolveString(144971398) + ValueConverter.StrDBSafe(hsQueries[StringTable.ResolveString(143362911)]) + StringTable.ResolveString(144971133)
                     + ValueConverter.Int(hsQueries[StringTable.ResolveString(143333753)]);

                }
            }
            inscount = objMFT.UpdateDB(query, out Error);
            return inscount;
        }

        /// <summary>
        /// Deletes by integer id only. The first mode reads the same id key as the second select
        /// mode and the first update mode, and the second mode reads the key used by the fourth
        /// select mode.
        /// </summary>
        int IDao.DeleteData(object ValueObject, out string Error)
        {
            Error = string.Empty;
            HybridDictionary hsQueries = (HybridDictionary)ValueObject;
            string query = string.Empty;
            if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971058))
            {
                query = StringTable.ResolveString(144971031) + ValueConverter.Int(hsQueries[StringTable.ResolveString(144967933)]);
            }
            else if (ValueConverter.Str(hsQueries[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971210))
            {
                query = StringTable.ResolveString(144971177) + ValueConverter.Int(hsQueries[StringTable.ResolveString(143333753)]);
            }
            return objMFT.UpdateDB(query, out Error);
        }

        /// <summary>
        /// The mode values here match InsertData's text-based modes and DeleteData's id-based
        /// modes. A caller can therefore reuse one mode string to test for a duplicate before
        /// inserting, or for presence before deleting.
        /// </summary>
        bool IDao.CheckRecordExist(object ValueObject, out string Error)
        {
            Error = string.Empty;
            if (ValueObject is HybridDictionary)
            {
                HybridDictionary hsCond = (HybridDictionary)ValueObject;
                string sQuery = string.Empty;
                if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971559))
                {
                    sQuery = StringTable.ResolveString(144970860) + ValueConverter.StrDBSafe(hsCond[StringTable.ResolveString(144971733)]) + StringTable.ResolveString(143274813);
                    // The result of checkloginexist is returned directly for each matched mode. A
                    // mode that matches none of the four branches falls through to false.
                    return objMFT.checkloginexist(sQuery, out Error);
                }
                else if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971058))
                {
                    sQuery = StringTable.ResolveString(144970752) + ValueConverter.Int(hsCond[StringTable.ResolveString(144967933)]) + StringTable.ResolveString(143288242);
                    return objMFT.checkloginexist(sQuery, out Error);
                }
                else if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971680))
                {
                    sQuery = StringTable.ResolveString(144970924) + ValueConverter.StrDBSafe(hsCond[StringTable.ResolveString(143362911)]) + StringTable.ResolveString(143274813);
                    return objMFT.checkloginexist(sQuery, out Error);
                }
                else if (ValueConverter.Str(hsCond[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144971210))
                {
                    sQuery = StringTable.ResolveString(144970574) + ValueConverter.Int(hsCond[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    return objMFT.checkloginexist(sQuery, out Error);
                }
               
            }
            return false;
        }
        #endregion
    }
}
