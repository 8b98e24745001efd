/*
 * Builds and runs SQL for a set of data requests behind the IDao interface. Each method acts only
 * on a HybridDictionary of named values and returns null or 0 for any other argument type. A mode
 * value stored under StringTable.jj(143289925) picks the branch. The branch concatenates
 * StringTable.jj fragments, the ReportConstants.GetCompanyIDSql prefix, Users.CompanyID and
 * converted dictionary values into one command text, and sends it to the single dataTier field.
 * That often follows a scalar lookup whose result picks further fragments through a nine-way
 * status mapping. The batch branch of UpdateData also writes its results back into the caller's
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Collections.Specialized;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Every IDao member is implemented explicitly, so callers reach these methods only through an
    /// IDao reference, not through a TransferPromotion variable; the class declares no field other
    /// than dataTier.
    /// </summary>
    public class TransferPromotion : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per instance serves every query below; each call assigns errMsg through
        /// its out parameter, so after a method that runs several statements errMsg reflects only
        /// the last call.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public TransferPromotion()
        { 
        }

        /// <summary>
        /// Returns a table for one of five modes; a dictionary whose mode matches none of them
        /// leaves strSQL empty and still passes that empty text to ExecuteDataTable, while any
        /// other argument type returns null without a database call.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybTable = (System.Collections.Specialized.HybridDictionary)obj;
                // This mode is the company prefix followed by one fixed fragment, with no
                // dictionary values spliced in.
                if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144996907))
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);
                    strSQL += StringTable.jj(144996869);
                }
                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144997006))
                {
                    // Unlike the other modes this query has no GetCompanyIDSql prefix; it ends
                    // with Users.CompanyID itself, appended without StrDBSafe.
                    strSQL = StringTable.jj(144997018) + Users.CompanyID;
                }
                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144996374))
                {
                    strSQL = string.Empty;
                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);
                    strSQL += StringTable.jj(144996586);
                    // The value under StringTable.jj(143282841) is appended unconditionally in
                    // this mode, while the extra piece below is added only when its own key holds
                    // a non-empty string.
                    strSQL = strSQL + StringTable.jj(144982958) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]);

                    // With key 144982943 empty the query ends right after the first value; with it
                    // set, its StrDBSafe value wrapped by StringTable.jj(144982636) and
                    // StringTable.jj(143290113) follows.
                    if (ValueConverter.Str(hybTable[StringTable.jj(144982943)]) != string.Empty)
                    {
                        strSQL = strSQL + StringTable.jj(144982636) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982943)]) + StringTable.jj(143290113);
                    }
                }
                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144982572))
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);
                    strSQL += StringTable.jj(144982591);
                    strSQL += StringTable.jj(144982669);
                    // Both values go through ValueConverter.Int, so they enter the text as integer
                    // digits rather than through StrDBSafe; whatever Int yields for unparsable
                    // input ends up in the query.
                    strSQL = strSQL + StringTable.jj(144982283) + ValueConverter.Int(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(144982425) + ValueConverter.Int(hybTable[StringTable.jj(143282841)]) +
                             StringTable.jj(144982089);
                    strSQL += StringTable.jj(144982248);
                }
                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(142718105)) 
                {
                    // In this mode a scalar lookup keyed by the value under
                    // StringTable.jj(144986069) picks which of nine fragments follows the company
                    // prefix.
                    strSQL = string.Empty;
                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);

                    // The lookup runs on the prefix plus fragment 144982192 without extending
                    // strSQL, so only the fragment matched below is added to the prefix.
                    string chkstatuspct = ValueConverter.Str(dataTier.GetExecuteScalar(strSQL + StringTable.jj(144982192) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]), out errMsg));

                    // When the flag under StringTable.jj(144986074) converts to true, the input
                    // value replaces the lookup result; the lookup has already run either way.
                    if (ValueConverter.Bool(hybTable[StringTable.jj(144986074)]))
                    {
                        chkstatuspct = ValueConverter.Str(hybTable[StringTable.jj(144986069)]);
                    }
  
                    // If the status matches none of the nine values, nothing is appended and the
                    // query sent is the bare company prefix. The same nine comparison values recur
                    // in UpdateData, SelectObject and InsertData.
                    if (chkstatuspct == StringTable.jj(143295074))
                        strSQL += StringTable.jj(144986025);
                    else if (chkstatuspct == StringTable.jj(143295089))
                        strSQL += StringTable.jj(144985607);
                    else if (chkstatuspct == StringTable.jj(143295060))
                        strSQL += StringTable.jj(144985446);
                    else if (chkstatuspct == StringTable.jj(143294998))
                        strSQL += StringTable.jj(144985556);
                    else if (chkstatuspct == StringTable.jj(143295033))
                        strSQL += StringTable.jj(144985129);
                    else if (chkstatuspct == StringTable.jj(143295040))
                        strSQL += StringTable.jj(144985242);
                    else if (chkstatuspct == StringTable.jj(143295019))
                        strSQL += StringTable.jj(144985076);
                    else if (chkstatuspct == StringTable.jj(143295014))
                        strSQL += StringTable.jj(144984652);
                    else if (chkstatuspct == StringTable.jj(143009225))
                        strSQL += StringTable.jj(144984797);
                }
                // errMsg from this call replaces whatever the scalar lookup in the status mode
                // set.
                return this.dataTier.ExecuteDataTable(strSQL, out errMsg);
            }

            return null;
        }

        /// <summary>
        /// Three modes each return a count from UpdateDB, except that a positive existence check in
        /// the first returns -1; unknown modes and other argument types return 0, the same value
        /// the batch mode returns when nothing needed notifying.
        /// </summary>
        int IDao.UpdateData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;
            string strUserNotify = string.Empty;
            int Record = 0;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybTable = (System.Collections.Specialized.HybridDictionary)obj;

                // strSQL here is only an existence test run through checkloginexist; the
                // statements actually executed are assembled separately in strUserNotify. The
                // value under StringTable.jj(144982407) is spliced twice into the test.
                if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144984367))
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);
                    strSQL = strSQL + StringTable.jj(144984333) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144984529)]) +
                             StringTable.jj(143159978) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                             StringTable.jj(144984503) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(144984123) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(143290113);

                    if (dataTier.checkloginexist(strSQL, out errMsg))
                    {
                        // The early return happens before any write, so a positive check leaves
                        // the database untouched.
                        return -1;
                    }

                    // The batch starts over from a fresh company prefix rather than extending
                    // strSQL, so none of the test text is executed. It splices the 143282841 value
                    // four times, the 144982407 value six times and the 144984529 value once, all
                    // through StrDBSafe.
                    strUserNotify = ReportConstants.GetCompanyIDSql(hybTable);
                    strUserNotify += StringTable.jj(144984300);
                    strUserNotify = strUserNotify + StringTable.jj(144988011) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) + StringTable.jj(143290841);
                    strUserNotify = strUserNotify + StringTable.jj(144987973) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) + StringTable.jj(143290841);
                    strUserNotify = strUserNotify + StringTable.jj(144987988) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144984529)]) + StringTable.jj(143290841);
                    strUserNotify += StringTable.jj(144987939);
                    strUserNotify += StringTable.jj(144987724);
                    strUserNotify = strUserNotify + StringTable.jj(144987564) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) + StringTable.jj(143290113);
                    strUserNotify = strUserNotify + StringTable.jj(144987525) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) + StringTable.jj(144987347);
                    strUserNotify = strUserNotify + StringTable.jj(144987287) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) + StringTable.jj(144987129);
                    strUserNotify = strUserNotify + StringTable.jj(144987011) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) + StringTable.jj(144986859);
                    strUserNotify = strUserNotify + StringTable.jj(144986876) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                    StringTable.jj(144986556) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                                    StringTable.jj(144986308) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                    StringTable.jj(144986328);
                    strUserNotify += StringTable.jj(144986285);
                    strUserNotify = strUserNotify + StringTable.jj(144990029) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) + StringTable.jj(143290841);

                    // The UpdateDB count is returned as is; errMsg now reflects this call, not
                    // checkloginexist.
                    Record = dataTier.UpdateDB(strUserNotify, out errMsg);  
                    return Record;
                }

                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144989963))
                {
                    // When the value under StringTable.jj(144990185) converts to 1, one short
                    // statement is built with no company prefix, from the 143387864 text and the
                    // 144989792 number; any other value takes the long branch below.
                    if (ValueConverter.Int(hybTable[StringTable.jj(144990185)]) == 1)
                    {
                        strUserNotify = strUserNotify + StringTable.jj(144990206) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143387864)]) +
                            StringTable.jj(144990138) + ValueConverter.Int(hybTable[StringTable.jj(144989792)]);
                    }
                    else
                    {
                        strUserNotify = ReportConstants.GetCompanyIDSql(hybTable);
                        // A second copy of the prefix is kept so the status lookup further down
                        // runs on the prefix alone instead of on the growing batch.
                        string strCompanyID = ReportConstants.GetCompanyIDSql(hybTable);
                        strUserNotify += StringTable.jj(144989813);
                        strUserNotify = strUserNotify + StringTable.jj(144988011) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) + StringTable.jj(143290841);
                        strUserNotify = strUserNotify + StringTable.jj(144987973) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144989792)]) + StringTable.jj(143290841);
                        strUserNotify = strUserNotify + StringTable.jj(144987988) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]) + StringTable.jj(143290841);
                        strUserNotify += StringTable.jj(144987939);
                        strUserNotify += StringTable.jj(144987724);
                        strUserNotify = strUserNotify + StringTable.jj(144987564) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144989792)]) + StringTable.jj(143290113);
                        strUserNotify = strUserNotify + StringTable.jj(144987525) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144989792)]) + StringTable.jj(144987347);
                        strUserNotify = strUserNotify + StringTable.jj(144989936) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144989792)]) + StringTable.jj(144987129);
                        strUserNotify = strUserNotify + StringTable.jj(144987011) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) + StringTable.jj(144986859);

                        // Users.CompanyID is inserted three times directly beside the StrDBSafe
                        // values, so this piece depends on Users.CompanyID rather than on the
                        // dictionary for the company.
                        strUserNotify = strUserNotify + StringTable.jj(144989534) + Users.CompanyID +
                                        StringTable.jj(144989646) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                        StringTable.jj(144989192) + Users.CompanyID +
                                        StringTable.jj(144989434) + Users.CompanyID +
                                        StringTable.jj(144989005) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144989792)]) +
                                        StringTable.jj(144986308) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                        StringTable.jj(144986328);
                        strUserNotify += StringTable.jj(144988975);

                        // Eight dictionary values go in here in the key order 143282841,
                        // 144986069, 144988745, 144988721, 144988896, 145115137, 143387864,
                        // 144989792; reordering them changes which value lands between which
                        // fragments.
                        strUserNotify = strUserNotify + StringTable.jj(144989123) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                        StringTable.jj(144989078) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]) +
                                        StringTable.jj(144988784) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988745)]) +
                                        StringTable.jj(144988762) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988721)]) +
                                        StringTable.jj(144988672) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988896)]) +
                                        StringTable.jj(144988914) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(145115137)]) +
                                        StringTable.jj(144988890) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143387864)]) +
                                        StringTable.jj(144988804) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144989792)]);

                        // The status lookup uses the same fragment 144982192 as SelectData, fed by
                        // the value under StringTable.jj(144986069).
                        string StatusPCT = ValueConverter.Str(dataTier.GetExecuteScalar(strCompanyID + StringTable.jj(144982192) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]), out errMsg));

                        // EmpLevel stays empty when the status matches none of the nine values,
                        // and that empty text is still spliced into the two pieces below. These
                        // value pairs match the chains in the batch mode, SelectObject and
                        // InsertData, so a change to one mapping needs the same change in all
                        // four.
                        string EmpLevel = string.Empty;
                        if (StatusPCT == StringTable.jj(143295074))
                            EmpLevel = StringTable.jj(143266708);
                        else if (StatusPCT == StringTable.jj(143295089))
                            EmpLevel = StringTable.jj(143295152);
                        else if (StatusPCT == StringTable.jj(143295060))
                            EmpLevel = StringTable.jj(143295119);
                        else if (StatusPCT == StringTable.jj(143294998))
                            EmpLevel = StringTable.jj(143294788);
                        else if (StatusPCT == StringTable.jj(143295033))
                            EmpLevel = StringTable.jj(143294801);
                        else if (StatusPCT == StringTable.jj(143295040))
                            EmpLevel = StringTable.jj(143266428);
                        else if (StatusPCT == StringTable.jj(143295019))
                            EmpLevel = StringTable.jj(143294821);
                        else if (StatusPCT == StringTable.jj(143295014))
                            EmpLevel = StringTable.jj(143294839);
                        else if (StatusPCT == StringTable.jj(143009225))
                            EmpLevel = StringTable.jj(144977788);

                        strUserNotify = strUserNotify + StringTable.jj(144214296) + EmpLevel +
                                        StringTable.jj(143286638) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988721)]) +
                                        StringTable.jj(144988515) + Users.CompanyID +
                                        StringTable.jj(143286099) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                        StringTable.jj(143290841);

                        // This piece reuses EmpLevel and the 144988721 value and inserts
                        // Users.CompanyID twice more.
                        strUserNotify = strUserNotify + StringTable.jj(143264131) + EmpLevel +
                                        StringTable.jj(143286638) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988721)]) +
                                        StringTable.jj(144063207) + Users.CompanyID +
                                        StringTable.jj(144988487) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                        StringTable.jj(144988550) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(145115137)]) +
                                        StringTable.jj(144988266) + Users.CompanyID +
                                        StringTable.jj(143160063) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                                        StringTable.jj(143290841);

                        // Drops the last character, which is the final character of the
                        // StringTable.jj(143290841) value appended just above; changing that
                        // ending fragment changes what is cut. The length check keeps Substring
                        // from getting a length of -1 on an empty string, which would throw.
                        if (strUserNotify.Length > 0)
                        {
                            strUserNotify = strUserNotify.Substring(0, strUserNotify.Length - 1);
                        }
                    }
                    // Both branches end here; in the short branch no trailing character is
                    // trimmed.
                    Record = dataTier.UpdateDB(strUserNotify, out errMsg);
                    return Record;
                    
                }
                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144988247))
                {
                    // In batch mode, for every positive level code and every entry of the
                    // dictionary under StringTable.jj(144988166), the code adds either a target
                    // piece alone or a target piece plus notification statements. dicInfo
                    // collects, per status value, the levels that needed notifying.
                    Dictionary<string, string> dicInfo = new Dictionary<string, string>();
                    
                    // Level codes and years are comma-separated lists matched by position:
                    // arrYear[i] is read for arrLevelCode[i], so the years list needs at least as
                    // many items as the codes that reach an append, or the array access throws.
                    string[] arrLevelCode = ValueConverter.Str(hybTable[StringTable.jj(143273009)]).Split(',');
                    string[] arrYear = ValueConverter.Str(hybTable[StringTable.jj(144988208)]).Split(',');
                    // This is a direct cast, so the stored object must be a Dictionary<int,
                    // string>; a null value passes the cast but makes the foreach below throw.
                    Dictionary<int, string> htbl = (Dictionary<int, string>)hybTable[StringTable.jj(144988166)];
                    // IsNotify gates the single UpdateDB call at the end; strTargetSQL is not
                    // executed in this method and is only handed back through the dictionary.
                    bool IsNotify = false;
                    System.Text.StringBuilder strTargetSQL = new System.Text.StringBuilder();
                    System.Text.StringBuilder strNotifySQL = new System.Text.StringBuilder();
                   
                    for (int i = 0; i < arrLevelCode.Length; i++)
                    {
                        // Codes that convert to zero or below are skipped, so with "3,0,5" only
                        // positions 0 and 2 do work and arrYear[1] is never read.
                        int Lv = ValueConverter.Int(arrLevelCode[i]);
                        if (Lv > 0)
                        {
                            // Each entry costs two scalar queries, plus a third when its date is
                            // past the looked-up one; two active levels and three entries make
                            // twelve to eighteen round trips.
                            foreach (KeyValuePair<int, string> keysl in htbl)
                            {
                                int keyID = keysl.Key;

                                // The separator array holds '$' three times, which acts like the
                                // single character '$': the text splits at every '$' and
                                // RemoveEmptyEntries drops the empty pieces between adjacent ones.
                                // So "A$$$B$$$7$$$S" yields A, B, 7, S, but an empty field
                                // vanishes and shifts later indexes, and a '$' inside a value
                                // splits it.
                                string[] getSL = keysl.Value.Split(new char[] { '$', '$', '$' }, StringSplitOptions.RemoveEmptyEntries);
                                // Index 4 is optional, but indexes 0 to 3 are required, since
                                // getSL[3] throws when fewer than four pieces remain.
                                string KPINote = getSL.Length > 4 ? getSL[4] : string.Empty;
                                int KPIID = ValueConverter.Int(getSL[2]);
                                string strSL = getSL[3];
 
                                // The mi query combines the level, the entry key and
                                // Users.CompanyID, and its scalar is converted to the nullable
                                // date ms.
                                string mi = StringTable.jj(144988179) + Lv + StringTable.jj(144975732) + keyID + StringTable.jj(144975676) + Users.CompanyID + StringTable.jj(144975858);
                                DateTime? ms = ValueConverter.Date(dataTier.GetExecuteScalar(mi, out errMsg));

                                // ns is the string result of a second lookup by entry key; it
                                // later goes into the target pieces, drives the nine-way mapping
                                // and keys dicInfo.
                                string ns = ValueConverter.Str(dataTier.GetExecuteScalar(StringTable.jj(144975749) + Users.CompanyID + StringTable.jj(144413908) + Users.CompanyID + StringTable.jj(144975588) + keyID, out errMsg));

                                // Takes the text before the first space of field 1 and strips
                                // single quotes from both ends, so a quoted value holding a date
                                // and a time keeps only the date part for conversion.
                                DateTime fld = ValueConverter.Date(getSL[1].Split(' ')[0].Trim(new char[] { '\'' }));

                                // ms is nullable, and a lifted comparison with null is false, so
                                // when ms is null the entry takes the else branch.
                                if (fld <= ms) 
                                {
                                    // An entry dated on or before ms adds only a target piece
                                    // holding the year, ns and ms formatted with the
                                    // StringTable.jj(143280049) pattern.
                                    strTargetSQL.Append(StringTable.jj(143284661) + ValueConverter.StrDBSafe(arrYear[i]) + StringTable.jj(143284634) + ns + StringTable.jj(144975554) + ValueConverter.Date(ms).ToString(StringTable.jj(143280049)) + StringTable.jj(144975544));
                                }
                                else
                                {  
                                    // This is set before the inner check, so UpdateDB runs once
                                    // any entry reaches this branch, even if every such entry
                                    // matched below and strNotifySQL is still empty.
                                    IsNotify = true;

                                    // This is the same nine-way status mapping as in the other
                                    // methods; on stays empty for an unmatched ns.
                                    string on = string.Empty;
                                    if (ns == StringTable.jj(143295074))
                                        on = StringTable.jj(143266708);
                                    else if (ns == StringTable.jj(143295089))
                                        on = StringTable.jj(143295152);
                                    else if (ns == StringTable.jj(143295060))
                                        on = StringTable.jj(143295119);
                                    else if (ns == StringTable.jj(143294998))
                                        on = StringTable.jj(143294788);
                                    else if (ns == StringTable.jj(143295033))
                                        on = StringTable.jj(143294801);
                                    else if (ns == StringTable.jj(143295040))
                                        on = StringTable.jj(143266428);
                                    else if (ns == StringTable.jj(143295019))
                                        on = StringTable.jj(143294821);
                                    else if (ns == StringTable.jj(143295014))
                                        on = StringTable.jj(143294839);
                                    else if (ns == StringTable.jj(143009225))
                                        on = StringTable.jj(144977788);

                                    // The scalar keyed by on, Lv and Users.CompanyID is compared
                                    // with field 2 as an integer, the same number held in KPIID. A
                                    // match adds only a target piece with a fixed tail, and any
                                    // difference adds the notification statements.
                                    int or = ValueConverter.Int(dataTier.GetExecuteScalar(StringTable.jj(142719578) + on + StringTable.jj(144975498) + Lv + StringTable.jj(143310428) + Users.CompanyID, out errMsg));
                                    if (or == ValueConverter.Int(getSL[2]))
                                    {
                                        strTargetSQL.Append(StringTable.jj(143284661) + ValueConverter.StrDBSafe(arrYear[i]) + StringTable.jj(143284634) + ns + StringTable.jj(144975227));
                                    }
                                    else
                                    {
                                        // Values go in the order company, level, key, or, KPIID,
                                        // field 0, field 1, then the note. Field 1 is appended as
                                        // received, including any quotes that the date parse above
                                        // trimmed off.
                                        strNotifySQL.Append(StringTable.jj(144975166) + Users.CompanyID +
                                            StringTable.jj(143288297) + Lv +
                                            StringTable.jj(143288297) + keyID +
                                            StringTable.jj(143288297) + or +
                                            StringTable.jj(143288297) + KPIID +
                                            StringTable.jj(143288297) + ValueConverter.StrDBSafe(getSL[0]) +
                                            StringTable.jj(143288297) + getSL[1] +
                                            StringTable.jj(143282692) + ValueConverter.StrDBSafe(KPINote) +
                                            StringTable.jj(143287719));
                                        // These two pieces use the same fragments, 144974953 and
                                        // 144974921 joined by 143286638, as InsertData, with on
                                        // and KPIID in place of EmpLevel and the input value.
                                        strNotifySQL.Append(StringTable.jj(144974953) + on + StringTable.jj(143286638) + KPIID + StringTable.jj(144348152) + Users.CompanyID + StringTable.jj(143286099) + Lv + StringTable.jj(143290841));
                                        strNotifySQL.Append(StringTable.jj(144974921) + on + StringTable.jj(143286638) + KPIID);

                                        string pb = string.Empty;
                                        // The fifteen extra fragments are added only for the
                                        // status StringTable.jj(143295040), and they are the same
                                        // list InsertData adds for that status, so edit both
                                        // together.
                                        if (ns == StringTable.jj(143295040))
                                        {
                                            pb = StringTable.jj(144974890);
                                            pb += StringTable.jj(144975009);
                                            pb += StringTable.jj(144974689);
                                            pb += StringTable.jj(144974624);
                                            pb += StringTable.jj(144974618);
                                            pb += StringTable.jj(144974812);
                                            pb += StringTable.jj(144974742);
                                            pb += StringTable.jj(144974408);
                                            pb += StringTable.jj(144974372);
                                            pb += StringTable.jj(144974363);
                                            pb += StringTable.jj(144974546);
                                            pb += StringTable.jj(144974476);
                                            pb += StringTable.jj(144974206);
                                            pb += StringTable.jj(144974120);
                                            pb += StringTable.jj(144974106);
                                        }
                                        // pb is empty for every other status, leaving only the
                                        // closing fragment 144974327.
                                        strNotifySQL.Append(pb + StringTable.jj(144974327));
                                        // Field 1 is appended as received here too, along with the
                                        // level and Users.CompanyID twice.
                                        strNotifySQL.Append(StringTable.jj(144668870) + Users.CompanyID + StringTable.jj(143159978) + Lv + StringTable.jj(145738204) + Users.CompanyID + StringTable.jj(144973946) + getSL[1] + StringTable.jj(143290360));

                                        // Unlike the other two target pieces, this one carries
                                        // strSL, field 3 of the entry.
                                        strTargetSQL.Append(StringTable.jj(143284661) + ValueConverter.StrDBSafe(arrYear[i]) + StringTable.jj(143284634) + ns + StringTable.jj(144973918) + ValueConverter.StrDBSafe(strSL) + StringTable.jj(144975544));

                                        // Levels are joined per ns with the
                                        // StringTable.jj(143288297) text. A level reached by two
                                        // entries is listed twice, so levels 2, 2 and 5 under one
                                        // ns give "2", separator, "2", separator, "5".
                                        if (dicInfo.ContainsKey(ns))
                                        {
                                            dicInfo[ns] = dicInfo[ns] + StringTable.jj(143288297) + ValueConverter.Str(Lv);
                                        }
                                        else
                                        {
                                            dicInfo[ns] = ValueConverter.Str(Lv);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Both outputs are stored in the caller's dictionary before UpdateDB runs,
                    // whatever it returns, and the target text is wrapped even when no entry added
                    // anything.
                    hybTable[StringTable.jj(144973832)] = dicInfo;
                    hybTable[StringTable.jj(144973848)] = StringTable.jj(144974050) + strTargetSQL.ToString() + StringTable.jj(143284274);
                  
                    if (IsNotify)
                    {
                        return dataTier.UpdateDB(strNotifySQL.ToString(), out errMsg);
                    }

                    // 0 here means no entry reached the notify branch; the UpdateDB count is
                    // returned only when IsNotify is set.
                    return 0;
                }
            }
            // This is also reached for an unrecognised mode, so a 0 does not tell the caller which
            // case occurred.
            return 0;
        }
        /// <summary>
        /// Returns one scalar for two modes; an unmatched mode sends an empty strSQL to
        /// GetExecuteScalar, and a non-dictionary argument returns null.
        /// </summary>
        object IDao.SelectObject(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybTable = (System.Collections.Specialized.HybridDictionary)obj;
                // The lookup result replaces chklevel, which briefly held the prefix. The mapped
                // EmpLevel then goes into the real query with the 143282841 value, and EmpLevel is
                // empty when no status matches.
                if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144973979))
                {
                    string chklevel = string.Empty;
                    chklevel = ReportConstants.GetCompanyIDSql(hybTable);
                    chklevel = ValueConverter.Str(dataTier.GetExecuteScalar(chklevel + StringTable.jj(144982192) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]), out errMsg));

                    string EmpLevel = string.Empty;
                    if (chklevel == StringTable.jj(143295074))
                        EmpLevel = StringTable.jj(143266708);
                    else if (chklevel == StringTable.jj(143295089))
                        EmpLevel = StringTable.jj(143295152);
                    else if (chklevel == StringTable.jj(143295060))
                        EmpLevel = StringTable.jj(143295119);
                    else if (chklevel == StringTable.jj(143294998))
                        EmpLevel = StringTable.jj(143294788);
                    else if (chklevel == StringTable.jj(143295033))
                        EmpLevel = StringTable.jj(143294801);
                    else if (chklevel == StringTable.jj(143295040))
                        EmpLevel = StringTable.jj(143266428);
                    else if (chklevel == StringTable.jj(143295019))
                        EmpLevel = StringTable.jj(143294821);
                    else if (chklevel == StringTable.jj(143295014))
                        EmpLevel = StringTable.jj(143294839);
                    else if (chklevel == StringTable.jj(143009225))
                        EmpLevel = StringTable.jj(144977788);

                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);
                    strSQL = strSQL + StringTable.jj(142719942) + EmpLevel + StringTable.jj(144977740) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]);
                }
                else if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144984367))
                {
                    // This mode shares its value with UpdateData's existence test. It splices the
                    // 144982407 value three times and Users.CompanyID twice, with no
                    // GetCompanyIDSql prefix.
                    strSQL = StringTable.jj(144977687) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(143142616) + Users.CompanyID +
                             StringTable.jj(144977525) + Users.CompanyID +
                             StringTable.jj(144977632) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(144984123) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(143290113);
                }
                // The object from GetExecuteScalar is returned without conversion.
                return dataTier.GetExecuteScalar(strSQL, out errMsg);
            }

            return null;
        }

        /// <summary>
        /// There is no mode check, so every HybridDictionary runs the whole batch. The result is
        /// the batch's scalar converted with ValueConverter.Int, not an affected-row count.
        /// </summary>
        int IDao.InsertData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;
            int Record = 0;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybTable = (System.Collections.Specialized.HybridDictionary)obj;

                // The prefix is kept in strCompanyID so the status lookup below runs on it alone
                // rather than on the batch being built.
                string strCompanyID = ReportConstants.GetCompanyIDSql(hybTable);
                strSQL += strCompanyID;
                // Seven values go in the key order 143282841, 144986069, 144988745, 144988721,
                // 144988896, 145115137, 143387864, separated by StringTable.jj(143288297) except
                // before the last, which follows 143282692.
                strSQL = strSQL + StringTable.jj(144977613) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                         StringTable.jj(143288297) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]) +
                         StringTable.jj(143288297) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988745)]) +
                         StringTable.jj(143288297) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988721)]) +
                         StringTable.jj(143288297) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988896)]) +
                         StringTable.jj(143288297) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(145115137)]) +
                         StringTable.jj(143282692) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143387864)]) +
                         StringTable.jj(143388122);

                string StatusPCT = ValueConverter.Str(dataTier.GetExecuteScalar(strCompanyID + StringTable.jj(144982192) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144986069)]), out errMsg));

                // This is the same nine-way mapping as in UpdateData and SelectObject; an
                // unmatched status leaves EmpLevel empty.
                string EmpLevel = string.Empty;
                if (StatusPCT == StringTable.jj(143295074))
                {
                    EmpLevel = StringTable.jj(143266708);
                }
                else if (StatusPCT == StringTable.jj(143295089))
                {
                    EmpLevel = StringTable.jj(143295152);
                }
                else if (StatusPCT == StringTable.jj(143295060))
                {
                    EmpLevel = StringTable.jj(143295119);
                }
                else if (StatusPCT == StringTable.jj(143294998))
                {
                    EmpLevel = StringTable.jj(143294788);
                }
                else if (StatusPCT == StringTable.jj(143295033))
                {
                    EmpLevel = StringTable.jj(143294801);
                }
                else if (StatusPCT == StringTable.jj(143295040))
                {
                    EmpLevel = StringTable.jj(143266428);
                }
                else if (StatusPCT == StringTable.jj(143295019))
                {
                    EmpLevel = StringTable.jj(143294821);
                }
                else if (StatusPCT == StringTable.jj(143295014))
                {
                    EmpLevel = StringTable.jj(143294839);
                }
                else if (StatusPCT == StringTable.jj(143009225))
                {
                    EmpLevel = StringTable.jj(144977788);
                }

                // EmpLevel and the 144988721 value enter through the same fragments the batch mode
                // of UpdateData uses for on and KPIID.
                strSQL = strSQL + StringTable.jj(144974953) + EmpLevel +
                         StringTable.jj(143286638) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988721)]) +
                         StringTable.jj(144977207) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                         StringTable.jj(143290841);
                strSQL = strSQL + StringTable.jj(144974921) + EmpLevel +
                         StringTable.jj(143286638) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144988721)]);

                string strExtra = string.Empty;
                // The fifteen-fragment extra text is added only when the status equals
                // StringTable.jj(143295040); otherwise strExtra stays empty and only the 144977388
                // fragment follows.
                if (StatusPCT == StringTable.jj(143295040))
                {
                    strExtra = StringTable.jj(144974890);
                    strExtra += StringTable.jj(144975009);
                    strExtra += StringTable.jj(144974689);
                    strExtra += StringTable.jj(144974624);
                    strExtra += StringTable.jj(144974618);
                    strExtra += StringTable.jj(144974812);
                    strExtra += StringTable.jj(144974742);
                    strExtra += StringTable.jj(144974408);
                    strExtra += StringTable.jj(144974372);
                    strExtra += StringTable.jj(144974363);
                    strExtra += StringTable.jj(144974546);
                    strExtra += StringTable.jj(144974476);
                    strExtra += StringTable.jj(144974206);
                    strExtra += StringTable.jj(144974120);
                    strExtra += StringTable.jj(144974106);
                }
                strSQL = strSQL + strExtra + StringTable.jj(144977388);

                // The 143282841 value is spliced twice and the 145115137 value once before the
                // closing fragment 144976656.
                strSQL = strSQL + StringTable.jj(144977021) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                         StringTable.jj(144976954) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]) +
                         StringTable.jj(144976760) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(145115137)]) +
                         StringTable.jj(143290113);
                strSQL += StringTable.jj(144976656);

                // The scalar from GetExecuteScalar is converted with ValueConverter.Int and
                // returned, and errMsg reflects this call rather than the status lookup.
                Record = ValueConverter.Int(dataTier.GetExecuteScalar(strSQL, out errMsg));  
                return Record;
            }
            return 0;
        }
        /// <summary>
        /// Only mode StringTable.jj(144976874) runs a query; any other mode or argument type
        /// returns null without a database call, unlike SelectData and SelectObject.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string strSQL = string.Empty;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hybTable = (System.Collections.Specialized.HybridDictionary)obj;

                if (ValueConverter.Str(hybTable[StringTable.jj(143289925)]) == StringTable.jj(144976874))
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hybTable);
                    // The 144982407 value appears four times and the 143282841 value once, all
                    // through StrDBSafe.
                    strSQL = strSQL + StringTable.jj(144976846) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]);
                    strSQL = strSQL + StringTable.jj(144976478) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(144976560) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(144984123) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(144982407)]) +
                             StringTable.jj(144976176) + ValueConverter.StrDBSafe(hybTable[StringTable.jj(143282841)]);
                    return this.dataTier.ExecuteDataSet(strSQL, out errMsg);
                }
            }

            return null;
        }

    }
}
