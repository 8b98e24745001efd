/*
 * Reads and writes appraisal-form records through a shared MSDataTier field, behind the IDao
 * interface. Each method reads Key.Event from a HybridDictionary to choose which SQL to build. The
 * SQL is made by joining resolved fragments with quote-escaped text values and int-converted
 * numbers. Every statement that gets built includes Users.CompanyID. SelectData returns a
 * DataTable, InsertData returns an int scalar, UpdateData and DeleteData return the UpdateDB
 * count, and CheckRecordExist returns checkloginexist's bool. Items named "Manager" take separate
 * SQL paths in the update and the existence check.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class PMS_AppraisalForm : BaseDao, IDao
    {
        MSDataTier MSDataTier = new MSDataTier();

        public PMS_AppraisalForm()
        {

        }

        /// <summary>
        /// Doubles single quotes after converting to string. It is used only for text values,
        /// because numeric values pass through ValueConverter.Int and are joined in without quotes.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        DataTable IDao.SelectData(object obj, out string strErr)
        {
            string strSQL = string.Empty;
            strErr = string.Empty;

            if (obj is HybridDictionary)
            {

                HybridDictionary HybridDic = (HybridDictionary)obj;

                // Three events each select one query. An unmatched event leaves strSQL empty, and
                // that empty text is still sent to ExecuteDataTable.
                if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.Manager)
                {
                    // Filters by the dictionary's ex_CompanyID and by the session company.
                    strSQL = StringTable.ResolveString(143922061) + SqlText(ValueConverter.Str(HybridDic[Key.ex_CompanyID])) +
                             StringTable.ResolveString(143921574) + SqlText(Users.CompanyID);
                }
                else if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.GetAppraisalForm)
                {
                    // The PK is forced to an int, so a non-numeric value turns into whatever
                    // ValueConverter.Int returns instead of breaking the SQL.
                    strSQL = StringTable.ResolveString(143921256) + ValueConverter.Int(HybridDic[Key.PK]) +
                             StringTable.ResolveString(143921207) + SqlText(ValueConverter.Str(HybridDic[Key.tableCompanyID])) +
                             StringTable.ResolveString(143921181) + SqlText(Users.CompanyID);
                }
                else if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.Inquiry)
                {
                    // Filters only by the session company.
                    strSQL = StringTable.ResolveString(143921356) + SqlText(Users.CompanyID);
                }

                return MSDataTier.ExecuteDataTable(strSQL, out strErr);
            }
            return null;
        }

        int IDao.InsertData(object obj, out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int result = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary HybridDic = (HybridDictionary)obj;

                // Builds one multi-statement batch: a shared prefix, then a branch chosen by
                // ActionChild, then a shared suffix. The batch runs once, and the scalar it
                // returns, converted to int, becomes the result.
                if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.InsertEditeChild)
                {
                    strSQL = StringTable.ResolveString(143921305);

                    // The insert branch writes tableCompanyID, CodeName_TH, NameEn, the company,
                    // Scope and Weight. It then appends further statements that reuse the names,
                    // today's date and the company id.
                    if (ValueConverter.Str(HybridDic[Key.ActionChild]) == CommandType.Insert)
                    {
                        strSQL += StringTable.ResolveString(143925079) + SqlText(ValueConverter.Str(HybridDic[Key.tableCompanyID])) +
                                  StringTable.ResolveString(143287773) + SqlText(ValueConverter.Str(HybridDic[Key.CodeName_TH])) +
                                  StringTable.ResolveString(143287773) + SqlText(ValueConverter.Str(HybridDic[Key.NameEn])) +
                                  StringTable.ResolveString(143282923) + SqlText(Users.CompanyID) +
                                  StringTable.ResolveString(143331851) + ValueConverter.Int(HybridDic[Key.Scope]) +
                                  StringTable.ResolveString(143288297) + ValueConverter.Int(HybridDic[Key.Weight]) +
                                  StringTable.ResolveString(143290113);

                        strSQL += StringTable.ResolveString(143925149);

                        // In the "dd/MM/yyyy" format the day comes before the month, and each '/'
                        // becomes the current culture's date separator. As a result, the stored
                        // text depends on the server culture.
                        strSQL += StringTable.ResolveString(143924858) + SqlText(ValueConverter.Str(HybridDic[Key.CodeName_TH])) +
                                  StringTable.ResolveString(143287773) + SqlText(ValueConverter.Str(HybridDic[Key.NameEn])) +
                                  StringTable.ResolveString(143924961) + DateTime.Now.ToString("dd/MM/yyyy") +
                                  StringTable.ResolveString(143282923) + SqlText(Users.CompanyID) +
                                  StringTable.ResolveString(143290113);

                        strSQL += StringTable.ResolveString(143924986);

                        strSQL += StringTable.ResolveString(143924596) + SqlText(Users.CompanyID);

                        strSQL += StringTable.ResolveString(143924509);
                    }
                    else 
                    {
                        // Any ActionChild other than Insert lands here. It writes the degree
                        // weights in the order Six, Fourth, Nine, then ScopeDegree and
                        // WeightDegree, so the fragment order must match that column order.
                        strSQL += StringTable.ResolveString(143924714) + SqlText(ValueConverter.Str(HybridDic[Key.tableCompanyID])) +
                                  StringTable.ResolveString(143287773) + SqlText(ValueConverter.Str(HybridDic[Key.CodeName_TH])) +
                                  StringTable.ResolveString(143287773) + SqlText(ValueConverter.Str(HybridDic[Key.NameEn])) +
                                  StringTable.ResolveString(143282923) + SqlText(Users.CompanyID) +
                                  StringTable.ResolveString(143288297) + ValueConverter.Int(HybridDic[Key.SixWeightDegree]) +
                                  StringTable.ResolveString(143288297) + ValueConverter.Int(HybridDic[Key.FourthWeightDegree]) +
                                  StringTable.ResolveString(143288297) + ValueConverter.Int(HybridDic[Key.NineWeightDegree]) +
                                  StringTable.ResolveString(143331851) + ValueConverter.Int(HybridDic[Key.ScopeDegree]) +
                                  StringTable.ResolveString(143288297) + ValueConverter.Int(HybridDic[Key.WeightDegree]) +
                                  StringTable.ResolveString(143290113);

                        strSQL += StringTable.ResolveString(143925149);
                    }

                    // This suffix is appended after either branch, but only inside
                    // InsertEditeChild.
                    strSQL += StringTable.ResolveString(143924476);
                }
            }

            // This line sits outside the type and event checks, so it runs for every input, with
            // empty text when no branch matched.
            result = ValueConverter.Int(MSDataTier.GetExecuteScalar(strSQL, out strErr));

            return result;
        }

        int IDao.UpdateData(object obj, out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int result = 0;

            if (obj is HybridDictionary)
            {

                HybridDictionary HybridDic = (HybridDictionary)obj;

                if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.RecordEdit)
                {
                    // This is an ordinal, case-sensitive match on NameEn. "Manager" rows get two
                    // UPDATE statements. The first sets the names, ScopeDegree and WeightDegree,
                    // keyed by UpdatePK. The second is keyed by a dictionary entry whose key is
                    // itself a resolved string rather than a Key constant.
                    if (ValueConverter.Str(HybridDic[Key.NameEn]) == "Manager")
                    {
                        strSQL = StringTable.ResolveString(143924384) + SqlText(ValueConverter.Str(HybridDic[Key.CodeName_TH])) +
                                 StringTable.ResolveString(143924070) + SqlText(ValueConverter.Str(HybridDic[Key.NameEn])) +
                                 StringTable.ResolveString(143924035) + ValueConverter.Int(HybridDic[Key.ScopeDegree]) +
                                 StringTable.ResolveString(143924058) + ValueConverter.Int(HybridDic[Key.WeightDegree]) +
                                 StringTable.ResolveString(143923971) + ValueConverter.Int(HybridDic[Key.UpdatePK]) +
                                 StringTable.ResolveString(143142616) + SqlText(Users.CompanyID);

                        strSQL += StringTable.ResolveString(143924194) + SqlText(ValueConverter.Str(HybridDic[Key.CodeName_TH])) +
                                  StringTable.ResolveString(143924171) + SqlText(ValueConverter.Str(HybridDic[Key.NameEn])) +
                                  StringTable.ResolveString(143924129) + ValueConverter.Int(HybridDic[StringTable.ResolveString(143924152)]) +
                                  StringTable.ResolveString(143142616) + SqlText(Users.CompanyID);
                    }
                    else 
                    {
                        // Other rows write five weight degrees in the order Six, Nine, Fourth,
                        // Five, Three. FiveWeightDegree and ThreeWeightDegree are read only here
                        // and not on insert.
                        strSQL = StringTable.ResolveString(143924111) + SqlText(ValueConverter.Str(HybridDic[Key.CodeName_TH])) +
                                 StringTable.ResolveString(143924070) + SqlText(ValueConverter.Str(HybridDic[Key.NameEn])) +
                                 StringTable.ResolveString(143923778) + ValueConverter.Int(HybridDic[Key.SixWeightDegree]) + // 10เต็ม
                                 StringTable.ResolveString(143923757) + ValueConverter.Int(HybridDic[Key.NineWeightDegree]) + // 9เต็ม
                                 StringTable.ResolveString(143555609) + ValueConverter.Int(HybridDic[Key.FourthWeightDegree]) + // 7เต็ม
                                 StringTable.ResolveString(143923770) + ValueConverter.Int(HybridDic[Key.FiveWeightDegree]) + // 6เต็ม
                                 StringTable.ResolveString(143924058) + ValueConverter.Int(HybridDic[Key.ThreeWeightDegree]) + // 5เต็ม
                                 StringTable.ResolveString(143923730) + ValueConverter.Int(HybridDic[Key.UpdatePK]) +
                                 StringTable.ResolveString(143142616) + SqlText(Users.CompanyID);
                    }
                }
            }

            // The UpdateDB affected-row count is returned as is. Unlike the employee-event DAO, it
            // is not replaced by a new key.
            result = MSDataTier.UpdateDB(strSQL, out strErr);
                 
            return result;
        }

        int IDao.DeleteData(object obj, out string strErr)
        {
            strErr = string.Empty;
            // A non-null argument that is not a HybridDictionary throws InvalidCastException here.
            HybridDictionary HybridDic = (HybridDictionary)obj;

            string strSQL = string.Empty;

            // Only DeleteChild builds a statement, keyed by UpdatePK and the session company. Any
            // other event sends empty text to UpdateDB.
            if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.DeleteChild)
            {
                strSQL = StringTable.ResolveString(143923919) + ValueConverter.Int(HybridDic[Key.UpdatePK]) +
                         StringTable.ResolveString(143142616) + SqlText(Users.CompanyID);
            }

            return MSDataTier.UpdateDB(strSQL, out strErr);
        }


        bool IDao.CheckRecordExist(object obj, out string strErr)
        {

            strErr = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary HybridDic = (HybridDictionary)obj;

                string strSQL = string.Empty;

                // Only a DeleteChild event queries the database; every other input returns false.
                // This check looks for "Manager" in UpdateName_TH, whereas UpdateData tests
                // NameEn, so a caller must fill both keys consistently.
                if (ValueConverter.Str(HybridDic[Key.Event]) == CommandType.DeleteChild)
                {
                    if (ValueConverter.Str(HybridDic[Key.UpdateName_TH]) != "Manager")
                    {
                        // For a non-Manager row, the check uses a single query built from UpdatePK
                        // and the session company.
                        strSQL = StringTable.ResolveString(143923849) + ValueConverter.Int(HybridDic[Key.UpdatePK]) +
                                 StringTable.ResolveString(143310428) + SqlText(Users.CompanyID);
                    }
                    else
                    {
                        // For a Manager row, the UpdatePK and company filter sit between a prefix
                        // and a suffix fragment, forming a single batch.
                        strSQL = StringTable.ResolveString(143923458);

                        strSQL += StringTable.ResolveString(143923686) + ValueConverter.Int(HybridDic[Key.UpdatePK]) +
                                  StringTable.ResolveString(143310428) + SqlText(Users.CompanyID) +
                                  StringTable.ResolveString(143290113);

                        strSQL += StringTable.ResolveString(143923643);
                    }

                    // Returns checkloginexist's result directly; strErr carries any data-tier
                    // error text.
                    return MSDataTier.checkloginexist(strSQL, out strErr);
                }
            }

            return false;
        }

    }
}
