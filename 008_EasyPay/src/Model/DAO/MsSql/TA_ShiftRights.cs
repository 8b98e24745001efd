/*
 * Reads and maintains shift rights stored in ESSROSTER through the IDao interface, with inputs
 * taken from a HybridDictionary. Every query is built by concatenation and carries
 * Users.CompanyID. Reads go through ExecuteDataTable or ExecuteDataSet, inserts, updates and
 * deletes through UpdateDB, and the existence check through checkloginexist, all on the shared
 * MSDataTier instance.
 */
using System.Data;
using System.Collections.Specialized;
using Conversion;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class TA_ShiftRights : BaseDao, IDao
    {
        MSDataTier dbManager = new MSDataTier();

        public TA_ShiftRights() { }

        /// <summary>
        /// Two read modes, each a string-table query prefix followed by the company ID. Returns
        /// null for a non-dictionary argument or any other searchBy.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;

                if (ValueConverter.Str(dictIn[Enums.TAShiftRights.searchBy]) == Enums.FLSearchBy.ShiftRights)
                {
                    string sqlSelectQuery = StringTable.ResolveString(145151035) + Users.CompanyID;

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                if (ValueConverter.Str(dictIn[Enums.TAShiftRights.searchBy]) == Enums.FLSearchBy.ShiftSubModules)
                {
                    string sqlSelectQuery = StringTable.ResolveString(145150743) + Users.CompanyID;
                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

            }
            return null;
        }

        /// <summary>
        /// Runs ExecuteDataSet even when no mode matches, and then the text is empty. For
        /// ShiftSubModules it joins the sub-module query with a second string-table fragment,
        /// filtered by an integer from the dictionary and the company ID.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strErr)
        {
            string strSelectQuery = string.Empty;
            strErr = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;

                if (ValueConverter.Str(dictIn[Enums.TAShiftRights.searchBy]) == Enums.FLSearchBy.ShiftSubModules)
                {
                    strSelectQuery = strSelectQuery + StringTable.ResolveString(145150743) + Users.CompanyID;
                    strSelectQuery = strSelectQuery + StringTable.ResolveString(145150889)
                                   + ValueConverter.Int(dictIn[StringTable.ResolveString(145150587)])
                                   + " and CompanyID = " + Users.CompanyID;
                }
            }

            return dbManager.ExecuteDataSet(strSelectQuery, out strErr);
        }

        /// <summary>
        /// Rewrites the module, related ID and access right of one ESSROSTER row, matched by
        /// ColumnID within the current company. Returns UpdateDB's result, or 0 for non-dictionary
        /// input.
        /// </summary>
        int IDao.UpdateData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlUpdateQuery;
                sqlUpdateQuery = @"Update ESSROSTER set " +
                    "ESSMODULEID=" + ValueConverter.Int(dictIn[Enums.TAShiftRights.SubModuleID]) + "," +
                    "ESSREPORTID=" + ValueConverter.Int(dictIn[Enums.TAShiftRights.RelID]) + "," +
                    "ACCESSRIGHT=" + ValueConverter.Int(dictIn[Enums.TAShiftRights.AccessRights]) +
                    " where ESSROSTERID=" + ValueConverter.Int(dictIn[Enums.TAShiftRights.ColumnID]) +
                    " and CompanyID = " + Users.CompanyID;

                return dbManager.UpdateDB(sqlUpdateQuery, out strErr);
            }

            return 0;
        }

        int IDao.InsertData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlInsertQuery;

                // No column list is given, so the three values (company, sub-module, related ID)
                // are matched to ESSROSTER columns by position.
                sqlInsertQuery = @"Insert into ESSROSTER values(" +
                    Users.CompanyID + "," +
                    ValueConverter.Int(dictIn[Enums.TAShiftRights.SubModuleID]) + "," +
                    ValueConverter.Int(dictIn[Enums.TAShiftRights.RelID]) + ")";

                return dbManager.UpdateDB(sqlInsertQuery, out strErr);

            }

            return 0;
        }

        int IDao.DeleteData(object obj, out string strErr)
        {
            strErr = string.Empty;
            // obj must be a HybridDictionary. It is cast without a check, so another type throws
            // InvalidCastException. Unmatched modes send an empty text to UpdateDB.
            HybridDictionary dictIn = (HybridDictionary)obj;
            string sqlDeleteQuery = string.Empty;

            // OneRecord removes a single row by its ID. The string-table mode removes every row of
            // one module for the company.
            if (ValueConverter.Str(dictIn[Enums.TAShiftRights.searchBy]) == Enums.FLSearchBy.OneRecord)
            {
                sqlDeleteQuery = "Delete from ESSROSTER where ESSROSTERID="
                                + ValueConverter.Int(dictIn[Enums.TAShiftRights.ColumnID])
                                + @" and CompanyID = " + Users.CompanyID;
            }

            else if (ValueConverter.Str(dictIn[Enums.TAShiftRights.searchBy]) == StringTable.ResolveString(145150289))
            {
                sqlDeleteQuery = "Delete from ESSROSTER where ESSMODULEID="
                                + ValueConverter.Int(dictIn[StringTable.ResolveString(145150587)])
                                + @" and CompanyID = " + Users.CompanyID;
            }

            return dbManager.UpdateDB(sqlDeleteQuery, out strErr);
        }

        /// <summary>
        /// True when the ESSROSTER row with ColumnID exists for the current company. Only OneRecord
        /// is handled; everything else returns false.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlSelectQuery = string.Empty;
                if (ValueConverter.Str(dictIn[Enums.TAShiftRights.searchBy]) == Enums.FLSearchBy.OneRecord)
                {
                    sqlSelectQuery = "Select ESSROSTERID from ESSROSTER where"
                                    + " ESSROSTERID = " + ValueConverter.Int(dictIn[Enums.TAShiftRights.ColumnID])
                                    + " and CompanyID = " + Users.CompanyID;

                    return dbManager.checkloginexist(sqlSelectQuery, out strErr);
                }
            }
            return false;
        }


    }
}
