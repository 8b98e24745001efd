/*
 * Reads and writes rows of RCR_REQUIREMENT for the current company. It picks a hand-built SQL
 * statement from string keys in a HybridDictionary that is passed as the criteria object. Every
 * statement goes through the one MSDataTier this object owns. Selects become DataTables, writes
 * return the data tier's integer result, and the duplicate check returns its boolean. Each
 * statement is limited by Users.CompanyID. CheckRecordExist is separate from InsertData and
 * UpdateData, so neither write looks for duplicates on its own.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Requirement : BaseDao, IDao
    {
        /// <summary>
        /// Each DAO instance makes its own data tier. All methods below send their SQL through it
        /// and pass its error text back through errMsg.
        /// </summary>
        DAL.MSDataTier _dataTier = new DAL.MSDataTier();
        public RCR_Requirement()
        {

        }
        #region IDao Members
        /// <summary>
        /// Chooses one query by DATASELECTMODE and, for ALL and BYUSER, also by SEARCHBY, then
        /// returns the data tier's table. Returns null when criteria is not a HybridDictionary or
        /// no key pair matches. For example, DATASELECTMODE ALL with SEARCHBY left empty falls out
        /// of the inner chain to the final null. Every query returns the same nine columns. The
        /// left outer join keeps a requirement even when CA_CODE has no row for its COCID, leaving
        /// COC_NAME null.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string errMsg)
        {
            // The out parameter must be assigned on every path, so the null returns hand back an
            // empty errMsg.
            errMsg = String.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                // Mode strings are compared exactly and case matters, so "byid" matches no branch.
                if (ValueConverter.Str(Criteria["DATASELECTMODE"]) == "BYID")
                {
                    string _rcr_reqQuery;
                    // BYID fetches the requirement whose REQUIREMENT_ID equals KEYID within the
                    // current company. An id belonging to another company yields an empty table
                    // rather than null.
                    _rcr_reqQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID" +
                                          " WHERE REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["KEYID"]) +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                    return _dataTier.ExecuteDataTable(_rcr_reqQuery, out errMsg);
                }
                else if (ValueConverter.Str(Criteria["DATASELECTMODE"]) == "BYKEYS")
                {
                    string _query;
                    // BYKEYS tests REQUIREMENT_ID against both the REQUIREMENT_ID and KEYID
                    // entries, so a row comes back only when both carry the same id. For example,
                    // REQUIREMENT_ID 5 with KEYID 6 returns no rows.
                    _query = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT" +
                                          " LEFT OUTER JOIN CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID" +
                                          " WHERE RCR_REQUIREMENT.REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["REQUIREMENT_ID"]) +
                                          " AND REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["KEYID"]) +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                    return _dataTier.ExecuteDataTable(_query, out errMsg);
                }
                else if (ValueConverter.Str(Criteria["DATASELECTMODE"]) == "ALL")
                {
                    string _rcr_reqQuery = string.Empty;
                    if (ValueConverter.Str(Criteria["SEARCHBY"]) == "ALL")
                    {
                        // REQUIREMENT_ID > 0 leaves out rows with a zero or negative id and keeps
                        // every other requirement of the company, whatever its status.
                        _rcr_reqQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID WHERE REQUIREMENT_ID > 0" +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_rcr_reqQuery, out errMsg);
                    }
                    else if (ValueConverter.Str(Criteria["SEARCHBY"]) == "STATUS")
                    {
                        // STATUS = 1 keeps only active requirements.
                        _rcr_reqQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID WHERE RCR_REQUIREMENT.STATUS = 1" +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_rcr_reqQuery, out errMsg);
                    }
                    else if (ValueConverter.Str(Criteria["SEARCHBY"]) == "UNMAP")
                    {
                        // UNMAP keeps requirements whose id does not appear as REQ_ID in
                        // RCR_VEHICLE_REQUIREMENT; for example, requirement 4 drops out once any
                        // row there has REQ_ID 4. The subquery is not limited by company. Under
                        // SQL NOT IN rules, a NULL REQ_ID would make the test unknown for every
                        // row.
                        _rcr_reqQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID WHERE RCR_REQUIREMENT.REQUIREMENT_ID" +
                                          " NOT IN (SELECT REQ_ID FROM RCR_VEHICLE_REQUIREMENT) " +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_rcr_reqQuery, out errMsg);
                    }
                    else if (ValueConverter.Str(Criteria["SEARCHBY"]) == "REQUIREMENT")
                    {
                        // The REQUIREMENT search builds the same filter as STATUS: active rows of
                        // the company.
                        _rcr_reqQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED,CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS" +
                            " FROM RCR_REQUIREMENT LEFT OUTER JOIN CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID" +
                            " WHERE RCR_REQUIREMENT.STATUS = 1" +
                            " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        
                        return _dataTier.ExecuteDataTable(_rcr_reqQuery, out errMsg);
                    }
                }
                else if (ValueConverter.Str(Criteria["DATASELECTMODE"]) == "BYUSER")
                {
                    string _userQuery = string.Empty;
                    if (ValueConverter.Str(Criteria["SEARCHBY"]) == "ALL")
                    {
                        // BYUSER repeats the four ALL searches with an extra CREATED_BY filter
                        // taken from USER_ID, so only rows that user created come back.
                        _userQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID WHERE REQUIREMENT_ID > 0" +
                                          " AND RCR_REQUIREMENT.CREATED_BY = " + ValueConverter.Int(Criteria["USER_ID"]) +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_userQuery, out errMsg);
                    }
                    else if (ValueConverter.Str(Criteria["SEARCHBY"]) == "STATUS")
                    {
                        _userQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID WHERE RCR_REQUIREMENT.STATUS = 1" +
                                          " AND RCR_REQUIREMENT.CREATED_BY = " + ValueConverter.Int(Criteria["USER_ID"]) +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_userQuery, out errMsg);
                    }
                    else if (ValueConverter.Str(Criteria["SEARCHBY"]) == "UNMAP")
                    {
                        _userQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED," +
                                          "CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS FROM RCR_REQUIREMENT LEFT OUTER JOIN" +
                                          " CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID WHERE RCR_REQUIREMENT.REQUIREMENT_ID" +
                                          " NOT IN (SELECT REQ_ID FROM RCR_VEHICLE_REQUIREMENT) " +
                                          " AND RCR_REQUIREMENT.CREATED_BY = " + ValueConverter.Int(Criteria["USER_ID"]) +
                                          " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_userQuery, out errMsg);
                    }
                    else if (ValueConverter.Str(Criteria["SEARCHBY"]) == "REQUIREMENT")
                    {
                        _userQuery = "SELECT REQUIREMENT_ID,RCR_REQUIREMENT.COCID,COC_NAME,REQUIREMENT,CREATED,CREATED_BY,MODIFIED,MODIFIED_BY,RCR_REQUIREMENT.STATUS" +
                            " FROM RCR_REQUIREMENT LEFT OUTER JOIN CA_CODE ON CA_CODE.COCID = RCR_REQUIREMENT.COCID" +
                            " WHERE RCR_REQUIREMENT.STATUS = 1" +
                            " AND RCR_REQUIREMENT.CREATED_BY = " + ValueConverter.Int(Criteria["USER_ID"]) +
                            " AND RCR_REQUIREMENT.COCID = " + Users.CompanyID;
                        return _dataTier.ExecuteDataTable(_userQuery, out errMsg);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the row given by KEYID within the current company and returns the data tier's
        /// result. Returns 0 when criteria is not a dictionary or DATACOMMANDMODE is not
        /// DELETEREQUIREMENT. Rows in other tables that refer to this id are not touched here.
        /// </summary>
        int IDao.DeleteData(object criteria, out string errMsg)
        {
            errMsg = String.Empty;
            string Query = String.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(Criteria["DATACOMMANDMODE"]) == "DELETEREQUIREMENT")
                {
                    Query = " DELETE FROM RCR_REQUIREMENT WHERE REQUIREMENT_ID = " +
                                        ValueConverter.DBInt(Criteria["KEYID"]) +
                                        " AND COCID = " + Users.CompanyID;
                    return _dataTier.UpdateDB(Query, out errMsg);
                }
            }
            return 0;

        }


        /// <summary>
        /// REQUIREMENT_ID is supplied by the caller, not generated, so the caller picks the key.
        /// COC_ID comes from the criteria while COCID is always the current company, so the two
        /// columns can differ. CREATED is taken as text from the criteria rather than from the
        /// server clock. Returns 0 without running SQL when the mode key is not INSERTREQUIREMENT.
        /// </summary>
        int IDao.InsertData(object criteria, out string errMsg)
        {
            errMsg = String.Empty;
            string Query = String.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(Criteria["DATACOMMANDMODE"]) == "INSERTREQUIREMENT")
                {
                    Query = "INSERT INTO RCR_REQUIREMENT(REQUIREMENT_ID,COC_ID, REQUIREMENT,CREATED,CREATED_BY,COCID,STATUS)" +
                            " VALUES(" + ValueConverter.DBInt(Criteria["REQUIREMENT_ID"]) + "," +
                            " " + ValueConverter.DBInt(Criteria["COC_ID"]) + "," +
                            " " + ValueConverter.StrDBSafe(Criteria["REQUIREMENT"]) + "," +
                            " " + ValueConverter.StrDBSafe(Criteria["CREATED"]) + "," +
                            " " + ValueConverter.DBInt(Criteria["CREATED_BY"]) + "," +
                            " " + Users.CompanyID + "," +
                            " " + ValueConverter.DBInt(Criteria["STATUS"]) + ")";
                    return _dataTier.UpdateDB(Query, out errMsg);
                }
            }
            return 0;

        }


        /// <summary>
        /// Rewrites COC_ID, REQUIREMENT, CREATED and CREATED_BY of one row and leaves STATUS,
        /// MODIFIED and MODIFIED_BY as they were. The WHERE clause needs KEYID and REQUIREMENT_ID
        /// to name the same id; with KEYID 5 and REQUIREMENT_ID 6 nothing changes. result stays 0
        /// when the mode key does not match.
        /// </summary>
        int IDao.UpdateData(object criteria, out string errMsg)
        {
            errMsg = String.Empty;
            string Query = String.Empty;
            int result = 0;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(Criteria["DATACOMMANDMODE"]) == "UPDATEREQUIREMENT")
                {
                    Query = " UPDATE RCR_REQUIREMENT SET " +
                            " COC_ID = " + ValueConverter.DBInt(Criteria["COC_ID"]) + "," +
                            " REQUIREMENT = " + ValueConverter.StrDBSafe(Criteria["REQUIREMENT"]) + "," +
                            " CREATED = " + ValueConverter.StrDBSafe(Criteria["CREATED"]) + "," +
                            " CREATED_BY = " + ValueConverter.DBInt(Criteria["CREATED_BY"]) + " " +
                            " WHERE REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["KEYID"]) + "" +
                            " AND REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["REQUIREMENT_ID"]) +
                            " AND COCID = " + ValueConverter.DBInt(Users.CompanyID);
                    result = _dataTier.UpdateDB(Query, out errMsg);
                }
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Builds a count of active company rows that clash with the given requirement text and
        /// returns the boolean from the data tier's checkloginexist as is. CRUDMODE must be
        /// present: unboxing a null entry to the enum throws NullReferenceException, and a boxed
        /// value of an unrelated type throws InvalidCastException.
        /// </summary>
        bool IDao.CheckRecordExist(object criteria, out string errMsg)
        {
            errMsg = String.Empty;
            HybridDictionary hashStore;
            string query;
            bool resultResult;
            if (criteria is HybridDictionary)
            {
                hashStore = (HybridDictionary)criteria;
                query = String.Empty;

                if ((Enums.CRUDMode)hashStore["CRUDMODE"] == Enums.CRUDMode.Insert)
                {

                    // Insert counts only an active row with both the same REQUIREMENT_ID and the
                    // same text. The same text under a different id is not counted.
                    query = " SELECT COUNT(*) FROM RCR_REQUIREMENT WHERE" +
                            " COCID = " + Users.CompanyID +
                            " AND REQUIREMENT_ID = " + ValueConverter.Int(hashStore["REQUIREMENT_ID"]) +
                            " AND REQUIREMENT = " + ValueConverter.StrDBSafe(hashStore["REQUIREMENT"]) +
                            " AND STATUS = 1";
                }
                else if ((Enums.CRUDMode)hashStore["CRUDMODE"] == Enums.CRUDMode.Update)
                {
                    // Update leaves out the row being edited. Editing KEYID 5 to text already held
                    // by active row 9 counts row 9, while saving row 5 with its own unchanged text
                    // counts nothing.
                    query = " SELECT COUNT(*) FROM RCR_REQUIREMENT WHERE" +
                            " COCID = " + Users.CompanyID +
                            " AND REQUIREMENT_ID <> " + ValueConverter.DBInt(hashStore["KEYID"]) +
                            " AND REQUIREMENT = " + ValueConverter.StrDBSafe(hashStore["REQUIREMENT"]) +
                            " AND STATUS = 1";
                }
                else if ((Enums.CRUDMode)hashStore["CRUDMODE"] == Enums.CRUDMode.Delete)
                {
                    // Delete, and any CRUDMODE without a branch, passes an empty query to the data
                    // tier.
                    query = string.Empty;
                }
                resultResult = _dataTier.checkloginexist(query, out errMsg);
                return resultResult;
            }
            return false;
        }
        #endregion
    }
}
