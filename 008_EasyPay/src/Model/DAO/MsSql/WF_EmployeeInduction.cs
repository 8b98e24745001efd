/*
 * Serves as the data-access object for employee induction workflow records. Each IDao method takes
 * a HybridDictionary and picks a branch by the value under Enums.ReqMSGTypes.MessageType. It then
 * builds SQL text by joining StringTable fragments with converted values and the company and user
 * IDs from Users, and runs it through one shared MSDataTier instance. Reads return a DataTable or
 * DataSet, or null when the argument is not a HybridDictionary; inserts, updates and deletes
 * either run a command the caller already put under ClsDataStorage.SQLCmd or compose their own
 * statement. The insert and reject-status paths also fill the same dictionary with notification
 * data from WorkflowRecords, so the caller reads those results back from its own argument.
 */
using System;
using EasyPay.Core;
using System.Collections.Specialized;
using System.Web.UI;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Resources;
using System.Web.SessionState;
using System.Web.Security;
using System.Data.SqlClient;
using Telerik.Web.UI.Widgets;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Every member is an explicit IDao implementation, so callers reach these methods only through
    /// an IDao reference, the same way this class reaches another DAO it creates through
    /// ObjectFactory.
    /// </summary>
    public class WF_EmployeeInduction : BaseDao, IDao
    {

        /// <summary>
        /// One data tier is shared by every method of this instance. Each method sends its finished
        /// SQL text through it and gets the tier's error text back through out ErrLog.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        /// <summary>
        /// Nothing to set up here: the data tier is created by the field initializer before this
        /// body runs.
        /// </summary>
        public WF_EmployeeInduction()
        {  /* NoOp */  }

        /// <summary>
        /// Returns one result table for message types 1048, 1051, 1007, 1052, 1053 and 1054. The
        /// branches are tested in order against the string form of the MessageType entry, and only
        /// the first match builds sSql.
        /// </summary>
        DataTable IDao.SelectData(object Args, out string ErrLog)
        {
            // ErrLog is set first so the out parameter is assigned on the null-returning path as
            // well.
            ErrLog = string.Empty;
            string sSql = string.Empty;

            if (Args is HybridDictionary)
            {
                var ht = (HybridDictionary)Args;
                // 1048 filters on one text value and on the company ID.
                if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1048")
                {
                    sSql = StringTable.ResolveString(146495461) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143117084)]);
                    sSql += StringTable.ResolveString(144402757) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1051")
                {
                    // The key's value passes through ValueConverter.Int, which returns an int, so
                    // it enters the SQL text as a number.
                    sSql = StringTable.ResolveString(146495409) + ValueConverter.Int(ht[StringTable.ResolveString(143215794)]);
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1007")
                {
                    // 1007 appends the same integer eleven times, once after each of eleven
                    // fragments. For an input of 42 the text reads fragment 1, 42, fragment 2, 42,
                    // and so on through fragment 11, 42.
                    sSql = StringTable.ResolveString(146494838) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146494599) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146494234) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146494065) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146494164) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146493729) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146493872) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146493454) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146493592) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146497524) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                    sSql = sSql + StringTable.ResolveString(146497089) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]);
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1052")
                {
                    // 1052 runs the text stored under its key unchanged, so the caller supplies
                    // the complete command.
                    sSql = ValueConverter.Str(ht[StringTable.ResolveString(143227048)]);
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1053")
                {
                    // 1053 uses one integer twice, a second integer once and the company ID twice,
                    // and ends with a closing fragment after the last company ID.
                    sSql = StringTable.ResolveString(146497200) + ValueConverter.Int(ht[StringTable.ResolveString(143254422)]);
                    sSql = sSql + StringTable.ResolveString(146497010) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(146496901) + ValueConverter.Int(ht[StringTable.ResolveString(143254422)]);
                    sSql = sSql + StringTable.ResolveString(146496757) + ValueConverter.Int(ht[StringTable.ResolveString(143543671)]);
                    sSql = sSql + StringTable.ResolveString(143259089) + Users.CompanyID + StringTable.ResolveString(146496657);
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1054")
                {
                    // A positive integer under the key narrows the query to that record. A missing
                    // key, or a value of zero or less, falls back to the company-scoped query.
                    if (ht.Contains(StringTable.ResolveString(143282841)) && ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) > 0)
                        sSql = StringTable.ResolveString(146496427) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(146496060);
                    else
                        sSql = StringTable.ResolveString(146496176) + Users.CompanyID;
                }
                // Whatever the branch, the data tier's error text is passed straight to the caller
                // through ErrLog.
                return dataTier.ExecuteDataTable(sSql,out ErrLog);

            }
            // A non-dictionary argument returns null without touching the database.
            return null;
        }

        /// <summary>
        /// Returns several result tables from one command text. 1050 joins four similar blocks, and
        /// 1058 chains six company-scoped parts; the whole text is run by ExecuteDataSet.
        /// </summary>
        DataSet IDao.SelectDataSet(object Args, out string ErrLog)
        {
            // ErrLog is assigned up front so the out parameter is set on every path, including the
            // null return.
            ErrLog = string.Empty;
            string sSql = string.Empty;
            if (Args is HybridDictionary)
            {
                var ht = (HybridDictionary)Args;
                if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1050")
                {
                    // sSql1 is resolved once, and the same Replace is applied to it in each of the
                    // four blocks, so every block embeds an identical adjusted fragment.
                    string sSql1 = StringTable.ResolveString(146495795);
                    sSql = sSql + StringTable.ResolveString(146495570) + sSql1.Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(146482739));
                    // Each block is scoped to both the current user and the company.
                    sSql = sSql + StringTable.ResolveString(146482689) + Users.UserID + StringTable.ResolveString(146482885) + Users.CompanyID;

                    // The inbox test is case-insensitive. A MSGTypes value equal to MyInbox or
                    // MyInboxCheckList in any letter case picks the DBStorage.MyInbox suffix; any
                    // other value picks MyInboxExcepted. The same test is repeated for each block,
                    // so all four blocks follow the same choice.
                    if ((ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInbox.ToLower()) || (ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInboxCheckList.ToLower()))
                    {
                        sSql += DBStorage.MyInbox;
                    }
                    else
                    {
                        sSql += DBStorage.MyInboxExcepted;
                    }

                    // The second block has the same shape as the first, with its own lead-in and
                    // join fragments.
                    sSql = sSql + StringTable.ResolveString(146482672) + sSql1.Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(146482739));
                    sSql = sSql + StringTable.ResolveString(146482083) + Users.UserID + StringTable.ResolveString(146481768) + Users.CompanyID;
                    if ((ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInbox.ToLower()) || (ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInboxCheckList.ToLower()))
                    {
                        sSql += DBStorage.MyInbox;
                    }
                    else
                    {
                        sSql += DBStorage.MyInboxExcepted;
                    }

                    sSql = sSql + StringTable.ResolveString(146481913) + sSql1.Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(146482739));
                    // The third block adds a trailing fragment after the company ID, before its
                    // inbox suffix.
                    sSql = sSql + StringTable.ResolveString(146481366) + Users.UserID + StringTable.ResolveString(146481291) + Users.CompanyID + StringTable.ResolveString(144617208);
                    if ((ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInbox.ToLower()) || (ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInboxCheckList.ToLower()))
                    {
                        sSql += DBStorage.MyInbox;
                    }
                    else
                    {
                        sSql += DBStorage.MyInboxExcepted;
                    }

                    sSql = sSql + StringTable.ResolveString(146485108) + sSql1.Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(146482739));
                    sSql = sSql + StringTable.ResolveString(146484583) + Users.UserID + StringTable.ResolveString(146484512) + Users.CompanyID + StringTable.ResolveString(146484677);
                    // In the fourth block only, the inbox case appends a StringTable fragment
                    // instead of DBStorage.MyInbox. The other case still uses MyInboxExcepted.
                    if ((ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInbox.ToLower()) || (ValueConverter.Str(ht[Enums.EmployeeInductionTbl.MSGTypes]).ToLower() == Enums.ReqMSGTypes.MyInboxCheckList.ToLower()))
                    {
                        sSql += StringTable.ResolveString(146484633);
                    }
                    else
                    {
                        sSql += DBStorage.MyInboxExcepted;
                    }
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == "1058")
                {
                    // 1058 chains six fragments, each followed by the company ID, so every part is
                    // filtered to the current company.
                    sSql = StringTable.ResolveString(146484317) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(146484232) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(146484419) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(146484415) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(146484081) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(146484000) + Users.CompanyID;
                }
                // The data tier's error text is returned through ErrLog along with the DataSet.
                return dataTier.ExecuteDataSet(sSql, out ErrLog);
            }
            return null;
        }

        /// <summary>
        /// Returns the int form of the scalar the executed statement yields. It returns 0 when the
        /// argument is not a HybridDictionary or when the message type is neither Integration nor
        /// Insert.
        /// </summary>
        int IDao.InsertData(object Args, out string ErrLog)
        {
            string sSql = string.Empty;
            ErrLog = string.Empty;
            int identity = 0;

            if (Args is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)Args;
                if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.ReqMSGTypes.Integration)
                {

                    // Integration runs the caller's prepared command from ClsDataStorage.SQLCmd
                    // and returns its scalar result as the identity.
                    identity = ValueConverter.Int(dataTier.GetExecuteScalar(ValueConverter.Str(ht[ClsDataStorage.SQLCmd]), out ErrLog));
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.ReqMSGTypes.Insert)
                {
                    // Insert composes one batch from these opening fragments, a value list read
                    // from the dictionary, optional entity and address sections, and a closing
                    // part tied to a transaction ID.
                    sSql = StringTable.ResolveString(146484133);
                    sSql += StringTable.ResolveString(146483824);
                    sSql += StringTable.ResolveString(146483792);
                    // Company and user ID come first, before the dictionary fields.
                    sSql = sSql + StringTable.ResolveString(143213262) + Users.CompanyID + StringTable.ResolveString(143331851) + Users.UserID;
                    sSql = sSql + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(143213278)]);
                    sSql = sSql + StringTable.ResolveString(145655066) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143213213)]);
                    sSql = sSql + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143382632)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212907)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212927)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212867)]);
                    sSql = sSql + StringTable.ResolveString(143219216) + ValueConverter.Str(ht[StringTable.ResolveString(143212856)]);
                    sSql = sSql + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(143212810)]);
                    sSql = sSql + StringTable.ResolveString(144356050) + ValueConverter.Int(ht[StringTable.ResolveString(143163048)]);
                    sSql = sSql + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(143213003)]);
                    sSql = sSql + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146483327)]);
                    sSql = sSql + StringTable.ResolveString(145655066) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143213016)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143380788)]);
                    sSql = sSql + StringTable.ResolveString(144354464) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212959)]);
                    sSql = sSql + StringTable.ResolveString(143282923) + ValueConverter.Str(ht[StringTable.ResolveString(143212648)]);
                    sSql = sSql + StringTable.ResolveString(143218863) + ValueConverter.Str(ht[StringTable.ResolveString(143212584)]);
                    // Values are positional: the order of these lines is the order of the fields
                    // in the statement, so moving or dropping one line shifts every later value
                    // into the wrong slot.
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Str(ht[StringTable.ResolveString(143212547)]);
                    sSql = sSql + StringTable.ResolveString(143218863) + ValueConverter.Int(ht[StringTable.ResolveString(143212773)]);
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Int(ht[StringTable.ResolveString(143212790)]);
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Int(ht[StringTable.ResolveString(143212740)]);
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Int(ht[StringTable.ResolveString(143212755)]);
                    sSql = sSql + StringTable.ResolveString(143218863) + ValueConverter.Int(ht[StringTable.ResolveString(143212708)]);
                    sSql = sSql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212720)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212677)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143212681)]);
                    sSql = sSql + StringTable.ResolveString(143219216) + ValueConverter.Int(ht[StringTable.ResolveString(143212701)]);
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Str(ht[StringTable.ResolveString(143216482)]);
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Str(ht[StringTable.ResolveString(143216507)]);
                    sSql = sSql + DBStorage.Seperator + ValueConverter.Str(ht[StringTable.ResolveString(143216464)]);
                    sSql = sSql + StringTable.ResolveString(145655066) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143216428)]);
                    sSql = sSql + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(143216432)]);
                    sSql = sSql + StringTable.ResolveString(143218863) + ValueConverter.Str(ht[StringTable.ResolveString(143216384)]);
                    sSql = sSql + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143176213)]);
                    sSql = sSql + StringTable.ResolveString(143219216) + ValueConverter.Str(ht[StringTable.ResolveString(143216402)]);
                    sSql = sSql + StringTable.ResolveString(146483275) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143216583)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143216595)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143216559)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143216571)]);
                    sSql = sSql + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143216535)]);
                    // Closes the main value part; the entity and address sections below are
                    // appended after it.
                    sSql = sSql + StringTable.ResolveString(146483235);

                    // The entity table comes from the caller and must be a DataTable under this
                    // key, as the cast requires. Filtering goes through its DefaultView, so the
                    // caller's view is changed too.
                    DataTable dtnotipmain = (DataTable)ht[StringTable.ResolveString(143216170)];
                    dtnotipmain.DefaultView.RowFilter = StringTable.ResolveString(143216134);
                    // ToTable copies only the rows that pass the filter, so the loop below sees
                    // just the filtered set.
                    DataTable dtEntities = dtnotipmain.DefaultView.ToTable();

                    if (dtEntities.Rows.Count > 0)
                    {
                        // entityStart marks where the section begins, so the section can be cut
                        // off if no row contributes a value.
                        int entityStart = sSql.Length;
                        sSql += StringTable.ResolveString(143215950);
                        foreach (DataRow dr in dtEntities.Rows)
                        {
                            String entitydescode = ValueConverter.Str(dr[Enums.EmployeeEntityDetailsColumns.entitydefinitioncode.ToString()]);
                            int value = ValueConverter.Int(dr[Enums.EmployeeEntityDetailsColumns.selentitypid.ToString()]); 
                            int selentityid = ValueConverter.Int(dr[Enums.EmployeeEntityDetailsColumns.transferpromotiontype_pid.ToString()]);

                            // A row adds text only when its selected ID is positive and its
                            // definition code matches one of the eight codes below; other rows are
                            // skipped without notice.
                            if (value > 0)
                            {
                                // Each code maps to its own fragment, followed by the value and a
                                // separator. Two qualifying rows with values 5 and 9 add fragment,
                                // 5, separator, then fragment, 9, separator.
                                if (entitydescode == StringTable.ResolveString(143295074))
                                {
                                    sSql = sSql + StringTable.ResolveString(143216357) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143295089))
                                {
                                    sSql = sSql + StringTable.ResolveString(143216374) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143295060))
                                {
                                    sSql = sSql + StringTable.ResolveString(143216335) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143294998))
                                {
                                    sSql = sSql + StringTable.ResolveString(143216295) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143295033))
                                {
                                    sSql = sSql + StringTable.ResolveString(143216306) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143295040))
                                {
                                    sSql = sSql + StringTable.ResolveString(143216273) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143295019))
                                {
                                    sSql = sSql + StringTable.ResolveString(143215971) + value + DBStorage.Seperator;
                                }
                                else if (entitydescode == StringTable.ResolveString(143295014))
                                {
                                    sSql = sSql + StringTable.ResolveString(143215999) + value + DBStorage.Seperator;
                                }
                            }
                        }
                        // When the text ends with the separator, trailing commas are trimmed and
                        // the closing fragment is added. Otherwise Substring cuts the text back to
                        // entityStart, which removes the opening fragment as well.
                        if (sSql.EndsWith(DBStorage.Seperator))
                        {
                            sSql = sSql.TrimEnd(',');
                            sSql = sSql + StringTable.ResolveString(143215922);
                        }
                        else
                            sSql = sSql.Substring(0, entityStart);
                    }

                    // Switches the same view to the address filter. This filter stays set on the
                    // caller's table after the method returns.
                    dtnotipmain.DefaultView.RowFilter = StringTable.ResolveString(144594535);
                    DataTable dtAddress = dtnotipmain.DefaultView.ToTable();
                    foreach (DataRow dr in dtAddress.Rows)
                    {
                        String entitydescode = ValueConverter.Str(dr[Enums.EmployeeEntityDetailsColumns.entitydefinitioncode.ToString()]);
                        int value = ValueConverter.Int(dr[Enums.EmployeeEntityDetailsColumns.selentitypid.ToString()]);
                        // Every row with the address code and a positive value adds its own
                        // two-fragment pair, so two such rows produce two pairs.
                        if (entitydescode == StringTable.ResolveString(143009103) && value > 0)
                        {
                            sSql = sSql + StringTable.ResolveString(146483438) + value + Enums.SpecialChars.Comma;
                            sSql += StringTable.ResolveString(146483372);
                        }
                    }

                    sSql += StringTable.ResolveString(143215781);

                    // The transaction ID comes from a separate scalar query that runs immediately,
                    // before the main batch. Its ErrLog is overwritten by the main call, so only
                    // the main statement's error text reaches the caller.
                    string sSqlTrans = StringTable.ResolveString(146483356) + Users.UserID + StringTable.ResolveString(143310428) + Users.CompanyID;
                    int transID = ValueConverter.Int(dataTier.GetExecuteScalar(sSqlTrans, out ErrLog));

                    sSql = sSql + StringTable.ResolveString(146487086) + transID;
                    sSql = sSql + StringTable.ResolveString(146487040) + Users.CompanyID + StringTable.ResolveString(143228254) + Users.UserID;
                    // The application's local clock time at build time is written into the batch
                    // in the Enums.DateFormat.ReverseTransDate format.
                    sSql = sSql + StringTable.ResolveString(146486861) + System.DateTime.Now.ToString(Enums.DateFormat.ReverseTransDate) + StringTable.ResolveString(146486823);
                    sSql += StringTable.ResolveString(143215781);

                    // The whole batch runs as one scalar call, and its result becomes the returned
                    // identity.
                    identity = ValueConverter.Int(dataTier.GetExecuteScalar(sSql, out ErrLog));

                    string ErrLogs = string.Empty;
                    // Notification setup runs after the insert, whatever identity or ErrLog the
                    // insert produced. Another DAO, created by name through ObjectFactory,
                    // supplies the email data, and its ErrLogs is not checked.
                    HybridDictionary EmailDetails = new HybridDictionary();
                    EmailDetails[Enums.ReqMSGTypes.MessageType] = StringTable.ResolveString(143182645);
                    EmailDetails[StringTable.ResolveString(143182592)] = Users.UserID;
                    IDao il = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                    DataSet ds = il.SelectDataSet(EmailDetails, out ErrLogs);

                    // Tables[1] is the second table, so the returned set must hold at least two
                    // tables. That table serves both as the email template and, through its
                    // DefaultView, as the notification view.
                    DataTable EmailTemplateDT = ds.Tables[1];
                    DataView EmpDT = EmailTemplateDT.DefaultView;
                    DataTable dt = WorkflowRecords.GetMailDetailsDataTable();

                    ht[Enums.NotifyMail.dtResult] = dt;
                    ht[Enums.NotifyMail.NotificationDataView] = EmpDT;
                    ht[Enums.NotifyMail.EmailTemplate] = EmailTemplateDT;
                    ht[Enums.GenericPage.SPTransID] = transID;
                    // The display name and the email addresses come from the first row of
                    // Users.DtEmployee; with no rows, both entries become empty strings. The
                    // personal, official and college addresses are joined with
                    // Enums.SpecialChars.Comma, so an empty address still leaves its separator in
                    // place.
                    ht[Enums.UserProfileTbl.EmployeeID2] = Users.DtEmployee.Rows.Count > 0 ? ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.DisplayName]) : string.Empty;
                    ht[Enums.UserProfileTbl.EmailID] = Users.DtEmployee.Rows.Count > 0 ? ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.Personalemail]) + Enums.SpecialChars.Comma + ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.Officialemail]) + Enums.SpecialChars.Comma + ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.collegeemail]) : string.Empty; 
                    ht[Enums.NotifyMail.MsgType] = StringTable.ResolveString(143389321);
                    ht[Enums.NotifyMail.IsMSG] = 1;
                    // The notification is addressed specifically to the current user.
                    ht[Enums.NotifyMail.SpecificSendTo] = Users.UserID;

                    // PrepareEmailData reads the entries set above from ht. The SQL text is stored
                    // under SQLCmd only after this call.
                    DataTable SendAcc = WorkflowRecords.PrepareEmailData(ht);

                    // The dictionary works as the output channel: the caller gets the executed
                    // batch text and the prepared notification table back in its own argument.
                    ht[ClsDataStorage.SQLCmd] = sSql;
                    ht[Enums.NotifyMail.NotificationData] = SendAcc;

                }
            }
            return identity;
        }

        /// <summary>
        /// Returns the data tier's result for the chosen branch, or 0 when nothing ran.
        /// </summary>
        int IDao.UpdateData(object Args, out string ErrLog)
        {
            ErrLog = string.Empty;
            int ret = 0;
            if (Args is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Args;
                if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.ReqMSGTypes.TransInitialTaskMan)
                {
                    // A transstatus of 1 skips the command and returns 0, with ErrLog already
                    // empty. Any other value runs the prepared command.
                    if (ValueConverter.Int(ht[Enums.EmployeeInductionTbl.transstatus]) == 1)//Completed in Back End Transaction
                        return 0;

                    ret = dataTier.UpdateDB(ValueConverter.Str(ht[ClsDataStorage.SQLCmd]), out ErrLog);
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.ReqMSGTypes.UpdateEmployeeInduction)
                {
                    // Runs the caller's prepared command with no transstatus check.
                    ret = dataTier.UpdateDB(ValueConverter.Str(ht[ClsDataStorage.SQLCmd]), out ErrLog);
                }
                else if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.AlertEmployeeInductionTbl.updatestatus)//Updating Status
                {
                    // Builds the status statement. UpdStts holds the status text, which is written
                    // into it twice.
                    string sSql = StringTable.ResolveString(146486992);
                    sSql += StringTable.ResolveString(146486967);

                    String UpdStts = String.Empty;
                    // Approve sets its status text and appends an extra fragment. Reject sets only
                    // its status text. Any other status leaves UpdStts empty and adds nothing.
                    if (ValueConverter.Str(ht[Enums.AlertEmployeeInductionTbl.status]).ToLower() == Enums.Status.Approve.ToLower())
                    {
                        UpdStts = StringTable.ResolveString(143384769); 
                        sSql += StringTable.ResolveString(146486625);
                    }
                    else if (ValueConverter.Str(ht[Enums.AlertEmployeeInductionTbl.status]).ToLower() == Enums.Status.Reject.ToLower())
                    {
                        UpdStts = StringTable.ResolveString(143184715); 
                    }

                    // Values follow in fixed order: company, the record key, user, A2AID, current
                    // time, status text, then a text value with its closing fragment.
                    sSql = sSql + StringTable.ResolveString(146486611) + Users.CompanyID;
                    sSql = sSql + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
                    sSql = sSql + StringTable.ResolveString(143331851) + Users.UserID;
                    sSql = sSql + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[Enums.VisaA2ATbl.A2AID]);
                    sSql = sSql + StringTable.ResolveString(143181954) + System.DateTime.Now.ToString(Enums.DateFormat.ReverseTransDate);
                    sSql = sSql + StringTable.ResolveString(144356027) + UpdStts;
                    sSql = sSql + StringTable.ResolveString(143392094) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143387864)]) + StringTable.ResolveString(143185084);
                    // The status text and the record key appear again here, and the key appears
                    // once more in the final fragment.
                    sSql = sSql + StringTable.ResolveString(146486368) + UpdStts + StringTable.ResolveString(146486362) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
                    sSql = sSql + StringTable.ResolveString(142719942) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
                    
                    // The scalar result of the status statement is the method's return value.
                    ret = ValueConverter.Int(dataTier.GetExecuteScalar(sSql, out ErrLog));

                    if (ValueConverter.Str(ht[Enums.AlertEmployeeInductionTbl.status]).ToLower() == Enums.Status.Approve.ToLower())
                    {
                        // Approve only sets a flag in the caller's dictionary; no notification
                        // data is prepared on this path.
                        ht[StringTable.ResolveString(143215490)] = true;
                    }
                    else if (ValueConverter.Str(ht[Enums.AlertEmployeeInductionTbl.status]).ToLower() == Enums.Status.Reject.ToLower())
                    {
                        // Reject builds the same notification entries as the insert path, keyed to
                        // the A2AID value as SPTransID. Unlike the insert path, SQLCmd is not
                        // written back here.
                        string ErrLogs = string.Empty;
                        HybridDictionary EmailDetails = new HybridDictionary();
                        EmailDetails[Enums.ReqMSGTypes.MessageType] = StringTable.ResolveString(143182645);
                        EmailDetails[StringTable.ResolveString(143182592)] = Users.UserID;
                        IDao il = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143331188));
                        // As in the insert path, the second table of this DataSet is required, and
                        // ErrLogs is not checked.
                        DataSet Selds = il.SelectDataSet(EmailDetails, out ErrLogs);
                        DataTable SelEmpDT = Selds.Tables[1];

                        ht[Enums.NotifyMail.dtResult] = WorkflowRecords.GetMailDetailsDataTable();
                        ht[Enums.NotifyMail.NotificationDataView] = SelEmpDT.DefaultView;
                        ht[Enums.NotifyMail.EmailTemplate] = SelEmpDT;
                        ht[Enums.GenericPage.SPTransID] = ValueConverter.Int(ht[Enums.VisaA2ATbl.A2AID]);
                        ht[Enums.UserProfileTbl.EmployeeID2] = Users.DtEmployee.Rows.Count > 0 ? ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.DisplayName]) : string.Empty;
                        ht[Enums.UserProfileTbl.EmailID] = Users.DtEmployee.Rows.Count > 0 ? ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.Personalemail]) + Enums.SpecialChars.Comma + ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.Officialemail]) + Enums.SpecialChars.Comma + ValueConverter.Str(Users.DtEmployee.Rows[0][Enums.EmployeeTbl.collegeemail]) : string.Empty; 
                        // MsgType uses the same resolved string as the Reject value of UpdStts.
                        ht[Enums.NotifyMail.MsgType] = StringTable.ResolveString(143184715);
                        ht[Enums.NotifyMail.IsMSG] = 1;
                        ht[Enums.NotifyMail.SpecificSendTo] = Users.UserID;

                        DataTable SendAcc = WorkflowRecords.PrepareEmailData(ht);
                        ht[Enums.NotifyMail.NotificationData] = SendAcc;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs the caller's prepared command under SQLCmd for DeleteCheck or VisaA2ATbl.delete;
        /// other message types return 0.
        /// </summary>
        int IDao.DeleteData(object Args, out string ErrLog)
        {
            ErrLog = string.Empty;
            int ret = 0;

            if (Args is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)Args;
                if (ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.ReqMSGTypes.DeleteCheck || ValueConverter.Str(ht[Enums.ReqMSGTypes.MessageType]) == Enums.VisaA2ATbl.delete)
                {
                    // This is the same guard as the TransInitialTaskMan update: a transstatus of 1
                    // returns 0 without running anything.
                    if (ValueConverter.Int(ht[Enums.EmployeeInductionTbl.transstatus]) == 1)//Completed in Back End Transaction
                        return 0;

                    // The result of UpdateDB is returned as is, and its error text goes out
                    // through ErrLog.
                    ret = dataTier.UpdateDB(ValueConverter.Str(ht[ClsDataStorage.SQLCmd]), out ErrLog);
                }
            }
            return ret;
        }
    }
}
