/*
 * Builds command texts and text fragments from a caller's HybridDictionary and from month, company
 * and mode values read through SalaryData, Users and the session. SelectData reads a request kind
 * from the dictionary, assembles a text from base-month dates, the company ID and integer
 * arguments, and passes it to dataTier.ExecuteDataTable, which returns the table and fills the out
 * error text. GetStringData takes a FunctionEntity from the dictionary and first derives a month
 * reference that may be shifted by the last two elements of its Prm array. It then walks a long
 * comparison chain on the entity's Name, where the first equal name picks a template. Most
 * templates change with SalaryData.ProcMode, and some read a session flag, so a result depends on
 * that shared state at call time as well as on the arguments. The fixed pieces of every text come
 * from StringTable.jj calls, interleaved with SalaryData values, Users.CompanyID, monthidTemp,
 * mval and Prm elements.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so SelectData and GetStringData can be called only through an
    /// IDao reference, not through a variable typed as Functions. Apart from dataTier it keeps no
    /// state of its own; every month, mode and company value is read from SalaryData, Users or the
    /// session on each call, so two calls with the same arguments can give different texts if that
    /// shared state changes between them.
    /// </summary>
    public class Functions : BaseDao, IDao
    {
        /// <summary>
        /// Created inline, once per Functions instance. Only SelectData uses it; GetStringData
        /// returns its text without running it, so that method's results are never executed here.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        /// <summary>
        /// Needs no setup, because the only field is initialised where it is declared.
        /// </summary>
        public Functions()
        {
        }

        #region IDao Members

        /// <summary>
        /// Returns null when obj is not a HybridDictionary, so callers must check for null before
        /// reading the table. Otherwise the request kind stored under the jj(143289925) key is
        /// compared with three entries; the matching branch fills strSelect, and the text is
        /// executed even when no kind matched.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strException)
        {
            string strSelect = string.Empty;
            // As an out parameter, strException must be assigned on every path; clearing it first
            // means the null return at the end still leaves it empty rather than unassigned.
            strException = string.Empty;

            if (obj is HybridDictionary)
            {
                // The is test just above guarantees this cast succeeds, so no InvalidCastException
                // can arise here.
                HybridDictionary hdc = (HybridDictionary)obj;

                // The three kind checks are separate ifs rather than else-ifs. If two of the
                // compared entries were equal, the later assignment to strSelect would win.
                // ValueConverter.Str is applied first, so the comparison is on the converted text
                // of whatever object the caller stored, not on a reference.
                if (ValueConverter.Str(hdc[StringTable.jj(143289925)]) == StringTable.jj(143148661))
                {
                    // This kind needs three integer arguments besides the kind: those under keys
                    // jj(143162467), jj(143163048) and jj(143282841). Each passes through
                    // ValueConverter.Int before concatenation, so it enters the text as a number.
                    // The jj(143162467) value and Users.CompanyID each appear twice, and the
                    // base-month start and end dates several times, so a change to one occurrence
                    // usually needs the same change to the others.
                    strSelect = StringTable.jj(144515712) + SalaryData.BaseMonthStartDate + StringTable.jj(144515114) + SalaryData.BaseMonthEndDate + StringTable.jj(144515088) + ValueConverter.Int(hdc[StringTable.jj(143162467)]) + StringTable.jj(144515278) + SalaryData.BaseMonthStartDate + StringTable.jj(144515114) + SalaryData.BaseMonthEndDate + StringTable.jj(144515088) + ValueConverter.Int(hdc[StringTable.jj(143162467)]) + StringTable.jj(144519000) + SalaryData.BaseMonthEndDate + StringTable.jj(144519083) + SalaryData.BaseMonthStartDate + StringTable.jj(144518719) + SalaryData.BaseMonthStartDate + StringTable.jj(144518796) + SalaryData.BaseMonthStartDate + StringTable.jj(144518418) + ValueConverter.Int(hdc[StringTable.jj(143163048)]) + StringTable.jj(144518231) + Users.CompanyID + StringTable.jj(144518205) + ValueConverter.Int(hdc[StringTable.jj(143282841)]) + StringTable.jj(144488506) + Users.CompanyID + StringTable.jj(144517903);
                }

                if (ValueConverter.Str(hdc[StringTable.jj(143289925)]) == StringTable.jj(142706145))
                {
                    // Uses only the jj(143282841) integer, the same key the first kind reads,
                    // appended after one fixed entry.
                    strSelect = StringTable.jj(144517834) + ValueConverter.Int(hdc[StringTable.jj(143282841)]);
                }

                if (ValueConverter.Str(hdc[StringTable.jj(143289925)]) == StringTable.jj(142705759))
                {
                    // Needs nothing from the dictionary beyond the kind; Users.CompanyID sits
                    // between two fixed entries, and the closing entry jj(143545537) is also used
                    // by one GetStringData branch.
                    strSelect = StringTable.jj(144517790) + Users.CompanyID + StringTable.jj(143545537);
                }

                // ExecuteDataTable receives the assembled text and sets strException; its table is
                // returned as is. When no kind matched, strSelect is still string.Empty at this
                // point and is passed on unchanged.
                return dataTier.ExecuteDataTable(strSelect, out strException);
            }
            return null;
        }

        /// <summary>
        /// Returns a text fragment chosen by a FunctionEntity's Name and shaped by its Prm
        /// arguments and by SalaryData's current month and ProcMode. The starting value
        /// jj(144517433) is returned when obj is not a HybridDictionary, when the jj(143291637)
        /// entry is not a FunctionEntity, or when no name in the chain matches. Several branches
        /// assign that same entry on purpose, so a caller cannot tell those cases apart from the
        /// result alone.
        /// </summary>
        string IDao.GetStringData(object obj, out string strException)
        {
            // No path in this method sets strException to anything else, so it always comes back
            // empty.
            strException = string.Empty;
            string strRetunValue = StringTable.jj(144517433);

            // The empty dictionary made here is replaced on the dictionary path and discarded on
            // the other, which returns at once.
            HybridDictionary hdc = new HybridDictionary();
            if (obj is HybridDictionary)
            {
                hdc = (HybridDictionary)obj;
            }
            else
            {
                return strRetunValue;
            }

            // A missing key or an entry of any other type skips the whole chain and returns the
            // default entry.
            if (hdc[StringTable.jj(143291637)] is FunctionEntity)
            {
                // monthidTemp and mval are fixed table entries, not values computed per call.
                // monthidTemp is spliced into most templates below and mval seeds the rate pieces,
                // so changing either entry changes nearly every result of this method.
                string monthidTemp = StringTable.jj(143340919);
                string mval = StringTable.jj(143340922);

                FunctionEntity fe = (FunctionEntity)hdc[StringTable.jj(143291637)];
                // sg is read by position throughout. Leading elements such as sg[0] and sg[1] are
                // branch-specific arguments, while the last two are the year and month offsets
                // read just below.
                string[] sg = fe.Prm;

                // Local copies of the month values. strBaseMonthID starts as the plain base month
                // ID but may be replaced below by a composed month reference. Branches that read
                // SalaryData.BaseMonthID directly get the plain ID whatever the offsets, which is
                // why some templates react to Prm offsets and others do not.
                string strBaseMonthID = SalaryData.BaseMonthID.ToString();
                string strDispMonthID = SalaryData.DisplayMonthID.ToString();
                string strBaseMonthEndDate = SalaryData.BaseMonthEndDate;
                string strDisplayMonthEndDate = SalaryData.DisplayMonthEndDate;
                string strBaseIntMonthVal = SalaryData.BaseMonthVal.ToString();
                string strBaseMonthStartDate = SalaryData.BaseMonthStartDate;
                string strBaseAttendanceStartDate = SalaryData.BaseAttendanceStartDate;
                string strBaseAttendanceEndDate = SalaryData.BaseAttendanceEndDate;

                // PartNo, bmsn and bmy start from the base month and are changed by the offsets;
                // monthSortNoPart and monthSortNoWhere stay empty unless the month offset converts
                // to a non-zero number.
                string PartNo = SalaryData.BaseMonthValPartNo;
                string monthSortNoPart = string.Empty;
                int bmsn = SalaryData.BaseMonthValSortNo;
                string monthSortNoWhere = string.Empty;
                int bmy = SalaryData.BaseMonthValYear;

                // The last element is the month offset and the one before it the year offset. sg
                // must hold at least two elements, or these indexes throw before any name is
                // compared.
                string iCalStartMonthSortNo = sg[sg.Length - 1];
                string iCalStartYearSortNo = sg[sg.Length - 2];

                // A negative year offset is relative and a positive one absolute: with a base year
                // value of 20, "-1" gives 19 while "3" gives 3. An offset that ValueConverter.Int
                // turns into zero keeps the base year.
                if (ValueConverter.Int(iCalStartYearSortNo) < 0)
                {
                    bmy = bmy + ValueConverter.Int(iCalStartYearSortNo);
                }
                else if (ValueConverter.Int(iCalStartYearSortNo) > 0)
                {
                    bmy = ValueConverter.Int(iCalStartYearSortNo);
                }

                // A negative month offset moves the sort number back. With bmsn 2 and offset -3
                // the sum is -1, which wraps to 11 and decrements bmy. The wrap runs once, so bmsn
                // ends in 1 to 12 only while bmsn plus the offset is at least -11.
                if (ValueConverter.Int(iCalStartMonthSortNo) < 0)
                {
                    bmsn = bmsn + ValueConverter.Int(iCalStartMonthSortNo);

                    if (bmsn < 1)
                    {
                        bmsn = 12 + bmsn;
                        bmy--;
                    }

                    // In the backward case the where piece carries the shifted sort number, and
                    // the part piece is a fixed entry.
                    monthSortNoWhere = StringTable.jj(143286638) + bmsn.ToString();
                    monthSortNoPart = StringTable.jj(144517390);
                }
                else if (ValueConverter.Int(iCalStartMonthSortNo) > 0)
                {
                    // A positive month offset is absolute: it becomes the part number instead of
                    // shifting bmsn. Only the last two characters are kept, so an offset of 12
                    // yields 12 and 123 yields 23.
                    PartNo = StringTable.jj(143290307) + ValueConverter.Str(iCalStartMonthSortNo);
                    PartNo = PartNo.Substring(PartNo.Length - 2);

                    // Here the where piece is fixed and the part piece carries PartNo between two
                    // entries, the reverse of the negative case.
                    monthSortNoWhere = StringTable.jj(144517395);
                    monthSortNoPart = StringTable.jj(143275038) + PartNo + StringTable.jj(143288107);
                }

                // The composed reference replaces strBaseMonthID whenever either offset string is
                // non-empty, even "0". With both offsets "0", bmy stays the base year and both
                // month pieces stay empty, yet the composed form is still used. Only when both
                // offsets are empty strings does strBaseMonthID keep the plain BaseMonthID.
                if (iCalStartMonthSortNo != string.Empty || iCalStartYearSortNo != string.Empty)
                {
                    // bmy, the two month pieces and Users.CompanyID, spliced in twice, make up the
                    // reference. Every later branch that reads strBaseMonthID gets this form.
                    strBaseMonthID = StringTable.jj(144517402) + bmy + StringTable.jj(144517233) + monthSortNoWhere + StringTable.jj(144517194) + monthSortNoPart + StringTable.jj(144517167) + Users.CompanyID + StringTable.jj(144659101) + Users.CompanyID + StringTable.jj(143551607);
                }

                // Each fe.Name is compared with one table entry in order, and the first equal one
                // decides. A name that equals none leaves the default. The branches are
                // independent, so editing one template changes no other, but shared pieces such as
                // monthidTemp, mval and strBaseMonthID feed many of them.
                if (fe.Name == StringTable.jj(143294482))
                {
                    // Normal mode returns a fixed entry with no month or company; other modes tie
                    // the text to strBaseMonthID and then the company ID.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517142);
                    }
                    else
                    {
                        // Because strBaseMonthID may be the composed reference, any offsets in Prm
                        // change this text outside Normal mode.
                        strRetunValue = StringTable.jj(144517350) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144219480) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143298296))
                {
                    // No ProcMode check here: every mode gets the same monthidTemp and company
                    // text.
                    strRetunValue = StringTable.jj(144517301) + monthidTemp + StringTable.jj(143142616) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143297899))
                {
                    // In Normal mode the company-bound form is built first, then replaced entirely
                    // when the session value under key jj(142719542) converts to true. The flag is
                    // read only in Normal mode, so it has no effect in other modes. The eight
                    // branches after this one repeat this three-way shape with their own entries.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144521074) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            // The replacement carries monthidTemp between two entries but no
                            // company ID.
                            strRetunValue = StringTable.jj(144521188) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        // Non-Normal modes skip the session flag and use strBaseMonthID, so Prm
                        // offsets show up here.
                        strRetunValue = StringTable.jj(144520798) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(142706532) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143298010))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144520909) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144520481) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        // The entry before the company ID differs between groups of these branches
                        // (jj(142706532), jj(144519769), jj(144522543)), so copying a branch means
                        // copying its suffix too.
                        strRetunValue = StringTable.jj(144520596) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(142706532) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143297537))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144520437) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144520047) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        // From here on the non-Normal texts close with jj(144519769) before the
                        // company ID, instead of the jj(142706532) used in the two branches above.
                        strRetunValue = StringTable.jj(144520155) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144519769) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143297396))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144519907) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144519816) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144519678) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144519769) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143297489))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144519267) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144519393) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144523100) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144519769) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143297030))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144523230) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144522828) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144522941) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144522543) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143296879))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144522737) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144522642) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144522456) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144522543) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143296974))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144522049) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144522227) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144521773) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144522543) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143296561))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144521947) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                        bool revokeMode = ValueConverter.Bool(Utils.SessionValue.GetSessionValue(StringTable.jj(142719542)));

                        if (revokeMode)
                        {
                            strRetunValue = StringTable.jj(144521525) + monthidTemp + StringTable.jj(144520788);
                        }
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144521326) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144522543) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143300456))
                {
                    // Same Normal and non-Normal split as the branches above, without the session
                    // flag.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144521415) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                    }
                    else
                    {
                        // Like the earlier non-Normal forms, strBaseMonthID carries any Prm
                        // offsets into this text.
                        strRetunValue = StringTable.jj(144508737) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144522543) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143300571))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144508878) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID;
                    }
                    else
                    {
                        // The same split as the previous branch, closing with jj(142706532) before
                        // the company ID.
                        strRetunValue = StringTable.jj(144508430) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(142706532) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143300326))
                {
                    // Uses strBaseMonthID in every mode, Normal included, so offsets always apply
                    // here.
                    strRetunValue = StringTable.jj(144508233) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144522543) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143299911))
                {
                    // Normal returns the same fixed entry as the first branch in the chain; other
                    // modes append mval to a prefix.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517142);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(144508180) + mval;
                    }
                }
                else if (fe.Name == StringTable.jj(143300017))
                {
                    // Normal returns the method's default entry. In other modes the rate starts as
                    // mval and becomes a base-month lookup only when ProcMode is not
                    // MonthlyProcess and IsMonthlyArrears is false: for example Arrears mode with
                    // IsMonthlyArrears false takes the lookup, while MonthlyProcess keeps mval.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517433);
                    }
                    else
                    {
                        string strRate1 = mval.ToString();

                        if ((SalaryData.ProcMode != Enums.ProcessMode.MonthlyProcess) && (SalaryData.IsMonthlyArrears == false))
                        {
                            // The lookup places strBaseMonthID before monthidTemp, so it follows
                            // any Prm offsets.
                            strRate1 = StringTable.jj(144508368) + strBaseMonthID + StringTable.jj(144507924) + monthidTemp + StringTable.jj(143290113);
                        }
                        // The rate is closed by jj(143290113), the same entry that ends the
                        // lookup, so in the lookup case that entry appears twice in a row.
                        strRetunValue = StringTable.jj(144508094) + strRate1 + StringTable.jj(143290113);
                    }
                }
                else if (fe.Name == StringTable.jj(143299714))
                {
                    // Same rate rule as the branch above, with a different outer prefix.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517433);
                    }
                    else
                    {
                        string strRate4 = mval.ToString();

                        if ((SalaryData.ProcMode != Enums.ProcessMode.MonthlyProcess) && (SalaryData.IsMonthlyArrears == false))
                        {
                            strRate4 = StringTable.jj(144508368) + strBaseMonthID + StringTable.jj(144507924) + monthidTemp + StringTable.jj(143290113);
                        }
                        strRetunValue = StringTable.jj(144507740) + strRate4 + StringTable.jj(143290113);
                    }
                }
                else if (fe.Name == StringTable.jj(143299473))
                {
                    // The rate starts as mval behind a prefix. A non-blank sg[1] takes priority
                    // over ProcMode and swaps in a lookup keyed by strBaseMonthID and sg[1];
                    // otherwise Arrears, Bonus and Gratuity wrap the default with monthidTemp, and
                    // any other mode keeps it as it is. The next three branches follow this exact
                    // order of precedence.
                    string strRate5 = StringTable.jj(143286638) + mval.ToString();

                    if (!ValueConverter.IsBlank(sg[1]))
                    {
                        // sg[1] is spliced in raw, with no conversion.
                        strRate5 = StringTable.jj(144507888) + strBaseMonthID + StringTable.jj(144507454) + sg[1] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                    }
                    else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate5 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate5 + StringTable.jj(144507344);
                    }

                    // sg[0] is also spliced raw, ahead of monthidTemp and the chosen rate, and the
                    // company ID closes the text.
                    strRetunValue = StringTable.jj(144506991) + sg[0] + StringTable.jj(144507054) + monthidTemp + StringTable.jj(144510836) + strRate5 + StringTable.jj(144510798) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143299274))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if (!ValueConverter.IsBlank(sg[1]))
                    {
                        strRate6 = StringTable.jj(144507888) + strBaseMonthID + StringTable.jj(144507454) + sg[1] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                    }
                    else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    // Differs from the branch above only in its outer entries and the entry before
                    // the company ID.
                    strRetunValue = StringTable.jj(144510749) + sg[0] + StringTable.jj(144507054) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510559) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143298975))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if (!ValueConverter.IsBlank(sg[1]))
                    {
                        strRate6 = StringTable.jj(144507888) + strBaseMonthID + StringTable.jj(144507454) + sg[1] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                    }
                    else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    // Uses jj(144510272) after sg[0], where the two branches above use
                    // jj(144507054).
                    strRetunValue = StringTable.jj(144510701) + sg[0] + StringTable.jj(144510272) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510217) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143298870))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if (!ValueConverter.IsBlank(sg[1]))
                    {
                        strRate6 = StringTable.jj(144507888) + strBaseMonthID + StringTable.jj(144507454) + sg[1] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                    }
                    else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    // Same shape as the previous branch, closing with jj(144510798) before the
                    // company ID.
                    strRetunValue = StringTable.jj(144510419) + sg[0] + StringTable.jj(144510272) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143298768))
                {
                    // Here the argument slot is sg[0], not sg[1], and Normal returns the default
                    // without building a rate.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517433);
                    }
                    else
                    {
                        string strRate6 = StringTable.jj(143286638) + mval.ToString();

                        // A non-blank sg[0] wins over ProcMode; a blank sg[0] in Arrears, Bonus or
                        // Gratuity wraps the default; MonthlyProcess and other modes keep it
                        // unwrapped.
                        if ((!ValueConverter.IsBlank(sg[0])))
                        {
                            strRate6 = StringTable.jj(144509974) + strBaseMonthID + StringTable.jj(144507454) + sg[0] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                        }
                        else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                        {
                            strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        }

                        // Unlike the sg[1] branches, no argument is spliced outside the rate; the
                        // text is prefix, monthidTemp, rate and company.
                        strRetunValue = StringTable.jj(144509776) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143302424))
                {
                    // Same rule as the branch above with a different outer entry.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517433);
                    }
                    else
                    {
                        string strRate6 = StringTable.jj(143286638) + mval.ToString();

                        if ((!ValueConverter.IsBlank(sg[0])))
                        {
                            strRate6 = StringTable.jj(144509974) + strBaseMonthID + StringTable.jj(144507454) + sg[0] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                        }
                        else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                        {
                            strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        }

                        strRetunValue = StringTable.jj(144509559) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143302259))
                {
                    // Unlike the two branches above, this one has no Normal short cut, so Normal
                    // mode also builds the rate.
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((!ValueConverter.IsBlank(sg[0])))
                    {
                        strRate6 = StringTable.jj(144509974) + strBaseMonthID + StringTable.jj(144507454) + sg[0] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                    }
                    else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144509578) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143302350))
                {
                    // Same as the branch above apart from its outer entry; Normal mode builds the
                    // rate here as well.
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((!ValueConverter.IsBlank(sg[0])))
                    {
                        strRate6 = StringTable.jj(144509974) + strBaseMonthID + StringTable.jj(144507454) + sg[0] + StringTable.jj(144507621) + monthidTemp + StringTable.jj(143290113);
                    }
                    else if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144509358) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143301977))
                {
                    // A three-way choice on ProcMode: Normal uses mval alone behind a prefix,
                    // MonthlyProcess builds from strSal and the plain rate, and every other mode
                    // builds two nested rate pieces.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144509122) + mval;
                    }
                    else if (SalaryData.ProcMode == Enums.ProcessMode.MonthlyProcess)
                    {
                        string strRate6 = StringTable.jj(143286638) + mval.ToString();
                        string strSal = StringTable.jj(144509073);

                        if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                        {
                            strSal = StringTable.jj(144509083);
                            strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        }
                        strRetunValue = StringTable.jj(142719942) + strSal + StringTable.jj(144512877) + strRate6 + StringTable.jj(144512603) + Users.CompanyID;
                    }
                    else
                    {
                        // Outside Normal and MonthlyProcess no mode test is made; the rate is
                        // always wrapped.
                        string strRate6 = StringTable.jj(143286638) + mval.ToString();
                        string strRate61 = string.Empty;

                        // The order matters: strRate6 is wrapped first, then strRate61 wraps the
                        // already wrapped strRate6, so the result holds the rate once inside
                        // strRate61 and once on its own. Swapping these two lines would drop one
                        // level of wrapping from strRate61.
                        strRate6 = StringTable.jj(144512543) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        strRate61 = StringTable.jj(144512323) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        strRetunValue = StringTable.jj(142719942) + strRate61 + StringTable.jj(144512385) + strRate6 + StringTable.jj(144512603) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143301483))
                {
                    // No Normal check: the rate is wrapped only for Arrears, Bonus and Gratuity,
                    // and every mode gets the same outer template.
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144511848) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143301665))
                {
                    // Normal gives the same mval text as the branch two above. Every non-Normal
                    // mode uses the strSal form here, and for Arrears, Bonus and Gratuity strSal
                    // switches to a second entry while the rate is wrapped.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144509122) + mval;
                    }
                    else
                    {
                        string strRate6 = StringTable.jj(143286638) + mval.ToString();
                        string strSal = StringTable.jj(144509073);

                        if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                        {
                            strSal = StringTable.jj(144509083);
                            strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        }
                        // monthidTemp sits between the salary piece and the rate, unlike the
                        // MonthlyProcess form above.
                        strRetunValue = StringTable.jj(142719942) + strSal + StringTable.jj(144511894) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143301122))
                {
                    // This and the next seven branches share one shape: the rate is wrapped for
                    // Arrears, Bonus and Gratuity, and the text ends with jj(144511385) without
                    // Users.CompanyID.
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    // The closing entry stands where the other templates append the company ID.
                    strRetunValue = StringTable.jj(144511316) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143301249))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144511045) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143300878))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144511110) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143301014))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144515021) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143300623))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144514562) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143300740))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144514361) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143353642))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144514174) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143353790))
                {
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    strRetunValue = StringTable.jj(144513910) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144511385);
                }
                else if (fe.Name == StringTable.jj(143353501))
                {
                    // Wraps the rate like the group above but appends the company ID.
                    string strRate6 = StringTable.jj(143286638) + mval.ToString();

                    if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                    {
                        strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                    }

                    // A closing filter is added only when the first Prm argument is non-blank;
                    // otherwise the text ends at the company ID. This branch reads the argument
                    // through fe.Prm[0] rather than sg[0].
                    strRetunValue = StringTable.jj(144513975) + monthidTemp + StringTable.jj(144510836) + strRate6 + StringTable.jj(144510798) + Users.CompanyID + (ValueConverter.IsBlank(fe.Prm[0]) ? string.Empty : StringTable.jj(144513772) + fe.Prm[0] + StringTable.jj(143288107));
                }
                else if (fe.Name == StringTable.jj(143353346))
                {
                    // When SalType equals the jj(143162871) entry, the text uses
                    // SalaryData.BaseMonthID directly, ignoring any offset held in strBaseMonthID,
                    // and also splices DisplayMonthID; otherwise it returns only the rate behind a
                    // prefix.
                    if (SalaryData.SalType == StringTable.jj(143162871))
                    {
                        // BaseMonthID appears four times in the lookup pieces and once at the end,
                        // and the company ID three times, so keeping them consistent needs every
                        // occurrence changed.
                        strRetunValue = StringTable.jj(144513745) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144513270) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144566065) + Users.CompanyID + StringTable.jj(144566250) + SalaryData.DisplayMonthID + StringTable.jj(143159978) + monthidTemp + StringTable.jj(144565827) + SalaryData.BaseMonthID;
                    }
                    else
                    {
                        string strRate6 = StringTable.jj(143286638) + mval.ToString();

                        if ((SalaryData.ProcMode == Enums.ProcessMode.Arrears) || (SalaryData.ProcMode == Enums.ProcessMode.Bonus) || (SalaryData.ProcMode == Enums.ProcessMode.Gratuity))
                        {
                            strRate6 = StringTable.jj(144507589) + monthidTemp + StringTable.jj(144507177) + strRate6 + StringTable.jj(144507344);
                        }

                        // The rate wrap here follows the same Arrears, Bonus and Gratuity rule as
                        // the rate branches above.
                        strRetunValue = StringTable.jj(144565795) + strRate6;
                    }
                }
                else if (fe.Name == StringTable.jj(143346372))
                {
                    // Builds from SalaryData.BaseMonthID rather than strBaseMonthID, so Prm
                    // offsets do not affect it. The pair of base-month lookups repeats the same
                    // pieces, each bound to the company ID.
                    strRetunValue = StringTable.jj(144565917) + Users.CompanyID + StringTable.jj(144565367) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144565433) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    // Copying into strRate33 and back does not change the text; each step only
                    // appends to what was built so far, so the result equals one long
                    // concatenation in order.
                    string strRate33 = strRetunValue;
                    strRate33 += StringTable.jj(144565184) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144564938) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate33;
                    
                    // Apart from monthidTemp, this stage adds only fixed entries.
                    strRetunValue += StringTable.jj(144564659) + StringTable.jj(144564335) + monthidTemp + StringTable.jj(144564400) + StringTable.jj(144568081) + StringTable.jj(144568230) +
                  StringTable.jj(144568204) + StringTable.jj(144568026);

                    strRate33 = strRetunValue;
                    // The company ID appears three times in this stage, next to monthidTemp twice.
                    strRate33 += StringTable.jj(144567584) + monthidTemp + StringTable.jj(144567354) + Users.CompanyID + StringTable.jj(144567489) + Users.CompanyID + StringTable.jj(144567245) + monthidTemp +
                      StringTable.jj(144567175) + Users.CompanyID + StringTable.jj(144566812);

                    strRetunValue = strRate33;
                    // Two fixed entries close the text; no runtime value comes after them.
                    strRetunValue += StringTable.jj(144566995) + StringTable.jj(144566760);
                }
                else if (fe.Name == StringTable.jj(143348795))
                {
                    // The same base-month and company lookup pair as above in a single expression,
                    // then monthidTemp and a company-bound tail.
                    strRetunValue = StringTable.jj(144566751) + Users.CompanyID + StringTable.jj(144566326) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144570144) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144570267) + monthidTemp + StringTable.jj(144569702) + Users.CompanyID + StringTable.jj(144569615);
                }
                else if (fe.Name == StringTable.jj(143348649))
                {
                    // Only monthidTemp varies; the text has no company or month value.
                    strRetunValue = StringTable.jj(144569790) + monthidTemp + StringTable.jj(144569211);
                }
                else if (fe.Name == StringTable.jj(143348454))
                {
                    // Starts from a fixed entry and grows in four appends; only Users.CompanyID
                    // and monthidTemp vary. The two branches after it use the same stages with
                    // their own entries.
                    strRetunValue = StringTable.jj(144569248);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144568934) + Users.CompanyID + StringTable.jj(144569069);

                    strRetunValue = strRate3;
                    // The fixed entry jj(143288242) closes this stage, as it does in the sibling
                    // branches.
                    strRetunValue += StringTable.jj(144568668) + StringTable.jj(144568578) + monthidTemp + StringTable.jj(144568433) + StringTable.jj(144568563) + StringTable.jj(143288242);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144572389) + monthidTemp + StringTable.jj(144571966) + Users.CompanyID;

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144572065) + StringTable.jj(144571650) + StringTable.jj(144571814);
                }
                else if (fe.Name == StringTable.jj(143348004))
                {
                    // Same four-stage build as the branch above with its own entries.
                    strRetunValue = StringTable.jj(144571781);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144571515) + Users.CompanyID + StringTable.jj(144571590);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144571522) + StringTable.jj(144571248) + monthidTemp + StringTable.jj(144571296) + StringTable.jj(144570968) + StringTable.jj(143288242);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144570691) + monthidTemp + StringTable.jj(144570778) + Users.CompanyID;

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144570370) + StringTable.jj(144557933) + StringTable.jj(144557825);
                }
                else if (fe.Name == StringTable.jj(143350336))
                {
                    // A third variant of the four-stage build; it shares the monthidTemp stage
                    // entries with the branch above.
                    strRetunValue = StringTable.jj(144558052);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144557989) + Users.CompanyID + StringTable.jj(144557603);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144557807) + StringTable.jj(144571248) + monthidTemp + StringTable.jj(144571296) + StringTable.jj(144557788) + StringTable.jj(143288242);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144557508) + monthidTemp + StringTable.jj(144557083) + Users.CompanyID;

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144557197) + StringTable.jj(144557033) + StringTable.jj(144556943);
                }
                else if (fe.Name == StringTable.jj(143345929))
                {
                    // Follows the four-stage build of the jj(143346372) branch: the base-month
                    // lookup twice, two monthidTemp company pieces, a monthidTemp block, then a
                    // company-bound tail. The seven branches after it repeat the build with their
                    // own entries.
                    strRetunValue = StringTable.jj(144556653) + Users.CompanyID + StringTable.jj(144556401) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144556475) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    // Binds monthidTemp to the company twice with the shared jj(143058449)
                    // separator.
                    strRate3 += StringTable.jj(144556226) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144560084) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144559805) + StringTable.jj(144559470) + monthidTemp + StringTable.jj(144559536) + StringTable.jj(144559127) + StringTable.jj(144568230) +
                     StringTable.jj(144559271);

                    strRate3 = strRetunValue;
                    // The company ID appears three times in this stage, so changing how it is
                    // bound means changing each place.
                    strRate3 += StringTable.jj(144559056) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144558726) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144558202) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144558233) + StringTable.jj(144562103);
                }
                else if (fe.Name == StringTable.jj(143345758))
                {
                    strRetunValue = StringTable.jj(144562075) + Users.CompanyID + StringTable.jj(144561527) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144561599) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144561348) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144561100) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144560811) + StringTable.jj(144560484) + monthidTemp + StringTable.jj(144560558) + StringTable.jj(144560130) + StringTable.jj(144568230) +
                     StringTable.jj(144560339);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144564211) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144563956) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144563682) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144563270) + StringTable.jj(144563355);
                }
                else if (fe.Name == StringTable.jj(143349608))
                {
                    strRetunValue = StringTable.jj(144563023) + Users.CompanyID + StringTable.jj(144562769) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144562843) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144562594) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144562356) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144549789) + StringTable.jj(144549449) + monthidTemp + StringTable.jj(144549524) + StringTable.jj(144549365) + StringTable.jj(144568230) +
                     StringTable.jj(144549306) + StringTable.jj(144549072);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144548702) + monthidTemp + StringTable.jj(144567354) + Users.CompanyID + StringTable.jj(144548400) + Users.CompanyID + StringTable.jj(144567245) + monthidTemp +
                      StringTable.jj(144548158) + Users.CompanyID + StringTable.jj(144566812);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144548278) + StringTable.jj(144548047);
                }
                else if (fe.Name == StringTable.jj(143349590))
                {
                    strRetunValue = StringTable.jj(144548018) + Users.CompanyID + StringTable.jj(144551839) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144551585) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144551400) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144551154) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144550875) + StringTable.jj(144550804) + monthidTemp + StringTable.jj(144550611) + StringTable.jj(144550198) + StringTable.jj(144568230) +
                     StringTable.jj(144550342);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144550131) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144553962) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144558202) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144553696) + StringTable.jj(144553278);
                }
                else if (fe.Name == StringTable.jj(143348590))
                {
                    strRetunValue = StringTable.jj(144553442) + Users.CompanyID + StringTable.jj(144553172) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144552731) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144552495) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144552253) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144552162) + StringTable.jj(144552152) + monthidTemp + StringTable.jj(144556001) + StringTable.jj(144555586) + StringTable.jj(144568230) +
                     StringTable.jj(144555551);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144555314) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144555057) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144554792) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144554578) + StringTable.jj(144554353);
                }
                else if (fe.Name == StringTable.jj(143349508))
                {
                    strRetunValue = StringTable.jj(144554278) + Users.CompanyID + StringTable.jj(144553986) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144541514) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144541587) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144541339) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144540742) + StringTable.jj(144540723) + monthidTemp + StringTable.jj(144540542) + StringTable.jj(144540626) + StringTable.jj(144568230) +
                     StringTable.jj(144540259);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144540291) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144540036) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144539826) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144543511) + StringTable.jj(144543272);
                }
                else if (fe.Name == StringTable.jj(143349451))
                {
                    strRetunValue = StringTable.jj(144543260) + Users.CompanyID + StringTable.jj(144543213) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144542769) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144542586) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144542281) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144542002) + StringTable.jj(144542184) + monthidTemp + StringTable.jj(144541744) + StringTable.jj(144541853) + StringTable.jj(144568230) +
                     StringTable.jj(144545582) + StringTable.jj(144545385);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144545523) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144545270) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144563682) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144545006) + StringTable.jj(144544515);
                }
                else if (fe.Name == StringTable.jj(143349216))
                {
                    strRetunValue = StringTable.jj(144544752) + Users.CompanyID + StringTable.jj(144544449) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(144544021) + SalaryData.BaseMonthID + StringTable.jj(144513149) + monthidTemp + StringTable.jj(144513114) + SalaryData.BaseMonthID + StringTable.jj(144513037) + Users.CompanyID + StringTable.jj(143551607);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144543838) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(144547629) + monthidTemp + StringTable.jj(143058449) + Users.CompanyID + StringTable.jj(143290360);

                    strRetunValue = strRate3;

                    strRetunValue += StringTable.jj(144547350) + StringTable.jj(144547532) + monthidTemp + StringTable.jj(144547093) + StringTable.jj(144546934) + StringTable.jj(144568230) +
                     StringTable.jj(144546819) + StringTable.jj(144546637);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144546775) + monthidTemp + StringTable.jj(144558795) + Users.CompanyID + StringTable.jj(144546506) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                      StringTable.jj(144563682) + Users.CompanyID + StringTable.jj(144558294);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(144546242) + StringTable.jj(144546022);
                }
                else if (fe.Name == StringTable.jj(143353320))
                {
                    // sg[0] is spliced raw and closed by jj(143288107), the same closing entry
                    // used for PartNo above.
                    strRetunValue = StringTable.jj(144546007) + monthidTemp + StringTable.jj(143812383) + sg[0] + StringTable.jj(143288107);
                }
                else if (fe.Name == StringTable.jj(143349748))
                {
                    // Grows in four stages like the long builders above, but without the
                    // base-month lookup.
                    strRetunValue = StringTable.jj(143812601) + StringTable.jj(143812528);

                    string strRate3 = strRetunValue;
                    // sg[0] is lowercased before splicing, so the text carries it in lower case
                    // however Prm supplied it; ToLower with no argument uses the current culture.
                    strRate3 += StringTable.jj(143812195) + monthidTemp + StringTable.jj(143812229) + sg[0].ToLower() + StringTable.jj(143015930) + Users.CompanyID + StringTable.jj(143812047) + Users.CompanyID + StringTable.jj(143811981);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(143811647) + StringTable.jj(143811421) + monthidTemp + StringTable.jj(143811163) + StringTable.jj(143811203);

                    strRate3 = strRetunValue;
                    // The lowercased sg[0] and the company ID appear again in this stage with
                    // different entries around them.
                    strRate3 += StringTable.jj(143811045) + monthidTemp + StringTable.jj(143810650) + sg[0].ToLower() + StringTable.jj(143015930) + Users.CompanyID + StringTable.jj(143814497) + Users.CompanyID + StringTable.jj(143814440);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(143814643);
                }
                else if (fe.Name == StringTable.jj(143349213))
                {
                    // One expression: lowercased sg[0], monthidTemp and the company ID, closed by
                    // a fixed entry.
                    strRetunValue = StringTable.jj(143814615) + sg[0].ToLower() + StringTable.jj(143814388) + monthidTemp + StringTable.jj(143814317) + Users.CompanyID + StringTable.jj(143814287);
                }
                else if (fe.Name == StringTable.jj(143352917))
                {
                    // Same shape as the jj(143353320) branch with a different opening entry.
                    strRetunValue = StringTable.jj(143814062) + monthidTemp + StringTable.jj(143812383) + sg[0] + StringTable.jj(143288107);
                }
                else if (fe.Name == StringTable.jj(143352442))
                {
                    // This and the following branches up to jj(143355865) share one template, an
                    // opening entry, sg[0], monthidTemp and the company ID, differing mainly in
                    // their opening entry.
                    strRetunValue = StringTable.jj(143813878) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143352166))
                {
                    strRetunValue = StringTable.jj(143813541) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143351979))
                {
                    strRetunValue = StringTable.jj(143813332) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143354900))
                {
                    strRetunValue = StringTable.jj(143813060) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143352802))
                {
                    // Uses jj(143816459) after sg[0], where its neighbours use jj(143813605).
                    strRetunValue = StringTable.jj(143812846) + sg[0] + StringTable.jj(143816459) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143355364))
                {
                    strRetunValue = StringTable.jj(143816675) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143352200))
                {
                    strRetunValue = StringTable.jj(143816216) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143353050))
                {
                    // Normal binds sg[0] to the company with a fixed tail; other modes put
                    // strBaseMonthID where the neighbouring branches have monthidTemp, so Prm
                    // offsets apply there.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143815941) + sg[0] + StringTable.jj(143815750) + Users.CompanyID + StringTable.jj(143815724);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143815941) + sg[0] + StringTable.jj(143816459) + strBaseMonthID + StringTable.jj(143813630) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143355647))
                {
                    // Adds jj(143545537) after the company ID, the same closing entry that
                    // SelectData's third kind uses.
                    strRetunValue = StringTable.jj(143815692) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID + StringTable.jj(143545537);
                }
                else if (fe.Name == StringTable.jj(143354675))
                {
                    strRetunValue = StringTable.jj(143815478) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143355865))
                {
                    strRetunValue = StringTable.jj(143815223) + sg[0] + StringTable.jj(143813605) + monthidTemp + StringTable.jj(143813630) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143354401))
                {
                    // Uses strBaseMonthID in every mode.
                    strRetunValue = StringTable.jj(143814992) + monthidTemp + StringTable.jj(144535401) + strBaseMonthID + StringTable.jj(144519769) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143354512))
                {
                    // This and the next five branches return a fixed entry followed by
                    // monthidTemp, with no company or month value.
                    strRetunValue = StringTable.jj(143815118) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143354172))
                {
                    strRetunValue = StringTable.jj(143815040) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143354296))
                {
                    strRetunValue = StringTable.jj(143814730) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143353856))
                {
                    strRetunValue = StringTable.jj(143814687) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143354006))
                {
                    strRetunValue = StringTable.jj(143814828) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143357922))
                {
                    strRetunValue = StringTable.jj(143818608) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143278090))
                {
                    // These three names map straight to the default entry, the same text an
                    // unmatched name returns.
                    strRetunValue = StringTable.jj(144517433);
                }
                else if (fe.Name == StringTable.jj(143278305))
                {
                    strRetunValue = StringTable.jj(144517433);
                }
                else if (fe.Name == StringTable.jj(143278328))
                {
                    strRetunValue = StringTable.jj(144517433);
                }
                else if (fe.Name == StringTable.jj(143282043))
                {
                    // An empty first argument is replaced with a fixed default entry before use.
                    // Only an exact empty string triggers this: whitespace passes through, and
                    // null concatenates as nothing.
                    if (sg[0] == string.Empty)
                    {
                        sg[0] = StringTable.jj(143022092);
                    }

                    // The lower bound is always BaseMonthEndDate; the upper bound is
                    // BaseMonthEndDate when IsMonthlyArrears is true and DisplayMonthEndDate
                    // otherwise.
                    strRetunValue = StringTable.jj(142719578) + sg[0] + StringTable.jj(143818558) + monthidTemp + StringTable.jj(143818730) + strBaseMonthEndDate + StringTable.jj(143818701) + ((SalaryData.IsMonthlyArrears == true) ? strBaseMonthEndDate : strDisplayMonthEndDate) + StringTable.jj(143015930) + Users.CompanyID + StringTable.jj(144481946);
                }
                else if (fe.Name == StringTable.jj(143359160))
                {
                    if (sg[0] == string.Empty)
                    {
                        sg[0] = StringTable.jj(143022092);
                    }

                    // Same empty-argument default as above, with strBaseMonthID last, so Prm
                    // offsets apply.
                    strRetunValue = StringTable.jj(143818670) + sg[0] + StringTable.jj(144219480) + Users.CompanyID + StringTable.jj(144535401) + strBaseMonthID;
                }
                else if (fe.Name == StringTable.jj(143358739))
                {
                    strRetunValue = StringTable.jj(143818276) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143358872))
                {
                    strRetunValue = StringTable.jj(143818453) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143358705))
                {
                    // sg[0] precedes monthidTemp; no company ID is added.
                    strRetunValue = StringTable.jj(143818388) + sg[0] + StringTable.jj(143818111) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143358317))
                {
                    // Opens with the same entry jj(142719942) as the strSal templates, then sg[0]
                    // and monthidTemp.
                    strRetunValue = StringTable.jj(142719942) + sg[0] + StringTable.jj(143818047) + monthidTemp;
                }
                else if (fe.Name == StringTable.jj(143358437))
                {
                    // strBaseMonthID follows the separator jj(144527709), so month offsets apply,
                    // and the company ID comes last.
                    strRetunValue = StringTable.jj(143818210) + monthidTemp + StringTable.jj(144527709) + strBaseMonthID + StringTable.jj(144219480) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143358361))
                {
                    strRetunValue = StringTable.jj(143817728) + monthidTemp + StringTable.jj(144527709) + strBaseMonthID + StringTable.jj(144219480) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143357976))
                {
                    // Normal mode stamps today's date from DateTime.Today, joining Year, Month and
                    // Day with jj(143288226). Month and Day use plain ToString, so single-digit
                    // values are not zero-padded: month 3 renders as 3, not 03. Other modes use
                    // BaseMonthEndDate instead.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143817519) + monthidTemp + StringTable.jj(144585658) + DateTime.Today.Year.ToString() + StringTable.jj(143288226) + DateTime.Today.Month.ToString() + StringTable.jj(143288226) + DateTime.Today.Day.ToString() + StringTable.jj(143185084);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143817519) + monthidTemp + StringTable.jj(144585658) + strBaseMonthEndDate + StringTable.jj(143185084);
                    }
                }
                else if (fe.Name == StringTable.jj(143345509))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        // The same date choice as above, with monthidTemp repeated after the date.
                        strRetunValue = StringTable.jj(143817519) + monthidTemp + StringTable.jj(143817722) + DateTime.Today.Year.ToString() + StringTable.jj(143288226) + DateTime.Today.Month.ToString() + StringTable.jj(143288226) + DateTime.Today.Day.ToString() + StringTable.jj(143817638) + monthidTemp + StringTable.jj(142890277);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143817519) + monthidTemp + StringTable.jj(143817722) + strBaseMonthEndDate + StringTable.jj(143817638) + monthidTemp + StringTable.jj(142890277);
                    }
                }
                else if (fe.Name == StringTable.jj(143345637))
                {
                    // This and the next eleven branches share one shape: Normal binds a fixed
                    // entry to the company, other modes add strBaseMonthID before it. Four of
                    // these names, jj(143345564), jj(143345162), jj(143345290) and jj(143344568),
                    // are also searched for inside sg[0] by the jj(143343877) branch.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143817623) + Users.CompanyID;
                    }
                    else
                    {
                        // The jj(143142616) separator between strBaseMonthID and the company ID is
                        // shared by all twelve branches.
                        strRetunValue = StringTable.jj(143817311) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143345564))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143817245) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143817433) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143345162))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143817363) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143817050) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143345290))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143816987) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143817121) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344908))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143816805) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143816749) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143345038))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143816931) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143816875) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344648))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143804265) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143804213) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344785))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143804398) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143804329) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344390))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143804001) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143803951) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344568))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143804130) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143804072) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344178))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143803759) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143803702) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143344313))
                {
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143803894) + Users.CompanyID;
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143803833) + strBaseMonthID + StringTable.jj(143142616) + Users.CompanyID;
                    }
                }
                else if (fe.Name == StringTable.jj(143343877))
                {
                    // Here the empty-argument default applies to sg[1], which feeds strWhereType,
                    // while sg[0] picks the day source.
                    if (sg[1] == string.Empty)
                    {
                        sg[1] = StringTable.jj(143022092);
                    }

                    // Same bounds rule as the jj(143282043) branch: BaseMonthEndDate below, and
                    // above it BaseMonthEndDate or DisplayMonthEndDate by IsMonthlyArrears.
                    string strWhereType = StringTable.jj(144215409) + sg[1] + StringTable.jj(143818558) + monthidTemp + StringTable.jj(143818730) + strBaseMonthEndDate + StringTable.jj(143057521) + ((SalaryData.IsMonthlyArrears == true) ? strBaseMonthEndDate : strDisplayMonthEndDate) + StringTable.jj(143015930) + Users.CompanyID + StringTable.jj(143803513);

                    string dayName = StringTable.jj(143288186);
                    // sg[0] is lowercased and tested for containing, not equalling, each of four
                    // function names in order; the first hit picks a company-bound entry. Because
                    // the test is containment, an argument holding two of the names takes the
                    // earlier one in this order.
                    if (sg[0].ToLower().Contains(StringTable.jj(143345564).ToLower()))
                    {
                        dayName = StringTable.jj(143803427) + Users.CompanyID + StringTable.jj(143290113);
                    }
                    else if (sg[0].ToLower().Contains(StringTable.jj(143345162).ToLower()))
                    {
                        dayName = StringTable.jj(143803630) + Users.CompanyID + StringTable.jj(143290113);
                    }
                    else if (sg[0].ToLower().Contains(StringTable.jj(143345290).ToLower()))
                    {
                        dayName = StringTable.jj(143803568) + Users.CompanyID + StringTable.jj(143290113);
                    }
                    else if (sg[0].ToLower().Contains(StringTable.jj(143344568).ToLower()))
                    {
                        dayName = StringTable.jj(143803257) + Users.CompanyID + StringTable.jj(143290113);
                    }
                    else
                    {
                        // Anything else is treated as a number: ValueConverter.Int converts sg[0]
                        // and the result is written back as text, so "15" gives 15.
                        dayName = ValueConverter.Int(sg[0]).ToString();
                    }

                    // strWhereType and dayName are each spliced twice, so both pieces must stay
                    // valid in either position.
                    strRetunValue = StringTable.jj(143803142) + strWhereType + StringTable.jj(143287496) + dayName + StringTable.jj(143803166) + dayName + StringTable.jj(142882334) + strWhereType + StringTable.jj(143333946);
                }
                else if (fe.Name == StringTable.jj(143347254))
                {
                    strRetunValue = StringTable.jj(143803373) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143346983))
                {
                    // Normal returns a fixed entry; other modes bound the text with the base-month
                    // start and end dates and close it with monthidTemp.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143803298);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143803315) + strBaseMonthStartDate + StringTable.jj(143802981) + strBaseMonthEndDate + StringTable.jj(143803000) + monthidTemp;
                    }
                }
                else if (fe.Name == StringTable.jj(143349313))
                {
                    // Same as the branch above with different entries around the two dates.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(143803298);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143802936) + strBaseMonthStartDate + StringTable.jj(143803132) + strBaseMonthEndDate + StringTable.jj(143803000) + monthidTemp;
                    }
                }
                else if (fe.Name == StringTable.jj(143347573))
                {
                    // Normal returns the default. Other modes build a block that appears twice
                    // around monthidTemp, using BaseMonthVal, BaseMonthValYear and
                    // BaseMonthValYear - 1. The subtraction is parenthesised, so a year value Y
                    // contributes Y and Y-1 as separate numbers.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Normal)
                    {
                        strRetunValue = StringTable.jj(144517433);
                    }
                    else
                    {
                        strRetunValue = StringTable.jj(143803053) + monthidTemp + StringTable.jj(144219480) + Users.CompanyID +
                          StringTable.jj(143802795) + Users.CompanyID + StringTable.jj(143802782) + SalaryData.BaseMonthVal + StringTable.jj(143802487) + SalaryData.BaseMonthVal +
                          StringTable.jj(143802454) + SalaryData.BaseMonthValYear + StringTable.jj(143802457) + SalaryData.BaseMonthValYear + StringTable.jj(143802414) +
                          SalaryData.BaseMonthVal + StringTable.jj(143286575) + SalaryData.BaseMonthValYear + StringTable.jj(143802431) + (SalaryData.BaseMonthValYear - 1) +
                          StringTable.jj(143802380) + SalaryData.BaseMonthValYear + StringTable.jj(143802396) + monthidTemp + StringTable.jj(144219480) + Users.CompanyID +
                          StringTable.jj(143802795) + Users.CompanyID + StringTable.jj(143802782) + SalaryData.BaseMonthVal + StringTable.jj(143802487) + SalaryData.BaseMonthVal +
                          StringTable.jj(143802454) + SalaryData.BaseMonthValYear + StringTable.jj(143802457) + SalaryData.BaseMonthValYear + StringTable.jj(143802414) +
                          SalaryData.BaseMonthVal + StringTable.jj(143286575) + SalaryData.BaseMonthValYear + StringTable.jj(143802431) + (SalaryData.BaseMonthValYear - 1) +
                          StringTable.jj(143802380) + SalaryData.BaseMonthValYear + StringTable.jj(143806427);

                        // Arrears mode appends a further block that also uses BaseMonthValYear +
                        // 1. The parentheses make that addition arithmetic; without them, + after
                        // a string would append the digit 1 to the year's text.
                        if (SalaryData.ProcMode == Enums.ProcessMode.Arrears)
                        {
                            strRetunValue += StringTable.jj(143806378) + monthidTemp + StringTable.jj(144219480) + Users.CompanyID +
                                StringTable.jj(143802795) + Users.CompanyID + StringTable.jj(143806128) + SalaryData.BaseMonthVal + StringTable.jj(143802454) + SalaryData.BaseMonthValYear +
                                StringTable.jj(143802457) + SalaryData.BaseMonthValYear + StringTable.jj(143802414) + SalaryData.BaseMonthVal + StringTable.jj(143286575) + SalaryData.BaseMonthValYear +
                                StringTable.jj(143802431) + (SalaryData.BaseMonthValYear - 1) + StringTable.jj(143802380) + SalaryData.BaseMonthValYear + StringTable.jj(143806109) + SalaryData.BaseMonthVal +
                                StringTable.jj(143802454) + SalaryData.BaseMonthValYear + StringTable.jj(143802457) + (SalaryData.BaseMonthValYear + 1) +
                                StringTable.jj(143805765) + SalaryData.BaseMonthVal + StringTable.jj(143805770) + SalaryData.BaseMonthValYear + StringTable.jj(143805789) +
                                SalaryData.BaseMonthValYear + StringTable.jj(143805730) + SalaryData.BaseMonthValYear + StringTable.jj(143805746);
                        }
                        // The closing entry is appended in every non-Normal mode, after the
                        // optional Arrears block.
                        strRetunValue += StringTable.jj(143805721);
                    }
                }
                else if (fe.Name == StringTable.jj(143347674))
                {
                    // Depends only on the company ID, in every mode.
                    strRetunValue = StringTable.jj(143805876) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143347125))
                {
                    strRetunValue = StringTable.jj(143805510) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143346865))
                {
                    // The base-month start and end dates bracket the text after monthidTemp, in
                    // every mode.
                    strRetunValue = StringTable.jj(143805670) + monthidTemp + StringTable.jj(143805624) + strBaseMonthStartDate +
                                                  StringTable.jj(143105869) + strBaseMonthEndDate + StringTable.jj(143273497);
                }
                else if (fe.Name == StringTable.jj(143346474))
                {
                    // Same as the branch above with a different opening entry.
                    strRetunValue = StringTable.jj(143805593) + monthidTemp + StringTable.jj(143805624) + strBaseMonthStartDate +
                                                     StringTable.jj(143105869) + strBaseMonthEndDate + StringTable.jj(143273497);
                }
                else if (fe.Name == StringTable.jj(143356219))
                {
                    // Reads SalaryData.BaseMonthStartDate twice and sg[0] raw; no end date is
                    // used.
                    strRetunValue = StringTable.jj(143805197) + SalaryData.BaseMonthStartDate + StringTable.jj(143805348) + SalaryData.BaseMonthStartDate +
                            StringTable.jj(143804963) + monthidTemp + StringTable.jj(144261780) + sg[0] + StringTable.jj(143804718) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143356848))
                {
                    // A single use of the start date, followed by monthidTemp, sg[0] and the
                    // company ID.
                    strRetunValue = StringTable.jj(143804700) + SalaryData.BaseMonthStartDate + StringTable.jj(143804852) + monthidTemp +
                            StringTable.jj(144261780) + sg[0] + StringTable.jj(143804718) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143804594))
                {
                    // sg[0] is lowercased and spliced twice, each time after Users.CompanyID.
                    strRetunValue = StringTable.jj(143804561) + Users.CompanyID + StringTable.jj(143808482) + sg[0].ToLower() + StringTable.jj(143808425) + monthidTemp + StringTable.jj(143808177) + Users.CompanyID +
                           StringTable.jj(143808482) + sg[0].ToLower() + StringTable.jj(143807765) + Users.CompanyID + StringTable.jj(143807955);
                }
                else if (fe.Name == StringTable.jj(143348120))
                {
                    // The four-stage build of the jj(143348454) branch, with a second append in
                    // the fourth stage that binds monthidTemp to the company again.
                    strRetunValue = StringTable.jj(143807564);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144568934) + Users.CompanyID + StringTable.jj(143807494);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(143807693) + StringTable.jj(144568578) + monthidTemp + StringTable.jj(144568433) + StringTable.jj(143807671) + StringTable.jj(143288242);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(143807445) + monthidTemp + StringTable.jj(144571966) + Users.CompanyID;
                    strRate3 += StringTable.jj(143807007) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp + StringTable.jj(143806804) + Users.CompanyID + StringTable.jj(144261807);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(143806888) + StringTable.jj(143806464) + StringTable.jj(143806684);
                }
                else if (fe.Name == StringTable.jj(143347872))
                {
                    // Same build as the branch above with its own entries.
                    strRetunValue = StringTable.jj(143806647);

                    string strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(144568934) + Users.CompanyID + StringTable.jj(143807494);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(143810409) + StringTable.jj(144568578) + monthidTemp + StringTable.jj(144568433) + StringTable.jj(143810387) + StringTable.jj(143288242);

                    strRate3 = strRetunValue;
                    strRate3 += StringTable.jj(143810166) + monthidTemp + StringTable.jj(144571966) + Users.CompanyID;
                    strRate3 += StringTable.jj(143810232) + Users.CompanyID + StringTable.jj(144558524) + monthidTemp +
                                           StringTable.jj(143810033) + Users.CompanyID + StringTable.jj(144261807);

                    strRetunValue = strRate3;
                    strRetunValue += StringTable.jj(143809621) + StringTable.jj(143809709) + StringTable.jj(143809401);
                }
                else if (fe.Name == StringTable.jj(143351784))
                {
                    // The optional filter is added only when Prm has a first element;
                    // ValueConverter.Str converts it before splicing. The base-month dates bound
                    // the main text, and the filter, if any, goes last.
                    string paramFilter = string.Empty;

                    if (sg.Length > 0)
                    {
                        paramFilter = StringTable.jj(143809360) + ValueConverter.Str(sg[0]) + StringTable.jj(143809491) + Users.CompanyID + StringTable.jj(143290360);
                    }

                    strRetunValue = StringTable.jj(143809423) + monthidTemp + StringTable.jj(143142616) + Users.CompanyID +
                                           StringTable.jj(143809042) + SalaryData.BaseMonthStartDate + StringTable.jj(143105869) + SalaryData.BaseMonthEndDate + StringTable.jj(143274813) + paramFilter;
                }
                else if (fe.Name == StringTable.jj(143351340))
                {
                    // Same rule as the branch above with a different opening entry.
                    string paramFilter = string.Empty;

                    if (sg.Length > 0)
                    {
                        paramFilter = StringTable.jj(143809360) + ValueConverter.Str(sg[0]) + StringTable.jj(143809491) + Users.CompanyID + StringTable.jj(143290360);
                    }

                    strRetunValue = StringTable.jj(143809266) + monthidTemp + StringTable.jj(143142616) + Users.CompanyID +
                                           StringTable.jj(143809042) + SalaryData.BaseMonthStartDate + StringTable.jj(143105869) + SalaryData.BaseMonthEndDate + StringTable.jj(143274813) + paramFilter;
                }
                else if (fe.Name == StringTable.jj(143351161))
                {
                    // The filter defaults to a company-only form and is replaced by one built from
                    // sg[0] when Prm has a first element that is not blank.
                    string paramFilter = StringTable.jj(143808884) + Users.CompanyID + StringTable.jj(143290360);

                    if (sg.Length > 0 && ValueConverter.IsBlank(sg[0]) == false)
                    {
                        paramFilter = StringTable.jj(143808770) + sg[0] + StringTable.jj(143808970) + Users.CompanyID + StringTable.jj(143290360);
                    }

                    // The chosen filter sits between monthidTemp and the company tail.
                    strRetunValue = StringTable.jj(143808959) + monthidTemp + StringTable.jj(143808546) + paramFilter + StringTable.jj(143796074) + Users.CompanyID;
                }
                else if (fe.Name == StringTable.jj(143351280))
                {
                    // A blank or zero sg[0] appends one fixed entry. Otherwise BaseMonthVal plus
                    // sg[0] is computed as a number, so BaseMonthVal 40 with "-2" gives 38, and is
                    // spliced twice with the company. The parentheses make it arithmetic rather
                    // than text joining.
                    strRetunValue = StringTable.jj(143796022);

                    if (ValueConverter.IsBlank(sg[0]) || ValueConverter.Int(sg[0]) == 0)
                    {
                        strRetunValue += StringTable.jj(143795993);
                    }
                    else
                    {
                        strRetunValue += StringTable.jj(143796144) + monthidTemp + StringTable.jj(143795877) + (SalaryData.BaseMonthVal + ValueConverter.Int(sg[0])) + StringTable.jj(143795847) + Users.CompanyID +
                                        StringTable.jj(143331888) + StringTable.jj(143795563) + monthidTemp + StringTable.jj(143795877) + (SalaryData.BaseMonthVal + ValueConverter.Int(sg[0])) + StringTable.jj(143795847) + Users.CompanyID +
                                        StringTable.jj(143331888);
                    }

                    // This part is added in every case, after whichever piece the sg[0] test
                    // chose.
                    strRetunValue += StringTable.jj(143795613) + monthidTemp + StringTable.jj(143795112) + Users.CompanyID + StringTable.jj(143794733) + Users.CompanyID +
                           StringTable.jj(143794885) + monthidTemp + StringTable.jj(143794457) + Users.CompanyID + StringTable.jj(143794649);

                    strRetunValue += StringTable.jj(143794184);
                }
                else if (fe.Name == StringTable.jj(143350998))
                {
                    strRetunValue = StringTable.jj(143794417);

                    // Unlike the branch above, only a blank sg[0] takes the fixed entry; "0" goes
                    // to the computed form and yields BaseMonthVal itself.
                    if (ValueConverter.IsBlank(sg[0]))
                    {
                        strRetunValue += StringTable.jj(143794396);
                    }
                    else
                    {
                        strRetunValue += StringTable.jj(143798131) + monthidTemp + StringTable.jj(143795877) + (SalaryData.BaseMonthVal + ValueConverter.Int(sg[0])) + StringTable.jj(143795847) + Users.CompanyID +
                                        StringTable.jj(143331888) + StringTable.jj(143797857) + monthidTemp + StringTable.jj(143795877) + (SalaryData.BaseMonthVal + ValueConverter.Int(sg[0])) + StringTable.jj(143795847) + Users.CompanyID +
                                        StringTable.jj(143331888);
                    }

                    // Appended whatever sg[0] held, followed by a fixed closing entry.
                    strRetunValue += StringTable.jj(143797909) + monthidTemp + StringTable.jj(143797287) + Users.CompanyID + StringTable.jj(143797476);

                    strRetunValue += StringTable.jj(143797073);
                }
            }

            // The single exit for matched and unmatched names alike.
            return strRetunValue;
        }
        #endregion
    }
}
