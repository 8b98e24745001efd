/*
 * Assembles and runs statements for a second company-scoped data area through its own MSDataTier,
 * implementing the same five IDao operations. A mode value read from the HybridDictionary under
 * the shared mode key decides which statement is built. Rows are picked by the integer under key
 * 143333753 together with Users.CompanyID. The mode values used by DeleteData's first branch,
 * InsertData's first branch and UpdateData's first branch each also drive a branch of
 * CheckRecordExist, so a dictionary filled for a write can be passed to the existence check first.
 * UpdateData can run two statements in sequence, falling back to the second when the first returns
 * 0.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using System.Collections.Specialized;
    using System.Data;

    public class PMS_CompanyObjectives : BaseDao, IDao
    {
        /// <summary>
        /// Instance-level data tier shared by all five operations of this object.
        /// </summary>
        private DAL.MSDataTier msDataTier = new DAL.MSDataTier();

        public PMS_CompanyObjectives()
        {
        }

        DataTable IDao.SelectData(object datacontainer, out string tranMsg)
        {
            string strQuery = string.Empty;
            // Unlike PMS_CompanyInitiative, tranMsg starts empty here, so a container of another
            // type yields null with an empty message.
            tranMsg = string.Empty;
            if (datacontainer is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)datacontainer;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995846))
                {
                    // Uses the same mode value and leading fragments as the third SelectData
                    // branch of PMS_CompanyInitiative. It reads its filter text from a different
                    // key and ends with a different fragment.
                    strQuery = StringTable.ResolveString(143995831) + Users.CompanyID + StringTable.ResolveString(143995505) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143988946)]) + StringTable.ResolveString(143288107);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143988908))
                {
                    // The integer under key 143333753 and the company id pick the rows.
                    strQuery = StringTable.ResolveString(143988865) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041803))
                {
                    // Needs nothing from the dictionary beyond the mode; only the company id
                    // varies.
                    strQuery = StringTable.ResolveString(144041763) + Users.CompanyID;
                }
                // All three modes share this call, and the data tier's message replaces tranMsg.
                return this.msDataTier.ExecuteDataTable(strQuery, out tranMsg);
            }
            return null;
        }

        int IDao.InsertData(object datacontainer, out string tranMsg)
        {
            tranMsg = string.Empty;
            string strQuery = string.Empty;
            int num = 0;
            if (datacontainer is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)datacontainer;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041952))
                {
                    // Four text values, each passed through StrDBSafe, follow the company id.
                    // CheckRecordExist has a branch for this same mode that tests the value under
                    // key 144041489.
                    strQuery = StringTable.ResolveString(144041927) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041511)]) + StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041520)]) + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041475)]) + StringTable.ResolveString(143219661) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041489)]) + StringTable.ResolveString(143287719);
                    // The same trailing fragment that PMS_CompanyInitiative.InsertData appends is
                    // added here. The text is then run as a scalar query, and that scalar,
                    // converted with ValueConverter.Int, is returned.
                    strQuery = strQuery + StringTable.ResolveString(142894234);
                    num = ValueConverter.Int(this.msDataTier.GetExecuteScalar(strQuery, out tranMsg));
                    return num;
                }
                // The second mode stores two text values and returns the same way. Any other mode,
                // or a container of another type, gives 0.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041703))
                {
                    strQuery = StringTable.ResolveString(144041721) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041621)]) + StringTable.ResolveString(143273497);
                    strQuery = strQuery + StringTable.ResolveString(142894234);
                    num = ValueConverter.Int(this.msDataTier.GetExecuteScalar(strQuery, out tranMsg));
                    return num;
                }
            }
            return 0;
        }

        int IDao.UpdateData(object datacontainer, out string tranMsg)
        {
            tranMsg = string.Empty;
            string strQuery = string.Empty;
            int num = 0;
            if (datacontainer is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)datacontainer;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041626))
                {
                    // Rewrites the same four values that the matching insert mode stores, each
                    // through StrDBSafe, with the row chosen by the integer under key 143333753
                    // and the company id.
                    strQuery = StringTable.ResolveString(144041337) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041511)]) + StringTable.ResolveString(144041278) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041520)]) + StringTable.ResolveString(144041234) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041489)]) + StringTable.ResolveString(144041462) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041475)]);
                    strQuery = strQuery + StringTable.ResolveString(144041419) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143543744) + Users.CompanyID;
                    // This mode runs through GetExecuteScalar like the inserts, not through
                    // UpdateDB like the other update branches, so its result is the converted
                    // scalar.
                    num = ValueConverter.Int(this.msDataTier.GetExecuteScalar(strQuery, out tranMsg));
                    return num;
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041399))
                {
                    strQuery = StringTable.ResolveString(144041353) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(144041031) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041621)]);
                    strQuery = strQuery + StringTable.ResolveString(143307410) + Users.CompanyID;
                    // When this call returns 0, a second statement built from the same two values
                    // is run and its result replaces num. For any other result the first result
                    // stands.
                    num = ValueConverter.Int(this.msDataTier.UpdateDB(strQuery, out tranMsg));
                    if (num == 0)
                    {
                        // This text is identical to the one built in the next mode when its key
                        // value matches the fixed fragment, so both paths end in the same
                        // statement.
                        strQuery = StringTable.ResolveString(144041051) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041621)]) + StringTable.ResolveString(143287719);
                        num = ValueConverter.Int(this.msDataTier.UpdateDB(strQuery, out tranMsg));
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041201))
                {
                    // Here the value under key 143333753 is compared as a string with a fixed
                    // fragment, while every other branch reads that key as an integer. On a match,
                    // the two-value statement is built; otherwise the statement names that value
                    // as an integer along with the company id.
                    if (ValueConverter.Str(dictionary[StringTable.ResolveString(143333753)]) == StringTable.ResolveString(143288186))
                    {
                        strQuery = StringTable.ResolveString(144041051) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144041621)]) + StringTable.ResolveString(143287719);
                    }
                    else
                    {
                        strQuery = StringTable.ResolveString(144041175) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143341148)]) + StringTable.ResolveString(144041100) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(144418010) + Users.CompanyID + StringTable.ResolveString(143290841);
                    }
                    num = ValueConverter.Int(this.msDataTier.UpdateDB(strQuery, out tranMsg));
                }
                // Returns 0 for a HybridDictionary whose mode matches none of the three branches,
                // since num keeps its initial value.
                return num;
            }
            // Also returns 0 for a container of another type, with tranMsg empty.
            return 0;
        }

        int IDao.DeleteData(object datacontainer, out string tranMsg)
        {
            tranMsg = string.Empty;
            // The container is cast without a type check, so callers must pass a HybridDictionary.
            HybridDictionary dictionary = (HybridDictionary)datacontainer;
            string strQuery = string.Empty;
            // The first mode shares its value with the first CheckRecordExist branch, so that
            // check can run on the same dictionary.
            if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144040801))
            {
                strQuery = StringTable.ResolveString(144040772) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
            }
            else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144040717))
            {
                // Both delete modes take the integer under key 143333753 and the company id, but
                // join them with different fragments.
                strQuery = StringTable.ResolveString(144040931) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
            }
            return this.msDataTier.UpdateDB(strQuery, out tranMsg);
        }

        bool IDao.CheckRecordExist(object datacontainer, out string tranMsg)
        {
            tranMsg = string.Empty;
            if (datacontainer is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)datacontainer;
                string str = string.Empty;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144040801))
                {
                    // Checks by the integer under key 143333753 and the company id.
                    str = StringTable.ResolveString(144040868) + Users.CompanyID + StringTable.ResolveString(143989150) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    return this.msDataTier.checkloginexist(str, out tranMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041952))
                {
                    // Uses DBStr on the value under key 144041489, whereas the insert for the same
                    // mode stores it via StrDBSafe, so the check and the stored value pass through
                    // different converters.
                    str = StringTable.ResolveString(144040533) + ValueConverter.DBStr(dictionary[StringTable.ResolveString(144041489)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    return this.msDataTier.checkloginexist(str, out tranMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144041626))
                {
                    // Runs the same test as the insert mode, but also appends the integer under
                    // key 143333753, so the result depends on which row is named.
                    str = StringTable.ResolveString(144040689) + ValueConverter.DBStr(dictionary[StringTable.ResolveString(144041489)]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(144040594) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]);
                    return this.msDataTier.checkloginexist(str, out tranMsg);
                }
            }
            // Returns false alike for no matching mode, a container of another type, or a negative
            // check.
            return false;
        }
    }
}
