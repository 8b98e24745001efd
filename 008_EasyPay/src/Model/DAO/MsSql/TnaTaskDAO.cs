using System;
using System.Data;
using System.Collections.Specialized;
using Telerik.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao through explicit interface members, so callers reach these methods only
    /// through an IDao reference. Each method reads "ws_mode" and "div_code" from a
    /// HybridDictionary, builds one SQL command string and runs it on this instance's _db. div_code
    /// picks one of three variants: "System", "Legal", or any other value, which falls to the last
    /// branch.
    /// </summary>
    public class TS_ProjectProperties : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier object, and every method in the class sends its
        /// command through this one field.
        /// </summary>
        private DAL.MSDataTier _db = new DAL.MSDataTier();

        public TS_ProjectProperties()
        {

        }

        #region "IDao Members"

        /// <summary>
        /// Returns null without touching the database when Params is not a HybridDictionary.
        /// Otherwise ws_mode chooses between "list", "list_by_identity" and "list_by_dio_code". If
        /// it matches none of them, the empty command string is still passed to ExecuteDataTable at
        /// the end.
        /// </summary>
        DataTable IDao.SelectData(object Params, out string errMsg)
        {
            string sSQLCmd = string.Empty;
            errMsg = string.Empty;

            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                if (ValueConverter.Str(ht["ws_mode"]) == "list")
                {
                    // String == is an exact, case-sensitive comparison, so a div_code of "system"
                    // or "legal" is not matched here and takes the final branch.
                    if (ValueConverter.Str(ht["div_code"]) == "System")
                    {
                        sSQLCmd = "Exec mssp_GetProjectProperties";
                    }
                    else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                    {
                        sSQLCmd = "Exec mssp_GetLegalProperties";
                    }
                    else
                    {
                        // The default variant reads the table directly, while the System and Legal
                        // variants call stored procedures.
                        sSQLCmd = "Select * From TS_ContractItem ";
                    }
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list_by_identity")
                {
                    if (ValueConverter.Str(ht["div_code"]) == "System")
                    {
                        // xid goes through ValueConverter.Int before concatenation, so only its
                        // integer text is appended. For example, xid 42 gives "Exec
                        // mssp_GetProjectProperties 42".
                        sSQLCmd = "Exec mssp_GetProjectProperties " +
                            ValueConverter.Int(ht["xid"]);
                    }
                    else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                    {
                        sSQLCmd = "Exec mssp_GetLegalProperties " +
                            ValueConverter.Int(ht["xid"]);
                    }
                    else
                    {
                        // The two literals join with two spaces between the table name and Where.
                        // For xid 7 the command is "Select * From TS_ContractItem  Where Xid = 7".
                        sSQLCmd = "Select * From TS_ContractItem " +
                            " Where Xid = " + ValueConverter.Int(ht["xid"]);
                    }
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list_by_dio_code")
                {

                    // dio_code only decides whether xid is appended to the command, and its own
                    // value never goes into the SQL. A non-empty dio_code adds xid after the
                    // resolved prefix, and an empty one gives a fixed command.
                    if (ValueConverter.Str(ht["dio_code"]) != "")
                    {
                        if (ValueConverter.Str(ht["div_code"]) == "System")
                        {
                            sSQLCmd = StringTable.ResolveString(145055060) +
                                ValueConverter.Int(ht["xid"]);
                        }
                        else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                        {
                            sSQLCmd = StringTable.ResolveString(145055222) +
                                ValueConverter.Int(ht["xid"]);
                        }
                        else
                        {
                            sSQLCmd = StringTable.ResolveString(145055121) +
                                ValueConverter.Int(ht["xid"]);
                        }


                    }
                    else
                    {
                        if (ValueConverter.Str(ht["div_code"]) == "System")
                        {
                            sSQLCmd = StringTable.ResolveString(145055292);
                        }
                        else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                        {
                            sSQLCmd = StringTable.ResolveString(145055430);
                        }
                        else
                        {
                            // This literal has no trailing space, unlike the one in the "list"
                            // branch. Nothing is appended to it, so the missing space has no
                            // effect.
                            sSQLCmd = "Select * From TS_ContractItem";
                        }
                    }
                }


                // errMsg starts out empty and is then replaced by whatever ExecuteDataTable
                // reports.
                return _db.ExecuteDataTable(sSQLCmd, out errMsg);
            }
            return null;
        }

        /// <summary>
        /// Only ws_mode "Save" builds a command here. The scalar call at the end sits outside both
        /// checks, so it still runs with an empty command when Params is not a HybridDictionary or
        /// the mode differs. The result is that scalar converted to an int.
        /// </summary>
        Int32 IDao.InsertData(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            string sSQLCmd = string.Empty;
            int has = 0;

            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                if (ValueConverter.Str(ht["ws_mode"]) == "Save")
                {

                    if (ValueConverter.Str(ht["div_code"]) == "System")
                    {
                        // Text values go through StrDBSafe and numeric values through Int before
                        // they are joined in. Each div_code variant reads its text value from a
                        // different key but shares the last two integer keys. The Legal variant
                        // adds one more integer key ahead of those two.
                        sSQLCmd = StringTable.ResolveString(145054742) +
                            ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145052366)]) + StringTable.ResolveString(143282923) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054862)]) + StringTable.ResolveString(143288297) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054878)]) + StringTable.ResolveString(145054570);
                    }
                    else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                    {
                        sSQLCmd = StringTable.ResolveString(145054543) +
                               ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145054667)]) + StringTable.ResolveString(143282923) +
                               ValueConverter.Int(ht[StringTable.ResolveString(145054637)]) + StringTable.ResolveString(143288297) +
                               ValueConverter.Int(ht[StringTable.ResolveString(145054862)]) + StringTable.ResolveString(143288297) +
                               ValueConverter.Int(ht[StringTable.ResolveString(145054878)]) + StringTable.ResolveString(145054570);
                    }
                    else
                    {
                        sSQLCmd = StringTable.ResolveString(145054598) +
                            ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145054268)]) + StringTable.ResolveString(143282923) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054862)]) + StringTable.ResolveString(143288297) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054878)]) + StringTable.ResolveString(145054570);
                    }
                }
            }

            // The scalar is converted with ValueConverter.Int, so what the caller receives depends
            // on what the executed command returns as its first value.
            has = ValueConverter.Int(_db.GetExecuteScalar(sSQLCmd, out errMsg));


            return has;
        }

        /// <summary>
        /// Uses the same three div_code variants and key sets as InsertData. Each command
        /// additionally ends with the integer xid, and it runs through UpdateDB instead of a scalar
        /// query.
        /// </summary>
        Int32 IDao.UpdateData(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            string sSQLCmd = string.Empty;
            int ret = 0;

            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                if (ValueConverter.Str(ht["ws_mode"]) == "Save")
                {
                    if (ValueConverter.Str(ht["div_code"]) == "System")
                    {
                        sSQLCmd = StringTable.ResolveString(145054452) +
                            ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145052366)]) + StringTable.ResolveString(145054346) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054862)]) + StringTable.ResolveString(145054050) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054878)]) + StringTable.ResolveString(145054076) +
                            ValueConverter.Int(ht["xid"]);
                    }
                    else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                    {
                        sSQLCmd = StringTable.ResolveString(145054047) +
                            ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145054667)]) + StringTable.ResolveString(145054204) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054637)]) + StringTable.ResolveString(145054164) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054862)]) + StringTable.ResolveString(145054118) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054878)]) + StringTable.ResolveString(145054130) +
                            ValueConverter.Int(ht["xid"]);
                    }
                    else
                    {
                        sSQLCmd = StringTable.ResolveString(145054111) +
                            ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145054268)]) + StringTable.ResolveString(145053756) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054862)]) + StringTable.ResolveString(145054118) +
                            ValueConverter.Int(ht[StringTable.ResolveString(145054878)]) + StringTable.ResolveString(145053705) +
                            ValueConverter.Int(ht["xid"]);
                    }
                }
            }


            // This call is also reached with an empty command when Params is not a
            // HybridDictionary or ws_mode is not "Save". UpdateDB's return value is passed back
            // unchanged.
            ret = _db.UpdateDB(sSQLCmd, out errMsg);

            return ret;
        }

        /// <summary>
        /// Params is cast directly with no type check. A non-null value of another type throws
        /// InvalidCastException, and a null value fails at the ws_mode lookup with a
        /// NullReferenceException.
        /// </summary>
        Int32 IDao.DeleteData(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            HybridDictionary ht = (HybridDictionary)Params;
            string sSQLCmd = string.Empty;

            if (ValueConverter.Str(ht["ws_mode"]) == "Delete")
            {
                if (ValueConverter.Str(ht["div_code"]) == "System")
                {
                    sSQLCmd = StringTable.ResolveString(145053908) + ValueConverter.Int(ht["xid"]);
                }
                else if (ValueConverter.Str(ht["div_code"]) == "Legal")
                {
                    sSQLCmd = StringTable.ResolveString(145053844) + ValueConverter.Int(ht["xid"]);
                }
                else
                {
                    sSQLCmd = StringTable.ResolveString(145041232) + ValueConverter.Int(ht["xid"]);
                }
            }

            // Any ws_mode other than "Delete" leaves sSQLCmd empty, and that empty command still
            // goes to UpdateDB.
            return _db.UpdateDB(sSQLCmd, out errMsg);
        }

        /// <summary>
        /// Handles only ws_mode "Common". Every other mode, and any Params that is not a
        /// HybridDictionary, returns false without querying.
        /// </summary>
        bool IDao.CheckRecordExist(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;

                string sSQLCmd = string.Empty;
                if (ValueConverter.Str(ht["ws_mode"]) == "Common")
                {
                    sSQLCmd = "Select * From SD_ComDicMaster " +
                        "Where Upper(Com_Code) = '" + ValueConverter.StrDBSafe(ht["Com_Code"]) + "'";
                    return _db.checkloginexist(sSQLCmd, out errMsg);
                }

            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Follows the same IDao pattern as TS_ProjectProperties but has no div_code split, so ws_mode
    /// alone picks the command. Most branches read the key "Xid", while Delete_ALL reads "xid".
    /// Whether these two names reach the same entry depends on how the caller built the
    /// HybridDictionary.
    /// </summary>
    public class TS_ProjectRole : BaseDao, IDao
    {
        private DAL.MSDataTier _db = new DAL.MSDataTier();

        public TS_ProjectRole()
        {

        }

        #region "IDao Members"

        /// <summary>
        /// Returns null for a non-dictionary Params. Otherwise it supports six ws_mode values, and
        /// an unmatched mode sends an empty command to ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object Params, out string errMsg)
        {
            string sSQLCmd = string.Empty;
            errMsg = string.Empty;

            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                if (ValueConverter.Str(ht["ws_mode"]) == "list")
                {
                    sSQLCmd = StringTable.ResolveString(145041180);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list2")
                {
                    // The procedure's single argument is an integer taken from a resolved key
                    // name, not from Xid.
                    sSQLCmd = "Exec mssp_GetProjectRoleContractItem " +
                        ValueConverter.Int(ht[StringTable.ResolveString(145041111)]);

                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list3")
                {
                    sSQLCmd = StringTable.ResolveString(145041087);
                    // Appends a Where clause on the integer Xid to the resolved base text. For Xid
                    // 3, the text " Where Xid = 3" is added.
                    sSQLCmd += " Where Xid = " +
                        ValueConverter.Int(ht["Xid"]);

                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list_by_identity")
                {
                    sSQLCmd = "Exec mssp_GetProjectRole " +
                        ValueConverter.Int(ht["Xid"]);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list_by_role")
                {
                    sSQLCmd = StringTable.ResolveString(145021262);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "list_by_role_id")
                {
                    // Project_Id is converted to an integer and then wrapped in quotes. A value of
                    // 15 produces "Where Project_Id = '15'".
                    sSQLCmd = "Select * From TS_ProjectRole " +
                        " Where Project_Id = " + "'" + ValueConverter.Int(ht["Project_Id"]) + "'";
                }


                return _db.ExecuteDataTable(sSQLCmd, out errMsg);
            }
            return null;
        }

        /// <summary>
        /// Two modes are handled. "Insert" builds a command that runs through the scalar call at
        /// the end. "Save_Role_Item" runs its own batch through UpdateDB and returns early.
        /// </summary>
        Int32 IDao.InsertData(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            string sSQLCmd = string.Empty;
            int has = 0;

            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                if (ValueConverter.Str(ht["ws_mode"]) == "Insert")
                {
                    sSQLCmd = StringTable.ResolveString(145040353) +
                        ValueConverter.Int(ht[StringTable.ResolveString(145041111)]) + StringTable.ResolveString(143282692) +
                        ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145039990)]) + StringTable.ResolveString(143287773) +
                        ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145039948)]) + StringTable.ResolveString(143282923) +
                        ValueConverter.Int(ht[StringTable.ResolveString(145039962)]) + StringTable.ResolveString(143290113);
                    // A second fixed fragment is appended to the insert text, so both parts go to
                    // the database in a single GetExecuteScalar call.
                    sSQLCmd += StringTable.ResolveString(143004582);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "Save_Role_Item")
                {
                    // Starts the batch with a fixed fragment, then adds three more fragments for
                    // each list item. Each group uses the same resolved integer key, Xid, and that
                    // item's integer value.
                    sSQLCmd = StringTable.ResolveString(145039900);
                    string itemList = ValueConverter.Str(ht[StringTable.ResolveString(143376834)]);
                    string[] items = itemList.Split(',');
                    for (int i = 0; i < items.Length; i++)
                    {
                        // Items whose integer conversion is 0 add nothing. For the list "3,0,5",
                        // fragments are added for 3 and 5 only.
                        if (ValueConverter.Int(items[i]) != 0)
                        {
                            sSQLCmd += StringTable.ResolveString(145040118) +
                                ValueConverter.Int(ht[StringTable.ResolveString(145637664)]) + StringTable.ResolveString(145039697) +
                                ValueConverter.Int(ht["Xid"]) + StringTable.ResolveString(145039645) +
                                ValueConverter.Int(items[i]) + StringTable.ResolveString(143013110);
                            sSQLCmd += StringTable.ResolveString(145039861);
                            sSQLCmd += StringTable.ResolveString(145039822) +
                                ValueConverter.Int(ht[StringTable.ResolveString(145637664)]) + StringTable.ResolveString(143331851) +
                                ValueConverter.Int(ht["Xid"]) + StringTable.ResolveString(143331851) +
                                ValueConverter.Int(items[i]) + StringTable.ResolveString(144356153);
                        }
                    }
                    // Returns straight from UpdateDB and skips the scalar call below. If every
                    // item converts to 0, only the leading fragment is executed.
                    has = ValueConverter.Int(_db.UpdateDB(sSQLCmd, out errMsg));
                    return has;

                }


            }

            // Reached by "Insert", by an unmatched ws_mode with an empty command, and by a
            // non-dictionary Params.
            has = ValueConverter.Int((_db.GetExecuteScalar(sSQLCmd, out errMsg)));


            return has;
        }

        /// <summary>
        /// Only ws_mode "Save" builds a command. It reads the same two text keys and integer key
        /// that "Insert" uses, and ends with a Where clause on the integer Xid.
        /// </summary>
        Int32 IDao.UpdateData(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            string sSQLCmd = string.Empty;
            int ret = 0;

            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                if (ValueConverter.Str(ht["ws_mode"]) == "Save")
                {
                    sSQLCmd = StringTable.ResolveString(145039395) +
                        ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145039990)]) + StringTable.ResolveString(145039611) +
                        ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145039948)]) + StringTable.ResolveString(145039548) +
                        ValueConverter.Int(ht[StringTable.ResolveString(145039962)]) +
                        " Where Xid = " + ValueConverter.Int(ht["Xid"]);
                }
            }

            // An empty command still reaches UpdateDB when the mode or Params type does not match.
            ret = _db.UpdateDB(sSQLCmd, out errMsg);

            return ret;
        }

        /// <summary>
        /// Casts Params directly, like the other class's DeleteData, so the same cast and null
        /// failures apply here.
        /// </summary>
        Int32 IDao.DeleteData(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            HybridDictionary ht = (HybridDictionary)Params;
            string sSQLCmd = string.Empty;

            if (ValueConverter.Str(ht["ws_mode"]) == "Delete")
            {
                // "Delete" removes by a single integer Xid taken from the "Xid" key.
                sSQLCmd = StringTable.ResolveString(145043286) +
                    ValueConverter.Int(ht["Xid"]);
            }
            else if (ValueConverter.Str(ht["ws_mode"]) == "Delete_ALL")
            {
                // Delete_ALL splits the lowercase "xid" value on commas and replaces each piece
                // with the text of its integer conversion. Only integer text ends up in the joined
                // list, so "4,9,12" becomes "4,9,12" placed between two resolved fragments.
                string[] ids = ValueConverter.Str(ht["xid"]).Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    ids[i] = ValueConverter.Int(ids[i]).ToString();
                }
                sSQLCmd = StringTable.ResolveString(145043433) +
                    string.Join(",", ids) + StringTable.ResolveString(143290113);
            }

            return _db.UpdateDB(sSQLCmd, out errMsg);
        }

        /// <summary>
        /// Supports four ws_mode values, each checked through checkloginexist. Other modes and
        /// non-dictionary Params return false without a query.
        /// </summary>
        bool IDao.CheckRecordExist(object Params, out string errMsg)
        {
            errMsg = string.Empty;
            if (Params is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Params;
                string sSQLCmd = string.Empty;
                if (ValueConverter.Str(ht["ws_mode"]) == "Common")
                {
                    sSQLCmd = "Select * From SD_ComDicMaster " +
                        "Where Upper(Com_Code) = '" + ValueConverter.StrDBSafe(ht["Com_Code"]) + "'";
                    return _db.checkloginexist(sSQLCmd, out errMsg);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "Insert")
                {
                    // "Insert" and "Save" share the same prefix and text key. Insert closes with a
                    // single quote, while Save adds a further fragment followed by the integer
                    // Xid.
                    sSQLCmd = StringTable.ResolveString(145043333) +
                        ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145039990)]) + "'";
                    return _db.checkloginexist(sSQLCmd, out errMsg);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "Save")
                {
                    sSQLCmd = StringTable.ResolveString(145043333) +
                    ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145039990)]) + StringTable.ResolveString(145042988) +
                    ValueConverter.Int(ht["Xid"]);
                    return _db.checkloginexist(sSQLCmd, out errMsg);
                }
                else if (ValueConverter.Str(ht["ws_mode"]) == "Delete")
                {
                    // The "Delete" check uses its own prefix followed by the integer Xid.
                    sSQLCmd = StringTable.ResolveString(145042946) +
                        ValueConverter.Int(ht["Xid"]);
                    return _db.checkloginexist(sSQLCmd, out errMsg);
                }


            }
            return false;
        }

        #endregion
    }
}
