/*
 * Builds the notification list for the main page through one static page method. It asks a
 * data-access object for a DataSet covering the last seven days, walks every row of every table
 * after the first, and turns each accepted row into one encoded entry appended to a growing
 * string. The module name and table name read from each table's first row, plus per-row status and
 * type columns, decide the text, link data and menu action of each entry. A row is dropped when
 * its menu action fails IsValidMenuItem, when no message text results, or when building it throws.
 * A birthday entry may be added last, and the whole string is wrapped and returned in slot 1 of an
 * array whose slot 0 echoes the caller's tag.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using System.Web.Services;

namespace EasyPay.View
{
    public partial class MDIMain : BasePage
    {
        /// <summary>
        /// Static page method with session state enabled, so it can be called from client script
        /// and the code it calls can use session state. It returns an array whose slot 0 is
        /// callingMethod and slot 1 is the wrapped entry string. The query filter uses Users
        /// values. The empID and userID arguments are only compared against row columns in a few
        /// branches, and empID and companyID are passed to the birthday lookup.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static object[] LoadNotifications(string callingMethod, string companyID, string userID, string empID, string data)
        {
            // The data-access object is created by name through ObjectFactory, with the name
            // resolved from StringTable, so the IDao implementation that runs is chosen outside
            // this method. All database work in this method goes through its single SelectDataSet
            // call below.
            IDao objDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143171946));
            // Holds the named parameters for SelectDataSet. HybridDictionary keeps a small list
            // and switches to a hashtable only as entries grow, and the six keys set below keep it
            // small. Every key, and the literal parts of the two date values, are resolved strings
            // whose text is defined in StringTable.
            HybridDictionary hashTable = new HybridDictionary();
            string message = string.Empty;

            // Three slots are allocated, and this method writes slot 0 and slot 1. Slot 1 starts
            // as an empty string, so the early return after a null DataSet hands back an empty
            // string rather than the wrapped empty list that every other path returns.
            object[] resultSet = new object[3];
            resultSet[0] = callingMethod;
            resultSet[1] = string.Empty;

            // The caller's tag goes into the query as well. The next three entries come from Users
            // (user, company and logged-in employee), not from the userID, companyID or empID
            // arguments, so the selection follows the session's user.
            hashTable[StringTable.ResolveString(143289925)] = callingMethod;
            hashTable[StringTable.ResolveString(143329470)] = Users.UserID;
            hashTable[StringTable.ResolveString(143285492)] = Users.CompanyID;
            hashTable[StringTable.ResolveString(143311421)] = Users.LoginEmployeeId;
            // Lower bound of the search window: 168 hours, exactly seven days, before now,
            // formatted with AppManager.DbDateFormat and placed between two resolved strings.
            // Together with the upper bound below it gives the query a seven-day window ending at
            // the moment of the call. For example, a call at noon puts this bound at noon seven
            // days earlier.
            hashTable[StringTable.ResolveString(143263602)] = StringTable.ResolveString(143288107) + System.DateTime.Now.Subtract(new TimeSpan(168, 0, 0)).ToString(AppManager.DbDateFormat) + StringTable.ResolveString(143277902);
            // Upper bound: the current time in the same format, with the same leading resolved
            // string but a different trailing one. Each bound reads DateTime.Now on its own, so
            // the two can differ by the few ticks that pass between the calls.
            hashTable[StringTable.ResolveString(143263525)] = StringTable.ResolveString(143288107) + System.DateTime.Now.ToString(AppManager.DbDateFormat) + StringTable.ResolveString(145795904);

            // One call fetches everything. Table 0 is the reference table passed to
            // CheckSimilarAndDeletedNotifications. Every later table is a separate group of
            // notification rows handled by the loops below.
            DataSet dsResult = objDao.SelectDataSet(hashTable, out message);

            // A null DataSet ends the call at once with slot 1 still empty. Every other outcome,
            // including an exception later on, reaches the final line that wraps slot 1 in the
            // resolved prefix and suffix.
            if (dsResult == null)
                return resultSet;

            // Accumulates one encoded entry per accepted row, each followed by a resolved
            // separator. Spaces and commas at either end are trimmed off before the result is
            // returned.
            string resultString = string.Empty;

            // The outer try covers all table walking and the birthday lookup. An exception
            // anywhere in it stops further processing, for example a DataSet with no tables, where
            // Tables[0] throws. The entries already appended are kept and are still wrapped and
            // returned.
            try
            {
                // Table 0 is never turned into entries itself. It is only passed as the second
                // argument to CheckSimilarAndDeletedNotifications for each later non-empty table.
                DataTable dtMain = dsResult.Tables[0];

                // The loop starts at index 1 because table 0 is the reference table. A DataSet
                // with only one table therefore yields no row entries, only the possible birthday
                // entry.
                for (int tableIndex = 1; tableIndex < dsResult.Tables.Count; tableIndex++)
                {
                    // Empty tables are skipped before anything reads Rows[0], which the
                    // module-name and table-name lookups below depend on.
                    if (dsResult.Tables[tableIndex].Rows.Count > 0)
                    {
                        DataTable dt = dsResult.Tables[tableIndex];
                        // Called once per non-empty group table, before any of its rows are read,
                        // with that group table and the reference table.
                        CheckSimilarAndDeletedNotifications(dt, dtMain);
                        // Module name and table name come from the first row only, yet they steer
                        // the branch for every row of the table. Each result table is therefore
                        // handled as one kind of notification throughout.
                        string moduleName = ValueConverter.Str(dt.Rows[0][StringTable.ResolveString(143903085)]);
                        string tableName = ValueConverter.Str(dt.Rows[0][StringTable.ResolveString(145796223)]);
                        string caption = string.Empty;
                        string message1 = string.Empty;
                        string notifyMessage = string.Empty;
                        string method = string.Empty;
                        string receivedBy = string.Empty;
                        string employeeName = string.Empty;
                        string messageTitle = string.Empty;
                        string notifyClass = string.Empty;
                        string dataType = string.Empty;
                        string message2 = string.Empty;
                        // These values are declared once per table and reused across its rows. The
                        // reset at the top of the per-row try block keeps one row's text from
                        // carrying into the next when a branch leaves some of them unset, since
                        // many branches never assign method or message2. The year-1 initial date
                        // encodes as an empty date in the final entry.
                        DateTime originalDate = new DateTime(1, 1, 1);

                        for (int index = 0; index < dt.Rows.Count; index++)
                        {
                            // The menu action id restarts at 0 for every row. The reminder-table
                            // branch never assigns it, so those rows carry 0.
                            int menuActionId = 0;
                            DataRow dataRow = dt.Rows[index];

                            // A row is skipped outright when its integer column is -1 or its
                            // boolean column is true. The same integer column is read again later:
                            // a value below 1 changes the sender, a value above 1 can switch the
                            // entry to its method text, and the value is always the last field of
                            // the entry.
                            if (ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) == -1 || ValueConverter.Bool(dataRow[StringTable.ResolveString(143324991)]))
                                continue;
                            // sender is taken as read here. It is later placed outside the
                            // string.Format call, next to the encoded entry, without going through
                            // JSEncode.
                            string sender = ValueConverter.Str(dataRow[StringTable.ResolveString(145795967)]);

                            // For 0 or any negative other than -1, which was skipped above, the
                            // module and table names are put in front of the sender, joined by the
                            // same resolved separator. For example, value 0 with module M, table T
                            // and sender S gives M, separator, T, separator, S. With 1 or more the
                            // sender stays as read.
                            if (ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) < 1)
                                sender = moduleName + StringTable.ResolveString(143288226) + tableName + StringTable.ResolveString(143288226) + sender;

                            // Per-row try: an exception while reading a column or converting a
                            // value affects only this row. It empties notifyMessage, so the row is
                            // dropped and the next row is still processed.
                            try
                            {
                                caption = string.Empty;
                                message1 = string.Empty;
                                notifyMessage = string.Empty;
                                method = string.Empty;
                                receivedBy = string.Empty;
                                employeeName = string.Empty;
                                messageTitle = string.Empty;
                                notifyClass = string.Empty;
                                dataType = string.Empty;
                                message2 = string.Empty;

                                // caption and originalDate are read before any module test, so
                                // every row that reaches the branches has them set. Both feed the
                                // final entry whatever branch runs.
                                caption = ValueConverter.Str(dataRow[StringTable.ResolveString(145795934)]);
                                originalDate = ValueConverter.Date(dataRow[StringTable.ResolveString(145795887)]);
                                // Module dispatch: the module name chooses a family, then the
                                // table name chooses a sub-case within it. A row whose module or
                                // table matches no case keeps an empty notifyMessage and is
                                // dropped after the try block.
                                if (moduleName == StringTable.ResolveString(143910524))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // The menu action depends on the session: 424 when
                                        // Users.ModuleName equals the resolved value, otherwise
                                        // 702. Later branches repeat this pattern with other id
                                        // pairs.
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 424 : 702;

                                        // IsValidMenuItem gates each notification on its menu
                                        // action. A false result skips the row through continue,
                                        // which leaves the try block before any text is built, so
                                        // nothing of this row is emitted.
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        // messageTitle, dataType and notifyClass are resolved
                                        // constants for this branch and go into the entry
                                        // unchanged. notifyClass takes one of a few resolved
                                        // values that many branches share.
                                        messageTitle = StringTable.ResolveString(143333303);
                                        dataType = StringTable.ResolveString(145795901);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        // employeeName is the trimmed first name column, followed
                                        // by a second column placed between two resolved strings.
                                        // This branch includes the second column even when it is
                                        // blank, unlike branches further down that test IsBlank
                                        // first.
                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);

                                        // The status column chooses one of two message endings. A
                                        // status matching neither leaves notifyMessage empty, but
                                        // the date text below can still be appended to it, so such
                                        // a row may produce an entry holding only that date part.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                        {
                                            notifyMessage = employeeName + StringTable.ResolveString(145796012) + ValueConverter.Str(dataRow[StringTable.ResolveString(143385180)]) + StringTable.ResolveString(145796025);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143392118))
                                        {
                                            notifyMessage = employeeName + StringTable.ResolveString(145796012) + ValueConverter.Str(dataRow[StringTable.ResolveString(143385180)]) + StringTable.ResolveString(145795982);
                                        }
                                        // Both date columns must be non-blank. The single &
                                        // evaluates both IsBlank calls and gives the same result
                                        // as && here. When the two columns differ as strings, a
                                        // from-to range is appended; when they are equal, a single
                                        // date is appended. Both use the same resolved format
                                        // string.
                                        if (!ValueConverter.IsBlank(dataRow[StringTable.ResolveString(143308892)]) & !ValueConverter.IsBlank(dataRow[StringTable.ResolveString(143308811)]))
                                        {
                                            if (ValueConverter.Str(dataRow[StringTable.ResolveString(143308892)]) != ValueConverter.Str(dataRow[StringTable.ResolveString(143308811)]))
                                                notifyMessage += StringTable.ResolveString(145372710) + ValueConverter.Date(dataRow[StringTable.ResolveString(143308892)]).ToString(StringTable.ResolveString(145897157)) + StringTable.ResolveString(143333148) + ValueConverter.Date(dataRow[StringTable.ResolveString(143308811)]).ToString(StringTable.ResolveString(145897157));
                                            else
                                                notifyMessage += StringTable.ResolveString(143333182) + ValueConverter.Date(dataRow[StringTable.ResolveString(143308892)]).ToString(StringTable.ResolveString(145897157));
                                        }

                                        // The two message1 variants differ only in the resolved
                                        // segment placed before menuActionId. All numeric columns
                                        // go through ValueConverter.Int, and the menu action sits
                                        // among the record ids, so the entry carries both.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                        {
                                            message1 = StringTable.ResolveString(145795682) + ValueConverter.Int(dataRow[StringTable.ResolveString(146578042)]) + StringTable.ResolveString(145795662) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]) + StringTable.ResolveString(145795616) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795589)]) + StringTable.ResolveString(145795612) + menuActionId + StringTable.ResolveString(145795829) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795785)]) + StringTable.ResolveString(145795747) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795772)]) + StringTable.ResolveString(145795726) + ValueConverter.Int(dataRow[StringTable.ResolveString(143329362)]);
                                        }
                                        else
                                        {
                                            message1 = StringTable.ResolveString(145795682) + ValueConverter.Int(dataRow[StringTable.ResolveString(146578042)]) + StringTable.ResolveString(145795662) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]) + StringTable.ResolveString(145795616) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795589)]) + StringTable.ResolveString(145795429) + menuActionId + StringTable.ResolveString(145795829) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795785)]) + StringTable.ResolveString(145795747) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795772)]) + StringTable.ResolveString(145795726) + ValueConverter.Int(dataRow[StringTable.ResolveString(143329362)]);
                                        }
                                        // message2 holds only the menu action between two resolved
                                        // strings. It replaces message1 when the method-text swap
                                        // after the try block applies.
                                        message2 = StringTable.ResolveString(145795403) + menuActionId + StringTable.ResolveString(145795383);
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                        {
                                            // method is the integer column followed by a resolved
                                            // suffix, with one suffix per status. It is used only
                                            // when that integer exceeds 1, and then it replaces
                                            // the per-record text. A status matching neither case
                                            // leaves method empty, so the swap cannot apply.
                                            method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145795357);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143392118))
                                        {
                                            method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145795526);
                                        }
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        // This table uses a fixed menu action instead of one
                                        // chosen from Users.ModuleName.
                                        menuActionId = 691;

                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143333303);
                                        dataType = StringTable.ResolveString(145795513);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        // Two statuses share this path. Both pick receivedBy and
                                        // the message ending by comparing against the first of
                                        // them. Every other status falls into the else branch,
                                        // which compares against a different value. A status
                                        // matching nothing there still gets the second receivedBy
                                        // and the second ending, so it is never left without text.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) || ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143184715))
                                        {
                                            receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                            notifyMessage = ValueConverter.Str(dataRow[StringTable.ResolveString(143284330)]) + StringTable.ResolveString(145795175) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));
                                        }
                                        else
                                        {
                                            receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143392066) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                            notifyMessage = ValueConverter.Str(dataRow[StringTable.ResolveString(143284330)]) + StringTable.ResolveString(145795140) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143392066) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));
                                        }
                                        if (!ValueConverter.IsBlank(dataRow[StringTable.ResolveString(143308892)]) & !ValueConverter.IsBlank(dataRow[StringTable.ResolveString(143308811)]))
                                        {
                                            if (ValueConverter.Str(dataRow[StringTable.ResolveString(143308892)]) != ValueConverter.Str(dataRow[StringTable.ResolveString(143308811)]))
                                                notifyMessage += StringTable.ResolveString(145372710) + ValueConverter.Date(dataRow[StringTable.ResolveString(143308892)]).ToString(StringTable.ResolveString(145897157)) + StringTable.ResolveString(143333148) + ValueConverter.Date(dataRow[StringTable.ResolveString(143308811)]).ToString(StringTable.ResolveString(145897157));
                                            else
                                                notifyMessage += StringTable.ResolveString(143333182) + ValueConverter.Date(dataRow[StringTable.ResolveString(143308892)]).ToString(StringTable.ResolveString(145897157));
                                        }

                                        // message1 here starts with the menu action, followed by
                                        // the record ids. This table sets no method, so the
                                        // method-text swap never applies to its rows.
                                        message1 = StringTable.ResolveString(145795163) + menuActionId + StringTable.ResolveString(145795135) + ValueConverter.Int(dataRow[StringTable.ResolveString(146578042)]) + StringTable.ResolveString(145795093) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795589)]) + StringTable.ResolveString(145795829) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795785)]) + StringTable.ResolveString(145795747) + ValueConverter.Int(dataRow[StringTable.ResolveString(145795772)]) + StringTable.ResolveString(145795726) + ValueConverter.Int(dataRow[StringTable.ResolveString(143329362)]);
                                        message2 = StringTable.ResolveString(145795403) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145795273))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // The first choice depends on the session module. If that
                                        // action is not valid, 898 is tried next, and the row is
                                        // skipped only when both fail. The id that passed is the
                                        // one written into message1 and message2.
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 478 : 704;
                                        if (!IsValidMenuItem(menuActionId))
                                        {
                                            menuActionId = 898;
                                            if (!IsValidMenuItem(menuActionId))
                                                continue;
                                        }

                                        // The title and class follow the same pattern as the first
                                        // module. Only the resolved values differ, so the client
                                        // can tell the families apart.
                                        messageTitle = StringTable.ResolveString(143361937);
                                        dataType = StringTable.ResolveString(145795237);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);
                                        // The message joins the employee name with two data
                                        // columns, each between resolved strings. It does not
                                        // depend on the status column, so every row that passes
                                        // the menu check gets text.
                                        notifyMessage = employeeName + StringTable.ResolveString(145795203) + ValueConverter.Str(dataRow[StringTable.ResolveString(143151571)]) + StringTable.ResolveString(145799025) + ValueConverter.Str(dataRow[StringTable.ResolveString(143278121)]) + StringTable.ResolveString(143287899);

                                        message1 = StringTable.ResolveString(145798982) + menuActionId + StringTable.ResolveString(145798960) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(144200948)]) + StringTable.ResolveString(145798942) + ValueConverter.Int(dataRow[StringTable.ResolveString(143285830)]) + StringTable.ResolveString(145799167) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        message2 = StringTable.ResolveString(145799128) + menuActionId + StringTable.ResolveString(145795383);
                                        // method is built for every row of this table. Any row
                                        // whose integer column is above 1 therefore shows method
                                        // instead of the per-record message.
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145799058);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        menuActionId = 693;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143361937);
                                        dataType = StringTable.ResolveString(145798735);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        // receivedBy and the message ending both follow the same
                                        // status comparison. A status other than the compared
                                        // value gets the second receivedBy and the second ending,
                                        // never an empty message.
                                        receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                        notifyMessage = StringTable.ResolveString(145798703) + ValueConverter.Str(dataRow[StringTable.ResolveString(143151571)]) + StringTable.ResolveString(145799025) + ValueConverter.Str(dataRow[StringTable.ResolveString(143278121)]) + StringTable.ResolveString(145798665) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));

                                        // Unlike the sibling branch, the second field here is
                                        // Users.LoginEmployeeId from the session instead of a
                                        // column of the row.
                                        message1 = StringTable.ResolveString(145798982) + menuActionId + StringTable.ResolveString(145798960) + Users.LoginEmployeeId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(144200948)]) + StringTable.ResolveString(145798672) + ValueConverter.Int(dataRow[StringTable.ResolveString(143285830)]) + StringTable.ResolveString(145798897) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        message2 = StringTable.ResolveString(145799128) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(143283227))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // The same session-based choice of action id, with this
                                        // family's pair of ids.
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 454 : 703;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143283227);
                                        dataType = StringTable.ResolveString(145798860);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);
                                        notifyMessage = StringTable.ResolveString(145798829) + employeeName;

                                        // message1 starts with a raw string column rather than a
                                        // resolved literal, followed by ids and the menu action.
                                        // Whatever that column holds shapes the start of the
                                        // value.
                                        message1 = ValueConverter.Str(dataRow[StringTable.ResolveString(145798793)]) + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(142667456)]) + StringTable.ResolveString(145798513) + menuActionId + StringTable.ResolveString(145798472) + ValueConverter.Int(dataRow[StringTable.ResolveString(143364782)]) + StringTable.ResolveString(145798440) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]);
                                        message2 = StringTable.ResolveString(145798403) + menuActionId;
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145798566);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        menuActionId = 692;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143283227);
                                        dataType = StringTable.ResolveString(145798529);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                        notifyMessage = StringTable.ResolveString(145798552) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));

                                        // The last field is the empID argument from the caller,
                                        // while the sibling branch reads that position from the
                                        // row.
                                        message1 = ValueConverter.Str(dataRow[StringTable.ResolveString(145798793)]) + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(142667456)]) + StringTable.ResolveString(145798513) + menuActionId + StringTable.ResolveString(145798257) + ValueConverter.Int(dataRow[StringTable.ResolveString(143364782)]) + StringTable.ResolveString(145798440) + empID;
                                        message2 = StringTable.ResolveString(145798218) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145798152))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // The type column and the session module together pick the
                                        // action. A matching type with a matching module gives
                                        // 712. A non-matching type with a matching module gives
                                        // 685. When the module does not match, both cases give
                                        // 705.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(144876753))
                                            menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 712 : 705;
                                        else
                                            menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 685 : 705;

                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(145798391);
                                        dataType = StringTable.ResolveString(145798348);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        // employeeName gets the bracketed second column only when
                                        // that column is not blank. A blank value leaves just the
                                        // trimmed first name, with no empty brackets.
                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim();
                                        if (!ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145796088)]))
                                            employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);

                                        // stageInfo is wrapped in resolved delimiters only when it
                                        // is non-empty. The messages that insert it therefore gain
                                        // nothing for a blank stage.
                                        string stageInfo = ValueConverter.Str(dataRow[StringTable.ResolveString(145798315)]).Trim();
                                        stageInfo = stageInfo != string.Empty ? StringTable.ResolveString(145798328) + stageInfo + StringTable.ResolveString(145796041) : string.Empty;
                                        receivedBy = StringTable.ResolveString(145796059);

                                        // A long chain on the type column. Each type picks its own
                                        // message prefix and its own id column in message1. A type
                                        // that matches no case leaves notifyMessage empty and the
                                        // row is dropped, although message2 and method below are
                                        // still computed first.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145765672))
                                        {
                                            notifyMessage = StringTable.ResolveString(145798285) + employeeName;
                                            message1 = StringTable.ResolveString(145797985) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145764620)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143139709))
                                        {
                                            notifyMessage = StringTable.ResolveString(145798285) + employeeName;
                                            message1 = StringTable.ResolveString(145798140) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145752909)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145755133))
                                        {
                                            notifyMessage = StringTable.ResolveString(145798285) + employeeName;
                                            message1 = StringTable.ResolveString(145798066) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145755248)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143149371))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797757) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797670) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145761895)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143189134))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797861) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797873) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145761417)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(146606478))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797802) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797823) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145797786)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143025658))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797500) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797453) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145797381)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143025694))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797403) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797620) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145770983)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(146617128))
                                        {
                                            // For this type only, commas and colons in the wrapped
                                            // stage text become spaces before the text is placed
                                            // in the message. The delimiters added above change
                                            // only if they contain those characters.
                                            stageInfo = stageInfo.Replace(',', ' ');
                                            stageInfo = stageInfo.Replace(':', ' ');
                                            notifyMessage = StringTable.ResolveString(145797544) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797561) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145752454)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145797244))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797205) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            // The caption read at the start of the row picks
                                            // between two message1 prefixes. All other fields are
                                            // the same in both.
                                            if (ValueConverter.Str(dataRow[StringTable.ResolveString(145795934)]) == StringTable.ResolveString(145797175))
                                                message1 = StringTable.ResolveString(145797142) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(143284824)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                            else
                                                message1 = StringTable.ResolveString(145797339) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(143284824)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145764121))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797267) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145801064) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145760660)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145756254))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800999) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145801010) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145775515)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145797943) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(144876753))
                                        {
                                            // This type uses different resolved pieces around
                                            // stageInfo than its siblings.
                                            notifyMessage = StringTable.ResolveString(145801207) + stageInfo + StringTable.ResolveString(145801159) + employeeName;
                                            // This type carries more fields than the others: an
                                            // extra int column, a trimmed string column and the
                                            // trimmed first name column, each after its own
                                            // resolved separator.
                                            message1 = StringTable.ResolveString(145801171) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145772688)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145801108) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]) + StringTable.ResolveString(145800819) + ValueConverter.Int(dataRow[StringTable.ResolveString(143199618)]) + StringTable.ResolveString(145800788) + ValueConverter.Str(dataRow[StringTable.ResolveString(145800740)]).Trim() + StringTable.ResolveString(145800757) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim();
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143213767))
                                        {
                                            // This type places employeeName between two resolved
                                            // strings and does not use stageInfo.
                                            notifyMessage = StringTable.ResolveString(145800709) + employeeName + StringTable.ResolveString(143289900);
                                            message1 = StringTable.ResolveString(145800934) + menuActionId + StringTable.ResolveString(145800924) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800895)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800860) + ValueConverter.Int(dataRow[StringTable.ResolveString(143378125)]);
                                        }
                                        // message2 is built after the chain for every type. It
                                        // always holds the raw type value and the menu action,
                                        // even for rows whose type matched no case.
                                        message2 = StringTable.ResolveString(145800543) + ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) + StringTable.ResolveString(145800449) + menuActionId;
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145800471);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145800644))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // The same id pair is used by the next table branch of
                                        // this module. Both read Users.ModuleName the same way.
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 907 : 905;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(145800656);
                                        dataType = StringTable.ResolveString(145800656);
                                        // This family uses its own resolved notifyClass, distinct
                                        // from the values shared by the earlier families.
                                        notifyClass = StringTable.ResolveString(144616123);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim();
                                        if (!ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145796088)]))
                                            employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);

                                        string stageInfo = ValueConverter.Str(dataRow[StringTable.ResolveString(145798315)]).Trim();
                                        stageInfo = stageInfo != string.Empty ? StringTable.ResolveString(145798328) + stageInfo + StringTable.ResolveString(145796041) : string.Empty;
                                        receivedBy = StringTable.ResolveString(145796059);

                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145755133))
                                        {
                                            notifyMessage = StringTable.ResolveString(145798285) + employeeName;
                                            // This mirrors the earlier type chain, except that the
                                            // separator before the last id column is a different
                                            // resolved string.
                                            message1 = StringTable.ResolveString(145798066) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145755248)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143189134))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797861) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797873) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145761417)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(146606478))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797802) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797823) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145797786)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143025658))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797500) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797453) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145797381)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143025694))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797403) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145797620) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145770983)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(146617128))
                                        {
                                            stageInfo = stageInfo.Replace(',', ' ');
                                            stageInfo = stageInfo.Replace(':', ' ');
                                            notifyMessage = StringTable.ResolveString(145797544) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145800302) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145752454)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145764121))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797267) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145801064) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145760660)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145756254))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800999) + stageInfo + StringTable.ResolveString(145797717) + employeeName;
                                            message1 = StringTable.ResolveString(145801010) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145775515)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800620) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145800226))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800252) + employeeName + StringTable.ResolveString(143289900);
                                            // The separator before the last id is specific to this
                                            // type within this module.
                                            message1 = StringTable.ResolveString(145800934) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800895)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800220) + ValueConverter.Int(dataRow[StringTable.ResolveString(143378125)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143361955))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800357) + ValueConverter.Str(dataRow[StringTable.ResolveString(143272090)]) + StringTable.ResolveString(143288226) + ValueConverter.Str(dataRow[StringTable.ResolveString(143435858)]) + StringTable.ResolveString(143289900);
                                            // This type builds message1 from two ids, three string
                                            // columns and the fixed value 35, each between
                                            // resolved segments. menuActionId does not appear in
                                            // it, though message2 below still includes it.
                                            message1 = StringTable.ResolveString(145800321) + ValueConverter.Int(dataRow[StringTable.ResolveString(143364430)]) + StringTable.ResolveString(145800060) + ValueConverter.Int(dataRow[StringTable.ResolveString(143266708)]) + StringTable.ResolveString(145800015) + ValueConverter.Str(dataRow[StringTable.ResolveString(143272090)]) + StringTable.ResolveString(145800018) + ValueConverter.Str(dataRow[StringTable.ResolveString(143435858)]) + StringTable.ResolveString(145799969) + ValueConverter.Str(dataRow[StringTable.ResolveString(143310462)]) + StringTable.ResolveString(145799992) + 35 + StringTable.ResolveString(145800165) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800184)]) + StringTable.ResolveString(145800146) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800098)]) + StringTable.ResolveString(145800065);
                                        }
                                        // Same pattern as the earlier module, but with a different
                                        // resolved separator before the menu action.
                                        message2 = StringTable.ResolveString(145800543) + ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) + StringTable.ResolveString(145800093) + menuActionId;
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145800471);
                                    }
                                    // This is a separate if, not else if, so it is tested even
                                    // after the previous table branch has run. Both run only if
                                    // the two resolved table names are equal. It sets no message2,
                                    // so when the method-text swap applies, message1 becomes
                                    // empty.
                                    if (tableName == StringTable.ResolveString(145799794))
                                    {
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 907 : 905;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(145799752);
                                        dataType = StringTable.ResolveString(145799752);
                                        notifyClass = StringTable.ResolveString(145799716);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim();
                                        if (!ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145796088)]))
                                            employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);

                                        string stageInfo = ValueConverter.Str(dataRow[StringTable.ResolveString(145798315)]).Trim();
                                        stageInfo = stageInfo != string.Empty ? StringTable.ResolveString(145798328) + stageInfo + StringTable.ResolveString(145796041) : string.Empty;
                                        // The action status is trimmed once and reused. It picks
                                        // receivedBy, and it is inserted both as read and
                                        // lowercased into notifyMessage and message1.
                                        string actionStatus = ValueConverter.Str(dataRow[StringTable.ResolveString(145799728)]).Trim();
                                        receivedBy = actionStatus == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);

                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145755133))
                                        {
                                            // The lowercased action status is placed inside the
                                            // message between resolved strings, so the text
                                            // reflects the action taken on the record.
                                            notifyMessage = StringTable.ResolveString(145799680) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145798066) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145755248)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143189134))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797861) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145797873) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145761417)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(146606478))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797802) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145797823) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145797786)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143025658))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797500) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145797453) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145797381)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143025694))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797403) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145797620) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145770983)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(146617128))
                                        {
                                            stageInfo = stageInfo.Replace(',', ' ');
                                            stageInfo = stageInfo.Replace(':', ' ');
                                            notifyMessage = StringTable.ResolveString(145797544) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145800302) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145752454)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145764121))
                                        {
                                            notifyMessage = StringTable.ResolveString(145797267) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145801064) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145760660)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145756254))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800999) + stageInfo + StringTable.ResolveString(145799825) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145801010) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145775515)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799882) + actionStatus + StringTable.ResolveString(145799848) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(145800226))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800252) + employeeName + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            // This type uses its own pair of resolved strings
                                            // around the action status in message1.
                                            message1 = StringTable.ResolveString(145800934) + menuActionId + StringTable.ResolveString(145798933) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800895)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145799525) + actionStatus + StringTable.ResolveString(145799547) + actionStatus.ToLower() + StringTable.ResolveString(145799821) + ValueConverter.Int(dataRow[StringTable.ResolveString(143378125)]);
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145798369)]) == StringTable.ResolveString(143361955))
                                        {
                                            notifyMessage = StringTable.ResolveString(145800357) + ValueConverter.Str(dataRow[StringTable.ResolveString(143272090)]) + StringTable.ResolveString(143288226) + ValueConverter.Str(dataRow[StringTable.ResolveString(143435858)]) + StringTable.ResolveString(145799926) + actionStatus.ToLower() + StringTable.ResolveString(145799872);
                                            message1 = StringTable.ResolveString(145800321) + ValueConverter.Int(dataRow[StringTable.ResolveString(143364430)]) + StringTable.ResolveString(145800060) + ValueConverter.Int(dataRow[StringTable.ResolveString(143266708)]) + StringTable.ResolveString(145800015) + ValueConverter.Str(dataRow[StringTable.ResolveString(143272090)]) + StringTable.ResolveString(145800018) + ValueConverter.Str(dataRow[StringTable.ResolveString(143435858)]) + StringTable.ResolveString(145799969) + ValueConverter.Str(dataRow[StringTable.ResolveString(143310462)]) + StringTable.ResolveString(145799992) + 35 + StringTable.ResolveString(145799515) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800184)]) + StringTable.ResolveString(145800146) + ValueConverter.Int(dataRow[StringTable.ResolveString(145800098)]) + StringTable.ResolveString(145799486);
                                        }
                                        // method is set once after the chain. It covers every type
                                        // here, including types that matched no case, whose rows
                                        // are still dropped for lack of text.
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145800471);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145799436))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // The same id pair is used by the next table of this
                                        // module, so both share one menu access check.
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 614 : 706;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143268429);
                                        dataType = StringTable.ResolveString(145799448);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        // receivedBy uses the same resolved value that the
                                        // method-text swap assigns, so rows here show that value
                                        // even without the swap.
                                        receivedBy = StringTable.ResolveString(143280125);
                                        notifyMessage = employeeName + StringTable.ResolveString(145799665);

                                        // message1 holds only two ids. The employee name is not
                                        // repeated here because it is already in the message.
                                        message1 = StringTable.ResolveString(145799646) + ValueConverter.Int(dataRow[StringTable.ResolveString(143163179)]) + StringTable.ResolveString(145799564) + ValueConverter.Int(dataRow[StringTable.ResolveString(145799232)]);
                                        message2 = StringTable.ResolveString(145799251) + menuActionId + StringTable.ResolveString(145795322);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145799180);
                                    }
                                    else if (tableName == StringTable.ResolveString(145799406))
                                    {
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 614 : 706;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143268429);
                                        dataType = StringTable.ResolveString(145799366);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(143280125);
                                        notifyMessage = StringTable.ResolveString(145799387) + employeeName;

                                        // This message1 also carries the trimmed first name and
                                        // the second name column as text, each between resolved
                                        // separators.
                                        message1 = StringTable.ResolveString(145799306) + ValueConverter.Int(dataRow[StringTable.ResolveString(143163179)]) + StringTable.ResolveString(145797921) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145800757) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145786695) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145786711) + ValueConverter.Int(dataRow[StringTable.ResolveString(143295152)]);
                                        message2 = StringTable.ResolveString(145799251) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        menuActionId = 2036;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        // After the menu check, rows with the compared status
                                        // whose flag column is false are skipped. Rows with other
                                        // statuses pass whatever the flag holds.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) && !ValueConverter.Bool(dataRow[StringTable.ResolveString(145761650)]))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143268429);
                                        dataType = StringTable.ResolveString(145799448);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                        notifyMessage = StringTable.ResolveString(145786676) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));

                                        message1 = StringTable.ResolveString(145799646) + ValueConverter.Int(dataRow[StringTable.ResolveString(143163179)]) + StringTable.ResolveString(145786642) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]);
                                        message2 = StringTable.ResolveString(145786846) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(143694974))
                                {
                                    // In this module's first table, the row's audience is decided
                                    // by comparing row columns with the caller's arguments rather
                                    // than with Users.
                                    if (tableName == StringTable.ResolveString(145796233))
                                    {
                                        messageTitle = StringTable.ResolveString(145786774);
                                        dataType = StringTable.ResolveString(145786465);
                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);

                                        // If the row's employee column equals the empID argument,
                                        // the row is handled as action 740. Otherwise, if another
                                        // column equals the userID argument, it is handled as
                                        // action 737. A row matching neither gets no text and is
                                        // dropped.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143284824)]) == empID)
                                        {
                                            menuActionId = 740;
                                            if (!IsValidMenuItem(menuActionId))
                                                continue;

                                            notifyClass = StringTable.ResolveString(145795474);

                                            // Checked in order, first match wins: the two integer
                                            // columns equal to 0 and 1; then the uppercased status
                                            // equal to one resolved value, then another; then a
                                            // positive first integer with both flags false. If
                                            // none holds, notifyMessage stays empty and the row is
                                            // dropped, even though message1 and message2 are still
                                            // built.
                                            if (ValueConverter.Int(dataRow[StringTable.ResolveString(145786493)]) == 0 && ValueConverter.Int(dataRow[StringTable.ResolveString(145786455)]) == 1)
                                            {
                                                notifyMessage = StringTable.ResolveString(145786402);
                                                receivedBy = StringTable.ResolveString(143280125);
                                            }
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(143556219)]).ToUpper() == StringTable.ResolveString(145786565))
                                            {
                                                notifyMessage = StringTable.ResolveString(145786570);
                                                receivedBy = StringTable.ResolveString(145796059);
                                            }
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(143556219)]).ToUpper() == StringTable.ResolveString(145786547))
                                            {
                                                notifyMessage = StringTable.ResolveString(145786508);
                                                receivedBy = StringTable.ResolveString(143279899);
                                            }
                                            else if (ValueConverter.Int(dataRow[StringTable.ResolveString(145786493)]) > 0 && !ValueConverter.Bool(dataRow[StringTable.ResolveString(143554635)]) && !ValueConverter.Bool(dataRow[StringTable.ResolveString(143554600)]))
                                            {
                                                notifyMessage = StringTable.ResolveString(145786232);
                                                receivedBy = StringTable.ResolveString(145796059);
                                            }

                                            // The extra id column is optional in the result table.
                                            // When it is present, its value is appended to both
                                            // messages; otherwise message2 ends with the common
                                            // resolved suffix.
                                            if (dt.Columns.Contains(StringTable.ResolveString(143940745)))
                                            {
                                                message1 = StringTable.ResolveString(145786159) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145786343) + ValueConverter.Int(dataRow[StringTable.ResolveString(144025875)]) + StringTable.ResolveString(145786359) + ValueConverter.Int(dataRow[StringTable.ResolveString(143940745)]);
                                                message2 = StringTable.ResolveString(145786316) + menuActionId + StringTable.ResolveString(145786256) + ValueConverter.Int(dataRow[StringTable.ResolveString(143940745)]);
                                            }
                                            else
                                            {
                                                message1 = StringTable.ResolveString(145786159) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145786343) + ValueConverter.Int(dataRow[StringTable.ResolveString(144025875)]);
                                                message2 = StringTable.ResolveString(145786316) + menuActionId + StringTable.ResolveString(145795322);
                                            }
                                        }
                                        else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145785975)]) == userID)
                                        {
                                            menuActionId = 737;
                                            if (!IsValidMenuItem(menuActionId))
                                                continue;

                                            // dataType set above is overwritten for this audience,
                                            // while messageTitle is kept.
                                            dataType = StringTable.ResolveString(145785932);
                                            notifyClass = StringTable.ResolveString(145795859);

                                            // Same order-dependent checks as the other audience,
                                            // with different conditions. For example, the
                                            // uppercased status test here also requires its flag
                                            // to be false.
                                            if (ValueConverter.Int(dataRow[StringTable.ResolveString(145786493)]) == 0 && ValueConverter.Int(dataRow[StringTable.ResolveString(145786455)]) == 0)
                                            {
                                                notifyMessage = StringTable.ResolveString(145785892) + employeeName + StringTable.ResolveString(143290084);
                                                receivedBy = StringTable.ResolveString(145796059);
                                            }
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(143556219)]).ToUpper() == StringTable.ResolveString(145786565) && !ValueConverter.Bool(dataRow[StringTable.ResolveString(143554600)]))
                                            {
                                                notifyMessage = StringTable.ResolveString(145785871) + employeeName + StringTable.ResolveString(143290084);
                                                receivedBy = StringTable.ResolveString(145796059);
                                            }
                                            else if (ValueConverter.Int(dataRow[StringTable.ResolveString(145786493)]) > 0 && !ValueConverter.Bool(dataRow[StringTable.ResolveString(143554635)]) && !ValueConverter.Bool(dataRow[StringTable.ResolveString(143554600)]))
                                            {
                                                notifyMessage = StringTable.ResolveString(145786092) + employeeName + StringTable.ResolveString(145786061);
                                                receivedBy = StringTable.ResolveString(145796059);
                                            }

                                            if (dt.Columns.Contains(StringTable.ResolveString(143940745)))
                                            {
                                                message1 = StringTable.ResolveString(145786072) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145786343) + ValueConverter.Int(dataRow[StringTable.ResolveString(144025875)]) + StringTable.ResolveString(145786359) + ValueConverter.Int(dataRow[StringTable.ResolveString(143940745)]);
                                                // message2 for this audience also carries an extra
                                                // integer column, with the optional id appended when
                                                // present.
                                                message2 = StringTable.ResolveString(145786001) + menuActionId + StringTable.ResolveString(145785689) + ValueConverter.Int(dataRow[StringTable.ResolveString(145769813)]) + StringTable.ResolveString(145786359) + ValueConverter.Int(dataRow[StringTable.ResolveString(143940745)]);
                                            }
                                            else
                                            {
                                                message1 = StringTable.ResolveString(145786072) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145786343) + ValueConverter.Int(dataRow[StringTable.ResolveString(144025875)]);
                                                message2 = StringTable.ResolveString(145786001) + menuActionId + StringTable.ResolveString(145785689) + ValueConverter.Int(dataRow[StringTable.ResolveString(145769813)]);
                                            }
                                            // Only this audience sets method, so only here can the
                                            // method-text swap replace the message.
                                            method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145785651);
                                        }
                                    }
                                    else if (tableName == StringTable.ResolveString(145785626))
                                    {
                                        // The reminder table has no IsValidMenuItem check and
                                        // leaves menuActionId at 0. Its rows are filtered by the
                                        // schedule test below instead.
                                        messageTitle = StringTable.ResolveString(145786774);
                                        dataType = StringTable.ResolveString(145785846);
                                        notifyClass = StringTable.ResolveString(145795474);
                                        receivedBy = StringTable.ResolveString(145796059);

                                        // frequency is compared in upper case. A value matching
                                        // none of the four resolved frequencies leaves isDue
                                        // false, and the row is skipped.
                                        string frequency = ValueConverter.Str(dataRow[StringTable.ResolveString(143552971)]).ToUpper();
                                        bool isDue = false;
                                        DateTime reminderStart = ValueConverter.Date(dataRow[StringTable.ResolveString(143553559)]);
                                        DateTime lastReminder = ValueConverter.Date(dataRow[StringTable.ResolveString(145785800)]);
                                        DateTime referenceDate = DateTime.Now;

                                        if (frequency == StringTable.ResolveString(145785761))
                                        {
                                            // The first frequency needs no start date. The row is
                                            // due when there is no previous reminder or the last
                                            // one is more than 24 hours old. For example, a
                                            // reminder sent 30 hours ago makes it due; one sent 10
                                            // hours ago does not.
                                            if (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145785800)]) || lastReminder < referenceDate.Subtract(new TimeSpan(24, 0, 0)))
                                                isDue = true;
                                        }
                                        else
                                        {
                                            // The periodic frequencies need a start date. Without
                                            // one the row is skipped before any loop runs.
                                            if (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(143553559)]))
                                                continue;

                                            if (frequency == StringTable.ResolveString(145449554))
                                            {
                                                // Walks seven-day periods from the start until one
                                                // contains now. The row is then due only if no
                                                // reminder was sent since that period began. For
                                                // example, a start 20 days ago gives periods at -20,
                                                // -13 and -6 days. Now lies in the -6 to +1 period,
                                                // so a reminder sent 8 days ago is due and one sent
                                                // 2 days ago is not. A start in the future never
                                                // enters the loop.
                                                for (DateTime periodFrom = reminderStart; periodFrom < referenceDate; periodFrom = periodFrom.AddDays(7d))
                                                {
                                                    // Inside the loop periodFrom is always before now,
                                                    // so the first test always holds and the end bound
                                                    // decides. When now falls exactly on a period end,
                                                    // this period matches because the bound is
                                                    // inclusive, and the loop breaks.
                                                    if (referenceDate >= periodFrom && referenceDate <= periodFrom.AddDays(7d))
                                                    {
                                                        if (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145785800)]) || lastReminder < periodFrom)
                                                            isDue = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (frequency == StringTable.ResolveString(145896287))
                                            {
                                                // The same walk with fifteen-day periods. For
                                                // example, a start 40 days ago gives periods at -40,
                                                // -25 and -10 days. The -10 period contains now, so
                                                // a reminder sent 12 days ago makes the row due.
                                                for (DateTime periodFrom = reminderStart; periodFrom < referenceDate; periodFrom = periodFrom.AddDays(15d))
                                                {
                                                    if (referenceDate >= periodFrom && referenceDate <= periodFrom.AddDays(15d))
                                                    {
                                                        if (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145785800)]) || lastReminder < periodFrom)
                                                            isDue = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (frequency == StringTable.ResolveString(144721558))
                                            {
                                                // Monthly periods use AddMonths, which clamps to the
                                                // last day of a shorter month, and each step starts
                                                // from the previous clamped value. For example, a
                                                // start on day 31 steps to day 28 or 29 of the
                                                // following month and keeps that day afterwards.
                                                for (DateTime periodFrom = reminderStart; periodFrom < referenceDate; periodFrom = periodFrom.AddMonths(1))
                                                {
                                                    if (referenceDate >= periodFrom && referenceDate <= periodFrom.AddMonths(1))
                                                    {
                                                        if (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145785800)]) || lastReminder < periodFrom)
                                                            isDue = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // Only due reminders continue. No method is set for this
                                        // table, so the method-text swap never applies here.
                                        if (!isDue)
                                            continue;

                                        notifyMessage = StringTable.ResolveString(145785781) + ValueConverter.Str(dataRow[StringTable.ResolveString(143552775)]) + StringTable.ResolveString(143287899);
                                        message1 = StringTable.ResolveString(145785746) + ValueConverter.Int(dataRow[StringTable.ResolveString(142711449)]);
                                        message2 = StringTable.ResolveString(145785393) + ValueConverter.Int(dataRow[StringTable.ResolveString(144025875)]);
                                    }
                                    else if (tableName == StringTable.ResolveString(145785585))
                                    {
                                        // The same action is used by another table of this module
                                        // further down, so both depend on one menu access check.
                                        menuActionId = 747;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143307364);
                                        dataType = StringTable.ResolveString(145785537);
                                        notifyClass = StringTable.ResolveString(145795474);
                                        notifyMessage = StringTable.ResolveString(145785509);
                                        receivedBy = StringTable.ResolveString(143280125);

                                        message1 = StringTable.ResolveString(145785153) + ValueConverter.Int(dataRow[StringTable.ResolveString(143590488)]) + StringTable.ResolveString(145785090) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785114)]) + StringTable.ResolveString(145785330) + ValueConverter.Int(dataRow[StringTable.ResolveString(143978247)]) + StringTable.ResolveString(145785291) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145785259) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785245)]);
                                        message2 = StringTable.ResolveString(145784956) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                    else if (tableName == StringTable.ResolveString(145796342))
                                    {
                                        menuActionId = 751;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143307364);
                                        dataType = StringTable.ResolveString(145784875);
                                        notifyClass = StringTable.ResolveString(145795859);
                                        receivedBy = StringTable.ResolveString(145796059);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        // The validity flag and period choose the message. Without
                                        // the flag, a plain message. With it: an empty start and
                                        // now not after the end adds the end date; an empty end
                                        // and now not before the start gives the plain message;
                                        // now inside both bounds adds the end date. Any other
                                        // case, such as a period already over, leaves the message
                                        // empty and drops the row.
                                        bool hasPeriod = ValueConverter.Bool(dataRow[StringTable.ResolveString(145784840)]);
                                        DateTime validFrom = ValueConverter.Date(dataRow[StringTable.ResolveString(145785059)]);
                                        DateTime validTo = ValueConverter.Date(dataRow[StringTable.ResolveString(144261132)]);

                                        if (!hasPeriod)
                                            notifyMessage = StringTable.ResolveString(145785075) + employeeName;
                                        else if (ValueConverter.IsEmpty(dataRow[StringTable.ResolveString(145785059)]) && DateTime.Now <= validTo)
                                            notifyMessage = StringTable.ResolveString(145785075) + employeeName + StringTable.ResolveString(145784992) + validTo.ToString(StringTable.ResolveString(143280049));
                                        else if (ValueConverter.IsEmpty(dataRow[StringTable.ResolveString(144261132)]) && DateTime.Now >= validFrom)
                                            notifyMessage = StringTable.ResolveString(145785075) + employeeName;
                                        else if (DateTime.Now >= validFrom && DateTime.Now <= validTo)
                                            notifyMessage = StringTable.ResolveString(145785075) + employeeName + StringTable.ResolveString(145784992) + validTo.ToString(StringTable.ResolveString(143280049));

                                        // message1 mixes integer columns with one string column
                                        // taken as read, each after its own resolved separator.
                                        message1 = StringTable.ResolveString(145785023) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145788788) + ValueConverter.Int(dataRow[StringTable.ResolveString(143590488)]) + StringTable.ResolveString(145785090) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785114)]) + StringTable.ResolveString(145785330) + ValueConverter.Int(dataRow[StringTable.ResolveString(143978247)]) + StringTable.ResolveString(145788751) + ValueConverter.Str(dataRow[StringTable.ResolveString(145372947)]) + StringTable.ResolveString(145788761) + ValueConverter.Int(dataRow[StringTable.ResolveString(145788720)]) + StringTable.ResolveString(145788681) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785245)]);
                                        message2 = StringTable.ResolveString(145788903) + menuActionId + StringTable.ResolveString(145788875) + ValueConverter.Int(dataRow[StringTable.ResolveString(143590488)]);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145788834);
                                    }
                                    else if (tableName == StringTable.ResolveString(145796291))
                                    {
                                        menuActionId = 748;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143307364);
                                        dataType = StringTable.ResolveString(145788821);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);
                                        notifyMessage = StringTable.ResolveString(145788525) + employeeName;

                                        // Same fields as the previous table, plus a boolean column
                                        // converted by ValueConverter.Bool and appended as text.
                                        message1 = StringTable.ResolveString(145785023) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145788788) + ValueConverter.Int(dataRow[StringTable.ResolveString(143590488)]) + StringTable.ResolveString(145785090) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785114)]) + StringTable.ResolveString(145785330) + ValueConverter.Int(dataRow[StringTable.ResolveString(143978247)]) + StringTable.ResolveString(145788751) + ValueConverter.Str(dataRow[StringTable.ResolveString(145372947)]) + StringTable.ResolveString(145788761) + ValueConverter.Int(dataRow[StringTable.ResolveString(145788720)]) + StringTable.ResolveString(145788681) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785245)]) + StringTable.ResolveString(145788497) + ValueConverter.Bool(dataRow[StringTable.ResolveString(145373161)]);
                                        message2 = StringTable.ResolveString(145788463) + menuActionId + StringTable.ResolveString(145788875) + ValueConverter.Int(dataRow[StringTable.ResolveString(143590488)]);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145788642);
                                    }
                                    else if (tableName == StringTable.ResolveString(145788621))
                                    {
                                        menuActionId = 747;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143307364);
                                        dataType = StringTable.ResolveString(145788638);
                                        notifyClass = StringTable.ResolveString(145795474);
                                        receivedBy = StringTable.ResolveString(143280125);
                                        notifyMessage = StringTable.ResolveString(145788593);

                                        // This table sets no message2. Its message1 is the same as
                                        // the earlier table that uses the same action.
                                        message1 = StringTable.ResolveString(145785153) + ValueConverter.Int(dataRow[StringTable.ResolveString(143590488)]) + StringTable.ResolveString(145785090) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785114)]) + StringTable.ResolveString(145785330) + ValueConverter.Int(dataRow[StringTable.ResolveString(143978247)]) + StringTable.ResolveString(145785291) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145785259) + ValueConverter.Int(dataRow[StringTable.ResolveString(145785245)]);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145788287))
                                {
                                    // fromText and toText are computed for every row of this
                                    // module, before the table test. Each wraps a column in one
                                    // resolved string on both sides. A resolved suffix is then
                                    // appended unless the trimmed, lowercased text already
                                    // contains a resolved marker.
                                    string fromText = StringTable.ResolveString(143287899) + ValueConverter.Str(dataRow[StringTable.ResolveString(143375850)]) + StringTable.ResolveString(143287899);
                                    fromText = fromText.Trim().ToLower().Contains(StringTable.ResolveString(143152960)) ? fromText : fromText + StringTable.ResolveString(145788247);
                                    string toText = StringTable.ResolveString(143287899) + ValueConverter.Str(dataRow[StringTable.ResolveString(143375830)]) + StringTable.ResolveString(143287899);
                                    toText = toText.Trim().ToLower().Contains(StringTable.ResolveString(145788196)) ? toText : toText + StringTable.ResolveString(145788202);

                                    if (tableName == StringTable.ResolveString(145796148))
                                    {
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 662 : 707;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143213628);
                                        dataType = StringTable.ResolveString(145788218);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);
                                        // The message joins the employee name with fromText, so
                                        // the suffix rule above shows up directly in the text.
                                        notifyMessage = employeeName + StringTable.ResolveString(145788179) + fromText;

                                        message1 = StringTable.ResolveString(145788412) + ValueConverter.Int(dataRow[StringTable.ResolveString(145788339)]) + StringTable.ResolveString(145788310) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145788004);
                                        message2 = StringTable.ResolveString(145787941) + menuActionId + StringTable.ResolveString(145795322);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145787923);
                                    }
                                    else if (tableName == StringTable.ResolveString(145788156))
                                    {
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 662 : 707;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143213628);
                                        dataType = StringTable.ResolveString(145788218);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(143280125);
                                        notifyMessage = employeeName + StringTable.ResolveString(145788113) + fromText;

                                        message1 = StringTable.ResolveString(145788412) + ValueConverter.Int(dataRow[StringTable.ResolveString(145788339)]) + StringTable.ResolveString(145788310) + ValueConverter.Int(dataRow[StringTable.ResolveString(145798918)]) + StringTable.ResolveString(145788094);
                                        message2 = StringTable.ResolveString(145787941) + menuActionId + StringTable.ResolveString(145795322);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145787773);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        // Before the menu check, rows are skipped when the type
                                        // column and the status each equal a given value and the
                                        // flag is false.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(145787693)]) == StringTable.ResolveString(143214457) && ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) && !ValueConverter.Bool(dataRow[StringTable.ResolveString(145787669)]))
                                            continue;

                                        menuActionId = 699;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143213628);
                                        dataType = StringTable.ResolveString(145788218);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        // For one status the message uses only fromText and
                                        // toText, and receivedBy stays empty. Other statuses set
                                        // receivedBy and pick a message from the columns. When
                                        // neither inner condition holds, notifyMessage stays empty
                                        // and the row is dropped.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143260945))
                                        {
                                            notifyMessage = StringTable.ResolveString(145787879) + fromText + toText;
                                        }
                                        else
                                        {
                                            receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                            if (ValueConverter.Str(dataRow[StringTable.ResolveString(145787840)]) == StringTable.ResolveString(143214457) || ValueConverter.Str(dataRow[StringTable.ResolveString(145787840)]) == StringTable.ResolveString(143214369))
                                            {
                                                notifyMessage = StringTable.ResolveString(143386957) + ValueConverter.Str(dataRow[StringTable.ResolveString(145787840)]) + StringTable.ResolveString(143333182) + fromText + toText + StringTable.ResolveString(145787811) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));
                                            }
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(145787693)]) == StringTable.ResolveString(143214351))
                                            {
                                                notifyMessage = StringTable.ResolveString(145787826) + fromText + toText + StringTable.ResolveString(145787811) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));
                                            }
                                        }
                                        // message1 and message2 are identical here, holding only
                                        // the menu action between resolved strings.
                                        message1 = StringTable.ResolveString(145787801) + menuActionId + StringTable.ResolveString(145795322);
                                        message2 = StringTable.ResolveString(145787801) + menuActionId + StringTable.ResolveString(145795322);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(146683162))
                                {
                                    // Two table names share this branch and build identical
                                    // entries.
                                    if (tableName == StringTable.ResolveString(145796111) || tableName == StringTable.ResolveString(145796122))
                                    {
                                        menuActionId = 698;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(143155962);
                                        dataType = StringTable.ResolveString(145787476);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        // When the second column is blank, a resolved alternative
                                        // replaces the bracketed part, so the name never ends with
                                        // empty brackets.
                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145796088)]) ? StringTable.ResolveString(143272946) : StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041));
                                        receivedBy = StringTable.ResolveString(145796059);
                                        notifyMessage = StringTable.ResolveString(145787437) + employeeName + StringTable.ResolveString(145787394) + ValueConverter.Str(dataRow[StringTable.ResolveString(146677066)]) + StringTable.ResolveString(143287899);

                                        // The string column is lowercased before it is inserted
                                        // among the ids.
                                        message1 = StringTable.ResolveString(145787417) + ValueConverter.Int(dataRow[StringTable.ResolveString(146674089)]) + StringTable.ResolveString(145787599) + ValueConverter.Int(dataRow[StringTable.ResolveString(146673902)]) + StringTable.ResolveString(145787603) + ValueConverter.Str(dataRow[StringTable.ResolveString(145787566)]).ToLower() + StringTable.ResolveString(145787582) + ValueConverter.Int(dataRow[StringTable.ResolveString(143327363)]);
                                        message2 = StringTable.ResolveString(145787255) + menuActionId + StringTable.ResolveString(145795322);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145787230);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145787184))
                                {
                                    if (tableName == StringTable.ResolveString(145787143))
                                    {
                                        menuActionId = 917;
                                        // The row passes when either 917 or 916 is a valid menu
                                        // item. menuActionId stays 917 in message2 even when only
                                        // 916 passed.
                                        if (!IsValidMenuItem(menuActionId) && !IsValidMenuItem(916))
                                            continue;

                                        messageTitle = StringTable.ResolveString(145787184);
                                        dataType = StringTable.ResolveString(145787165);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + (ValueConverter.IsBlank(dataRow[StringTable.ResolveString(145796088)]) ? StringTable.ResolveString(143272946) : StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041));
                                        receivedBy = StringTable.ResolveString(145796059);
                                        notifyMessage = StringTable.ResolveString(145787371) + employeeName + StringTable.ResolveString(145787394) + ValueConverter.Str(dataRow[StringTable.ResolveString(146677066)]) + StringTable.ResolveString(143287899);

                                        message1 = StringTable.ResolveString(145787417) + ValueConverter.Int(dataRow[StringTable.ResolveString(146674089)]) + StringTable.ResolveString(145787599) + ValueConverter.Int(dataRow[StringTable.ResolveString(146673902)]) + StringTable.ResolveString(145787603) + ValueConverter.Str(dataRow[StringTable.ResolveString(145787566)]).ToLower() + StringTable.ResolveString(145787582) + ValueConverter.Int(dataRow[StringTable.ResolveString(143327363)]) + StringTable.ResolveString(145787337);
                                        message2 = StringTable.ResolveString(145787255) + menuActionId + StringTable.ResolveString(145787355);
                                        method = ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) + StringTable.ResolveString(145787315);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145787275))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        menuActionId = Users.ModuleName == StringTable.ResolveString(143292646) ? 424 : 702;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(142716870);
                                        dataType = StringTable.ResolveString(145787289);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);
                                        // The amount column is converted to int once and appended
                                        // at the end of message1.
                                        int amount = ValueConverter.Int(dataRow[StringTable.ResolveString(143285948)]);

                                        // Only the compared status produces text. Any other status
                                        // leaves notifyMessage empty, and the row is dropped even
                                        // though message2 is built.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                            notifyMessage = employeeName + StringTable.ResolveString(145796012) + ValueConverter.Str(dataRow[StringTable.ResolveString(143373827)]) + StringTable.ResolveString(145796025);

                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                            message1 = StringTable.ResolveString(145787000) + ValueConverter.Int(dataRow[StringTable.ResolveString(145786930)]) + StringTable.ResolveString(145786896) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]) + StringTable.ResolveString(145787126) + ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) + StringTable.ResolveString(145787085) + ValueConverter.Int(dataRow[StringTable.ResolveString(143387908)]) + StringTable.ResolveString(145787096) + ValueConverter.Int(dataRow[StringTable.ResolveString(145681358)]) + StringTable.ResolveString(145787061) + ValueConverter.Int(dataRow[StringTable.ResolveString(143267790)]) + StringTable.ResolveString(145787014) + amount;

                                        message2 = StringTable.ResolveString(145790820) + menuActionId + StringTable.ResolveString(145795383);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        menuActionId = 691;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(142716870);
                                        dataType = StringTable.ResolveString(145790801);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        // Outside the two compared statuses, receivedBy and
                                        // notifyMessage stay empty, so those rows are dropped.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) || ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143184715))
                                        {
                                            receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                            notifyMessage = ValueConverter.Str(dataRow[StringTable.ResolveString(143373827)]) + StringTable.ResolveString(145795175) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));
                                        }

                                        // message1 carries the menu action and one record id
                                        // between resolved segments.
                                        message1 = StringTable.ResolveString(145790766) + menuActionId + StringTable.ResolveString(145790739) + ValueConverter.Int(dataRow[StringTable.ResolveString(145786930)]) + StringTable.ResolveString(145790966);
                                        message2 = StringTable.ResolveString(145790820) + menuActionId + StringTable.ResolveString(145790935);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(145790882))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // This module sets action 997 without calling
                                        // IsValidMenuItem, so its rows are not filtered by menu
                                        // access.
                                        menuActionId = 997;
                                        messageTitle = StringTable.ResolveString(145790909);
                                        dataType = StringTable.ResolveString(145790860);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);

                                        // Text is produced only for two status values. Other
                                        // statuses leave the row without text, so it is dropped.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(143170199) || ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(143221559))
                                            notifyMessage = employeeName + StringTable.ResolveString(145790561) + ValueConverter.Str(dataRow[StringTable.ResolveString(143143165)]) + StringTable.ResolveString(143290084);

                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(143170199) || ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(143221559))
                                            message1 = StringTable.ResolveString(145790549) + ValueConverter.Int(dataRow[StringTable.ResolveString(145059511)]) + StringTable.ResolveString(145790689) + ValueConverter.Int(dataRow[StringTable.ResolveString(143170260)]) + StringTable.ResolveString(145790717) + ValueConverter.Int(dataRow[StringTable.ResolveString(143224539)]) + StringTable.ResolveString(145790656) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]) + StringTable.ResolveString(145790678) + ValueConverter.Int(dataRow[StringTable.ResolveString(143170296)]) + StringTable.ResolveString(145790626) + ValueConverter.Int(dataRow[StringTable.ResolveString(143184754)]) + StringTable.ResolveString(145790652) + ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]);

                                        // message2 is a fixed resolved string and does not include
                                        // the menu action.
                                        message2 = StringTable.ResolveString(145790605);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        menuActionId = 997;
                                        messageTitle = StringTable.ResolveString(145790909);
                                        dataType = StringTable.ResolveString(145790909);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        // Only four status values produce text. Each picks a
                                        // different resolved ending after the same prefix and
                                        // column.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(145790286) || ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(145790303) || ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(143221542) || ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(145790252))
                                        {
                                            // receivedBy here tests the status with Contains
                                            // rather than equality, so any of the four statuses
                                            // that includes the resolved value picks the first
                                            // receivedBy.
                                            receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]).Contains(StringTable.ResolveString(143384769)) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                            if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(145790286))
                                                notifyMessage = StringTable.ResolveString(145790269) + ValueConverter.Str(dataRow[StringTable.ResolveString(143143165)]) + StringTable.ResolveString(145790224);
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(145790303))
                                                notifyMessage = StringTable.ResolveString(145790269) + ValueConverter.Str(dataRow[StringTable.ResolveString(143143165)]) + StringTable.ResolveString(145790404);
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(143221542))
                                                notifyMessage = StringTable.ResolveString(145790269) + ValueConverter.Str(dataRow[StringTable.ResolveString(143143165)]) + StringTable.ResolveString(145790390);
                                            else if (ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]) == StringTable.ResolveString(145790252))
                                                notifyMessage = StringTable.ResolveString(145790269) + ValueConverter.Str(dataRow[StringTable.ResolveString(143143165)]) + StringTable.ResolveString(145790362);
                                        }

                                        // message1 is built even when the status produced no text.
                                        // The row is still dropped in that case.
                                        message1 = StringTable.ResolveString(145790036) + ValueConverter.Int(dataRow[StringTable.ResolveString(145059511)]) + StringTable.ResolveString(145790689) + ValueConverter.Int(dataRow[StringTable.ResolveString(143170260)]) + StringTable.ResolveString(145790717) + ValueConverter.Int(dataRow[StringTable.ResolveString(143224539)]) + StringTable.ResolveString(145790656) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]) + StringTable.ResolveString(145790678) + ValueConverter.Int(dataRow[StringTable.ResolveString(143170296)]) + StringTable.ResolveString(145790626) + ValueConverter.Int(dataRow[StringTable.ResolveString(143184754)]) + StringTable.ResolveString(145790652) + ValueConverter.Str(dataRow[StringTable.ResolveString(146425110)]);
                                        message2 = StringTable.ResolveString(145790181);
                                    }
                                }
                                else if (moduleName == StringTable.ResolveString(143361552))
                                {
                                    if (tableName == StringTable.ResolveString(145796134))
                                    {
                                        // Action 867 is tried first and 868 is the fallback. The
                                        // row is skipped only when both fail, and the id that
                                        // passed goes into message2.
                                        menuActionId = 867;
                                        if (!IsValidMenuItem(menuActionId))
                                        {
                                            menuActionId = 868;
                                            if (!IsValidMenuItem(menuActionId))
                                                continue;
                                        }

                                        messageTitle = StringTable.ResolveString(145790171);
                                        dataType = StringTable.ResolveString(145790126);
                                        notifyClass = StringTable.ResolveString(145795859);

                                        employeeName = ValueConverter.Str(dataRow[StringTable.ResolveString(145796071)]).Trim() + StringTable.ResolveString(145796084) + ValueConverter.Str(dataRow[StringTable.ResolveString(145796088)]) + StringTable.ResolveString(145796041);
                                        receivedBy = StringTable.ResolveString(145796059);

                                        // The message shows a text column and two dates, both
                                        // formatted with the same resolved format. It is produced
                                        // only for the compared status.
                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                            notifyMessage = employeeName + StringTable.ResolveString(145796012) + ValueConverter.Str(dataRow[StringTable.ResolveString(143373069)]) + StringTable.ResolveString(145790095) + ValueConverter.Date(dataRow[StringTable.ResolveString(143373187)]).ToString(StringTable.ResolveString(143280049)) + StringTable.ResolveString(145789801) + ValueConverter.Date(dataRow[StringTable.ResolveString(143372907)]).ToString(StringTable.ResolveString(143280049)) + StringTable.ResolveString(143331888);

                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143389321))
                                            message1 = StringTable.ResolveString(145789817) + ValueConverter.Int(dataRow[StringTable.ResolveString(143544455)]) + StringTable.ResolveString(145786896) + ValueConverter.Int(dataRow[StringTable.ResolveString(143334944)]) + StringTable.ResolveString(145787126) + ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) + StringTable.ResolveString(145787085) + ValueConverter.Int(dataRow[StringTable.ResolveString(143387908)]) + StringTable.ResolveString(145787096) + ValueConverter.Int(dataRow[StringTable.ResolveString(145681358)]) + StringTable.ResolveString(145787061) + ValueConverter.Int(dataRow[StringTable.ResolveString(143267790)]) + StringTable.ResolveString(145789742);

                                        message2 = StringTable.ResolveString(145789703) + menuActionId + StringTable.ResolveString(145795383);
                                    }
                                    else if (tableName == StringTable.ResolveString(145795499))
                                    {
                                        menuActionId = 866;
                                        if (!IsValidMenuItem(menuActionId))
                                            continue;

                                        messageTitle = StringTable.ResolveString(145790171);
                                        dataType = StringTable.ResolveString(143228829);
                                        notifyClass = StringTable.ResolveString(145795474);

                                        if (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) || ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143184715))
                                        {
                                            receivedBy = ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143280111) : StringTable.ResolveString(143279899);
                                            // As in the other modules' second tables, only the two
                                            // compared statuses produce text, and both dates are
                                            // included.
                                            notifyMessage = ValueConverter.Str(dataRow[StringTable.ResolveString(143373069)]) + StringTable.ResolveString(145789940) + ValueConverter.Date(dataRow[StringTable.ResolveString(143373187)]).ToString(StringTable.ResolveString(143280049)) + StringTable.ResolveString(145789801) + ValueConverter.Date(dataRow[StringTable.ResolveString(143372907)]).ToString(StringTable.ResolveString(143280049)) + StringTable.ResolveString(145789902) + (ValueConverter.Str(dataRow[StringTable.ResolveString(143376605)]) == StringTable.ResolveString(143384769) ? StringTable.ResolveString(143385478) : StringTable.ResolveString(145795191));
                                        }

                                        message1 = StringTable.ResolveString(145789912) + menuActionId + StringTable.ResolveString(145795135) + ValueConverter.Int(dataRow[StringTable.ResolveString(143544455)]) + StringTable.ResolveString(145790966);
                                        message2 = StringTable.ResolveString(145789703) + menuActionId + StringTable.ResolveString(145790935);
                                    }
                                }
                            }
                            catch
                            {
                                // Clearing the text lets the test below drop the row. Other values
                                // may keep what the branch set, but they are not used for a
                                // dropped row and are reset for the next one.
                                notifyMessage = string.Empty;
                            }

                            // Every path that yields no text ends here: an unmatched module,
                            // table, status or type, an unmet condition, or an exception.
                            if (notifyMessage == string.Empty)
                                continue;

                            // When the integer column exceeds 1 and the branch set method, the
                            // entry shows method as its text, the resolved receivedBy value, and
                            // message2 in the message1 slot. For example, value 3 with method set
                            // gives 3 plus the suffix as the text. Value 1 keeps the per-record
                            // text. message2 still fills its own slot as well.
                            if (ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]) > 1 && method != string.Empty)
                            {
                                receivedBy = StringTable.ResolveString(143280125);
                                notifyMessage = method;
                                message1 = message2;
                            }

                            // The entry is formatted from a resolved template with ten arguments,
                            // {0} to {9}. The first nine are JSEncoded strings and the last is the
                            // raw integer column. The date is empty when its year is below 100,
                            // which covers the year-1 initial value; otherwise it uses the
                            // resolved date format.
                            string entry = string.Format(StringTable.ResolveString(145789825),
                                ValueConverter.JSEncode(notifyMessage),
                                ValueConverter.JSEncode(message1),
                                ValueConverter.JSEncode(receivedBy),
                                ValueConverter.JSEncode(originalDate.Year < 100 ? string.Empty : originalDate.ToString(StringTable.ResolveString(143280049))),
                                ValueConverter.JSEncode(caption),
                                ValueConverter.JSEncode(messageTitle),
                                ValueConverter.JSEncode(notifyClass),
                                ValueConverter.JSEncode(dataType),
                                ValueConverter.JSEncode(message2),
                                ValueConverter.Int(dataRow[StringTable.ResolveString(145796194)]));
                            // The encoded entry is wrapped in resolved strings, with sender placed
                            // between the closing pieces as it stands.
                            entry = StringTable.ResolveString(143287850) + entry + StringTable.ResolveString(145789489) + sender + StringTable.ResolveString(145789447);
                            // Each entry is followed by the resolved separator. Any of it left at
                            // the end is trimmed off on return.
                            resultString += entry + StringTable.ResolveString(143288297);
                        }
                    }
                }

                // Birthday notification
                MDIMain mdiMain = new MDIMain();
                // The web method is static, so a new page instance is created just to call the
                // instance method LoadEmployeeBirthDay with the caller's empID and companyID.
                string birthday = mdiMain.LoadEmployeeBirthDay(empID, companyID);
                // Only an exact match with the resolved value adds the birthday entry. Any other
                // result adds nothing.
                if (birthday == StringTable.ResolveString(143284452))
                {
                    string title = StringTable.ResolveString(145789454);
                    string type = StringTable.ResolveString(145789454);
                    string birthdayClass = StringTable.ResolveString(145795859);
                    string cbo = StringTable.ResolveString(145789471);

                    // Built with the same template as the row entries. The text, receivedBy,
                    // caption and dataType come from resolved strings, the date is today, both
                    // message fields are empty, and the last field is 0.
                    string vac = string.Format(StringTable.ResolveString(145789825), ValueConverter.JSEncode(cbo), ValueConverter.JSEncode(string.Empty), ValueConverter.JSEncode(StringTable.ResolveString(145789674)), ValueConverter.JSEncode(System.DateTime.Now.ToString(StringTable.ResolveString(143280049))),
                        ValueConverter.JSEncode(StringTable.ResolveString(145789454)), ValueConverter.JSEncode(title), ValueConverter.JSEncode(birthdayClass), ValueConverter.JSEncode(type), ValueConverter.JSEncode(string.Empty), 0);
                    // Wrapped like row entries but with a different closing string and no sender.
                    // It is always appended after all table entries.
                    vac = StringTable.ResolveString(143287850) + vac + StringTable.ResolveString(145789635);
                    resultString += vac + StringTable.ResolveString(143288297);
                }
            }
            catch { }

            // Trim removes spaces and commas from both ends of the accumulated text, including any
            // left by the final separator. The result is wrapped in the resolved prefix and
            // suffix, so with no entries the wrapper surrounds an empty string.
            resultSet[1] = StringTable.ResolveString(143289684) + resultString.Trim(' ', ',') + StringTable.ResolveString(143289900);

            return resultSet;
        }
    }
}
