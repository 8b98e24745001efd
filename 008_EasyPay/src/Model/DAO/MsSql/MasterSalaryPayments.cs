/*
 * Maintains pay types in MASTER_PAY_TYPE for the current company through the IDao methods. Reads
 * select all pay types or one pay type by id. InsertData and UpdateData each build a batch: the
 * main statement plus follow-on statements chosen by the value under one resolved key. InsertData
 * ends its batch with a lookup of the new id. CheckRecordExist reads the CRUD mode from the same
 * dictionary to look for a duplicate pay-type name, and for an update it excludes the record's own
 * id.
 */
using System.Data;
using EasyPay.Model.DAO;
using DAL;
using System.Collections.Specialized;
using EasyPay.Core;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for MasterSalaryPayments
    /// </summary>
    public class MasterSalaryPayments : BaseDao, IDao
    {
        /// <summary>
        /// This one data tier instance runs every statement built here and fills strError.
        /// </summary>
        MSDataTier msDataTier = new MSDataTier();

        public MasterSalaryPayments()
        {
        }
        DataTable IDao.SelectData(object obj, out string strError)
        {

            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                // Returns the id, code and name of every pay type of the current company.
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_SALARY_PAY_TYPE)
                {
                    string Commandtext = "SELECT PAY_TYPE_ID,PAY_TYPE_CODE,PAY_TYPE FROM MASTER_PAY_TYPE WHERE COMPANY_ID=" + Users.CompanyID + "";
                    return this.msDataTier.ExecuteDataTable(Commandtext, out strError);

                }
                else if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_GET_PAY_TYPE_ID)
                {
                    // Fetches all columns of one pay type. The id comes from a resolved key and is
                    // converted with ValueConverter.Int.
                    string CommandText = "SELECT * FROM MASTER_PAY_TYPE WHERE PAY_TYPE_ID=" + ValueConverter.Int(ht[StringTable.ResolveString(144221772)]) + " AND COMPANY_ID = " + Users.CompanyID + "";
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
                else
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Runs for any HybridDictionary, because no command name is checked. It returns the new
        /// pay-type id read by ExecuteScalar and converted to int, or 0 when obj is not a
        /// dictionary.
        /// </summary>
        int IDao.InsertData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                // The flag values below are integer columns written in a fixed positional order.
                // Adding or moving a flag means changing the column list inside the leading
                // fragments to match.
                string CommandText = StringTable.ResolveString(144057150);
                CommandText = CommandText + StringTable.ResolveString(143290352) + Users.CompanyID + ",'";
                CommandText = CommandText + ValueConverter.StrDBSafe(ht["PayType"]) + "','";
                CommandText = CommandText + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056892)]) + "',";
                CommandText = CommandText + ValueConverter.Int(ht["ON_PAYROLL"]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht["On_Notice_Pay"]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht["OnBonus"]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht["OnLeave_Encashment"]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht["OnLeave_Forfeiting"]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht[StringTable.ResolveString(143226072)]) + ",";

                CommandText = CommandText + ValueConverter.Int(ht[StringTable.ResolveString(144057025)]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht[StringTable.ResolveString(143053183)]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht["ON_TDS"]) + ",";
                CommandText = CommandText + ValueConverter.Int(ht["ON_PF"]) + StringTable.ResolveString(144056960);
                // This follow-on statement is always added. It uses the company id and the
                // StrDBSafe value under the resolved key.
                CommandText = CommandText + StringTable.ResolveString(144056673) + Users.CompanyID + StringTable.ResolveString(144056812) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) + StringTable.ResolveString(144056781);

                // This test and the next one are complementary, so exactly one of them adds a
                // second follow-on statement. Which one runs depends on whether the key's value
                // equals the resolved comparison string.
                if (ValueConverter.Str(ht[StringTable.ResolveString(144056828)]) != StringTable.ResolveString(144056799))
                {
                    CommandText = CommandText + StringTable.ResolveString(144056673) + Users.CompanyID + StringTable.ResolveString(144056812) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) + StringTable.ResolveString(144056749);
                }
                if (ValueConverter.Str(ht[StringTable.ResolveString(144056828)]) == StringTable.ResolveString(144056799))
                {
                    CommandText = CommandText + StringTable.ResolveString(144056673) + Users.CompanyID + StringTable.ResolveString(144056812) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) + StringTable.ResolveString(144056710);
                }

                // This lookup relies on the last identity value generated in the session belonging
                // to MASTER_PAY_TYPE. @@IDENTITY covers every statement and trigger in any scope,
                // including the follow-on statements above. The id is cast to NVARCHAR and
                // converted back to int by ValueConverter.Int.
                CommandText = CommandText + " SELECT CAST(PAY_TYPE_ID AS NVARCHAR) PAY_TYPE_ID FROM MASTER_PAY_TYPE WHERE PAY_TYPE_ID=@@IDENTITY";

                return ValueConverter.Int(this.msDataTier.GetExecuteScalar(CommandText, out strError));
            }
            return 0;
        }

        /// <summary>
        /// Like InsertData, this runs for any HybridDictionary. It updates the pay type identified
        /// by PayType_ID and can append extra statements to the same batch, then returns UpdateDB's
        /// result.
        /// </summary>
        int IDao.UpdateData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                // The flags are not listed in the same order as in InsertData. Each value sits
                // right after the fragment that names its column, so a value and its fragment must
                // be moved together.
                string CommandText = StringTable.ResolveString(144056427) + Users.CompanyID +
                                      StringTable.ResolveString(144056321) + ValueConverter.StrDBSafe(ht["PayType"]) +
                                      StringTable.ResolveString(144056346) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056892)]) +
                                      StringTable.ResolveString(144056574) + ValueConverter.Int(ht["ON_PAYROLL"]) +
                                      StringTable.ResolveString(144056535) + ValueConverter.Int(ht["On_Notice_Pay"]) +
                                      StringTable.ResolveString(144056481) + ValueConverter.Int(ht["OnBonus"]) +
                                      StringTable.ResolveString(144056496) + ValueConverter.Int(ht["OnLeave_Encashment"]) +
                                      StringTable.ResolveString(144056457) + ValueConverter.Int(ht["OnLeave_Forfeiting"]) +
                                      StringTable.ResolveString(144060263) + ValueConverter.Int(ht[StringTable.ResolveString(143226072)]) +
                                      StringTable.ResolveString(144060277) + ValueConverter.Int(ht[StringTable.ResolveString(143053183)]) +
                                      StringTable.ResolveString(144060239) + ValueConverter.Int(ht[StringTable.ResolveString(144057025)]) +
                                      StringTable.ResolveString(144060192) + ValueConverter.Int(ht["ON_TDS"]) +
                                      StringTable.ResolveString(144060219) + ValueConverter.Int(ht["ON_PF"]) +
                                      StringTable.ResolveString(144060176) + ValueConverter.Int(ht["PayType_ID"]) +
                                      StringTable.ResolveString(143290841);
                // The follow-on statements run only when the key's value differs from this
                // resolved string. The same resolved string is used as a flag key in InsertData.
                if (ValueConverter.Str(ht[StringTable.ResolveString(144056828)]) != StringTable.ResolveString(143226072))
                {
                    // Always added inside the outer branch. It pairs PayType_ID, the company id
                    // and the key's value.
                    CommandText = CommandText + StringTable.ResolveString(144060400) + ValueConverter.Int(ht["PayType_ID"]) +
                                  StringTable.ResolveString(144060292) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) +
                                  StringTable.ResolveString(144060000) + Users.CompanyID + "," + ValueConverter.Int(ht["PayType_ID"]) +
                                  ",'" + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) + StringTable.ResolveString(144056781);

                    // This test and the next one are complementary, so exactly one of these
                    // statements is added after the one above.
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144056828)]) != StringTable.ResolveString(144056799))
                    {
                        CommandText = CommandText + StringTable.ResolveString(144060400) + ValueConverter.Int(ht["PayType_ID"]) +
                                      StringTable.ResolveString(144060292) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) +
                                      StringTable.ResolveString(144060103) + Users.CompanyID + "," + ValueConverter.Int(ht["PayType_ID"]) +
                                      ",'" + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) + StringTable.ResolveString(144056749);
                    }
                    if (ValueConverter.Str(ht[StringTable.ResolveString(144056828)]) == StringTable.ResolveString(144056799))
                    {
                        CommandText = CommandText + StringTable.ResolveString(144060400) + ValueConverter.Int(ht["PayType_ID"]) +
                                      StringTable.ResolveString(144060292) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) +
                                      StringTable.ResolveString(144059693) + Users.CompanyID + "," + ValueConverter.Int(ht["PayType_ID"]) +
                                      ",'" + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144056828)]) + StringTable.ResolveString(144059784);
                    }
                }


                // The whole batch, the update plus zero, two or three follow-on statements, goes
                // to the database in one UpdateDB call.
                return this.msDataTier.UpdateDB(CommandText, out strError);
            }
            return 0;
        }

        /// <summary>
        /// Deletes only when the command name is Constants.CommandName_DELETE. Otherwise it returns
        /// 0 without touching the database.
        /// </summary>
        int IDao.DeleteData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_DELETE)
                {
                    // PayType_ID appears twice: once in the delete condition and again after the
                    // resolved fragment.
                    string CommandText = "DELETE FROM MASTER_PAY_TYPE WHERE PAY_TYPE_ID=" + ValueConverter.Int(ht["PayType_ID"]) + StringTable.ResolveString(144059449) + ValueConverter.Int(ht["PayType_ID"]);
                    return this.msDataTier.UpdateDB(CommandText, out strError);
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks whether a pay type with the same name already exists. Reading the CRUD mode
        /// unboxes the dictionary value, so a missing entry or a value of another type throws.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string strError)
        {

            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                string CommandText = string.Empty;
                if ((Enums.CRUDMode)ht[Constants.CRUD_MODE] == Enums.CRUDMode.Insert)
                {
                    // For an insert, only active, undeleted pay types of the company count as
                    // duplicates.
                    CommandText = "SELECT PAY_TYPE_ID FROM MASTER_PAY_TYPE WHERE COMPANY_ID=" + Users.CompanyID + "" +
                                  " AND PAY_TYPE=" + ValueConverter.StrDBSafe(ht["PayType"]) + " AND ACTIVE=1 AND DELETED=0";
                }
                else if ((Enums.CRUDMode)ht[Constants.CRUD_MODE] == Enums.CRUDMode.Update)
                {
                    // For an update, the record's own PayType_ID is excluded, so keeping its
                    // current name is not reported as a duplicate. The ACTIVE and DELETED filters
                    // are not applied here.
                    CommandText = "SELECT PAY_TYPE_ID FROM MASTER_PAY_TYPE WHERE COMPANY_ID=" + Users.CompanyID + " AND PAY_TYPE=" + ValueConverter.StrDBSafe(ht["PayType"]) + "" +
                                  " AND PAY_TYPE_ID<>" + ValueConverter.Int(ht["PayType_ID"]);
                }
                // In any mode other than Insert or Update, CommandText stays empty and is still
                // passed to checkloginexist.
                return this.msDataTier.checkloginexist(CommandText, out strError);
            }
            return false;
        }
    }
}
