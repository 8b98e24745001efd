/*
 * Implements data access for one IDao class whose methods each take a HybridDictionary of
 * parameters, read a single operation key from it, and pick a branch by comparing that key's
 * string value with string table entries. Each branch builds query text by joining string table
 * fragments, parameter values read from the same dictionary, and Users.CompanyID, then runs it
 * through the shared DAL.MSDataTier field. Reads return a DataTable or DataSet, and writes and
 * deletes return the int that UpdateDB gives back. Apart from that data tier object and the
 * Users.CompanyID value that every query includes, no state carries over between calls, so the
 * methods may be called in any order.
 */
using System;
using System.Data;
using EasyPayDomain;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Derives from BaseDao and implements IDao explicitly, so the operations below can be reached
    /// only through an IDao reference, not through a RI_Salarystructure variable.
    /// </summary>
    public class RI_Salarystructure : BaseDao, IDao
    {
        #region "Variable"

        /// <summary>
        /// Created once per instance and reused by every query of that instance; none of the
        /// methods below open or close anything themselves, they only hand finished query text to
        /// it.
        /// </summary>
        private DAL.MSDataTier marsDT = new DAL.MSDataTier();

        #endregion

        #region "Constructor"

        public RI_Salarystructure()
        {

        }
        #endregion

        #region "IDao"

        DataTable IDao.SelectData(Object objImportFrom, out string ErrorMessage)
        {
            // The out parameter is cleared first so it has a value on every path, including the
            // null return when no branch matches or the input is not a HybridDictionary.
            ErrorMessage = string.Empty;
            string qry = string.Empty;
            if (objImportFrom is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objHybDic = (System.Collections.Specialized.HybridDictionary)objImportFrom;
                // Branches are tested in order against the same operation key, and the first match
                // runs and returns; a value matching none of them falls through to the null return
                // at the end.
                if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144908811))
                {
                    qry = StringTable.jj(144909030) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144876425))
                {
                    // The two Replace calls act only on the middle fragment before it is joined;
                    // the outer fragments and the company value are added unchanged.
                    qry = StringTable.jj(144876141) +
                          StringTable.jj(144321114).Replace(StringTable.jj(144320793), StringTable.jj(144876094)).Replace(StringTable.jj(144876260), StringTable.jj(144876280)) +
                          StringTable.jj(144876200) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144875786))
                {
                    // The dictionary value goes through ValueConverter.Int before it is joined, so
                    // it is placed into the text as a number rather than as the raw object.
                    qry = StringTable.jj(144876021) + ValueConverter.Int(objHybDic[StringTable.jj(143333753)]) +
                          StringTable.jj(143310428) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144908961))
                {
                    qry = StringTable.jj(144908978) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144908795))
                {
                    qry = StringTable.jj(144908757) + ValueConverter.Int(objHybDic[StringTable.jj(144908349)]) +
                          StringTable.jj(144908300) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144908425))
                {
                    // Shares its second fragment and the key read after it with the next branch,
                    // which adds a third integer parameter on top of these two.
                    qry = StringTable.jj(144908442) + ValueConverter.Int(objHybDic[StringTable.jj(144908349)]) +
                          StringTable.jj(144912326) + ValueConverter.Int(objHybDic[StringTable.jj(144912344)]) +
                          StringTable.jj(144912296) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144911918))
                {
                    // Three integer parameters in fixed order, each preceded by its own fragment,
                    // with the company value last.
                    qry = StringTable.jj(144911876) + ValueConverter.Int(objHybDic[StringTable.jj(144908349)]) +
                          StringTable.jj(144912326) + ValueConverter.Int(objHybDic[StringTable.jj(144912344)]) +
                          StringTable.jj(143316232) + ValueConverter.Int(objHybDic[StringTable.jj(143337962)]) +
                          StringTable.jj(144911726) + Users.CompanyID;
                    return marsDT.ExecuteDataTable(qry, out ErrorMessage);
                }
            }
            // Reached when the input is not a HybridDictionary or the operation key matches no
            // branch; callers get null rather than an empty table.
            return null;
        }

        DataSet IDao.SelectDataSet(Object objImportFrom, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            string qry = string.Empty;
            if (objImportFrom is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objHybDic = (System.Collections.Specialized.HybridDictionary)objImportFrom;
                if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144877692))
                {
                    // Joins fourteen fragments, each followed by Users.CompanyID, into one batch
                    // and runs it in a single ExecuteDataSet call, so all result sets come back in
                    // one DataSet.
                    qry = StringTable.jj(144877646) + Users.CompanyID +
                          StringTable.jj(144877768) + Users.CompanyID +
                          StringTable.jj(144881485) + Users.CompanyID +
                          StringTable.jj(144881614) + Users.CompanyID +
                          StringTable.jj(144881223) + Users.CompanyID +
                          StringTable.jj(144881351) + Users.CompanyID +
                          StringTable.jj(144881017) + Users.CompanyID +
                          StringTable.jj(144881148) + Users.CompanyID +
                          StringTable.jj(144880704) + Users.CompanyID +
                          StringTable.jj(144880657) + Users.CompanyID +
                          StringTable.jj(144880802) + Users.CompanyID +
                          StringTable.jj(144916749) + Users.CompanyID +
                          StringTable.jj(144916892) + Users.CompanyID +
                          StringTable.jj(144916735) + Users.CompanyID;
                    DataSet dsMst = marsDT.ExecuteDataSet(qry, out ErrorMessage);
                    // Tables are named by position, so the order of fragments above decides which
                    // result set gets which name, and the batch must yield at least twelve tables
                    // or indexing Tables[11] throws. The names given to tables 0 to 8 are the same
                    // string table entries that UpdateData reads as dictionary keys.
                    dsMst.Tables[0].TableName = StringTable.jj(143375720);
                    dsMst.Tables[1].TableName = StringTable.jj(143375737);
                    dsMst.Tables[2].TableName = StringTable.jj(143375694);
                    dsMst.Tables[3].TableName = StringTable.jj(143375708);
                    dsMst.Tables[4].TableName = StringTable.jj(143268816);
                    dsMst.Tables[5].TableName = StringTable.jj(143383713);
                    dsMst.Tables[6].TableName = StringTable.jj(143375620);
                    dsMst.Tables[7].TableName = StringTable.jj(143375637);
                    dsMst.Tables[8].TableName = StringTable.jj(144372184);
                    dsMst.Tables[9].TableName = StringTable.jj(145458581);
                    dsMst.Tables[10].TableName = StringTable.jj(144920432);
                    dsMst.Tables[11].TableName = StringTable.jj(142712383);
                    return dsMst;
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144390579))
                {
                    // Two statements are joined into one text, each carrying the company value;
                    // the returned tables are not renamed, so they keep whatever names
                    // ExecuteDataSet gives them.
                    qry = StringTable.jj(144875620) + Users.CompanyID;
                    qry = qry + StringTable.jj(144882975) + Users.CompanyID;
                    return marsDT.ExecuteDataSet(qry, out ErrorMessage);
                }
            }
            // Same fallback as SelectData: null for input that is not a HybridDictionary or an
            // operation key with no branch.
            return null;
        }

        int IDao.UpdateData(Object objImportFrom, out string ErrorMessage)
        {
            // Returned when no branch runs, so 0 here means no query was attempted.
            int intData = 0;
            ErrorMessage = string.Empty;
            string qry = string.Empty;
            if (objImportFrom is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objHybDic = (System.Collections.Specialized.HybridDictionary)objImportFrom;
                if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144883154))
                {
                    // Normalises the comma list before matching; for example " A,B, " becomes
                    // "a,b" after ToLower, Trim and Trim(',').
                    string strHeadMstID = ValueConverter.Str(objHybDic[StringTable.jj(143177181)]).ToLower().Trim().Trim(',');
                    qry = StringTable.jj(144883114);
                    // Each of the eight tests appends one of two fragments depending on whether
                    // the list contains a given entry; Contains is a substring test, not a match
                    // on whole comma-separated items. The eight choices are independent and always
                    // appended in this fixed order.
                    if (strHeadMstID.Contains(StringTable.jj(143265501)))
                        qry += StringTable.jj(144883100);
                    else
                        qry += StringTable.jj(144882815);

                    if (strHeadMstID.Contains(StringTable.jj(144882782)))
                        qry += StringTable.jj(144882735);
                    else
                        qry += StringTable.jj(144882746);

                    if (strHeadMstID.Contains(StringTable.jj(144882705)))
                        qry += StringTable.jj(144882919);
                    else
                        qry += StringTable.jj(144882943);

                    if (strHeadMstID.Contains(StringTable.jj(144882903)))
                        qry += StringTable.jj(144882904);
                    else
                        qry += StringTable.jj(144882868);

                    if (strHeadMstID.Contains(StringTable.jj(144882816)))
                        qry += StringTable.jj(144882839);
                    else
                        qry += StringTable.jj(144882540);

                    if (strHeadMstID.Contains(StringTable.jj(143383733)))
                        qry += StringTable.jj(144882501);
                    else
                        qry += StringTable.jj(144882512);

                    if (strHeadMstID.Contains(StringTable.jj(144882479)))
                        qry += StringTable.jj(144882492);
                    else
                        qry += StringTable.jj(144882442);

                    if (strHeadMstID.Contains(StringTable.jj(143324703)))
                        qry += StringTable.jj(144882656);
                    else
                        qry += StringTable.jj(144882629);

                    // Strips surrounding whitespace and any leading or trailing comma of the
                    // joined fragments before the closing fragment and the company value are
                    // added.
                    qry = qry.Trim().Trim(',') + StringTable.jj(144229230) + Users.CompanyID;
                    return marsDT.UpdateDB(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144882654))
                {
                    // Holds the scalar result of the pre-check; it stays 0 when the check is
                    // skipped.
                    int iCount = 0;
                    // The pre-check runs only when this key's integer value is zero or negative; a
                    // positive value goes straight to the write.
                    if (ValueConverter.Int(objHybDic[StringTable.jj(144882619)]) <= 0)
                    {
                        qry = StringTable.jj(144882581) + ValueConverter.Int(objHybDic[StringTable.jj(143375720)]) +
                              StringTable.jj(144882191) + ValueConverter.Int(objHybDic[StringTable.jj(143375737)]) +
                              StringTable.jj(144882374) + ValueConverter.Int(objHybDic[StringTable.jj(143375694)]) +
                              StringTable.jj(144882309) + ValueConverter.Int(objHybDic[StringTable.jj(143375708)]) +
                              StringTable.jj(144882045) + ValueConverter.Int(objHybDic[StringTable.jj(143268816)]) +
                              StringTable.jj(144881975) + ValueConverter.Int(objHybDic[StringTable.jj(143383713)]) +
                              StringTable.jj(144882153) + ValueConverter.Int(objHybDic[StringTable.jj(143375620)]) +
                              StringTable.jj(144882083) + ValueConverter.Int(objHybDic[StringTable.jj(143375637)]) +
                              StringTable.jj(144881760) + Users.CompanyID;
                        // A positive scalar result abandons the write: ErrorMessage is set to a
                        // fixed string table message and that count is returned, so a positive
                        // return alone does not show that the write ran.
                        iCount = ValueConverter.Int(marsDT.GetExecuteScalar(qry, out ErrorMessage));
                        if (iCount > 0)
                        {
                            ErrorMessage = StringTable.jj(144881704);
                            return iCount;
                        }
                    }

                    // Uses the same eight integer parameters as the pre-check, in the same order,
                    // with the ninth key read first; the two fragments and the second statement
                    // that follow are joined onto this same text.
                    qry = StringTable.jj(144881901) + ValueConverter.Int(objHybDic[StringTable.jj(144372184)]) +
                          StringTable.jj(144881830) + ValueConverter.Int(objHybDic[StringTable.jj(143375720)]) +
                          StringTable.jj(144882191) + ValueConverter.Int(objHybDic[StringTable.jj(143375737)]) +
                          StringTable.jj(144882374) + ValueConverter.Int(objHybDic[StringTable.jj(143375694)]) +
                          StringTable.jj(144882309) + ValueConverter.Int(objHybDic[StringTable.jj(143375708)]) +
                          StringTable.jj(144882045) + ValueConverter.Int(objHybDic[StringTable.jj(143268816)]) +
                          StringTable.jj(144881975) + ValueConverter.Int(objHybDic[StringTable.jj(143383713)]) +
                          StringTable.jj(144882153) + ValueConverter.Int(objHybDic[StringTable.jj(143375620)]) +
                          StringTable.jj(144882083) + ValueConverter.Int(objHybDic[StringTable.jj(143375637)]) +
                          StringTable.jj(144881760) + Users.CompanyID;
                    qry += StringTable.jj(143128925);
                    qry += StringTable.jj(144869219);

                    // The second statement repeats all nine values, this time with the ninth last,
                    // and ends with the company value and closing fragments.
                    qry = qry + StringTable.jj(144206537) + ValueConverter.Int(objHybDic[StringTable.jj(143375720)]) +
                          StringTable.jj(143331851) + ValueConverter.Int(objHybDic[StringTable.jj(143375737)]) +
                          StringTable.jj(143288297) + ValueConverter.Int(objHybDic[StringTable.jj(143375694)]) +
                          StringTable.jj(143212614) + ValueConverter.Int(objHybDic[StringTable.jj(143375708)]) +
                          StringTable.jj(143331851) + ValueConverter.Int(objHybDic[StringTable.jj(143268816)]) +
                          StringTable.jj(143331851) + ValueConverter.Int(objHybDic[StringTable.jj(143383713)]) +
                          StringTable.jj(143212614) + ValueConverter.Int(objHybDic[StringTable.jj(143375620)]) +
                          StringTable.jj(143331851) + ValueConverter.Int(objHybDic[StringTable.jj(143375637)]) +
                          StringTable.jj(143331851) + ValueConverter.Int(objHybDic[StringTable.jj(144372184)]) +
                          StringTable.jj(143212614) + Users.CompanyID + StringTable.jj(143290113);
                    qry += StringTable.jj(143333946);

                    // One UpdateDB call runs the whole combined text, and its return value is
                    // passed straight back.
                    return marsDT.UpdateDB(qry, out ErrorMessage);
                }
                else if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144909543))
                {
                    // Ten parameters go through ValueConverter.Int, while the third value goes
                    // through ValueConverter.StrDBSafe instead, since it is joined as text rather
                    // than as a number.
                    qry = StringTable.jj(144911642) + ValueConverter.Int(objHybDic[StringTable.jj(144909474)]) +
                          StringTable.jj(144911828) + ValueConverter.Int(objHybDic[StringTable.jj(143152271)]) +
                          StringTable.jj(144911756) + ValueConverter.StrDBSafe(objHybDic[StringTable.jj(144911459)]) +
                          StringTable.jj(144911473) + ValueConverter.Int(objHybDic[StringTable.jj(143375720)]) +
                          StringTable.jj(144911421) + ValueConverter.Int(objHybDic[StringTable.jj(143375737)]) +
                          StringTable.jj(144911592) + ValueConverter.Int(objHybDic[StringTable.jj(143375694)]) +
                          StringTable.jj(144911523) + ValueConverter.Int(objHybDic[StringTable.jj(143375708)]) +
                          StringTable.jj(144911519) + ValueConverter.Int(objHybDic[StringTable.jj(143268816)]) +
                          StringTable.jj(144911189) + ValueConverter.Int(objHybDic[StringTable.jj(143383713)]) +
                          StringTable.jj(144911107) + ValueConverter.Int(objHybDic[StringTable.jj(143375620)]) +
                          StringTable.jj(144911353) + ValueConverter.Int(objHybDic[StringTable.jj(143375637)]) +
                          StringTable.jj(144911282) + Users.CompanyID;
                    return marsDT.UpdateDB(qry, out ErrorMessage);
                }
            }
            return intData;
        }

        int IDao.DeleteData(Object objImportFrom, out string ErrorMessage)
        {
            // 0 is returned when the input is not a HybridDictionary or the key matches no branch.
            int intData = 0;
            ErrorMessage = string.Empty;
            string qry = string.Empty;
            if (objImportFrom is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objHybDic = (System.Collections.Specialized.HybridDictionary)objImportFrom;
                if (ValueConverter.Str(objHybDic[StringTable.jj(143289925)]) == StringTable.jj(144931485))
                {
                    // Reads one integer parameter and uses the same fragment before the company
                    // value as the single-parameter lookup in SelectData.
                    qry = StringTable.jj(144931188) + ValueConverter.Int(objHybDic[StringTable.jj(144356047)]) +
                          StringTable.jj(143310428) + Users.CompanyID;
                    return marsDT.UpdateDB(qry, out ErrorMessage);
                }
            }
            return intData;
        }

        bool IDao.CheckRecordExist(Object objImportFrom, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            if (objImportFrom is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objHybDic = (System.Collections.Specialized.HybridDictionary)objImportFrom;
            }
            return false;
        }

        #endregion

    }
}
