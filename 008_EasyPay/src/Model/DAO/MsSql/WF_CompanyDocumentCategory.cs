/*
 * Reads and writes company document category rows through explicit IDao members. Each member acts
 * only when it is handed a HybridDictionary, and four of the five also require a known query name
 * under Constants.Request.QueryName. A matching branch builds SQL from literal or
 * StringTable-resolved fragments, Users.CompanyID, and dictionary values passed through
 * ValueConverter.StrDBSafe or ValueConverter.Int. It then runs that SQL on the shared MSDataTier
 * field. Data-tier error text comes back through the out parameter, which starts empty, and
 * unmatched input returns null, 0 or false.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_CompanyDocumentCategory : BaseDao, IDao
    {
        /// <summary>
        /// A single data-tier instance is created with the object, and all five interface members
        /// use it to run their SQL.
        /// </summary>
        MSDataTier _objData = new MSDataTier();

        public WF_CompanyDocumentCategory()
        {
        }

        /// <summary>
        /// This member needs two selectors. First, QueryName must equal one resolved string. Then a
        /// second entry, under a resolved key, chooses between the folder variant and the title
        /// variant below.
        /// </summary>
        DataSet IDao.SelectDataSet(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal=(HybridDictionary)pobjVal;
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName])==StringTable.ResolveString(146458357))
                {
                    string strSql = string.Empty;
                    if (ValueConverter.Str(lobjVal[StringTable.ResolveString(143263518)]) == Constants.Query.GetCategoryByFolderID)
                    {
                        // Because of the OR, a row is returned either when it belongs to
                        // Users.CompanyID (quoted here as text) or when its lowercased title
                        // equals the supplied title, whatever company that row belongs to.
                        strSql = strSql + " SELECT * FROM WF_CompanyDocumentCategory WHERE "
                                + " CompanyID='" + Users.CompanyID +
                                "' " + " OR  LOWER(CompanyDocumentCategoryTittle)='" + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.CompanyDocumentCategoryTittle])
                                + "'";
                    }
                    else if (ValueConverter.Str(lobjVal[StringTable.ResolveString(143263518)]) == Constants.Query.GetCategoryByTittle)
                    {
                        // Here the company filter is required. Within it, the title column is
                        // compared with the category ID written as an integer, or, in lower case,
                        // with the supplied title. For ID 7 and title abc, the tail reads
                        // CompanyDocumentCategoryTittle='7' OR
                        // LOWER(CompanyDocumentCategoryTittle)='abc'.
                        strSql = strSql + " SELECT * FROM WF_CompanyDocumentCategory WHERE "
                               + " CompanyID=" + Users.CompanyID + " AND (" +
                               " CompanyDocumentCategoryTittle='" + ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryID]) + "' "
                               + " OR  LOWER(CompanyDocumentCategoryTittle)='" + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.CompanyDocumentCategoryTittle])
                               + "')";
                    }
                    // This check runs after either variant and tests the title entry, not the
                    // query name. When that entry equals Constants.Operator.UpdateConditon, a
                    // further resolved fragment is appended to the statement built so far.
                    if (ValueConverter.Str(lobjVal[Constants.Attribute.CompanyDocumentCategoryTittle]) == Constants.Operator.UpdateConditon)
                    {
                        strSql = strSql + StringTable.ResolveString(146453809);
                    }
                    return _objData.ExecuteDataSet(strSql, out strErrMsg);
                }

            }
            return null;
        }

        DataTable IDao.SelectData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                string strSql = string.Empty;

                // Looks up one category by its ID within the current company. Because the ID goes
                // through ValueConverter.Int, only an integer's digits reach the SQL.
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.GetCategoryRecordByCategoryID)
                {
                    strSql = " SELECT * FROM WF_CompanyDocumentCategory WHERE "
                            + " CompanyID='" + Users.CompanyID + "' AND "
                            + " CompanyDocumentCategoryID=" +
                            ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryID]);
                    return _objData.ExecuteDataTable(strSql, out strErrMsg);
                }
                else if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.GetCategoryAllRecord)
                {
                    // Despite the query name, this returns only those company rows whose
                    // lowercased title equals the supplied title, not every row.
                    strSql = " SELECT * FROM WF_CompanyDocumentCategory WHERE "
                           + " CompanyID='" + Users.CompanyID + "' AND " +
                           " LOWER(CompanyDocumentCategoryTittle)='" + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.CompanyDocumentCategoryTittle])
                           + "'";
                    return _objData.ExecuteDataTable(strSql, out strErrMsg);
                }
            }
            return null;
        }

        int IDao.InsertData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {

                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == StringTable.ResolveString(145078960))
                {

                    string lstrDefault = string.Empty;
                    // The status slot gets Constants.INACTIVE when the count converts to 0, and
                    // the count's digits otherwise. For example, a count of 3 puts "3" into the
                    // statement.
                    if (ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryCount]) == 0)
                    {
                        lstrDefault = Constants.INACTIVE;
                    }
                    else
                    {
                        lstrDefault = ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryCount]).ToString();
                    }
                    string strSql = string.Empty;

                    // The resolved fragments interleave these values in order: company ID, title,
                    // two text entries under resolved keys, the status value, and two integers
                    // under resolved keys. If the order changes, the fragments must change with
                    // it.
                    strSql = strSql + StringTable.ResolveString(146453893) +
                            Users.CompanyID + StringTable.ResolveString(143331858) +
                            ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.CompanyDocumentCategoryTittle]) + StringTable.ResolveString(143334929) +
                            ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143279323)]) + StringTable.ResolveString(143334929) +
                            ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143339269)]) + StringTable.ResolveString(143332080) +
                            lstrDefault + StringTable.ResolveString(143331851) +
                            ValueConverter.Int(lobjVal[StringTable.ResolveString(146453707)]) + StringTable.ResolveString(143331851) +
                            ValueConverter.Int(lobjVal[StringTable.ResolveString(143448709)]) + StringTable.ResolveString(143290113);
                    // A second statement is appended so that one GetExecuteScalar round trip both
                    // inserts and yields a value. ValueConverter.Int turns that value into the
                    // method's result.
                    strSql = strSql + ";SELECT LAST_INSERT_ID()";
                    return ValueConverter.Int(_objData.GetExecuteScalar(strSql, out strErrMsg));
                }

            }
            return 0;
        }

        int IDao.UpdateData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {

                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == StringTable.ResolveString(145673976))
                {

                    string lstrDefault = string.Empty;
                    if (ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryCount]) == 0)
                    {
                        lstrDefault = Constants.INACTIVE;
                    }
                    else
                    {
                        lstrDefault = ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryCount]).ToString();
                    }
                    string strSql = string.Empty;
                    // Writes the same two text entries, the status value and the two integers as
                    // the insert, then appends the category ID last. Neither the title nor
                    // Users.CompanyID is part of this statement.
                    strSql = strSql + StringTable.ResolveString(146456099) +
                        ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143279323)]) + StringTable.ResolveString(146456312) +
                        ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143339269)]) + StringTable.ResolveString(146456236) +
                        lstrDefault + StringTable.ResolveString(146456214) +
                        ValueConverter.Int(lobjVal[StringTable.ResolveString(146453707)]) + StringTable.ResolveString(146455917) +
                        ValueConverter.Int(lobjVal[StringTable.ResolveString(143448709)]) + StringTable.ResolveString(146455935) +
                        ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryID]);
                    return _objData.UpdateDB(strSql, out strErrMsg);
                }

            }
            return 0;
        }

        int IDao.DeleteData(object pobjVal, out string strErrMsg)
        {
            string strSql = string.Empty;
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == StringTable.ResolveString(143554804) ||
                  ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Model.PostUploadingRoutine)
                {
                    // Two statements go in one UpdateDB call. A resolved statement that takes the
                    // category ID runs first, and then the category row is deleted by its ID
                    // alone. Both the resolved query name and Constants.Model.PostUploadingRoutine
                    // lead here.
                    strSql = StringTable.ResolveString(146454557)
                            + ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryID]) +
                            ";DELETE FROM WF_CompanyDocumentCategory WHERE CompanyDocumentCategoryID="
                            + ValueConverter.Int(lobjVal[Constants.Attribute.CompanyDocumentCategoryID]);
                    return _objData.UpdateDB(strSql, out strErrMsg);
                }
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                string lstrSql = string.Empty;
                return _objData.checkloginexist(lstrSql, out strErrMsg);
            }
            return false;
        }
    }
}
