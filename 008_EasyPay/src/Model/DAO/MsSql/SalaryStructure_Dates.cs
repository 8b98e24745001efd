/*
 * Handles salary-structure date records, building SQL from resolved string fragments, dictionary
 * values and Users.CompanyID, and running it through one MSDataTier per instance. Most queries are
 * scoped either to a department or to an internal unit. The select methods choose the department
 * scope when ValueConverter.Int of DEPARTMENTCODE is above 0, while DeleteData tests the same key
 * with ValueConverter.Bool. UpdateData and SelectObject first run a checkloginexist test and
 * return 199 when it reports true. Otherwise they go on to write or to compute a scalar.
 */
using System;
using System.Data;
using DAL;
using System.Collections.Specialized;
using System.Data.SqlClient;
namespace EasyPay.Model.DAO.MsSql
{
    public class SalaryStructure_Dates : BaseDao, IDao
    {
        DAL.MSDataTier dataTier = new MSDataTier();

        public SalaryStructure_Dates()
        { }

        #region IDaos Members

        System.Data.DataTable IDao.SelectData(object oParameters, out string sMessage)
        {
            sMessage = string.Empty;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.FILL_COMBO)
                {
                    string sCondition = string.Empty;
                    // Example: DEPARTMENTCODE 3 builds the department condition from
                    // DEPARTMENT_ID, while DEPARTMENTCODE 0 or a missing value builds the
                    // internal-unit condition from INTERNALUNIT_ID. Both ids are integers appended
                    // without quoting.
                    if (ValueConverter.Int(hybrid[MessageTypes.DEPARTMENTCODE]) > 0)
                        sCondition = StringTable.ResolveString(144826943) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144826889);
                    else
                        sCondition = StringTable.ResolveString(143173879) + ValueConverter.Int(hybrid[MessageTypes.INTERNALUNIT_ID]) + StringTable.ResolveString(144827087);

                    // The scope condition sits between the leading fragment and the company
                    // filter, so every row returned is limited to the current Users.CompanyID.
                    string sqlQuery = StringTable.ResolveString(144811556) + sCondition + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(144481946);

