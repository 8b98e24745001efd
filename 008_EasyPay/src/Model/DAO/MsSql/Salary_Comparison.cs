/*
 * Builds SQL statement text for one data area and runs it through a shared MSDataTier, returning a
 * table, a data set or an integer result. Every IDao method expects a HybridDictionary and picks
 * its branch by comparing the string under one fixed key with a series of fixed values. Each
 * branch joins text from StringTable.ResolveString with caller values and Users.CompanyID. When
 * the argument is not a HybridDictionary, or no branch matches, the select methods return null and
 * the others return 0. The largest SelectData branch walks three caller-supplied tables (members,
 * their memberships and a list of MemIni rows) and builds one long statement from per-member and
 * per-row pieces.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Mail;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so they can only be called through an IDao
    /// reference, never on a Salary_Comparison variable. Every method follows the same pattern:
    /// type-test the argument, compare one dictionary entry against fixed values to pick a branch,
    /// build the SQL text, then make a single call on dataTier.
    /// </summary>
    public class Salary_Comparison : BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier per DAO instance, shared by every method here. Each call hands it
        /// complete SQL text and gets error text back through the out parameter, so no connection
        /// or transaction state is threaded between methods in this class.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #region SelectData
        /// <summary>
        /// Each else-if re-reads and re-converts the same selector entry, and the first branch
        /// whose fixed value matches wins. C# string == is an ordinal, case-sensitive comparison,
        /// so a selector differing only in case matches no branch and the method returns null.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string disErrMsg)
        {
            // Both variables are cleared first, so disErrMsg is assigned on every path, including
            // the null return at the end, as an out parameter requires.
            disErrMsg = string.Empty; string SQL = string.Empty;

            // Any other argument type skips every branch and reaches the null return at the
            // bottom.
            if (obj is HybridDictionary)
            {
                HybridDictionary p_obj = (HybridDictionary)obj;

                if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                {
                    // Only Users.CompanyID is inserted into this statement, so the result depends
                    // on the signed-in company and on nothing else the caller sends.
                    SQL = StringTable.ResolveString(144948701) + Users.CompanyID + StringTable.ResolveString(143005520);
                    return dataTier.ExecuteDataTable(SQL, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144951326))
                {
                    SQL = StringTable.ResolveString(144948632);
                    SQL = SQL + StringTable.ResolveString(144948419)
                    + StringTable.ResolveString(144948003) + Users.CompanyID + StringTable.ResolveString(144948140) + Users.CompanyID + StringTable.ResolveString(144947713);


                    SQL = SQL + StringTable.ResolveString(144947913) + Users.CompanyID + StringTable.ResolveString(143290841);

                    return dataTier.ExecuteDataTable(SQL, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904467))
                {
                    // SQL is still empty at this point, so the prepend is a plain assignment. The
                    // opening piece from 144858573 is shared with the next branch; this branch
                    // inserts the integer under key 143181333, the next one the integer under
                    // 144954479.
                    SQL = SQL + StringTable.ResolveString(144858573) +
                      ValueConverter.Int(p_obj[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290841);
                    return dataTier.ExecuteDataTable(SQL, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144947571))
                {
                    // Same template as the branch above; only the dictionary key supplying the
                    // integer differs. A change to the shared pieces therefore affects both
                    // branches.
                    SQL = SQL + StringTable.ResolveString(144858573) +
                      ValueConverter.Int(p_obj[StringTable.ResolveString(144954479)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290841);
                    return dataTier.ExecuteDataTable(SQL, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144947533))
                {

                    string cond = string.Empty;
                    // Only the caller's value is lower-cased before the ordinal comparison, so any
                    // capitalisation of that input matches the same fixed value.
                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(144947493)]).ToLower() == StringTable.ResolveString(144947511))
                    {
                        cond = StringTable.ResolveString(144954873) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(143181338)]) + StringTable.ResolveString(143288107);
                    }

                    SQL = StringTable.ResolveString(144081738) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144947493)]) + StringTable.ResolveString(143274813) + cond + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290841);
                    return dataTier.ExecuteDataTable(SQL, out disErrMsg);
                }

                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143188326))
                {
                    DataTable MemList = new DataTable();
                    DataTable Memship = new DataTable();
                    DataTable MemIni = new DataTable();

                    string FrmDate = ValueConverter.Str(p_obj[StringTable.ResolveString(144848088)]);
                    // If the date contains the text from 144848057, every occurrence of the text
                    // from 143394167 is replaced with that from 144848020. String.Replace is
                    // case-sensitive.
                    if (FrmDate.Contains(StringTable.ResolveString(144848057)))
                        FrmDate = FrmDate.Replace(StringTable.ResolveString(143394167), StringTable.ResolveString(144848020));
                    // Repeats the check above, but the containment test now ignores case. The
                    // Replace call itself stays case-sensitive, so only exact-case occurrences of
                    // 143394167 are changed.
                    if (FrmDate.ToLower().Contains(StringTable.ResolveString(144848057).ToLower()))
                        FrmDate = FrmDate.Replace(StringTable.ResolveString(143394167), StringTable.ResolveString(144848020));

                    string SSFType = ValueConverter.Str(p_obj[StringTable.ResolveString(144847620)]);
                    bool ShowComp = ValueConverter.Bool(p_obj[StringTable.ResolveString(144847632)]);
                    string SSFNum = ValueConverter.Str(p_obj[StringTable.ResolveString(144847856)]);
                    string SSFPayPeriod = ValueConverter.Str(p_obj[StringTable.ResolveString(144847822)]);
                    string SSFIssueDate = ValueConverter.Str(p_obj[StringTable.ResolveString(144847777)]);
                    MemList = (DataTable)p_obj[StringTable.ResolveString(143008113)];
                    Memship = (DataTable)p_obj[StringTable.ResolveString(143870764)];
                    MemIni = (DataTable)p_obj[StringTable.ResolveString(144847751)];

                    SQL = string.Empty;
                    // The header opens with the company ID and the period pair taken as integers
                    // from keys 144506018 and 144506034. The same two keys feed the period pieces
                    // of dis, disDept and annunPage further down.
                    SQL = StringTable.ResolveString(144847761) + Users.CompanyID + StringTable.ResolveString(143290841);
                    SQL = SQL + StringTable.ResolveString(144847565) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506018)]) + StringTable.ResolveString(143260871);
                    SQL = SQL + StringTable.ResolveString(144847523) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506034)]) + StringTable.ResolveString(143185442);
                    SQL = SQL + StringTable.ResolveString(144847495);
                    SQL += StringTable.ResolveString(144847515);
                    SQL += StringTable.ResolveString(144847231);
                    SQL += StringTable.ResolveString(144847186);
                    SQL += StringTable.ResolveString(144847158);
                    SQL += StringTable.ResolveString(144847114);
                    SQL += StringTable.ResolveString(144847342);
                    SQL += StringTable.ResolveString(144847299);
                    SQL += StringTable.ResolveString(144847268);
                    SQL += SSFIssueDate;

                    string strEmpID = string.Empty; string MemIniCond = string.Empty; string EmpID = string.Empty;
                    string MemInitials = string.Empty; string strMemTotCols = string.Empty; string selMemIni = string.Empty;
                    string strNSSF = string.Empty; string strContact = string.Empty;
                    string strF_Affliation_Date = string.Empty; string strF_End_Date = string.Empty; string unionissuedon = string.Empty;
                    string strTin = string.Empty;
                    string strEmail = string.Empty; string strCity = string.Empty; string strState = string.Empty;
                    string strZip = string.Empty; string strcounty = string.Empty; string cboSrcUnMem = string.Empty;
                    // strEmpID, strMemTotCols and selMemIni start from fixed prefixes rather than
                    // empty strings, so the per-member pieces are appended after those openings.
                    strEmpID = StringTable.ResolveString(144847289);
                    strMemTotCols = StringTable.ResolveString(144846917);
                    selMemIni = StringTable.ResolveString(144847085);
                    string strMemTotColTitle = string.Empty;

                    // Row order in MemList fixes the order in which member IDs appear in every
                    // accumulator. All lists are built in the same pass, so their member order
                    // always matches.
                    for (int cnt = 0; cnt < MemList.Rows.Count; cnt++)
                    {
                        EmpID = ValueConverter.Str(MemList.Rows[cnt][StringTable.ResolveString(143366488)]);
                        MemIniCond = MemIniCond + StringTable.ResolveString(143282692) + EmpID + StringTable.ResolveString(143288107);

                        strEmpID = strEmpID + StringTable.ResolveString(144847015) + EmpID + StringTable.ResolveString(144847030) + EmpID + StringTable.ResolveString(144846990) + EmpID;
                        strEmpID = strEmpID + StringTable.ResolveString(144850790) + EmpID + StringTable.ResolveString(144850756) + EmpID + StringTable.ResolveString(144850778) + EmpID;

                        strEmpID = strEmpID + StringTable.ResolveString(144850744) + EmpID + StringTable.ResolveString(144850704) + EmpID + StringTable.ResolveString(144850926) + EmpID;
                        strEmpID = strEmpID + StringTable.ResolveString(144850886) + EmpID + StringTable.ResolveString(144850908) + EmpID + StringTable.ResolveString(144850868) + EmpID;

                        strEmpID = strEmpID + StringTable.ResolveString(144850818) + EmpID + StringTable.ResolveString(144850842) + EmpID + StringTable.ResolveString(144850544) + EmpID;
                        strEmpID = strEmpID + StringTable.ResolveString(144850504) + EmpID + StringTable.ResolveString(144847030) + EmpID + StringTable.ResolveString(144846990) + EmpID;
                        strEmpID = strEmpID + StringTable.ResolveString(144850790) + EmpID + StringTable.ResolveString(144850756) + EmpID + StringTable.ResolveString(144850778) + EmpID;
                        strEmpID = strEmpID + StringTable.ResolveString(144850465) + EmpID + StringTable.ResolveString(144850433) + EmpID + StringTable.ResolveString(144850663) + EmpID;
                        strEmpID = strEmpID + StringTable.ResolveString(144850629) + EmpID + StringTable.ResolveString(144850544) + EmpID + StringTable.ResolveString(144850651);

                        strMemTotCols = strMemTotCols + EmpID + StringTable.ResolveString(144850605) + EmpID + StringTable.ResolveString(144850623)
                            + EmpID + StringTable.ResolveString(144850569) + EmpID + StringTable.ResolveString(144850587)
                            + EmpID + StringTable.ResolveString(144850293) + EmpID + StringTable.ResolveString(144850247);
                        selMemIni = selMemIni + EmpID + StringTable.ResolveString(144850263) + EmpID + StringTable.ResolveString(144850267)
                            + EmpID + StringTable.ResolveString(144850223) + EmpID + StringTable.ResolveString(144850227)
                            + EmpID + StringTable.ResolveString(144850183) + EmpID + StringTable.ResolveString(144850651);

                        strNSSF = strNSSF + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(143266477);
                        strContact = strContact + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(143276518);
                        strF_Affliation_Date = strF_Affliation_Date + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(143159611);
                        strF_End_Date = strF_End_Date + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(143159562);
                        unionissuedon = unionissuedon + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(143159781);
                        strTin = strTin + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(143159796);
                        strEmail = strEmail + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(142713610);
                        strCity = strCity + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(142713844);
                        strState = strState + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(142713829);
                        strZip = strZip + StringTable.ResolveString(144850187) + EmpID + StringTable.ResolveString(144850384) + EmpID + StringTable.ResolveString(142713799);

                        // The caller's Memship view is filtered to rows matching this member's
                        // integer from column 143384682. The filter is left on Memship.DefaultView
                        // after the method returns, since it is the caller's table.
                        Memship.DefaultView.RowFilter = StringTable.ResolveString(143266326) + ValueConverter.Int(MemList.Rows[cnt][StringTable.ResolveString(143384682)]);
                        // The loop count comes from the filtered view, so a member with no
                        // matching membership rows adds nothing here.
                        for (int cntMem = 0; cntMem < Memship.DefaultView.Count; cntMem++)
                        {
                            strcounty = strcounty + StringTable.ResolveString(144850069) + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144850384) + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144849900);
                            // The same membership value is appended to strEmpID, strMemTotCols and
                            // selMemIni in one step, keeping the three column lists aligned
                            // one-for-one.
                            strEmpID = strEmpID + StringTable.ResolveString(144849917) + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144849869) + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144849883);
                            strMemTotCols = strMemTotCols + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144849835);
                            selMemIni = selMemIni + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144849793);
                            // A membership value matching the one from 143166905, compared
                            // case-insensitively, adds one more piece to all four lists. The lists
                            // therefore stay the same length relative to each other.
                            if (ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]).ToLower() == StringTable.ResolveString(143166905).ToLower())
                            {
                                strcounty = strcounty + StringTable.ResolveString(144850069) + ValueConverter.Str(Memship.DefaultView[cntMem][StringTable.ResolveString(143366534)]) + StringTable.ResolveString(144849629);
                                strEmpID += StringTable.ResolveString(144849253);
                                strMemTotCols += StringTable.ResolveString(144849233);
                                selMemIni += StringTable.ResolveString(144849204);
                            }
                        }
                    }

                    // The closing piece is appended once, after every member, so it follows the
                    // last member's columns.
                    strMemTotCols += StringTable.ResolveString(143551122);

                    // MemIniCond is only trimmed when at least one member added to it. Trimming
                    // drops exactly one leading character, and with an empty MemList the list
                    // stays empty.
                    if (MemIniCond.Length > 0) MemIniCond = MemIniCond.Substring(1, MemIniCond.Length - 1);
                    // These two lists lose their last character, the tail of the final piece
                    // appended above, before being embedded in amun and strMemTotColTitle.
                    if (strEmpID.Length > 0) strEmpID = strEmpID.Substring(0, strEmpID.Length - 1);
                    if (selMemIni.Length > 0) selMemIni = selMemIni.Substring(0, selMemIni.Length - 1);

                    string F_Initials = string.Empty; string validMem = string.Empty;
                    string grandTotal = string.Empty; string strgrandTotalName = string.Empty;


                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]) != string.Empty)
                    {
                        if (ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]).Trim().StartsWith(StringTable.ResolveString(142719942)))
                        {
                            strgrandTotalName = StringTable.ResolveString(144849164);
                        }
                        else
                            strgrandTotalName = ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]);
                    }
                    else
                        strgrandTotalName = StringTable.ResolveString(143288186);

                    // Each MemIni row yields one block. F_Initials, grandTotal and MemInitials are
                    // rebuilt per row, then appended to strMemTotColTitle. The row value under
                    // column 143263011 is read many times, mostly as a string and in a few places
                    // as an integer.
                    for (int t = 0; t < MemIni.Rows.Count; t++)
                    {
                        // These resets keep one MemIni row's pieces from leaking into the next
                        // row's block. validMem is the same fixed value for every row.
                        MemInitials = string.Empty;
                        // F_Initials holds two pieces, each carrying the row value converted with
                        // ValueConverter.Int and closed by 143290841.
                        F_Initials = StringTable.ResolveString(144849405) + ValueConverter.Int(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(143290841);
                        F_Initials = F_Initials + StringTable.ResolveString(144849360) + ValueConverter.Int(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(143290841);
                        validMem = StringTable.ResolveString(143228136);
                        grandTotal = string.Empty;
                        MemInitials = MemInitials + StringTable.ResolveString(144849332);
                        // The first grandTotal section embeds the whole strNSSF list, then the row
                        // value, then the MemIniCond list with the grand-total name. The following
                        // two lines add the row value inside two more piece pairs.
                        grandTotal = grandTotal + StringTable.ResolveString(144849286) + strNSSF + StringTable.ResolveString(144849307) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]);
                        grandTotal = grandTotal + StringTable.ResolveString(144848990) + MemIniCond + StringTable.ResolveString(144836435) + strgrandTotalName + StringTable.ResolveString(144836543);

                        grandTotal = grandTotal + StringTable.ResolveString(144836190) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144836113) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);

                        // Each MemInitials section repeats the row value three times and ends with
                        // the shared piece 144835947 (four times, ending 144838931 or 144840722,
                        // in the email-to-county sections).
                        MemInitials = MemInitials + StringTable.ResolveString(144836310) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                               + StringTable.ResolveString(144836263) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                               + StringTable.ResolveString(144836273) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                               + StringTable.ResolveString(144835947);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The second section has the same shape as the first, with strContact in
                        // place of strNSSF and its own surrounding pieces.
                        grandTotal += StringTable.ResolveString(144835929) + strContact + StringTable.ResolveString(144835891) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                + StringTable.ResolveString(144836086) + MemIniCond + StringTable.ResolveString(144836435) + strgrandTotalName + StringTable.ResolveString(144836543);
                        grandTotal = grandTotal + StringTable.ResolveString(144835819) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144835797) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);

                        MemInitials = MemInitials + StringTable.ResolveString(144835767) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                               + StringTable.ResolveString(144835716) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                               + StringTable.ResolveString(144835734) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                               + StringTable.ResolveString(144835947);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The affiliation-date section also inserts the row value as an integer
                        // between MemIniCond and strgrandTotalName. That integer form is used here
                        // and in the end-date, unionissuedon and strTin sections.
                        grandTotal = grandTotal + StringTable.ResolveString(144835400) + strF_Affliation_Date + StringTable.ResolveString(144835387) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                + StringTable.ResolveString(144835527) + MemIniCond + StringTable.ResolveString(144835274) + ValueConverter.Int(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                + StringTable.ResolveString(144835209) + strgrandTotalName + StringTable.ResolveString(144835059);
                        grandTotal = grandTotal + StringTable.ResolveString(144834665) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144834641) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);

                        MemInitials = MemInitials + StringTable.ResolveString(144834617) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                             + StringTable.ResolveString(144834583) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                             + StringTable.ResolveString(144834799) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                             + StringTable.ResolveString(144835947);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The end-date, unionissuedon and strTin sections share the piece
                        // 144838398 before the grand-total name. The first three of these
                        // date-style sections also open with 144835400.
                        grandTotal = grandTotal + StringTable.ResolveString(144835400) + strF_End_Date + StringTable.ResolveString(144947458) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144947662) + MemIniCond + StringTable.ResolveString(144835274) + ValueConverter.Int(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144838398) + strgrandTotalName + StringTable.ResolveString(144835059);
                        grandTotal = grandTotal + StringTable.ResolveString(144837627) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144837539) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        MemInitials = MemInitials + StringTable.ResolveString(144837515) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                    + StringTable.ResolveString(144837222) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                    + StringTable.ResolveString(144837246) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                    + StringTable.ResolveString(144835947);

                        MemInitials += StringTable.ResolveString(144849332);
                        // This section is built from unionissuedon and uses 144836674 before the
                        // integer row value, the same piece the strTin section uses.
                        grandTotal = grandTotal + StringTable.ResolveString(144837182) + unionissuedon + StringTable.ResolveString(144837358) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                 + StringTable.ResolveString(144837290) + MemIniCond + StringTable.ResolveString(144836674) + ValueConverter.Int(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                 + StringTable.ResolveString(144838398) + strgrandTotalName + StringTable.ResolveString(144835059);
                        grandTotal = grandTotal + StringTable.ResolveString(144836608) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144836840) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        MemInitials = MemInitials + StringTable.ResolveString(144836816) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                    + StringTable.ResolveString(144836783) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                    + StringTable.ResolveString(144836743) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                    + StringTable.ResolveString(144835947);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The strTin section ends with 144840396 instead of 144835059, the ending
                        // used by the two preceding integer-bearing sections.
                        grandTotal = grandTotal + StringTable.ResolveString(144835400) + strTin + StringTable.ResolveString(144840519) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144840448) + MemIniCond + StringTable.ResolveString(144836674) + ValueConverter.Int(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144838398) + strgrandTotalName + StringTable.ResolveString(144840396);
                        grandTotal = grandTotal + StringTable.ResolveString(144840005) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144839981) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        MemInitials = MemInitials + StringTable.ResolveString(144839957) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                  + StringTable.ResolveString(144840160) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                  + StringTable.ResolveString(144840184) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                  + StringTable.ResolveString(144835947);

                        MemInitials += StringTable.ResolveString(144849332);
                        // From the email section onward no integer form of the row value is used.
                        // MemIniCond is followed directly by the grand-total name, and these
                        // sections close with 144839562.
                        grandTotal = grandTotal + StringTable.ResolveString(144840120) + strEmail + StringTable.ResolveString(144839749) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                + StringTable.ResolveString(144839686) + MemIniCond + StringTable.ResolveString(144839482) + strgrandTotalName + StringTable.ResolveString(144839562);
                        grandTotal = grandTotal + StringTable.ResolveString(144839199) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144839367) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        MemInitials = MemInitials + StringTable.ResolveString(144839343) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144839354) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144839314) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144838994) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144838931);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The city, state and zip sections share the opening piece 144838693 and
                        // the closing piece 144839562, each inserting its own per-member list.
                        grandTotal = grandTotal + StringTable.ResolveString(144838693) + strCity + StringTable.ResolveString(144947421) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144947358) + MemIniCond + StringTable.ResolveString(144842729) + strgrandTotalName + StringTable.ResolveString(144839562);
                        grandTotal = grandTotal + StringTable.ResolveString(144842117) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144841837) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        MemInitials = MemInitials + StringTable.ResolveString(144841813) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144841760) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144841784) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144841976) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144838931);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The state section uses 144841223 after MemIniCond, where the city and
                        // zip sections both use 144842729.
                        grandTotal = grandTotal + StringTable.ResolveString(144838693) + strState + StringTable.ResolveString(144841913) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                                + StringTable.ResolveString(144841594) + MemIniCond + StringTable.ResolveString(144841223) + strgrandTotalName + StringTable.ResolveString(144839562);
                        grandTotal = grandTotal + StringTable.ResolveString(144840991) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144841159) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);

                        MemInitials = MemInitials + StringTable.ResolveString(144841135) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144841093) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144841117) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144840797) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144840722);
                        MemInitials += StringTable.ResolveString(144849332);
                        grandTotal = grandTotal + StringTable.ResolveString(144838693) + strZip + StringTable.ResolveString(144840958) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144840891) + MemIniCond + StringTable.ResolveString(144842729) + strgrandTotalName + StringTable.ResolveString(144839562);
                        grandTotal = grandTotal + StringTable.ResolveString(144893546) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144893522) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        MemInitials = MemInitials + StringTable.ResolveString(144893498) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144893457) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144893673) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144893609) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144838931);

                        MemInitials += StringTable.ResolveString(144849332);
                        // The final section is the only one built from strcounty, the
                        // membership-value list, rather than a per-member list. It adds a third
                        // grandTotal line at 325.
                        grandTotal = grandTotal + StringTable.ResolveString(144893294) + strcounty + StringTable.ResolveString(144893237) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144934813) + MemIniCond + StringTable.ResolveString(144893085) + strgrandTotalName + StringTable.ResolveString(144934239);
                        grandTotal = grandTotal + StringTable.ResolveString(144892801) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836152);
                        grandTotal = grandTotal + StringTable.ResolveString(144892529) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144836339);
                        grandTotal = grandTotal + StringTable.ResolveString(144892449) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144892433);
                        MemInitials = MemInitials + StringTable.ResolveString(144892642) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144892609) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144892577) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144892265) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144840722);


                        // amun joins validMem, the trimmed strEmpID, a fixed piece and this row's
                        // MemInitials, then gets a closing piece.
                        string amun = string.Empty;
                        amun = validMem + strEmpID + StringTable.ResolveString(144892214) + MemInitials;
                        amun += StringTable.ResolveString(144892017);

                        if (ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]) != string.Empty)
                        {
                            amun = amun + StringTable.ResolveString(143277380) + strgrandTotalName + StringTable.ResolveString(143290113);
                        }
                        // Each row's block is laid out as F_Initials, grandTotal, the trimmed
                        // selMemIni list and amun, then closed by 143332002.
                        strMemTotColTitle = strMemTotColTitle + F_Initials + grandTotal + StringTable.ResolveString(144892127)
                            + selMemIni + StringTable.ResolveString(144892080) + amun + StringTable.ResolveString(143332002);

                        strMemTotColTitle = strMemTotColTitle + StringTable.ResolveString(144892090) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144892061) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                            + StringTable.ResolveString(144895833) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]);

                        strMemTotColTitle = strMemTotColTitle + StringTable.ResolveString(144895971) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                          + StringTable.ResolveString(144895925) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144895615) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                          + StringTable.ResolveString(144895489) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144895691) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                          + StringTable.ResolveString(144895645) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(144895271) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)])
                          + StringTable.ResolveString(144895465) + ValueConverter.Str(MemIni.Rows[t][StringTable.ResolveString(143263011)]) + StringTable.ResolveString(143290841);
                    }

                    // These two closing pieces are appended once, after all MemIni rows. With an
                    // empty MemIni, strMemTotColTitle holds only them.
                    strMemTotColTitle += StringTable.ResolveString(144895399);
                    strMemTotColTitle += StringTable.ResolveString(144895383);

                    cboSrcUnMem = SQL + strMemTotCols + strMemTotColTitle;

                    string selDept = string.Empty; string disDept = string.Empty; string dis = string.Empty;
                    selDept = StringTable.ResolveString(144934317) + SSFPayPeriod + StringTable.ResolveString(144933928);

                    // Company

                    if (ShowComp)
                    {
                        string strDis = string.Empty; dis = string.Empty;
                        strDis = StringTable.ResolveString(144933769);
                        // The company part carries the same period pair used in the header,
                        // converted with ValueConverter.Int.
                        dis = StringTable.ResolveString(144933784) + StringTable.ResolveString(144658999) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506018)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506034)]);
                        if (ValueConverter.Str(p_obj[StringTable.ResolveString(144841367)]) != string.Empty)
                            dis = dis + StringTable.ResolveString(145402544) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144841367)]) + StringTable.ResolveString(143290113);
                        if (ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]) != string.Empty)
                            dis = dis + StringTable.ResolveString(144898684) + strgrandTotalName + StringTable.ResolveString(143290113);

                        dis += StringTable.ResolveString(144898603);
                        dis += StringTable.ResolveString(144898803);
                        strDis += StringTable.ResolveString(144898750);
                        selDept += strDis;
                    }

                    string strPeri = string.Empty;
                    // The default disDept piece is replaced, not extended, when FrmDate is
                    // non-empty, so the two openings never appear together.
                    disDept = StringTable.ResolveString(144898326);
                    if (FrmDate.Length > 0)
                        disDept = StringTable.ResolveString(144898559) + FrmDate;
                    if (SSFType.Contains(StringTable.ResolveString(143282870)))
                        disDept += StringTable.ResolveString(144936798);

                    disDept = disDept + StringTable.ResolveString(144898300) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506018)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506034)]);

                    // This clause is skipped both for an empty value and for the fixed value
                    // 143288186, the same value used as the default grand-total name.
                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(144841367)]) != string.Empty && ValueConverter.Str(p_obj[StringTable.ResolveString(144841367)]) != StringTable.ResolveString(143288186))
                    {
                        disDept = disDept + StringTable.ResolveString(145402544) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144841367)]) + StringTable.ResolveString(143290113);
                    }

                    string personal = ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]);
                    if (personal.Trim().StartsWith(StringTable.ResolveString(142719942)))
                    {
                        personal = personal.Replace(StringTable.ResolveString(143545537), StringTable.ResolveString(143288242));
                        personal = personal.Replace(StringTable.ResolveString(143545537), StringTable.ResolveString(143288242));
                        personal = personal.Replace(StringTable.ResolveString(145376848), StringTable.ResolveString(144885750));
                        personal += StringTable.ResolveString(144885668);
                        disDept += StringTable.ResolveString(144885663);
                    }
                    else
                    {
                        personal = string.Empty;
                    }
                    disDept += StringTable.ResolveString(144885285);
                    if (SSFType.Contains(StringTable.ResolveString(143282870)))
                        disDept += StringTable.ResolveString(144936798);


                    if (ValueConverter.Bool(p_obj[StringTable.ResolveString(144657509)]))
                        strPeri = StringTable.ResolveString(144849332);
                    else
                        strPeri = StringTable.ResolveString(144885261);

                    string selMem = string.Empty;

                    // selMem starts as a copy of the finished disDept. Later changes to selMem do
                    // not alter disDept, since strings are immutable.
                    selMem = disDept;
                    selMem += StringTable.ResolveString(144885278);
                    selMem += StringTable.ResolveString(144885462);

                    strPeri += StringTable.ResolveString(144885389);
                    strPeri += StringTable.ResolveString(144885006);

                    string annunPage = string.Empty;
                    // annunPage always starts with the company ID. It then takes one of three
                    // pieces by the same empty/prefixed/other test used for strgrandTotalName;
                    // only the "other" case embeds the StrDBSafe-converted value itself.
                    annunPage = annunPage + StringTable.ResolveString(144668870) + Users.CompanyID;
                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]) != string.Empty)
                    {
                        if (ValueConverter.Str(p_obj[StringTable.ResolveString(143278046)]).Trim().StartsWith(StringTable.ResolveString(142719942)))
                        {
                            annunPage += StringTable.ResolveString(144884846);
                        }
                        else
                            annunPage = annunPage + StringTable.ResolveString(145466763) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143290113);
                    }
                    else
                        annunPage += StringTable.ResolveString(144884795);

                    // The period clause is added if either period entry converts to a non-empty
                    // string. Both are then inserted through ValueConverter.Int, even if only one
                    // was given.
                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(144506018)]) != string.Empty || ValueConverter.Str(p_obj[StringTable.ResolveString(144506034)]) != string.Empty)
                        annunPage = annunPage + StringTable.ResolveString(144884975) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506018)]) + StringTable.ResolveString(143286483)
                            + ValueConverter.Int(p_obj[StringTable.ResolveString(144506034)]) + StringTable.ResolveString(143290113);

                    // SSFType is rewritten by two ordered Replace calls before being embedded. The
                    // second replacement also sees any text produced by the first.
                    SSFType = SSFType.Replace(StringTable.ResolveString(144884950), StringTable.ResolveString(144884899));
                    SSFType = SSFType.Replace(StringTable.ResolveString(144884927), StringTable.ResolveString(144884872));

                    SQL = personal + cboSrcUnMem + dis + selMem + StringTable.ResolveString(143228136) + SSFType + StringTable.ResolveString(144884473)
                        + selDept + strPeri + annunPage + SSFNum;
                    SQL += StringTable.ResolveString(144884390);
                    if (dis != string.Empty)
                    {
                        SQL += StringTable.ResolveString(144884038);
                    }

                    // The whole assembled statement is sent in one ExecuteDataTable call, and its
                    // error text is returned to the caller through disErrMsg.
                    return dataTier.ExecuteDataTable(SQL, out disErrMsg);
                }

                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143169373))
                {
                    // The statement text is whatever the caller put under key 143282900, executed
                    // without additions. The same selector value selects a different, self-built
                    // query in SelectDataSet.
                    string lblmessage = ValueConverter.Str(p_obj[StringTable.ResolveString(143282900)]);
                    return dataTier.ExecuteDataTable(lblmessage, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954834))
                {
                    string condus = string.Empty;
                    condus = StringTable.ResolveString(144954805) + ValueConverter.Int(p_obj[StringTable.ResolveString(144954479)]) + StringTable.ResolveString(143310428) + Users.CompanyID;


                    return dataTier.ExecuteDataTable(condus, out disErrMsg);

                }

            }
            // Reached for non-dictionary input and for selector values that match no branch, so
            // callers must handle a null table.
            return null;
        }
        #endregion

        #region InsertData
        /// <summary>
        /// Follows the same dispatch pattern as SelectData and returns UpdateDB's integer. An
        /// unmatched or non-dictionary call also returns 0, so a zero result alone does not show
        /// that a statement ran.
        /// </summary>
        int IDao.InsertData(object obj, out string disErrMsg)
        {
            disErrMsg = string.Empty; string SQL;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary p_obj = (System.Collections.Specialized.HybridDictionary)obj;

                if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144957233))
                {
                    string strCompID = ValueConverter.Str(p_obj[StringTable.ResolveString(143029052)]);
                    if (strCompID.Contains(StringTable.ResolveString(143288107))) strCompID = strCompID.Replace(StringTable.ResolveString(143288107), string.Empty);

                    // Seven required values are inserted as integers via ValueConverter.Int, each
                    // preceded by its own fixed piece.
                    SQL = StringTable.ResolveString(144936753) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936898)]) + StringTable.ResolveString(144936925) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936878)])
                     + StringTable.ResolveString(144936889) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936840)]) + StringTable.ResolveString(144936857) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936554)])
                     + StringTable.ResolveString(144936517) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936534)]) + StringTable.ResolveString(144936481) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936510)])
                     + StringTable.ResolveString(144936465) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936690)])
                     + StringTable.ResolveString(144936643) + strCompID + StringTable.ResolveString(143274813);

                    // These optional clauses test only whether the key exists, not whether its
                    // value is non-empty. A present but blank entry still adds its clause with the
                    // ValueConverter.Int result.
                    if (p_obj.Contains(StringTable.ResolveString(143408451))) SQL = SQL + StringTable.ResolveString(144936670) + ValueConverter.Int(p_obj[StringTable.ResolveString(143408451)]);
                    if (p_obj.Contains(StringTable.ResolveString(144936629))) SQL = SQL + StringTable.ResolveString(144936578) + ValueConverter.Int(p_obj[StringTable.ResolveString(144936629)]);
                    if (p_obj.Contains(StringTable.ResolveString(143408467))) SQL = SQL + StringTable.ResolveString(144936294) + ValueConverter.Int(p_obj[StringTable.ResolveString(143408467)]);

                    // Optional string clauses are added only when their keys exist, each value
                    // passed through StrDBSafe and wrapped in fixed pieces.
                    if (p_obj.Contains(StringTable.ResolveString(144936307))) SQL = SQL + StringTable.ResolveString(144936268) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144936307)]) + StringTable.ResolveString(143288107);
                    if (p_obj.Contains(StringTable.ResolveString(144936231))) SQL = SQL + StringTable.ResolveString(144936232) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144936231)]) + StringTable.ResolveString(143274813);
                    if (p_obj.Contains(StringTable.ResolveString(144904727))) SQL = SQL + StringTable.ResolveString(144936251) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144904727)]) + StringTable.ResolveString(143274813);

                    // The integer under 143181333 ends the statement. DeleteData uses the same
                    // key, and the first shared-template branch of SelectData reads it too.
                    SQL = SQL + StringTable.ResolveString(144858984) + ValueConverter.Int(p_obj[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(143290841);
                    return dataTier.UpdateDB(SQL, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144936221) || ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144936428))
                {
                    SQL = StringTable.ResolveString(144936398) + Users.CompanyID + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144947493)])
                        + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144081442)]) + StringTable.ResolveString(143287773)
                        + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(143181338)]) + StringTable.ResolveString(143287719);
                    return dataTier.UpdateDB(SQL, out disErrMsg);
                }
            }

            return 0;
        }
        #endregion

        #region UpdateData
        /// <summary>
        /// Only one selector value is handled. Anything else, including a non-dictionary argument,
        /// returns 0 without calling dataTier.
        /// </summary>
        int IDao.UpdateData(object obj, out string disErrMsg)
        {
            disErrMsg = string.Empty; string SQL;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary p_obj = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144936041))
                {
                    // Joins one StrDBSafe value and the integer under 144954479, the same key
                    // SelectData uses for its id-based lookups.
                    SQL = StringTable.ResolveString(144936010) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144081442)]) + StringTable.ResolveString(144935998) + ValueConverter.Int(p_obj[StringTable.ResolveString(144954479)]);
                    return dataTier.UpdateDB(SQL, out disErrMsg);
                }
            }
            return 0;
        }
        #endregion

        #region DeleteData
        /// <summary>
        /// Runs a single statement keyed by the integer under 143181333, and returns 0 when the
        /// selector does not match.
        /// </summary>
        int IDao.DeleteData(object obj, out string disErrMsg)
        {
            disErrMsg = string.Empty; string SQL;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary p_obj = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144935965))
                {
                    SQL = StringTable.ResolveString(144936185) + ValueConverter.Int(p_obj[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(143290841);
                    return dataTier.UpdateDB(SQL, out disErrMsg);
                }
            }
            return 0;
        }
        #endregion

        #region SelectDataSet
        /// <summary>
        /// Same dispatch pattern, but results come back as a DataSet from ExecuteDataSet. Both
        /// branches rebuild SQL from scratch, and null is returned when nothing matches.
        /// </summary>
        DataSet IDao.SelectDataSet(Object obj, out string disErrMsg)
        {
            disErrMsg = string.Empty; string SQL;

            if (obj is HybridDictionary)
            {
                HybridDictionary p_obj = (HybridDictionary)obj;

                if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144936119))
                {
                    SQL = StringTable.ResolveString(144936066) + Users.CompanyID;
                    // This filter is added only when the entry under 144935515 is non-empty. The
                    // value is passed through StrDBSafe.
                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(144935515)]) != string.Empty)
                        SQL = SQL + StringTable.ResolveString(144935479) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144935515)]) + StringTable.ResolveString(143290113);
                    SQL += StringTable.ResolveString(144935650);
                    SQL += StringTable.ResolveString(144935635);

                    // This branch reads its period pair from keys 144935271 and 144935274, not
                    // from the pair used in SelectData. The value under 142938419 is lower-cased
                    // after StrDBSafe.
                    SQL = SQL + StringTable.ResolveString(144935605) + Users.CompanyID
                        + StringTable.ResolveString(145402348) + ValueConverter.Int(p_obj[StringTable.ResolveString(144935271)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(p_obj[StringTable.ResolveString(144935274)]) +
                        StringTable.ResolveString(144233094) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(142938419)]).ToLower() + StringTable.ResolveString(143290841);

                    SQL = SQL + StringTable.ResolveString(144935289) + Users.CompanyID + StringTable.ResolveString(145402348) +
                        ValueConverter.Int(p_obj[StringTable.ResolveString(144935271)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(p_obj[StringTable.ResolveString(144935274)]);

                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(144904727)]) != string.Empty)
                        SQL = SQL + StringTable.ResolveString(145402544) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144904727)]) + StringTable.ResolveString(143290360);

                    if (ValueConverter.Str(p_obj[StringTable.ResolveString(144164808)]) != string.Empty)
                        SQL = SQL + StringTable.ResolveString(144934961) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144164808)]) + StringTable.ResolveString(143332002);

                    SQL = SQL + StringTable.ResolveString(144934935) + Users.CompanyID;
                    SQL = SQL + StringTable.ResolveString(144934961) + ValueConverter.StrDBSafe(p_obj[StringTable.ResolveString(144164808)]) + StringTable.ResolveString(143332002);

                    // The integer under 143181333 is inserted here, followed by two more
                    // company-scoped pieces.
                    SQL = SQL + StringTable.ResolveString(144938629) + ValueConverter.Int(p_obj[StringTable.ResolveString(143181333)]);
                    SQL = SQL + StringTable.ResolveString(144938365) + Users.CompanyID + StringTable.ResolveString(144852025);
                    SQL = SQL + StringTable.ResolveString(144938414) + Users.CompanyID + StringTable.ResolveString(144851730) + Users.CompanyID + StringTable.ResolveString(144851556);
                    return dataTier.ExecuteDataSet(SQL, out disErrMsg);
                }
                else if (ValueConverter.Str(p_obj[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143169373))
                {
                    // Uses the same period keys, 144506018 and 144506034, as the big SelectData
                    // branch, plus the company ID. A fixed piece then closes the statement.
                    SQL = StringTable.ResolveString(144843356) + Users.CompanyID
                    + StringTable.ResolveString(144843452) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506018)])
                    + StringTable.ResolveString(144843408) + ValueConverter.Int(p_obj[StringTable.ResolveString(144506034)]) + StringTable.ResolveString(143290841);
                    SQL = SQL + StringTable.ResolveString(144938234);
                    return dataTier.ExecuteDataSet(SQL, out disErrMsg);
                }
            }
            // Reached for non-dictionary input or an unmatched selector, so callers must handle a
            // null DataSet.
            return null;
        }
        #endregion
    }
}
