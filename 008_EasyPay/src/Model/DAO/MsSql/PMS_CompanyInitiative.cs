/*
 * Builds query text for one company-scoped data area and runs it through an MSDataTier,
 * implementing the five IDao operations. Every method reads a mode value from the HybridDictionary
 * it receives, always under the same key, and that value decides which statement is assembled.
 * Each statement is made by joining fragments from StringTable with dictionary values passed
 * through ValueConverter and with Users.CompanyID. Callers must therefore put both the mode and
 * the values that mode reads into the dictionary before calling. The only state kept between calls
 * is the msDataTier instance; messages come back through tranMsg.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using System.Collections.Specialized;
    using System.Data;

    public class PMS_CompanyInitiative : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns its own data tier object, and every operation of this class sends its
        /// finished statement through it.
        /// </summary>
        private DAL.MSDataTier msDataTier = new DAL.MSDataTier();

        public PMS_CompanyInitiative()
        {
        }

        DataTable IDao.SelectData(object datacontainer, out string tranMsg)
        {
            string strQuery = string.Empty;
            // tranMsg starts as a resolved table string. It keeps that value only when the
            // container is not a HybridDictionary, because otherwise ExecuteDataTable overwrites
            // it.
            tranMsg = StringTable.ResolveString(143288242);


            if (datacontainer is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary)datacontainer;
                // The mode is compared as a string. A mode that matches none of the four branches
                // leaves strQuery as string.Empty.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995274))
                {
                    // The second selector is read as an integer. The values 0 and -1 each pick a
                    // fixed middle fragment, and any other number is written into the statement
                    // itself. For example, a value of 7 is placed between the two middle fragments
                    // of the third branch, ahead of the company id.
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(144265339)]) == 0)
                    {
                        strQuery = StringTable.ResolveString(143990612) + ValueConverter.Int(dictionary[StringTable.ResolveString(143990374)]) + StringTable.ResolveString(143990384) + Users.CompanyID + StringTable.ResolveString(143998923);
                    }
                    else if (ValueConverter.Int(dictionary[StringTable.ResolveString(144265339)]) == -1)
                    {
                        strQuery = StringTable.ResolveString(143990612) + ValueConverter.Int(dictionary[StringTable.ResolveString(143990374)]) + StringTable.ResolveString(143990306) + Users.CompanyID + StringTable.ResolveString(143998923);
                    }
                    else
                    {
                        strQuery = StringTable.ResolveString(143990612) + ValueConverter.Int(dictionary[StringTable.ResolveString(143990374)]) + StringTable.ResolveString(144263197) + ValueConverter.Int(dictionary[StringTable.ResolveString(144265339)]) + StringTable.ResolveString(143990525) + Users.CompanyID + StringTable.ResolveString(143998923);
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143990446))
                {
                    // The value under key 143333753 is read through ValueConverter.Int, so only a
                    // number reaches the statement, which is then scoped by the company id.
                    strQuery = StringTable.ResolveString(143990402) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143995846))
                {
                    // The text under a second key is compared with a fixed resolved string. On a
                    // match that value is left out of the statement; otherwise it is embedded
                    // between two fragments after StrDBSafe conversion.
                    if (ValueConverter.Str(dictionary[StringTable.ResolveString(143995867)]) == StringTable.ResolveString(144446586))
                    {
                        strQuery = StringTable.ResolveString(143995831) + Users.CompanyID + StringTable.ResolveString(143990102);
                    }
                    else
                    {
                        strQuery = StringTable.ResolveString(143995831) + Users.CompanyID + StringTable.ResolveString(143995505) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143995867)]) + StringTable.ResolveString(143990017);
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144264168))
                {
                    strQuery = StringTable.ResolveString(143990259) + Users.CompanyID + StringTable.ResolveString(144264127);
                }
                // All four modes share this single call, and the data tier's out message replaces
                // the initial one.
                return this.msDataTier.ExecuteDataTable(strQuery, out tranMsg);
            }
            // Returns null rather than an empty table when the container is of another type, so
            // callers need a null check.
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
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143990159))
                {
                    // The statement is built in several parts. The entry under key 143989961 is
                    // converted two ways, via DBStr here and via StrDBSafe in the next part, so a
                    // change to how that value is stored must account for both.
                    strQuery = StringTable.ResolveString(143989869) + ValueConverter.DBStr(dictionary[StringTable.ResolveString(143989961)]) + StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143332002);
                    strQuery = strQuery + StringTable.ResolveString(143989924) + StringTable.ResolveString(143989902) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(dictionary[StringTable.ResolveString(143989701)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143989961)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143989714)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143989684)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(dictionary[StringTable.ResolveString(143268798)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dictionary[StringTable.ResolveString(143989644)]) + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144421284)]) + StringTable.ResolveString(143141830);
                    // Two further fixed fragments are appended after the value list, and the whole
                    // text then goes to GetExecuteScalar as one command text.
                    strQuery = strQuery + StringTable.ResolveString(142894234);
                    strQuery = strQuery + StringTable.ResolveString(144431484);
                    // The single value the data tier returns is converted with ValueConverter.Int
                    // and becomes the method's result.
                    num = ValueConverter.Int(this.msDataTier.GetExecuteScalar(strQuery, out tranMsg));
                    return num;
                }
            }
            // Returns 0 both for a container of another type and for any mode other than the one
            // handled, with tranMsg left empty.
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
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143989662))
                {
                    // Seven dictionary values feed this statement: text values go through
                    // StrDBSafe and numeric ones through Int. The row is selected by the integer
                    // under key 143333753 together with the company id.
                    strQuery = StringTable.ResolveString(143989372) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143989714)]) + StringTable.ResolveString(143989311) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143989684)]) + StringTable.ResolveString(143989266) + ValueConverter.Int(dictionary[StringTable.ResolveString(143268798)]) + StringTable.ResolveString(143989494) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143989961)]) + StringTable.ResolveString(143989451) + ValueConverter.Int(dictionary[StringTable.ResolveString(143989644)]) + StringTable.ResolveString(143989408) + ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(144421284)]) + StringTable.ResolveString(143989434) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143543744) + Users.CompanyID;
                }
                // The result of UpdateDB is passed back unchanged as the method's result.
                num = this.msDataTier.UpdateDB(strQuery, out tranMsg);
                return num;
            }
            // A result of 0 with an empty tranMsg means the container was not a HybridDictionary.
            return 0;
        }

        int IDao.DeleteData(object datacontainer, out string tranMsg)
        {
            tranMsg = string.Empty;
            // The container is cast without a type check, so callers must pass a HybridDictionary.
            // Another type raises InvalidCastException here.
            HybridDictionary dictionary = (HybridDictionary)datacontainer;
            string strQuery = string.Empty;
            // Uses the same mode value as CheckRecordExist, so one dictionary can serve both
            // calls.
            if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143989089))
            {
                // Only the integer under key 143333753 and the company id reach the statement.
                strQuery = StringTable.ResolveString(143989063) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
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
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143989089))
                {
                    // The integer and the company id are each written twice, into two separate
                    // parts of the query text. The result of checkloginexist is returned as is.
                    str = StringTable.ResolveString(143989001) + Users.CompanyID + StringTable.ResolveString(143989150) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143988859) + Users.CompanyID + StringTable.ResolveString(143989150) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143288242);
                    return this.msDataTier.checkloginexist(str, out tranMsg);
                }
            }
            // Also returns false for an unmatched mode or a container of another type, so a caller
            // cannot tell those cases apart from a negative check.
            return false;
        }
    }
}
