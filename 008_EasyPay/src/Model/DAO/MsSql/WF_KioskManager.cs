/*
 * Manages kiosk records in the KIOSK_Manager table for the current tenant, each identified by KMId
 * and an IP address, by building SQL strings and running them through one MSDataTier instance. The
 * IDao methods accept only a HybridDictionary. SelectData and DeleteData choose their query from
 * SearchType, while InsertData and UpdateData act on any dictionary. Text values are escaped with
 * SqlText, numbers pass through ValueConverter.Int, and inserted rows also get the current user id
 * and today's date as a yyyyMMdd string.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;
using ValueConverter = Conversion.ValueConverter;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_KioskManager : BaseDao, IDao
    {
        MSDataTier msdt = new MSDataTier();

        public WF_KioskManager()
        { }

        /// <summary>
        /// Doubles single quotes for use inside a T-SQL literal, for example a'b becomes a''b; a
        /// null input passes through unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Each SearchType branch returns at once; an unknown SearchType or an argument that isn't
        /// a HybridDictionary yields null.
        /// </summary>
        DataTable IDao.SelectData(object searchColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (searchColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary mySrchColl = (HybridDictionary)searchColl;
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "SrchKioskById")
                {
                    string strQuery = " SELECT KMId,IP_Address,Location,CreatedBy,CreatedDate,LastModifiedBy,LastModifiedDate FROM KIOSK_Manager WHERE TenantId = " + Users.CompanyID + " AND KMId = " + ValueConverter.Int(mySrchColl["KMId"]);
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "SrchAllKiosk")
                {
                    // The constant row with KMId 0 is a placeholder entry placed alongside the
                    // tenant's kiosks, and UNION also drops duplicate KMId and Location pairs. The
                    // remaining filter and ordering text come from resolved fragments that include
                    // the current user id.
                    string strQuery = "	SELECT 0 as KMId,'---Please Select---' as Location "
                     + " UNION SELECT KMId,Location FROM KIOSK_Manager Where TenantId=" + Users.CompanyID + StringTable.ResolveString(143768855) + Users.UserID;
                    strQuery = strQuery + StringTable.ResolveString(146488356);
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "CheckRecord")
                {
                    // The result is a table with one count cell for this tenant's kiosks that have
                    // the given IP address, so the count has to be read from that cell.
                    string strQuery = " SELECT COUNT(*) FROM KIOSK_Manager WHERE TenantId = " + Users.CompanyID + " AND IP_Address = '" + SqlText(ValueConverter.Str(mySrchColl["IPAddress"])) + "'";
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
            }
            return null;
        }

        int IDao.InsertData(object insertColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (insertColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myInsertColl = (HybridDictionary)insertColl;

                // There is no SearchType check: any HybridDictionary inserts a kiosk row. The row
                // is stamped with the current user id and today's date as a yyyyMMdd string, along
                // with Stage as an integer.
                string strQuery = StringTable.ResolveString(146488298) + Users.CompanyID + StringTable.ResolveString(143288297) + Users.UserID + StringTable.ResolveString(143894508) +
                                    SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(146487845)])) + StringTable.ResolveString(143334929) +
                                    SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(146487862)])) + StringTable.ResolveString(143332080) +
                                    SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(143278071)])) + StringTable.ResolveString(143331851) +
                                    SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(143278023)])) + StringTable.ResolveString(143331858) +
                                    DateTime.Now.ToString("yyyyMMdd") + StringTable.ResolveString(146487814) + ValueConverter.Int(myInsertColl["Stage"]) + StringTable.ResolveString(143290113);
                return msdt.UpdateDB(strQuery, out errMsg);
            }
            return 0;
        }

        int IDao.UpdateData(object updateColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (updateColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myUpdateColl = (HybridDictionary)updateColl;

                // Like InsertData, this runs for any HybridDictionary. The row is chosen by the
                // KMId appended last, and the current user id is written into the update as well.
                string strQuery = StringTable.ResolveString(146487832) + Users.CompanyID + StringTable.ResolveString(145213452) + Users.UserID + StringTable.ResolveString(146488013) +
                    SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(146487845)])) + StringTable.ResolveString(146488026) +
                    SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(146487862)])) + StringTable.ResolveString(146487985) +
                    SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(143278071)])) + StringTable.ResolveString(146487945) +
                    SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(143278023)])) + StringTable.ResolveString(146487652) +
                    ValueConverter.Int(myUpdateColl["Stage"]) + StringTable.ResolveString(146487671) + ValueConverter.Int(myUpdateColl["KMId"]);
                return msdt.UpdateDB(strQuery, out errMsg);
            }
            return 0;
        }

        int IDao.DeleteData(object deleteColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (deleteColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myDeleteColl = (HybridDictionary)deleteColl;

                // Deletion is limited by both TenantId and KMId, so a KMId that belongs to another
                // tenant matches no row.
                if (ValueConverter.Str(myDeleteColl["SearchType"]) == "DeleteKiosk")
                {
                    string strQuery = "DELETE FROM KIOSK_Manager WHERE TenantId = " + Users.CompanyID + " AND KMId = " + ValueConverter.Int(myDeleteColl["KMId"]);
                    return msdt.UpdateDB(strQuery, out errMsg);
                }
            }
            return 0;
        }
    }
}
