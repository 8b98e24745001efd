/*
 * Implements the IDao contract for vacancy requisition records by building command text from a
 * HybridDictionary of inputs and handing it to one DAL.MSDataTier instance. Each operation reads
 * the entry under the key resolved from id 143289925 and compares it with resolved strings to pick
 * a branch. The branch then joins resolved fragments with values from the dictionary, Users.UserID
 * and Users.CompanyID. Reads return the DataTable or DataSet produced by the data tier, and writes
 * return the integer UpdateDB reports. Both insert paths also call RCR_Main.GetWFRelatedData to
 * work out the next workflow role and append workflow statements to the same batch. They build a
 * RecruitmentLetter mail and send it only after that batch returns a positive result.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.UI;
using Microsoft.Win32;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so they can be called only through an IDao
    /// reference, not through a variable of this class type. The class declares no state besides
    /// the data tier, so every per-call input travels in the dictionary passed to each method.
    /// </summary>
    public class RCR_VacancyRequisition : BaseDao, IDao
    {
        /// <summary>
        /// One data tier is shared by every method of an instance. The second insert path also uses
        /// its Err field as the out target of a lookup, so that lookup's message is stored here
        /// rather than in the caller's message.
        /// </summary>
        DAL.MSDataTier objDataTier = new DAL.MSDataTier();

        public RCR_VacancyRequisition() { }

        #region IDao Members

        /// <summary>
        /// Returns null when objValues is not a HybridDictionary, or when the dispatch entry
        /// matches none of the six resolved strings tested below. Otherwise each branch builds one
        /// query text and returns the table from ExecuteDataTable, which also sets message.
        /// </summary>
        DataTable IDao.SelectData(object objValues, out string message)
        {
            // message is cleared first, so a request that matches no branch returns null together
            // with an empty message.
            message = string.Empty;
            HybridDictionary hdc;
            if (objValues is HybridDictionary)
            {
                hdc = (HybridDictionary)objValues;
                string strQ;
                // In this first branch the query depends on three further entries: a flag read
                // with ValueConverter.Bool and two string comparisons. Every sub-branch assigns
                // strQ, and all of them fall through to the single ExecuteDataTable call after the
                // nested ifs.
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145523282))
                {
                    strQ = string.Empty;
                    // A user-scoped query is built only when entry 145707890 equals resolved
                    // string 143323589. Otherwise the else at the end builds a query from the
                    // integer entry 145711253 and Users.CompanyID alone.
                    if (ValueConverter.Str(hdc[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(143323589))
                    {
                        // This column fragment is spliced into the query several times. It
                        // defaults to one resolved string and is swapped on the next line when
                        // entry 145712578 equals resolved string 145726063, the same comparison
                        // that later adds the extra clauses.
                        string WFUserIDFeild = StringTable.ResolveString(145726053);
                        if (ValueConverter.Str(hdc[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063)) WFUserIDFeild = StringTable.ResolveString(145726064);
                        // ValueConverter.Bool on entry 145697425 chooses between the longer
                        // queries inside this block and the two shorter forms in the else-if and
                        // else below it.
                        if (ValueConverter.Bool(hdc[StringTable.ResolveString(145697425)]))
                        {
                            // The input is upper-cased before the comparison, so mixed-case input
                            // reaches this branch whenever its upper-case form equals resolved
                            // string 143389321.
                            if (ValueConverter.Str(hdc[StringTable.ResolveString(143323589)]).ToUpper() == StringTable.ResolveString(143389321))
                            {
                                // The join and where fragments start as a join-only form with an
                                // empty where part. Both switch together under the same comparison
                                // used for WFUserIDFeild, so the join text and the filter text
                                // always come from the same case.
                                string WFFilter_Join = StringTable.ResolveString(145523253);
                                string WFFilter_Where = string.Empty;
                                if (ValueConverter.Str(hdc[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063)) { WFFilter_Join = StringTable.ResolveString(145523406); WFFilter_Where = StringTable.ResolveString(145522963); }
                                // Integer values such as Users.UserID are concatenated as their
                                // digits, and string entries pass through ValueConverter.StrDBSafe
                                // first. WFUserIDFeild appears three times, and each copy must
                                // stay between its surrounding fragments for the text to keep its
                                // shape.
                                strQ = StringTable.ResolveString(142719942) + WFFilter_Join + StringTable.ResolveString(145523192) + WFUserIDFeild
                                    + StringTable.ResolveString(145523153) + WFFilter_Where + StringTable.ResolveString(145522861)
                                    + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145696831)]) + StringTable.ResolveString(145696789)
                                    + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)]) + StringTable.ResolveString(145522829)
                                    + WFUserIDFeild + StringTable.ResolveString(145526593) + WFUserIDFeild + StringTable.ResolveString(145526563)
                                    + Users.UserID + StringTable.ResolveString(143290113);
                                // This block and the next one test the same condition. On a match
                                // both append, in this order, before the closing fragment added at
                                // the end. For any other value only the base query and the closing
                                // fragment remain.
                                if (ValueConverter.Str(hdc[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063))
                                {
                                    // GetApplicableWFIDs is called with two different resolved
                                    // arguments, and each result is wrapped by its own pair of
                                    // fragments. For example, with the matching value strQ gains
                                    // four pieces in this block, one more in the next block, and
                                    // then the closing piece.
                                    strQ = strQ + StringTable.ResolveString(145526539) + M_RCR_Main.GetApplicableWFIDs(StringTable.ResolveString(145516109)) + StringTable.ResolveString(145526702);
                                    strQ = strQ + StringTable.ResolveString(145526333) + M_RCR_Main.GetApplicableWFIDs(StringTable.ResolveString(145726063)) + StringTable.ResolveString(145526131);
                                    strQ = strQ + StringTable.ResolveString(145526055) + Users.UserID + StringTable.ResolveString(143290360);
                                    strQ += StringTable.ResolveString(145526192);
                                }
                                if (ValueConverter.Str(hdc[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145726063))
                                {
                                    // The join fragment chosen above is reused here, followed by
                                    // WFUserIDFeild and Users.UserID, so this clause always uses
                                    // the same join as the base query.
                                    strQ = strQ + StringTable.ResolveString(145526172) + WFFilter_Join + StringTable.ResolveString(145523192) + WFUserIDFeild
                                        + StringTable.ResolveString(145525886) + Users.UserID;
                                }
                                // The closing fragment is added in every case of this sub-branch,
                                // whether or not the two blocks above added anything.
                                strQ += StringTable.ResolveString(145525723);
                            }
                            else if (ValueConverter.Str(hdc[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145516109))
                            {
                                // This form uses two string entries, 145712578 and 143323589, and
                                // no user ID, unlike the other two flagged sub-branches.
                                strQ = StringTable.ResolveString(145525657) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)])
                                    + StringTable.ResolveString(145525239) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143323589)])
                                    + StringTable.ResolveString(145524844);
                            }
                            else
                            {
                                // This is the fallback for the flagged case. Entry 145712578 is
                                // inserted twice, together with entries 145696831 and 143323589
                                // and Users.UserID.
                                strQ = StringTable.ResolveString(145524765) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)])
                                    + StringTable.ResolveString(145528418) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145696831)])
                                    + StringTable.ResolveString(145528354) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)])
                                    + StringTable.ResolveString(145700493) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143323589)])
                                    + StringTable.ResolveString(145700504) + Users.UserID + StringTable.ResolveString(145528320);
                            }
                        }
                        else if (ValueConverter.Str(hdc[StringTable.ResolveString(143323589)]).ToUpper() == StringTable.ResolveString(143389321))
                        {
                            // This is the unflagged form for the upper-case match. It reuses
                            // WFUserIDFeild twice, whereas the else below inserts entry 143323589
                            // directly in its place.
                            strQ = StringTable.ResolveString(145528513) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145696831)])
                                + StringTable.ResolveString(145696789) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)])
                                + StringTable.ResolveString(145527923) + WFUserIDFeild + StringTable.ResolveString(145526593) + WFUserIDFeild
                                + StringTable.ResolveString(145527856) + Users.UserID + StringTable.ResolveString(145525723);
                        }
                        else
                        {
                            strQ = StringTable.ResolveString(145527834) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145696831)])
                                + StringTable.ResolveString(145696789) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)])
                                + StringTable.ResolveString(145700493) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143323589)])
                                + StringTable.ResolveString(145527690) + Users.UserID + StringTable.ResolveString(145525723);
                        }
                    }
                    else
                    {
                        // ValueConverter.Int turns the entry into a number, so the text receives
                        // digits. The company filter comes from Users.CompanyID, not from the
                        // dictionary.
                        strQ = StringTable.ResolveString(145527361) + ValueConverter.Int(hdc[StringTable.ResolveString(145711253)])
                            + StringTable.ResolveString(143254392) + Users.CompanyID;
                    }
                    // This is the single execution point for every sub-branch above, so each of
                    // them must leave a complete query in strQ.
                    return objDataTier.ExecuteDataTable(strQ, out message);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145668999))
                {
                    // The optional clause below is added only when entry 143263518 equals resolved
                    // string 143380346. In both cases the same ExecuteDataTable call runs on the
                    // result.
                    strQ = StringTable.ResolveString(145527432) + ValueConverter.Int(hdc[StringTable.ResolveString(145711253)])
                        + StringTable.ResolveString(145527263) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145712578)])
                        + StringTable.ResolveString(145527216);
                    if (ValueConverter.Str(hdc[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143380346))
                    {
                        strQ = strQ + StringTable.ResolveString(145526875) + M_RCR_Main.GetApplicableWFIDs(StringTable.ResolveString(145516109)) + StringTable.ResolveString(143290113);
                    }
                    return objDataTier.ExecuteDataTable(strQ, out message);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145526847))
                {
                    // This exact query text is also the opening statement of the first
                    // SelectDataSet branch for the same dispatch value, which appends a second
                    // statement after it.
                    strQ = StringTable.ResolveString(145526807) + Users.CompanyID + StringTable.ResolveString(145526991)
                        + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                    return objDataTier.ExecuteDataTable(strQ, out message);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145526951))
                {
                    // The query filters by Users.CompanyID and by
                    // RecruitmentLetter.LetterType.VacancyDesigner, each placed between resolved
                    // fragments. The letter type goes in through its string form.
                    strQ = StringTable.ResolveString(145526970) + Users.CompanyID + StringTable.ResolveString(145727908)
                        + EasyPay.Core.RecruitmentLetter.LetterType.VacancyDesigner + StringTable.ResolveString(143288107);
                    return objDataTier.ExecuteDataTable(strQ, out message);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145530749))
                {
                    // This query is filtered by company only and needs no dictionary input besides
                    // the dispatch entry.
                    strQ = StringTable.ResolveString(145530708) + Users.CompanyID;
                    return objDataTier.ExecuteDataTable(strQ, out message);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145535539))
                {
                    // This query uses only the integer entry 145712356 and has no company filter.
                    strQ = StringTable.ResolveString(145535497) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                    return objDataTier.ExecuteDataTable(strQ, out message);
                }
            }
            // This line is reached when no branch matched or objValues was not a HybridDictionary,
            // so callers must handle a null table.
            return null;
        }

        /// <summary>
        /// Works like SelectData, but each branch joins several statements into one text and runs
        /// them with a single ExecuteDataSet call. Only two dispatch values are handled, and
        /// anything else, including a non-dictionary argument, returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object objValues, out string message)
        {
            // message starts empty, so an unmatched request returns null with an empty message,
            // the same as in SelectData.
            message = string.Empty; HybridDictionary hdc;
            if (objValues is HybridDictionary)
            {
                string strQ;
                hdc = (HybridDictionary)objValues;
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145526847))
                {
                    // The opening statement is the same as in the matching SelectData branch. A
                    // second statement follows that repeats Users.CompanyID and entry 145712356.
                    strQ = StringTable.ResolveString(145526807) + Users.CompanyID + StringTable.ResolveString(145526991)
                        + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);

                    strQ = strQ + StringTable.ResolveString(145530633) + Users.CompanyID + StringTable.ResolveString(145530194)
                        + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(145530135);
                    return objDataTier.ExecuteDataSet(strQ, out message);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145530253))
                {
                    // Five pieces are chained in a fixed order. The first three are keyed by
                    // different integer entries (145712356, 143976003, 143152271), each paired
                    // with Users.CompanyID, and the last two both reuse 145712356.
                    strQ = StringTable.ResolveString(145530267) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(145529296) + Users.CompanyID;

                    // A missing entry still contributes whatever ValueConverter.Int returns for
                    // it, so the text always contains all five pieces.
                    strQ = strQ + StringTable.ResolveString(145529275) + ValueConverter.Int(hdc[StringTable.ResolveString(143976003)])
                        + StringTable.ResolveString(143254392) + Users.CompanyID;

                    strQ = strQ + StringTable.ResolveString(145528957) + ValueConverter.Int(hdc[StringTable.ResolveString(143152271)])
                        + StringTable.ResolveString(143254392) + Users.CompanyID;

                    strQ = strQ + StringTable.ResolveString(145524672) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(145528882) + Users.CompanyID + StringTable.ResolveString(145529060);

                    strQ = strQ + StringTable.ResolveString(145524243) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(145528882) + Users.CompanyID + StringTable.ResolveString(145529045);
                    // The whole five-part text goes to ExecuteDataSet in one call, and its message
                    // becomes this method's message.
                    return objDataTier.ExecuteDataSet(strQ, out message);
                }
            }
            return null;
        }

        /// <summary>
        /// Three dispatch values each build one update text, which then goes through a single
        /// UpdateDB call. Its integer result and message are returned unchanged. A non-dictionary
        /// argument returns 0 without reaching the data tier.
        /// </summary>
        int IDao.UpdateData(object objValues, out string message)
        {
            message = string.Empty;
            string stQ = string.Empty;
            int QUpd = 0;
            if (objValues is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)objValues;
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145497319))
                {
                    // The converters differ by entry: DBInt for 143147058, Str for 143147213, Int
                    // for 145535013 and 145712356, and StrDBSafe for 143387864. Entry 145712356 is
                    // the last value in the text.
                    stQ = StringTable.ResolveString(145528961) + ValueConverter.DBInt(hdc[StringTable.ResolveString(143147058)])
                        + StringTable.ResolveString(145581939) + ValueConverter.Str(hdc[StringTable.ResolveString(143147213)])
                        + StringTable.ResolveString(145581899) + ValueConverter.Int(hdc[StringTable.ResolveString(145535013)])
                        + StringTable.ResolveString(145581868) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143387864)])
                        + StringTable.ResolveString(145581882) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145581854))
                {
                    // Four dictionary entries are inserted, three of them string entries passed
                    // through StrDBSafe, and Users.UserID is placed into the text as well.
                    stQ = StringTable.ResolveString(145582071) + ValueConverter.Int(hdc[StringTable.ResolveString(143989644)])
                        + StringTable.ResolveString(145582042) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145582000)])
                        + StringTable.ResolveString(145581965) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144421284)])
                        + StringTable.ResolveString(145581668) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145581695)])
                        + StringTable.ResolveString(145581641) + Users.UserID
                        + StringTable.ResolveString(145581602) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145581575))
                {
                    // Two statements are built. The first inserts entry 145712356 twice. The
                    // second adds entry 143216689, the current local time in resolved format
                    // 143270829, and 145712356 again.
                    stQ = StringTable.ResolveString(145581587) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(145581782) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(145581325);
                    stQ = stQ + StringTable.ResolveString(145581551) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143216689)])
                        + StringTable.ResolveString(145581483) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(145581446) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                }
                // Every branch ends here with a single UpdateDB call, whose integer result is
                // passed back as QUpd.
                QUpd = objDataTier.UpdateDB(stQ, out message);
                return QUpd;
            }
            return 0;
        }

        /// <summary>
        /// Handles two dispatch values, each building one multi-statement batch that runs in one
        /// UpdateDB call. Besides the database write, a branch may send a mail and may set a flag
        /// in the caller's dictionary. Unmatched values and non-dictionary arguments return 0.
        /// </summary>
        int IDao.InsertData(object objValues, out string message)
        {
            message = string.Empty;
            string stQ = string.Empty;
            int QIns = 0;
            if (objValues is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)objValues;
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145581068))
                {
                    // The batch starts with a fixed fragment followed by the main statement. Every
                    // later piece is appended after it, so the order of the statements in the text
                    // follows the order of the code below.
                    stQ = StringTable.ResolveString(145581281);
                    stQ = stQ + StringTable.ResolveString(145581307) + ValueConverter.Int(hdc[StringTable.ResolveString(143147058)])
                        + StringTable.ResolveString(143127351) + Users.CompanyID
                        + StringTable.ResolveString(143288297) + ValueConverter.Str(hdc[StringTable.ResolveString(143147213)])
                        + StringTable.ResolveString(143127351) + ValueConverter.Int(hdc[StringTable.ResolveString(145535013)])
                        + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143387864)])
                        + StringTable.ResolveString(143282923) + ValueConverter.Int(hdc[StringTable.ResolveString(145711253)])
                        + StringTable.ResolveString(145580648) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145580614)])
                        + StringTable.ResolveString(143332080) + Users.UserID
                        + StringTable.ResolveString(145580627) + ValueConverter.Str(hdc[StringTable.ResolveString(145523264)])
                        + StringTable.ResolveString(145580389) + ValueConverter.Int(hdc[StringTable.ResolveString(143147058)]);
                    // This closing fragment separates the main statement from the optional list
                    // statement and the workflow statements appended next.
                    stQ += StringTable.ResolveString(145580375);

                    // Entry 145701011 is split on commas. Split keeps empty pieces, so blanks are
                    // dropped in the loop. For example, "12,,34," splits into four pieces, and
                    // only "12" and "34" are kept and wrapped.
                    string emps = ValueConverter.Str(hdc[StringTable.ResolveString(145701011)]);
                    char[] arr = { ',' };
                    string[] empArr = emps.Split(arr);
                    string strEmpId = string.Empty;
                    for (int i = 0; i < empArr.Length; i++)
                    {
                        if (!ValueConverter.IsBlank(empArr[i]))
                        {
                            // Each kept value is passed through StrDBSafe and wrapped between
                            // resolved strings 143288107 and 143282923, in input order.
                            strEmpId = strEmpId + StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(empArr[i]) + StringTable.ResolveString(143282923);
                        }
                    }
                    char[] arrChar = { ',' };
                    // Trim with ',' removes commas only at the two ends of the joined text. Commas
                    // between entries stay.
                    strEmpId = strEmpId.Trim(arrChar);
                    // When the list had no non-blank value, the extra statement is left out
                    // completely rather than built with an empty list.
                    if (!ValueConverter.IsBlank(strEmpId))
                    {
                        stQ = stQ + StringTable.ResolveString(145580330) + Users.CompanyID + StringTable.ResolveString(145728392)
                            + ValueConverter.Str(strEmpId) + StringTable.ResolveString(143290113);
                    }

                    string userName = string.Empty;
                    string userCode = string.Empty;
                    string newGUID = string.Empty;
                    string NxtLevelWFActionDesc = string.Empty;
                    string NxtLevelRoleDesc = string.Empty;
                    // The table order is fixed by what GetWFRelatedData returns. Index 0 is
                    // searched for the approval row, index 1 supplies next-level role values, and
                    // index 2 supplies userName and userCode. With fewer than three tables the
                    // indexer throws before anything is written.
                    DataSet dsWF = RCR_Main.GetWFRelatedData(Users.CompanyID, Users.UserID);
                    DataTable dtToCheck = dsWF.Tables[0];
                    DataTable dtNxtLevelWFRole = dsWF.Tables[1];
                    DataTable dtUser = dsWF.Tables[2];
                    int NxtLevelWFRoleID = 0;
                    Boolean IsFilled = true;

                    // The filter joins resolved fragments around integer entry 145712624. The
                    // second search further down uses the same prefix with a different suffix,
                    // 145724501.
                    DataRow[] drwFromWFApprovalList = dtToCheck.Select(StringTable.ResolveString(145722863) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(145722817));
                    // IsFilled is true when no row matched. In that case no next-level role is
                    // looked up, the status statements take their IsFilled variants, and the
                    // else-if branch below stores Users.UserID where the other path stores
                    // NxtLevelWFRoleID.
                    IsFilled = drwFromWFApprovalList.Length <= 0;
                    DataRow drToCheck = null;
                    if (!IsFilled)
                    {
                        // Only the first matched row is used, even if Select returned several.
                        drToCheck = drwFromWFApprovalList[0];
                        // Two flags on that row decide where the next role comes from. The first
                        // flag reads one set of columns from row 0 of table 1, the second flag
                        // reads another set from the same row, and otherwise the values come from
                        // the matched row itself. Table 1 must have a row whenever either flag is
                        // set.
                        if (ValueConverter.Bool(drToCheck[StringTable.ResolveString(143327404)]))
                        {
                            NxtLevelWFRoleID = ValueConverter.Int(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722846)]);
                            NxtLevelWFActionDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722793)]);
                            NxtLevelRoleDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722756)]);
                        }
                        else if (ValueConverter.Bool(drToCheck[StringTable.ResolveString(143331203)]))
                        {
                            NxtLevelWFRoleID = ValueConverter.Int(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722771)]);
                            NxtLevelWFActionDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722473)]);
                            NxtLevelRoleDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722435)]);
                        }
                        else
                        {
                            NxtLevelWFRoleID = ValueConverter.Int(drToCheck[StringTable.ResolveString(143330889)]);
                            NxtLevelWFActionDesc = ValueConverter.Str(drToCheck[StringTable.ResolveString(143379025)]);
                            NxtLevelRoleDesc = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722405)]);
                        }
                    }
                    // userName and userCode are read on every path, so table 2 must hold at least
                    // one row or Rows[0] throws.
                    userName = ValueConverter.Str(dtUser.Rows[0][StringTable.ResolveString(143333225)]);
                    userCode = ValueConverter.Str(dtUser.Rows[0][StringTable.ResolveString(145722422)]);

                    // Two statements follow whose values depend on IsFilled. Each ternary chooses
                    // between two resolved strings, and the current local time is inserted in
                    // resolved format 143270829.
                    stQ += StringTable.ResolveString(145580510);
                    stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                        + StringTable.ResolveString(145725409) + Users.UserID
                        + StringTable.ResolveString(143282692) + (IsFilled ? StringTable.ResolveString(143384769) : StringTable.ResolveString(143389321))
                        + StringTable.ResolveString(143287773) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(143153377) + (IsFilled ? StringTable.ResolveString(143289167) : StringTable.ResolveString(143288085))
                        + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143290113);
                    stQ = stQ + StringTable.ResolveString(145580043) + (IsFilled ? StringTable.ResolveString(143384769) : StringTable.ResolveString(143389321))
                        + StringTable.ResolveString(145580203) + (IsFilled ? StringTable.ResolveString(143288186) : StringTable.ResolveString(143289167))
                        + StringTable.ResolveString(145580162) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                        + StringTable.ResolveString(145537887);

                    DataTable dtMailDetails = null;
                    // A hand-off happens only when a row matched and a positive role ID was found.
                    // If a row matched but the role ID is 0, neither this branch nor the IsFilled
                    // branch runs, so only the statements above execute and no mail is prepared.
                    if (!IsFilled && NxtLevelWFRoleID > 0)
                    {
                        // The GUID is created once here and reused in both the mail row and the
                        // stored statement below, so the two carry the same value.
                        newGUID = Guid.NewGuid().ToString();
                        // Table 0 is searched a second time with a different filter suffix, and
                        // the first row found, if any, drives the mail.
                        drwFromWFApprovalList = dtToCheck.Select(StringTable.ResolveString(145722863) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(145724501));
                        if (drwFromWFApprovalList.Length > 0)
                        {
                            drToCheck = drwFromWFApprovalList[0];
                        }
                        else drToCheck = null;
                        // Mail details are built only when that row exists and both of its flags
                        // are true. The short-circuit && keeps the flag reads away from a null
                        // row.
                        if (drToCheck != null && ValueConverter.Bool(drToCheck[StringTable.ResolveString(145722602)]) && ValueConverter.Bool(drToCheck[StringTable.ResolveString(145722563)]))
                        {
                            // GetMailDetailsDataTable supplies the column layout. This method adds
                            // one row, filled from the matched row, the workflow values found
                            // above, userName, userCode and dictionary entries.
                            dtMailDetails = M_RCR_Main.GetMailDetailsDataTable();
                            DataRow drMail = dtMailDetails.NewRow();
                            drMail[StringTable.ResolveString(143284443)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143284443)]);
                            drMail[StringTable.ResolveString(143292916)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143292916)]);
                            drMail[StringTable.ResolveString(143284394)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143284394)]);
                            drMail[StringTable.ResolveString(143284356)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143284356)]);
                            drMail[StringTable.ResolveString(143284368)] = ValueConverter.Bool(drToCheck[StringTable.ResolveString(143284368)]);
                            drMail[StringTable.ResolveString(143271780)] = ValueConverter.Int(drToCheck[StringTable.ResolveString(143271780)]);
                            // From here on, some target columns differ from their source columns,
                            // for example 143330528 is filled from 143292593. The two id lists are
                            // not interchangeable.
                            drMail[StringTable.ResolveString(143330528)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143292593)]);
                            drMail[StringTable.ResolveString(143330539)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143292551)]);
                            drMail[StringTable.ResolveString(143330507)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722589)]);
                            drMail[StringTable.ResolveString(143330465)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722531)]);
                            drMail[StringTable.ResolveString(143330482)] = ValueConverter.Int(drToCheck[StringTable.ResolveString(143284429)]);
                            drMail[StringTable.ResolveString(143147078)] = userName;
                            drMail[StringTable.ResolveString(143147127)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722548)]);
                            drMail[StringTable.ResolveString(143226351)] = Users.UserID;
                            drMail[StringTable.ResolveString(143224708)] = userCode;
                            drMail[StringTable.ResolveString(143147089)] = NxtLevelWFActionDesc;
                            drMail[StringTable.ResolveString(143226364)] = NxtLevelWFRoleID;
                            drMail[StringTable.ResolveString(143152283)] = NxtLevelRoleDesc;
                            drMail[StringTable.ResolveString(143147178)] = ValueConverter.Str(hdc[StringTable.ResolveString(143387864)]);
                            drMail[StringTable.ResolveString(143147058)] = ValueConverter.Str(hdc[StringTable.ResolveString(145580614)]);
                            drMail[StringTable.ResolveString(143147035)] = ValueConverter.Int(hdc[StringTable.ResolveString(145535013)]);
                            // Every occurrence of resolved string 143288107 is removed from the
                            // date entry before ValueConverter.Date parses it. This is the same
                            // string that wraps each employee value in the list built above.
                            drMail[StringTable.ResolveString(143147213)] = ValueConverter.Date(ValueConverter.Str(hdc[StringTable.ResolveString(143147213)]).Replace(StringTable.ResolveString(143288107), string.Empty));
                            drMail[StringTable.ResolveString(143152057)] = newGUID;
                            // This column is built by joining a row value with resolved string
                            // 145583968, unlike the plain copies around it.
                            drMail[StringTable.ResolveString(143292810)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722548)]) + StringTable.ResolveString(145583968);
                            drMail[StringTable.ResolveString(143279909)] = ValueConverter.Bool(drToCheck[StringTable.ResolveString(143279909)]);
                            drMail[StringTable.ResolveString(143271749)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143271749)]);
                            drMail[StringTable.ResolveString(143271787)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143271787)]);
                            drMail[StringTable.ResolveString(143279949)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143279949)]);
                            dtMailDetails.Rows.Add(drMail);
                        }

                        // Two more statements follow, each opened by resolved separator 145583998.
                        // The first records NxtLevelWFRoleID with Users.UserID, and the second
                        // also carries newGUID.
                        stQ += StringTable.ResolveString(145583998);
                        stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                            + StringTable.ResolveString(145724279) + Users.UserID
                            + StringTable.ResolveString(143288297) + NxtLevelWFRoleID
                            + StringTable.ResolveString(145724225) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                        stQ += StringTable.ResolveString(145583998);
                        stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                            + StringTable.ResolveString(143282692) + newGUID
                            + StringTable.ResolveString(144061356) + Users.UserID
                            + StringTable.ResolveString(143288297) + NxtLevelWFRoleID
                            + StringTable.ResolveString(145724248) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                    else if (IsFilled)
                    {
                        // On this completed path a fresh GUID is stored with Users.UserID in the
                        // place where the hand-off path stores the next role.
                        newGUID = Guid.NewGuid().ToString();
                        stQ += StringTable.ResolveString(145584032);
                        stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                            + StringTable.ResolveString(143282692) + newGUID
                            + StringTable.ResolveString(144061356) + Users.UserID
                            + StringTable.ResolveString(143288297) + Users.UserID
                            + StringTable.ResolveString(145583644) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(142982675);
                        // The caller's dictionary object is written to, so entry 145583856 reads
                        // true for the caller after this method returns.
                        hdc[StringTable.ResolveString(145583856)] = true;
                    }

                    // The whole batch runs in one UpdateDB call. Mail details are prepared
                    // earlier, but they are sent only after this call.
                    QIns = objDataTier.UpdateDB(stQ, out message);

                    // Mail is sent only when UpdateDB returned a positive value and a mail row
                    // exists, so a batch that returns 0 sends nothing. SendMail is called once per
                    // row index, which means once for the single row added above.
                    if (QIns > 0 && dtMailDetails != null && dtMailDetails.Rows.Count > 0)
                    {
                        EasyPay.Core.RecruitmentLetter objRCR_letter = new EasyPay.Core.RecruitmentLetter(EasyPay.Core.RecruitmentLetter.LetterType.VacancyReq, dtMailDetails, null);

                        for (int i = 0; i < dtMailDetails.Rows.Count; i++)
                        {
                            objRCR_letter.SendMail(i);
                        }
                    }
                    return QIns;
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145583818))
                {
                    DataTable dtMailDetails = null;
                    // The existing record is looked up by Users.CompanyID and entry 145712356.
                    stQ = StringTable.ResolveString(145583782) + Users.CompanyID + StringTable.ResolveString(145583520)
                        + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                    // ExecuteDataTable writes its message into objDataTier.Err, so the caller's
                    // message stays empty until UpdateDB runs below.
                    DataTable dt = objDataTier.ExecuteDataTable(stQ, out objDataTier.Err);
                    // Rows[0] requires the lookup to return at least one row. An empty table
                    // throws before anything is written.
                    DataRow dr = dt.Rows[0];
                    // The looked-up value overwrites entry 145712624 in the caller's dictionary.
                    // Every later workflow filter and statement in this branch reads it from
                    // there.
                    hdc[StringTable.ResolveString(145712624)] = ValueConverter.Int(dr[StringTable.ResolveString(145583544)]);

                    // When that value is 0 or less, the whole workflow block is skipped and no
                    // mail is prepared.
                    if (ValueConverter.Int(hdc[StringTable.ResolveString(145712624)]) > 0)
                    {
                        // stQ still holds the lookup text, so this statement and all later pieces
                        // are appended after it in the same batch.
                        stQ = stQ + StringTable.ResolveString(145583507) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);

                        string userName = string.Empty;
                        string userCode = string.Empty;
                        string newGUID = string.Empty;
                        string NxtLevelWFActionDesc = string.Empty;
                        string NxtLevelRoleDesc = string.Empty;
                        DataSet dsWF = RCR_Main.GetWFRelatedData(Users.CompanyID, Users.UserID);
                        DataTable dtToCheck = dsWF.Tables[0];
                        DataTable dtNxtLevelWFRole = dsWF.Tables[1];
                        DataTable dtUser = dsWF.Tables[2];
                        int NxtLevelWFRoleID = 0;
                        Boolean IsFilled = true;

                        // The next-role lookup matches the first insert path: IsFilled is true
                        // when table 0 has no matching row, flags on the first match choose where
                        // the role values come from, and table 2 must have a first row.
                        DataRow[] drwFromWFApprovalList = dtToCheck.Select(StringTable.ResolveString(145722863) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(145722817));
                        IsFilled = drwFromWFApprovalList.Length <= 0;
                        DataRow drToCheck = null;
                        if (!IsFilled)
                        {
                            drToCheck = drwFromWFApprovalList[0];
                            if (ValueConverter.Bool(drToCheck[StringTable.ResolveString(143327404)]))
                            {
                                NxtLevelWFRoleID = ValueConverter.Int(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722846)]);
                                NxtLevelWFActionDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722793)]);
                                NxtLevelRoleDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722756)]);
                            }
                            else if (ValueConverter.Bool(drToCheck[StringTable.ResolveString(143331203)]))
                            {
                                NxtLevelWFRoleID = ValueConverter.Int(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722771)]);
                                NxtLevelWFActionDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722473)]);
                                NxtLevelRoleDesc = ValueConverter.Str(dtNxtLevelWFRole.Rows[0][StringTable.ResolveString(145722435)]);
                            }
                            else
                            {
                                NxtLevelWFRoleID = ValueConverter.Int(drToCheck[StringTable.ResolveString(143330889)]);
                                NxtLevelWFActionDesc = ValueConverter.Str(drToCheck[StringTable.ResolveString(143379025)]);
                                NxtLevelRoleDesc = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722405)]);
                            }
                        }
                        userName = ValueConverter.Str(dtUser.Rows[0][StringTable.ResolveString(143333225)]);
                        userCode = ValueConverter.Str(dtUser.Rows[0][StringTable.ResolveString(145722422)]);

                        stQ += StringTable.ResolveString(145580510);
                        stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                            + StringTable.ResolveString(145725409) + Users.UserID
                            + StringTable.ResolveString(143282692) + (IsFilled ? StringTable.ResolveString(143384769) : StringTable.ResolveString(143389321))
                            + StringTable.ResolveString(143287773) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(143153377) + (IsFilled ? StringTable.ResolveString(143289167) : StringTable.ResolveString(143288085))
                            + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143290113);
                        // This statement differs from the first path only in the fragments placed
                        // around the same IsFilled choices (145583225, 145583129 and 145583344
                        // here, instead of 145580043, 145580203 and 145580162).
                        stQ = stQ + StringTable.ResolveString(145583225) + (IsFilled ? StringTable.ResolveString(143384769) : StringTable.ResolveString(143389321))
                            + StringTable.ResolveString(145583129) + (IsFilled ? StringTable.ResolveString(143288186) : StringTable.ResolveString(143289167))
                            + StringTable.ResolveString(145583344) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                            + StringTable.ResolveString(145537887);

                        // The hand-off rule is the same as in the first path: it needs a matched
                        // row and a positive NxtLevelWFRoleID.
                        if (!IsFilled && NxtLevelWFRoleID > 0)
                        {
                            newGUID = Guid.NewGuid().ToString();
                            drwFromWFApprovalList = dtToCheck.Select(StringTable.ResolveString(145722863) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)]) + StringTable.ResolveString(145724501));
                            if (drwFromWFApprovalList.Length > 0)
                            {
                                drToCheck = drwFromWFApprovalList[0];
                            }
                            else drToCheck = null;
                            if (drToCheck != null && ValueConverter.Bool(drToCheck[StringTable.ResolveString(145722602)]) && ValueConverter.Bool(drToCheck[StringTable.ResolveString(145722563)]))
                            {
                                dtMailDetails = M_RCR_Main.GetMailDetailsDataTable();
                                DataRow drMail = dtMailDetails.NewRow();
                                drMail[StringTable.ResolveString(143284443)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143284443)]);
                                drMail[StringTable.ResolveString(143292916)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143292916)]);
                                drMail[StringTable.ResolveString(143284394)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143284394)]);
                                drMail[StringTable.ResolveString(143284356)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143284356)]);
                                drMail[StringTable.ResolveString(143284368)] = ValueConverter.Bool(drToCheck[StringTable.ResolveString(143284368)]);
                                drMail[StringTable.ResolveString(143271780)] = ValueConverter.Int(drToCheck[StringTable.ResolveString(143271780)]);
                                drMail[StringTable.ResolveString(143330528)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143292593)]);
                                drMail[StringTable.ResolveString(143330539)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143292551)]);
                                drMail[StringTable.ResolveString(143330507)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722589)]);
                                drMail[StringTable.ResolveString(143330465)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722531)]);
                                drMail[StringTable.ResolveString(143330482)] = ValueConverter.Int(drToCheck[StringTable.ResolveString(143284429)]);
                                drMail[StringTable.ResolveString(143147127)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722548)]);
                                drMail[StringTable.ResolveString(143147078)] = userName;
                                drMail[StringTable.ResolveString(143226351)] = Users.UserID;
                                drMail[StringTable.ResolveString(143224708)] = userCode;
                                drMail[StringTable.ResolveString(143147089)] = NxtLevelWFActionDesc;
                                drMail[StringTable.ResolveString(143226364)] = NxtLevelWFRoleID;
                                drMail[StringTable.ResolveString(143152283)] = NxtLevelRoleDesc;
                                // Unlike the first path, the mail's vacancy values come from the
                                // looked-up row dr rather than from the dictionary, and a few
                                // extra columns (143150974, 143150938, 143150858, 145722204) are
                                // copied from it.
                                drMail[StringTable.ResolveString(143147058)] = ValueConverter.Str(dr[StringTable.ResolveString(145580614)]);
                                drMail[StringTable.ResolveString(143147035)] = ValueConverter.Int(dr[StringTable.ResolveString(143150322)]);
                                drMail[StringTable.ResolveString(143150974)] = ValueConverter.Str(dr[StringTable.ResolveString(143147058)]);
                                drMail[StringTable.ResolveString(143150938)] = ValueConverter.Date(dr[StringTable.ResolveString(143150938)]);
                                drMail[StringTable.ResolveString(143150858)] = ValueConverter.Str(dr[StringTable.ResolveString(145722182)]);
                                drMail[StringTable.ResolveString(145722204)] = ValueConverter.Str(dr[StringTable.ResolveString(145523603)]);
                                drMail[StringTable.ResolveString(143152057)] = newGUID;
                                drMail[StringTable.ResolveString(143279909)] = ValueConverter.Bool(drToCheck[StringTable.ResolveString(143279909)]);
                                drMail[StringTable.ResolveString(143271749)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143271749)]);
                                drMail[StringTable.ResolveString(143271787)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143271787)]);
                                drMail[StringTable.ResolveString(143279949)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(143279949)]);
                                drMail[StringTable.ResolveString(143292810)] = ValueConverter.Str(drToCheck[StringTable.ResolveString(145722548)]) + StringTable.ResolveString(145583968);
                                dtMailDetails.Rows.Add(drMail);
                            }

                            // These hand-off statements, each opened by resolved separator
                            // 145583998, are identical to those of the first path and share the
                            // GUID created above.
                            stQ += StringTable.ResolveString(145583998);
                            stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                                + StringTable.ResolveString(145724279) + Users.UserID
                                + StringTable.ResolveString(143288297) + NxtLevelWFRoleID
                                + StringTable.ResolveString(145724225) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                            stQ += StringTable.ResolveString(145583998);
                            stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                                + StringTable.ResolveString(143282692) + newGUID
                                + StringTable.ResolveString(144061356) + Users.UserID
                                + StringTable.ResolveString(143288297) + NxtLevelWFRoleID
                                + StringTable.ResolveString(145724248) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(143290113);
                        }
                        else if (IsFilled)
                        {
                            newGUID = Guid.NewGuid().ToString();
                            stQ += StringTable.ResolveString(145584032);
                            stQ = stQ + StringTable.ResolveString(145580092) + ValueConverter.Int(hdc[StringTable.ResolveString(145712624)])
                                + StringTable.ResolveString(143282692) + newGUID
                                + StringTable.ResolveString(144061356) + Users.UserID
                                + StringTable.ResolveString(143288297) + Users.UserID
                                + StringTable.ResolveString(145583644) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(143153377) + Users.CompanyID + StringTable.ResolveString(142982675);
                            // This statement exists only in this path. It is stamped twice with
                            // the current local time, and since DateTime.Now is read once per use,
                            // the two stamps can differ slightly.
                            stQ = stQ + StringTable.ResolveString(145583318) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(145582973) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                + StringTable.ResolveString(145582936);
                            // As in the first path, the caller's dictionary gets entry 145583856
                            // set to true on the completed path.
                            hdc[StringTable.ResolveString(145583856)] = true;
                        }
                    }

                    // The message from this call replaces the empty message, so the lookup's
                    // message, kept in objDataTier.Err, is not returned to the caller.
                    QIns = objDataTier.UpdateDB(stQ, out message);

                    if (QIns > 0 && dtMailDetails != null && dtMailDetails.Rows.Count > 0)
                    {
                        // The send rule matches the first path, but the letter uses
                        // LetterType.VacancyPub instead of VacancyReq.
                        EasyPay.Core.RecruitmentLetter objRCR_letter = new EasyPay.Core.RecruitmentLetter(EasyPay.Core.RecruitmentLetter.LetterType.VacancyPub, dtMailDetails, null);

                        for (int i = 0; i < dtMailDetails.Rows.Count; i++)
                        {
                            objRCR_letter.SendMail(i);
                        }
                    }
                    return QIns;
                }
            }
            return 0;
        }

        /// <summary>
        /// One dispatch value builds a statement keyed only by the integer entry 145712356. The
        /// result of UpdateDB is returned, and a non-dictionary argument returns 0.
        /// </summary>
        int IDao.DeleteData(object objValues, out string message)
        {
            message = string.Empty;
            string stQ = string.Empty;
            int QDel = 0;
            if (objValues is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)objValues;
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145582906))
                {
                    stQ = StringTable.ResolveString(145582879) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)]);
                }
                QDel = objDataTier.UpdateDB(stQ, out message);
                return QDel;
            }
            return 0;
        }

        /// <summary>
        /// The entry under key 143011686 is unboxed to Enums.CRUDMode, so it must hold a boxed
        /// value of that enum. A null value or a value of another type throws at the cast.
        /// </summary>
        bool IDao.CheckRecordExist(object objValues, out string message)
        {
            message = string.Empty;
            if (objValues is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)objValues;
                string stQ = string.Empty;
                if ((Enums.CRUDMode)hdc[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)
                {
                    // Only Delete mode builds a query. It has four pieces, and each one repeats
                    // entry 145712356 and Users.CompanyID, so both values appear four times in the
                    // text.
                    stQ = StringTable.ResolveString(145583050) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID
                        + StringTable.ResolveString(145583005) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID
                        + StringTable.ResolveString(145582624) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID
                        + StringTable.ResolveString(145582835) + ValueConverter.Int(hdc[StringTable.ResolveString(145712356)])
                        + StringTable.ResolveString(143543744) + Users.CompanyID;
                }
                // The bool and message returned by checkloginexist are passed straight back to the
                // caller.
                return objDataTier.checkloginexist(stQ, out message);
            }
            // A non-dictionary argument returns false with an empty message.
            return false;
        }
        #endregion
    }
}
