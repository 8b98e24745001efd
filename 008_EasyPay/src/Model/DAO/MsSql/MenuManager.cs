/*
 * Reads and rewrites the current company's menu in MASTER_MENU. SelectData returns the menu rows
 * ordered by MENU_TYPE. InsertData rebuilds the company's whole menu from a DataTable: one DELETE
 * of the existing rows, then one insert per table row, all sent in a single UpdateDB call.
 */
using System;
using System.Data;
using EasyPay.Model.DAO;
using DAL;
using System.Collections.Specialized;
using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for MenuManager
    /// </summary>
    public class MenuManager : BaseDao, IDao
    {
        MSDataTier msDataTier = new MSDataTier();
        public MenuManager()
        {
        }

        /// <summary>
        /// Returns the company's menu entries only for Constants.CommandName_MENU, and null for any
        /// other command name or input.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_MENU)
                {
                    string CommandText = "SELECT MENU_ID,MENU_NAME,MENU_DESC,PAGE_LINK,MENU_TYPE FROM MASTER_MENU WHERE COMPANY_ID=" + Users.CompanyID + " ORDER BY MENU_TYPE";
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
            }
            return null;
        }
        /// <summary>
        /// Acts only on the menu-update command. Even so, UpdateDB runs for any dictionary input,
        /// so with another command name or a null table it receives the empty CommandText.
        /// </summary>
        int IDao.InsertData(object obj, out string strError)
        {
            strError = string.Empty;
            string CommandText = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_MENU_UPDATE)
                {
                    // The cast throws if the entry is not a DataTable. A missing entry gives null
                    // and skips building any SQL.
                    DataTable dtMenu = (DataTable)ht[Constants.dtDataTable];
                    if (dtMenu != null)
                    {
                        // The DELETE comes first so that the inserts that follow replace the
                        // company's menu rather than add to it. An empty table leaves only the
                        // DELETE.
                        CommandText = "DELETE FROM MASTER_MENU WHERE COMPANY_ID=" + Users.CompanyID + "";
                        for (int i = 0; i < dtMenu.Rows.Count; i++)
                        {
                            DataRow dr = dtMenu.Rows[i];
                            string strPageLink = ValueConverter.Str(dr["PageLink"]).Trim();
                            // Blank page links are stored as they are. A non-blank link that does
                            // not start with the first resolved fragment gets the second fragment
                            // put in front of it. Only the link is lower-cased for this test, so
                            // the first fragment must be lower case to match.
                            if (!ValueConverter.IsBlank(strPageLink))
                            {
                                if (!strPageLink.ToLower().StartsWith(StringTable.ResolveString(144058932)))
                                    strPageLink = StringTable.ResolveString(144058937) + strPageLink;
                            }

                            CommandText = CommandText + StringTable.ResolveString(144058895);
                            CommandText = CommandText + ValueConverter.StrDBSafe(dr["MenuID"]) + "','" + ValueConverter.StrDBSafe(dr["MenuName"]) + "','";
                            CommandText = CommandText + ValueConverter.StrDBSafe(strPageLink) + "'," + Users.CompanyID + ",'" + ValueConverter.StrDBSafe(dr["Menutype"]) + "',";
                            // The last three values are integer columns read from resolved column
                            // names. Each insert ends with the closing fragment before the next
                            // row is appended.
                            CommandText = CommandText + ValueConverter.Int(dr[StringTable.ResolveString(143422392)]) + "," + ValueConverter.Int(dr[StringTable.ResolveString(144058657)]) + "," + ValueConverter.Int(dr[StringTable.ResolveString(144058674)]) + StringTable.ResolveString(143290113);
                        }
                    }
                }
                // Returns UpdateDB's result for the combined DELETE and insert text.
                return this.msDataTier.UpdateDB(CommandText, out strError);
            }
            return 0;
        }
    }
}
