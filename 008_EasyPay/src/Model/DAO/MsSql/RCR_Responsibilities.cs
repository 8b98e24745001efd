/*
 * Manages the responsibilities attached to a requirement in RCR_RESPONSIBILITIES for the current
 * company. SQL is chosen from string keys in a HybridDictionary criteria object, in the same way
 * as the requirement DAO. Selects return DataTables joined to CA_CODE for COC_NAME, InsertData
 * returns the new identity value, and DeleteData marks a row inactive instead of removing it.
 * SelectData can write a resolved id back into the caller's dictionary, so that dictionary serves
 * as both input and output. Duplicate checks in CheckRecordExist are separate and are not run by
 * the writes.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Responsibilities : BaseDao, IDao
    {
        DAL.MSDataTier _dataTier = new DAL.MSDataTier();
        public RCR_Responsibilities()
        {
        }
        #region IDao Members
        /// <summary>
        /// Returns null when criteria is not a dictionary or DATASELECTMODE is neither BYID nor
        /// BYCATEGORY.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string errMsg)
        {
            string _responsibilitiesQry = string.Empty;
            int ResponID = 0;
            errMsg = String.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(Criteria["DATASELECTMODE"]) == "BYID")
                {
                    // With SEARCH set to REQSEARCH, the requirement id comes from KEYID, or from a
                    // scalar lookup when KEYID is 0, and only active responsibilities are listed.
                    // Without REQSEARCH, all responsibilities of KEYID are listed whatever their
                    // status.
                    if (ValueConverter.Str(Criteria["SEARCH"]) == "REQSEARCH")
                    {
                        if (ValueConverter.Int(Criteria["KEYID"]) == 0)
                        {
                            string _qry;
                            // The lookup filters RCR_REQUIREMENT on COCID using the REQUIREMENT_ID
                            // entry. The scalar call takes the first column of the first row, so
                            // when several active requirements share that COCID, which one is
                            // returned depends on row order.
                            _qry = "SELECT  REQUIREMENT_ID FROM  RCR_REQUIREMENT WHERE COCID = " + ValueConverter.Int(Criteria["REQUIREMENT_ID"]) +
                                    "" + " AND STATUS = 1";
                            ResponID = ValueConverter.Int(_dataTier.GetExecuteScalar(_qry, out errMsg));
                        }
                        else
                        {
                            ResponID = ValueConverter.Int(Criteria["KEYID"]);
                        }
                        _responsibilitiesQry = "SELECT RCR_RESPONSIBILITIES.RESPONSIBILITY,CA_CODE.COC_NAME,RCR_RESPONSIBILITIES.CREATED,RCR_RESPONSIBILITIES.CREATED_BY," +
                            "RCR_RESPONSIBILITIES.MODIFIED,RCR_RESPONSIBILITIES.MODIFIED_BY,RCR_RESPONSIBILITIES.STATUS FROM RCR_RESPONSIBILITIES LEFT OUTER JOIN CA_CODE ON " +
                            "CA_CODE.COCID = RCR_RESPONSIBILITIES.COCID" +
                            " WHERE RCR_RESPONSIBILITIES.REQUIREMENT_ID = " + ResponID +
                            " AND RCR_RESPONSIBILITIES.STATUS = 1" +
                            " AND RCR_RESPONSIBILITIES.COCID = " + ValueConverter.DBInt(Users.CompanyID);
                        // Stores the requirement id actually used under RESPONSIBILITY_ID_HIDDEN
                        // in the caller's dictionary. After a KEYID 0 lookup, this is where the
                        // caller can read which requirement was listed.
                        Criteria["RESPONSIBILITY_ID_HIDDEN"] = ResponID;

                    }
                    else
                    {

                        // This query has no status filter, so rows set to STATUS 0 by DeleteData
                        // appear here too.
                        _responsibilitiesQry = "SELECT RCR_RESPONSIBILITIES.RESPONSIBILITY,CA_CODE.COC_NAME,RCR_RESPONSIBILITIES.CREATED,RCR_RESPONSIBILITIES.CREATED_BY," +
                            "RCR_RESPONSIBILITIES.MODIFIED,RCR_RESPONSIBILITIES.MODIFIED_BY,RCR_RESPONSIBILITIES.STATUS FROM RCR_RESPONSIBILITIES LEFT OUTER JOIN CA_CODE ON " +
                            "CA_CODE.COCID = RCR_RESPONSIBILITIES.COCID" +
                            " WHERE RCR_RESPONSIBILITIES.REQUIREMENT_ID = " + ValueConverter.Int(Criteria["KEYID"]) +
                            " AND RCR_RESPONSIBILITIES.COCID = " + ValueConverter.DBInt(Users.CompanyID);
                    }
                    return _dataTier.ExecuteDataTable(_responsibilitiesQry, out errMsg);
                }
                else if (ValueConverter.Str(Criteria["DATASELECTMODE"]) == "BYCATEGORY")
                {
                    // BYCATEGORY returns the responsibility matching both REQ_ID and KEYID. Unlike
                    // the BYID queries, it puts RESPONSIBILITY_ID in the first column.
                    _responsibilitiesQry = "SELECT RESPONSIBILITY_ID,COC_NAME,RESPONSIBILITY,RCR_RESPONSIBILITIES.CREATED,RCR_RESPONSIBILITIES.CREATED_BY,RCR_RESPONSIBILITIES.MODIFIED,RCR_RESPONSIBILITIES.MODIFIED_BY,RCR_RESPONSIBILITIES.STATUS" +
                                    " FROM RCR_RESPONSIBILITIES LEFT OUTER JOIN CA_CODE ON CA_CODE.COCID = RCR_RESPONSIBILITIES.COCID " +
                                    " WHERE REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["REQ_ID"]) +
                                    " AND RESPONSIBILITY_ID = " + ValueConverter.DBInt(Criteria["KEYID"]) +
                                    " AND RCR_RESPONSIBILITIES.COCID = " + ValueConverter.DBInt(Users.CompanyID);

                    return _dataTier.ExecuteDataTable(_responsibilitiesQry, out errMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Sets STATUS to 0 instead of deleting, so the row stays in the table. The REQSEARCH
        /// listing and the duplicate checks require STATUS = 1, so they stop seeing it. Returns 0
        /// when the mode key is not DELETERESPONSIBILITIES.
        /// </summary>
        int IDao.DeleteData(object criteria, out string errMsg)
        {
            errMsg = String.Empty;
            string Query = String.Empty;
            int result = 0;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(Criteria["DATACOMMANDMODE"]) == "DELETERESPONSIBILITIES")
                {
                    Query = " UPDATE RCR_RESPONSIBILITIES  SET STATUS = 0 WHERE RESPONSIBILITY_ID = " +
                                        ValueConverter.DBInt(Criteria["KEYID"]) +
                                        " AND COCID = " + ValueConverter.DBInt(Users.CompanyID);
                    result = _dataTier.UpdateDB(Query, out errMsg);
                }
            }
            return result;

        }


        int IDao.InsertData(object criteria, out string errMsg)
        {
            errMsg = String.Empty;
            string Query = String.Empty;
            int _insert = 0;
            if (criteria is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(Criteria["DATACOMMANDMODE"]) == "INSERTRESPONSIBILITIES")
                {
                    // The text comes from the RESPONSIBILITIES key and goes into the
                    // RESPONSIBILITY column. CREATED uses the server's GETDATE() and STATUS starts
                    // at 1.
                    Query = "INSERT INTO RCR_RESPONSIBILITIES(REQUIREMENT_ID,CATEGORY_ID,RESPONSIBILITY,CREATED,STATUS,COCID,CREATED_BY)" +
                            " VALUES(" + ValueConverter.DBInt(Criteria["REQUIREMENT_ID"]) +
                            "," + ValueConverter.DBInt(Criteria["CATEGORY_ID"]) +
                            "," + ValueConverter.StrDBSafe(Criteria["RESPONSIBILITIES"]) +
                            ",GETDATE(),1," + ValueConverter.DBInt(Users.CompanyID) +
                            "," + ValueConverter.DBInt(Criteria["CREATED_BY"]) + ")";
                    // Appending SELECT @@identity to the same batch makes the scalar call return
                    // the identity value generated in that session, which becomes the method's
                    // return value. In SQL Server, @@identity also reflects identities created by
                    // triggers.
                    Query +=
                           " SELECT @@identity as 'IDENTITY'";
                    _insert = ValueConverter.Int(_dataTier.GetExecuteScalar(Query, out errMsg));
                }
                return _insert;
            }
            return 0;

        }


        /// <summary>
        /// The row is found by MODIFYID, not KEYID, and must also belong to REQUIREMENT_ID and the
        /// current company. STATUS and the MODIFIED columns are not changed, and result stays 0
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
                if (ValueConverter.Str(Criteria["DATACOMMANDMODE"]) == "UPDATERESPONSIBILITIES")
                {
                    Query = " UPDATE RCR_RESPONSIBILITIES" +
                            " SET CATEGORY_ID = " + ValueConverter.DBInt(Criteria["CATEGORY_ID"]) + ", " +
                            " RESPONSIBILITY = " + ValueConverter.StrDBSafe(Criteria["RESPONSIBILITIES"]) + ", " +
                            " CREATED_BY = " + ValueConverter.DBInt(Criteria["CREATED_BY"]) +
                            " WHERE RESPONSIBILITY_ID = " + ValueConverter.DBInt(Criteria["MODIFYID"]) +
                            " AND REQUIREMENT_ID = " + ValueConverter.DBInt(Criteria["REQUIREMENT_ID"]) +
                            " AND RCR_RESPONSIBILITIES.COCID = " + ValueConverter.DBInt(Users.CompanyID) + "";
                    result = _dataTier.UpdateDB(Query, out errMsg);
                }
            }
            return result;
        }

        /// <summary>
        /// As in the requirement DAO, a missing CRUDMODE makes the enum cast throw, and the count
        /// query goes to checkloginexist.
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

                    // Insert looks for the same text only among active responsibilities of the
                    // same requirement.
                    query = " SELECT COUNT(*) FROM RCR_RESPONSIBILITIES WHERE" +
                            " COCID = " + ValueConverter.DBInt(Users.CompanyID) +
                            " AND REQUIREMENT_ID = " + ValueConverter.Int(hashStore["REQUIREMENT_ID"]) +
                            " AND RESPONSIBILITY = " + ValueConverter.StrDBSafe(hashStore["RESPONSIBILITIES"]) +
                            " AND STATUS = 1";
                }
                else if ((Enums.CRUDMode)hashStore["CRUDMODE"] == Enums.CRUDMode.Update)
                {
                    // Update compares against every active responsibility of the company except
                    // MODIFYID, across all requirements. So the same text under a different
                    // requirement counts as a clash here, although the insert check would allow
                    // it.
                    query = " SELECT COUNT(*) FROM RCR_RESPONSIBILITIES WHERE" +
                            " COCID = " + Users.CompanyID +
                            " AND RESPONSIBILITY_ID <> " + ValueConverter.DBInt(hashStore["MODIFYID"]) +
                            " AND RESPONSIBILITY = " + ValueConverter.StrDBSafe(hashStore["RESPONSIBILITIES"]) +
                            " AND STATUS = 1";
                }
                // Modes other than Insert and Update, Delete included, reach the data tier with an
                // empty query.
                resultResult = _dataTier.checkloginexist(query, out errMsg);
                return resultResult;
            }
            return false;
        }
        #endregion
    }
}
