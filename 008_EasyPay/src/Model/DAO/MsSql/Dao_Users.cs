/*
 * Two data-access classes, Managers and ManpowerBudget, turn a HybridDictionary of request values
 * into SQL text and run it through a DAL.MSDataTier instance that each object creates for itself.
 * Every method reads the same selector key from the dictionary and compares it with resolved
 * string constants to pick a branch. It then concatenates resolved SQL fragments with values from
 * other keys and with Users.CompanyID, so each statement carries the current company. Numbers pass
 * through ValueConverter.Int and text through ValueConverter.StrDBSafe before they are
 * concatenated. The IDao members are implemented explicitly, so callers can reach them only
 * through an IDao reference.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Security.Cryptography;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The list-based inserts here build one statement per id in a comma-separated list and send
    /// the whole batch to the database in a single UpdateDB call.
    /// </summary>
    public class Managers : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier object when it is constructed, and every method
        /// in the class runs its SQL through it.
        /// </summary>
        private DAL.MSDataTier objSQL = new DAL.MSDataTier();
        public Managers()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns null when obj is not a HybridDictionary or when the selector matches none of the
        /// three branches, and oMessage is then left empty.
        /// </summary>
        DataTable IDao.SelectData(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;

                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143765542))
                {
                    // Users.CompanyID is inserted at two places in the text, with the converted
                    // int value between them.
                    string sql = StringTable.ResolveString(143765560) + Users.CompanyID +
                        StringTable.ResolveString(143769448) + ValueConverter.Int(htbTemp[StringTable.ResolveString(144393689)]) +
                        StringTable.ResolveString(143769514) + Users.CompanyID;
                    return objSQL.ExecuteDataTable(sql, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144349728))
                {
                    string sql = StringTable.ResolveString(143769493) + Users.CompanyID + StringTable.ResolveString(143769135);
                    return objSQL.ExecuteDataTable(sql, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143769106))
                {
                    // The int value here comes from a different dictionary key than the one used
                    // in the first branch.
                    string sql = StringTable.ResolveString(143769341) + Users.CompanyID +
                        StringTable.ResolveString(143768855) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143769058)]);
                    return objSQL.ExecuteDataTable(sql, out oMessage);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns 0 without touching the database when obj is not a HybridDictionary, when the
        /// selector matches neither branch, or when the id list is an empty string.
        /// </summary>
        int IDao.InsertData(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143769074))
                {
                    string sql = string.Empty;
                    string userid = ValueConverter.Str(htbTemp[StringTable.ResolveString(143769046)]);
                    if (userid == string.Empty)
                        return 0;
                    // The id list is comma-separated. For "3,7" the loop runs twice and appends
                    // two complete statements, each with its own id and with the same int value
                    // read from the second key.
                    string[] arrUser = userid.Split(',');
                    for (int i = 0; i < arrUser.Length; i++)
                    {
                        // Users.EncryptPassword is called once per id with the same resolved
                        // input, and its result is written into every statement.
                        sql += StringTable.ResolveString(143769002) + Users.CompanyID +
                            StringTable.ResolveString(143768608) + Users.EncryptPassword(StringTable.ResolveString(143768625)) +
                            StringTable.ResolveString(143282923) + ValueConverter.Int(arrUser[i]) +
                            StringTable.ResolveString(143174669) + ValueConverter.Int(htbTemp[StringTable.ResolveString(144393689)]) +
                            StringTable.ResolveString(143141830);
                    }
                    // All concatenated statements go to the data tier as one command text, and the
                    // method returns UpdateDB's int result.
                    return objSQL.UpdateDB(sql, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768635))
                {
                    string sql = string.Empty;
                    string usrgouid = ValueConverter.Str(htbTemp[StringTable.ResolveString(143768800)]);
                    if (usrgouid == string.Empty)
                        return 0;
                    // This follows the first branch's pattern: each comma-separated id yields one
                    // statement, paired with the single int value from another key and with the
                    // company.
                    string[] arrUsrgou = usrgouid.Split(',');
                    for (int i = 0; i < arrUsrgou.Length; i++)
                    {
                        sql += StringTable.ResolveString(143768777) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143769058)]) +
                            StringTable.ResolveString(143288297) + ValueConverter.Int(arrUsrgou[i]) +
                            StringTable.ResolveString(143288297) + Users.CompanyID +
                            StringTable.ResolveString(143290113);
                    }
                    return objSQL.UpdateDB(sql, out oMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Each branch deletes by one int taken from its own key. ValueConverter.Int decides what a
        /// missing or non-numeric value becomes.
        /// </summary>
        int IDao.DeleteData(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768731))
                {
                    string sql = StringTable.ResolveString(144404571) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143768447)]);
                    return objSQL.UpdateDB(sql, out oMessage);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768407))
                {
                    string sql = StringTable.ResolveString(143768380) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143768570)]);
                    return objSQL.UpdateDB(sql, out oMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Always returns false and leaves oMessage empty, without running a query.
        /// </summary>
        bool IDao.CheckRecordExist(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            return false;
        }

        #endregion        
    }

    /// <summary>
    /// Each method keeps sql as a local that starts empty and sends it to the data tier after the
    /// branch checks. A new selector branch therefore only has to assign sql.
    /// </summary>
    public class ManpowerBudget : BaseDao, IDao
    {
        private DAL.MSDataTier objSQL = new DAL.MSDataTier();        

        public ManpowerBudget()
        {
        }

        #region IDao Members

        DataTable IDao.SelectData(Object obj, out String oMessage)
        {
            string sql = string.Empty;
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;

                // The first branch filters by an int value from one key and by Users.CompanyID.
                // The second branch filters by the company only.
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768543))
                {
                    sql = StringTable.ResolveString(143768500) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143063131)]) +
                        StringTable.ResolveString(144418010) + Users.CompanyID + StringTable.ResolveString(143768180);
                }
                else if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768149))
                {
                    sql = StringTable.ResolveString(143768102) + Users.CompanyID + StringTable.ResolveString(143768231);
                }

                return objSQL.ExecuteDataTable(sql, out oMessage);
            }
            return null;
        }

        DataSet IDao.SelectDataSet(Object obj, out String oMessage)
        {
            string sql = string.Empty;
            oMessage = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;

                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768251))
                {
                    // Two statements are built one after the other: the first uses an int value
                    // and the company, and the second is appended with an int value from a
                    // separate key. ExecuteDataSet receives both in one command text.
                    sql = StringTable.ResolveString(143768212) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143063131)]) +
                        StringTable.ResolveString(144418010) + Users.CompanyID;
                    sql += StringTable.ResolveString(143767903) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143333753)]);
                }                

                return objSQL.ExecuteDataSet(sql, out oMessage);
            }
            return null;
        }        

        /// <summary>
        /// Returns the result of GetExecuteScalar converted with ValueConverter.Int, not the result
        /// of UpdateDB.
        /// </summary>
        int IDao.InsertData(Object obj, out String oMessage)
        {
            string sql = string.Empty;
            oMessage = string.Empty;
            int rtval = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143768038))
                {
                    sql += StringTable.ResolveString(143768057);
                    sql += ValueConverter.Int(htbTemp[StringTable.ResolveString(143063131)]);
                    // The text value goes through StrDBSafe and the numeric keys go through Int.
                    // Keep that split when adding values.
                    sql += StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(htbTemp[StringTable.ResolveString(143278071)]);
                    sql += StringTable.ResolveString(143282923) + Users.CompanyID;
                    sql += StringTable.ResolveString(143288297) + ValueConverter.Int(htbTemp[StringTable.ResolveString(144233660)]);
                    sql += StringTable.ResolveString(143551607);
                    sql += StringTable.ResolveString(143004582);
                }
            }
            rtval = ValueConverter.Int(objSQL.GetExecuteScalar(sql, out oMessage));            
            return rtval;
        }

        /// <summary>
        /// Updates the record identified by the int under the key that SelectDataSet and DeleteData
        /// also use, setting one text value and one int value.
        /// </summary>
        int IDao.UpdateData(Object obj, out String oMessage)
        {
            string sql = string.Empty;
            oMessage = string.Empty;
            int rtval = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htbTemp = (HybridDictionary)obj;
                if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143767655))
                {
                    sql = StringTable.ResolveString(143767678) + ValueConverter.StrDBSafe(htbTemp[StringTable.ResolveString(143278071)]) +
                        StringTable.ResolveString(143767594) + ValueConverter.Int(htbTemp[StringTable.ResolveString(144233660)]) +
                        StringTable.ResolveString(143767565) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143333753)]);
                }
               
            }            
            rtval = objSQL.UpdateDB(sql, out oMessage);
            return rtval;
        }

        /// <summary>
        /// obj must be a HybridDictionary, because the direct cast throws InvalidCastException for
        /// other types, unlike the type checks in the other methods.
        /// </summary>
        int IDao.DeleteData(Object obj, out String oMessage)
        {
            oMessage = string.Empty;
            HybridDictionary htbTemp = (HybridDictionary)obj;
            string sql = string.Empty;

            if (ValueConverter.Str(htbTemp[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143767787))
            {
                sql = StringTable.ResolveString(143767756) + ValueConverter.Int(htbTemp[StringTable.ResolveString(143333753)]);
            }

            return objSQL.UpdateDB(sql, out oMessage);
        }

        /// <summary>
        /// Always returns false with an empty oMessage, the same as in Managers.
        /// </summary>
        bool IDao.CheckRecordExist(Object obj, out String oMessage)
        {
            oMessage = String.Empty;
            return false;
        }

        #endregion
    }
}
