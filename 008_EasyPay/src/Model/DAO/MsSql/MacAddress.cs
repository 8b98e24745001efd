/*
 * Reads, inserts, updates and deletes rows through a per-instance MSDataTier, each operation
 * choosing its SQL by the value under a shared mode key in a HybridDictionary. Statements are
 * joined from StringTable.ResolveString fragments, ValueConverter-converted parameters and, in
 * several branches, Users.CompanyID. One insert mode returns a scalar from GetExecuteScalar, while
 * the other passes an extra parameter value to UpdateDB. SelectDataSet names its result table from
 * a parameter. CheckRecordExist runs no query and always reports false.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;
using System.Web.UI.WebControls;


namespace EasyPay.Model.DAO.MsSql
{
    public class MacAddress : BaseDao, IDao
    {
        DAL.MSDataTier objmda = new MSDataTier();

        #region Handles All Insert,Update,Delete,Select Operations

        #region IDao Members


        DataTable IDao.SelectData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            DataTable dt;
            string strsql = string.Empty;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                // Two modes are recognised; an unmatched mode leaves strsql empty, and it is still
                // executed below.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143775811))
                {
                    strsql = StringTable.ResolveString(143775838) + Users.CompanyID +
                    StringTable.ResolveString(144403436) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143827404)]) +
                    StringTable.ResolveString(143288107);
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143775766))
                {
                    strsql = StringTable.ResolveString(143775981) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) +
                    StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                dt = objmda.ExecuteDataTable(strsql, out strErrorMsg);

                return dt;
            }
            return null;
        }

        /// <summary>
        /// Returns the UpdateDB result, or 0 for a non-dictionary parm; each of the two modes
        /// deletes by a single int value.
        /// </summary>
        int IDao.DeleteData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            string strsql = string.Empty;
            int intRetVal = 0;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143775908))
                {
                    strsql = StringTable.ResolveString(143775933) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]);
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763317))
                {
                    strsql = StringTable.ResolveString(143763271) + ValueConverter.Int(parameters[StringTable.ResolveString(143763254)]);
                }

                // Runs even when neither mode matched, in which case strsql is empty.
                intRetVal = objmda.UpdateDB(strsql, out strErrorMsg);

                return intRetVal;
            }
            return 0;
        }

        /// <summary>
        /// Never queries the database: always returns false with an empty error message.
        /// </summary>
        bool IDao.CheckRecordExist(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            return false;
        }

        int IDao.InsertData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            string strsql = string.Empty;
            int intRetVal = 0;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                // This mode returns the value from GetExecuteScalar, converted by
                // ValueConverter.Int, rather than the UpdateDB result.
                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763204))
                {
                    strsql = StringTable.ResolveString(143763229) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143763354)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143763057)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143830849)]) +
                        StringTable.ResolveString(143282923) + Users.CompanyID +
                        StringTable.ResolveString(143290113);
                    intRetVal = ValueConverter.Int(objmda.GetExecuteScalar(strsql, out strErrorMsg));
                }
                else if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763020))
                {
                    string stradd = string.Empty;
                    // This value becomes UpdateDB's third argument; SelectDataSet reads the same
                    // key as the table name for its result.
                    stradd = ValueConverter.Str(parameters[StringTable.ResolveString(143763032)]);
                    strsql = StringTable.ResolveString(143762991) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143782234)]) +
                        StringTable.ResolveString(143282923) + ValueConverter.Int(parameters[StringTable.ResolveString(143763141)]) +
                        StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143763153)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143763107)]) +
                        StringTable.ResolveString(143273497);
                    intRetVal = ValueConverter.Int((objmda.UpdateDB(strsql, out strErrorMsg, stradd)));
                }
            }
            // Stays 0 when neither mode matched, since no statement is run in that case.
            return intRetVal;
        }

        int IDao.UpdateData(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            string strsql = string.Empty;
            int intRetVal = 0;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763123))
                {
                    // Built from two text values, an int id and Users.CompanyID.
                    strsql = StringTable.ResolveString(143763080) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143763354)]) +
                        StringTable.ResolveString(143762725) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143763057)]) +
                        StringTable.ResolveString(143762719) + ValueConverter.Int(parameters[StringTable.ResolveString(143333753)]) +
                        StringTable.ResolveString(143762943) + Users.CompanyID;
                }
            }

            // UpdateDB is called outside the mode check, so it also runs with an empty strsql when
            // parm is not a HybridDictionary or the mode does not match.
            intRetVal = objmda.UpdateDB(strsql, out strErrorMsg);

            return intRetVal;
        }
        #endregion
        #endregion

        #region Data Pulling

        DataSet IDao.SelectDataSet(Object parm, out string strErrorMsg)
        {
            strErrorMsg = string.Empty;
            string strsql = string.Empty;
            DataSet dsGateDetails = new DataSet(); ;
            string strTableName = string.Empty;

            if (parm is HybridDictionary)
            {
                HybridDictionary parameters = (HybridDictionary)parm;

                if (ValueConverter.Str(parameters[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143762903))
                {
                    // The table name comes from the same key InsertData passes to UpdateDB, and it
                    // is handed to ExecuteTimeLogDataSet together with the query.
                    strTableName = ValueConverter.Str(parameters[StringTable.ResolveString(143763032)]);
                    strsql = StringTable.ResolveString(143762854) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(144392499)]) +
                        StringTable.ResolveString(143762658) + ValueConverter.StrDBSafe(parameters[StringTable.ResolveString(143762560)]) +
                        StringTable.ResolveString(143290113);
                    return objmda.ExecuteTimeLogDataSet(strsql, out strErrorMsg, strTableName);
                }
            }
            // Returns null for a non-dictionary parm or an unmatched mode.
            return null;

        }
        #endregion
    }
}