                    return dataTier.ExecuteDataTable(sqlQuery, out sMessage);
                }
            }
            return null;
        }

        System.Data.DataSet IDao.SelectDataSet(object oParameters, out string sMessage)
        {
            sMessage = string.Empty;
            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.BIND_GRID)
                {
                    // key_id is appended straight after the first fragment. The same scope
                    // condition and company filter as in SelectData then follow.
                    string sqlQuery = StringTable.ResolveString(144811289) + ValueConverter.Int(hybrid["key_id"]);

                    string strCondition = string.Empty;
                    if (ValueConverter.Int(hybrid[MessageTypes.DEPARTMENTCODE]) > 0)
                        strCondition = StringTable.ResolveString(144826943) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144826889);
                    else
                        strCondition = StringTable.ResolveString(143173879) + ValueConverter.Int(hybrid[MessageTypes.INTERNALUNIT_ID]) + StringTable.ResolveString(144827087);
                    sqlQuery += StringTable.ResolveString(144811421) + strCondition + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(144833181);

                    return dataTier.ExecuteDataSet(sqlQuery, out sMessage);
                }

            }
            return null;
        }

        /// <summary>
        /// Unlike the other methods, this one does not check MessageTypes.Type, so any
        /// HybridDictionary reaches the pre-check and the write. A non-dictionary argument returns
        /// 0.
        /// </summary>
        int IDao.UpdateData(object oDados, out string sMessage)
        {
            sMessage = string.Empty;
            if (oDados is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oDados;
                string strQuery;

                strQuery = StringTable.ResolveString(144810819) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144810777) + ValueConverter.Int(hybrid[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144811002) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(144810943) + ValueConverter.Int(hybrid[StringTable.ResolveString(144810910)]);

                // When the pre-check reports true, the method returns the fixed value 199 instead
                // of a write result and sends no write.
                if (dataTier.checkloginexist(strQuery, out sMessage))
                    return 199;
                else
                {
                    strQuery = StringTable.ResolveString(144810609) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(144810529) + ValueConverter.StrDBSafe(hybrid[StringTable.ResolveString(143323523)]) + StringTable.ResolveString(144810556) + ValueConverter.Int(hybrid[StringTable.ResolveString(144810910)]) + StringTable.ResolveString(144810641);
                }

                strQuery = strQuery + StringTable.ResolveString(144810310) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(144810298) + ValueConverter.StrDBSafe(hybrid[StringTable.ResolveString(143323523)]) + StringTable.ResolveString(144810263) + ValueConverter.Int(hybrid[StringTable.ResolveString(144810910)]);

                return dataTier.UpdateDB(strQuery, out sMessage);
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 for non-dictionary input or a type other than DELETE. The scope here is chosen
        /// with ValueConverter.Bool, not with the Int &gt; 0 test used by the selects.
        /// </summary>
        int IDao.DeleteData(object oDados, out string sMessage)
        {
            sMessage = string.Empty;
            if (oDados is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oDados;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.DELETE)
                {
                    string strQuery = string.Empty;
                    if (ValueConverter.Bool(hybrid[MessageTypes.DEPARTMENTCODE]))
                    {
                        strQuery = StringTable.ResolveString(144810483) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144810413) + ValueConverter.Int(hybrid[MessageTypes.KEY_ID]) + StringTable.ResolveString(143064134) + Users.CompanyID;

                        strQuery = strQuery + StringTable.ResolveString(144809989) + ValueConverter.Int(hybrid[MessageTypes.KEY_ID]) + StringTable.ResolveString(144810141) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144813930) + Users.CompanyID;
                    }
                    else
                    {
                        strQuery = StringTable.ResolveString(144813861) + ValueConverter.Int(hybrid[MessageTypes.INTERNALUNIT_ID]) + StringTable.ResolveString(144813840) + ValueConverter.Int(hybrid[MessageTypes.KEY_ID]) + StringTable.ResolveString(143064134) + Users.CompanyID;

                        strQuery = strQuery + StringTable.ResolveString(144813679) + ValueConverter.Int(hybrid[MessageTypes.KEY_ID]);
                    }
                    return dataTier.UpdateDB(strQuery, out sMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// The pre-check text matches the one in UpdateData without its final integer term. A true
        /// result returns 199 boxed as an object, so callers receive either 199, the query's
        /// scalar, or null for non-dictionary input or an unmatched type.
        /// </summary>
        object IDao.SelectObject(object oParameters, out string sMessage)
        {
            sMessage = string.Empty;

            if (oParameters is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybrid = (System.Collections.Specialized.HybridDictionary)oParameters;

                if (ValueConverter.Str(hybrid[MessageTypes.Type]) == MessageTypes.GET_COMBO_VALUE)
                {
                    string strQuery = StringTable.ResolveString(144810819) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144810777) + ValueConverter.Int(hybrid[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144811002) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]);

                    if (dataTier.checkloginexist(strQuery, out sMessage))
                        return 199;

                    string strDate = StringTable.ResolveString(144813628);

                    if (ValueConverter.Int(hybrid[MessageTypes.DEPARTMENTCODE]) > 0)
                    {
                        strDate += StringTable.ResolveString(144813591) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143279887);
                    }
                    else
                    {
                        // DATE is inserted twice in the internal-unit part, each time through
                        // StrDBSafe.
                        strDate += StringTable.ResolveString(144813790) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(144813450) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(144813141) + ValueConverter.Int(hybrid[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144813072) + Users.CompanyID + StringTable.ResolveString(143279887);
                    }

                    // This part is appended whatever the scope, and uses an integer value read
                    // under a resolved key.
                    strDate += StringTable.ResolveString(144813275) + ValueConverter.Int(hybrid[StringTable.ResolveString(143163048)]) + StringTable.ResolveString(144821006);

                    strDate += StringTable.ResolveString(144536679);

                    if (ValueConverter.Int(hybrid[MessageTypes.DEPARTMENTCODE]) > 0)
                    {
                        strDate += StringTable.ResolveString(144813237) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(142893157) + ValueConverter.Int(hybrid[MessageTypes.DEPARTMENT_ID]) + StringTable.ResolveString(144812833);
                    }
                    else
                    {
                        strDate += StringTable.ResolveString(144812854) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hybrid[MessageTypes.DATE]) + StringTable.ResolveString(143174669) + ValueConverter.Int(hybrid[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144812833);
                    }

                    // The remaining fixed fragments complete the statement; their order must be
                    // kept, because the text is one concatenated query.
                    strDate += StringTable.ResolveString(144812975);

                    strDate += StringTable.ResolveString(144536652);

                    strDate += StringTable.ResolveString(144536658);

                    strDate += StringTable.ResolveString(144812984);

                    // The whole assembled text runs as one scalar query, and its single value is
                    // returned unconverted.
                    return dataTier.GetExecuteScalar(strDate, out sMessage);
                }
            }
            return null;
        }
        #endregion
    }
}
