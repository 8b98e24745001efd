/*
 * Builds salary-processing SQL as text and runs it through one MSDataTier instance, picking the
 * statement by the string stored under QueryConstants.QuerySwitch in a HybridDictionary argument.
 * SelectData returns a DataTable for lookups such as privilege rows, slab lists, company ids and
 * salary-head mapping fields. UpdateData assembles one statement per switch value and hands it to
 * UpdateDB at a single point at the end. GetStringData returns a text fragment chosen by process
 * mode. Most statements read Users.CompanyID and the static SalaryData members instead of the
 * argument, so those must be populated before any call. An argument that is not a HybridDictionary
 * yields null, 0 or an empty string without any query being run.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using DAL;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
    public class SalaryProcessSettings : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every method of this instance. UpdateData also passes this object's Err field
        /// as the out target of its count query, so that query's error text lands there and not in
        /// ErrMessage.
        /// </summary>
        private MSDataTier msMstDT = new MSDataTier();

        #region "Constructor"
        public SalaryProcessSettings()
        {
        }
        #endregion

        #region "IDao Member"

        /// <summary>
        /// Returns whatever ExecuteDataTable gives for the matched switch. An unmatched switch, or
        /// an argument that is not a HybridDictionary, returns null rather than an empty table, so
        /// callers must test for null.
        /// </summary>
        DataTable IDao.SelectData(Object SearchData, out String ErrMessage)
        {
            // Out parameters must be assigned on every path, including the null return at the end,
            // so this happens before any branching.
            ErrMessage = String.Empty;
            String strCmd = String.Empty;
            ErrMessage = String.Empty;
            if (SearchData is HybridDictionary)
            {
                HybridDictionary htSearchData = (HybridDictionary)SearchData;
                // Matches user_mst rows whose Userid equals the current company id. The integer
                // from UserPaymentFlag1 is compared with the first character of the @USERLEVELS
                // expression, and the user must also be linked to a group through group_links and
                // group_users.
                if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "PrivilegeCheck")
                {
                    strCmd = @"Select * From user_mst Where Userid = '" + Users.CompanyID + @"' 
								And Character(BINARY(@USERLEVELS),1) = " + ValueConverter.Int(htSearchData["UserPaymentFlag1"]) + @"
								And Userid In (Select Userid From group_links Where Groupid In (Select Groupid From group_users Where Userid = '" + Users.CompanyID + "'))";
                    return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
                }
                else if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "SlabSelect_ddlSlab")
                {
                    // Reads the per-company salarydetails table. The ORDER BY takes the text after
                    // the first hyphen and left-pads it to two characters with zeros, so short
                    // numeric suffixes sort numerically: for "A-10" and "A-2" the keys are "10"
                    // and "02", which puts "A-2" first. LPAD also cuts a longer suffix to its
                    // first two characters, so "A-123" sorts as "12".
                    strCmd = @"Select DISTINCT slab From salarydetails_" + Users.CompanyID + " Where Paymenttypeid = " + ValueConverter.Int(htSearchData["Intprmtype"]) + " ORDER BY LPAD(RIGHT(slab, LENGTH(slab) - INSTR(slab, '-')), 2, '0');";
                    return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
                }
                else if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "CdWiseBonusEmpCountQuery")
                {
                    // NewCompCode goes through StrDBSafe before it is placed inside the quoted
                    // value. The rest of the condition is a StringTable fragment followed by the
                    // current company id.
                    strCmd = @"Select Companyid from company_mst Where Newcode = '" + ValueConverter.StrDBSafe(htSearchData["NewCompCode"]) + StringTable.jj(144242329) + Users.CompanyID;
                    return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
                }
                else if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "GetArrearEarningsSalHeadForTheMonth")
                {
                    // Takes nothing from the argument except the switch. The table is chosen by
                    // SalaryData.DisplayMonthID, and Headid is compared with SalaryData.EmpQuery.
                    strCmd = @"Select ArrearEarningsSalHeadList From rc_mapping_" + SalaryData.DisplayMonthID + @" 
							Where Headid = '" + SalaryData.EmpQuery + StringTable.jj(144787735) + Users.CompanyID;
                    return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
                }
                else if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "SelectMapperFields")
                {
                    // Both integer keys come from the dictionary through ValueConverter.Int. The
                    // first one forms the month suffix of the rc_mapping table name.
                    strCmd = @"Select SalaryHeadList,ArrearEarningsSalHeadList,ArrearDeductionsSalHeadList From rc_mapping_" + ValueConverter.Int(htSearchData[StringTable.jj(144791405)]) + StringTable.jj(144791416) + ValueConverter.Int(htSearchData[StringTable.jj(144791313)]) + StringTable.jj(144242329) + Users.CompanyID;
                    if (ValueConverter.Str(htSearchData["QryCond"]) != String.Empty)
                    {
                        // QryCond is appended as raw SQL after " And ", so the caller must pass a
                        // complete condition that is valid at the end of this statement.
                        strCmd += " And " + ValueConverter.Str(htSearchData["QryCond"]);
                    }
                    return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
                }
                else if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "CompleteSelectWithJoin")
                {
                    // A single integer key names two month tables and appears once more near the
                    // end. NewCompCode passes through StrDBSafe, and the company id is placed
                    // between StringTable join fragments.
                    strCmd = @"Select A.Headid,A.Fieldname,B.HeadName,C.PaymentName From rc_mapping_" + ValueConverter.Int(htSearchData[StringTable.jj(143262393)]) + StringTable.jj(144791431) +
                    ValueConverter.Int(htSearchData[StringTable.jj(143262393)]) + StringTable.jj(144791236) + Users.CompanyID + StringTable.jj(143086571) +
                    ValueConverter.StrDBSafe(htSearchData["NewCompCode"]) + StringTable.jj(144791188) + ValueConverter.Int(htSearchData[StringTable.jj(143262393)]) + StringTable.jj(144790857);
                    return this.msMstDT.ExecuteDataTable(strCmd, out ErrMessage);
                }
            }
            return null;
        }

        /// <summary>
        /// Each branch only sets sqlstr. The one UpdateDB call at the end executes it and returns
        /// its result. There are two early exits: 0 with a message when rows already exist, and 1
        /// for an unsupported process mode. An unmatched switch leaves sqlstr empty and still
        /// reaches UpdateDB.
        /// </summary>
        Int32 IDao.UpdateData(Object UpdateData, out String ErrMessage)
        {
            ErrMessage = String.Empty;
            if (UpdateData is HybridDictionary)
            {
                string sqlstr = string.Empty;

                HybridDictionary htUpdateData = (HybridDictionary)UpdateData;

                #region "Salary Process"
                if (ValueConverter.Str(htUpdateData[QueryConstants.QuerySwitch]) == "QrySalaryDetails")
                {
                    string strWorkDays;
                    if (SalaryData.ProcMode == Enums.ProcessMode.Supplementary)
                    {
                        // In Supplementary mode the existence check is narrowed to rows with the
                        // same calculation date, base month and display month. In any other mode
                        // the count covers the whole display month.
                        strWorkDays = " Where Calculationdate = '" + SalaryData.CalculationDate + "' And Basemonthid = " + SalaryData.BaseMonthID + "" +
                        "  And Displaymonthid = " + SalaryData.DisplayMonthID + "";
                    }
                    else
                    {
                        strWorkDays = String.Empty;
                    }
                    // The existence check runs only when IsDelete converts to false. When IsDelete
                    // is true, the statement is built and executed even if rows already exist.
                    if (!ValueConverter.Bool(htUpdateData["IsDelete"]) == true)
                    {
                        // SalaryData.SalaryPaymentID supplies the table name. The count is limited
                        // to the display month, the employees selected by EmpQuery and the current
                        // company.
                        sqlstr = @"Select Count(*) As Resultant  From " + SalaryData.SalaryPaymentID + "  Where Displaymonthid = " + SalaryData.DisplayMonthID + "" +
                        "  And Empid = " + SalaryData.EmpQuery + StringTable.jj(143290360) + strWorkDays + " And Companyid = " + Users.CompanyID;

                        int result = ValueConverter.Int(this.msMstDT.GetExecuteScalar(sqlstr, out msMstDT.Err));
                        // Any existing row blocks the write. For example, a count of 3 returns 0
                        // with ErrMessage set to "3 row will be updated", and no statement is
                        // executed.
                        if (result > 0)
                        {
                            ErrMessage = result + " row will be updated";
                            return 0;
                        }
                    }

                    // Supplementary mode selects one of two statement shapes by
                    // SalaryData.SalType. OtherMonthlyProcess mode has its own shape. Every other
                    // mode stops early.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Supplementary)
                    {
                        // By default this aggregate sums IntValue over rows whose Calcformula is
                        // 'D' and counts 0 for all other rows. It is replaced only in the second
                        // SalType case below.
                        string strCondCol = "sum(case when(Calcformula='D') Then IntValue else 0 End) ";
                        // Both flags are written into the statement as literals. typeFlag becomes
                        // 1 only in the replaced-aggregate case, and extraFlag stays 0 on every
                        // path here.
                        int typeFlag = 0;
                        int extraFlag = 0;

                        if (SalaryData.SalType == StringTable.jj(143162871))
                        {
                            // The first SalType value produces three statement parts. Each part is
                            // keyed on company id, display month, month end date, the payment
                            // table and the EmpQuery employee selection.
                            sqlstr = StringTable.jj(144790622) + SalaryData.SalaryPaymentID + StringTable.jj(144790361) + SalaryData.DisplayMonthEndDate +
                                StringTable.jj(144528520) + Users.CompanyID + StringTable.jj(144790273) + Users.CompanyID +
                                StringTable.jj(144789827) + SalaryData.DisplayMonthID + StringTable.jj(144789939) + SalaryData.DisplayMonthID +
                                StringTable.jj(144789573) + SalaryData.DisplayMonthEndDate + StringTable.jj(144528351) + SalaryData.SalaryPaymentID +
                                StringTable.jj(144789657) + SalaryData.EmpQuery + StringTable.jj(143290360);

                            // The second and third parts repeat those keys and are appended to
                            // sqlstr, so all three reach UpdateDB as one string.
                            sqlstr = sqlstr + StringTable.jj(144793589) + Users.CompanyID +
                                StringTable.jj(144789827) + SalaryData.DisplayMonthID + StringTable.jj(144789939) + SalaryData.DisplayMonthID +
                                StringTable.jj(144793044) + SalaryData.DisplayMonthEndDate + StringTable.jj(144528351) + SalaryData.SalaryPaymentID +
                                StringTable.jj(144792761) + SalaryData.EmpQuery + StringTable.jj(144748359) + Users.CompanyID;

                            sqlstr = sqlstr + StringTable.jj(144792375) + Users.CompanyID +
                                StringTable.jj(144566250) + SalaryData.DisplayMonthID + StringTable.jj(144789939) + SalaryData.DisplayMonthID +
                                StringTable.jj(144791858) + SalaryData.DisplayMonthEndDate + StringTable.jj(144528351) + SalaryData.SalaryPaymentID +
                                StringTable.jj(144792761) + SalaryData.EmpQuery + StringTable.jj(144748359) + Users.CompanyID;
                        }
                        else
                        {
                            if (SalaryData.SalType == StringTable.jj(144721204))
                            {
                                typeFlag = 1;
                                // For this SalType the default aggregate is replaced by a fragment
                                // built from the base month and company id, and typeFlag is raised
                                // to 1.
                                strCondCol = StringTable.jj(144791679) + SalaryData.BaseMonthID + StringTable.jj(144779134) + Users.CompanyID + StringTable.jj(143551607);
                            }

                            // The aggregate, base month, display month, calculation date,
                            // typeFlag, extraFlag and company id are laid out in that order
                            // between fixed fragments. Later fragments add conditions on
                            // calculation date, payment table, months and employees. The order of
                            // the concatenation is the order of the SQL text, so it must not be
                            // rearranged.
                            sqlstr = StringTable.jj(144779091) + SalaryData.SalaryPaymentID +
                                StringTable.jj(143288297) + strCondCol +
                                StringTable.jj(143288297) + SalaryData.BaseMonthID +
                                StringTable.jj(143288297) + SalaryData.DisplayMonthID +
                                StringTable.jj(143282692) + SalaryData.CalculationDate +
                                StringTable.jj(143282923) + typeFlag +
                                StringTable.jj(143288297) + extraFlag +
                                StringTable.jj(143288297) + Users.CompanyID +
                                StringTable.jj(144778867) + SalaryData.CalculationDate +
                                StringTable.jj(144528351) + SalaryData.SalaryPaymentID +
                                StringTable.jj(144528316) + SalaryData.BaseMonthID +
                                StringTable.jj(144527720) + SalaryData.DisplayMonthID +
                                StringTable.jj(144778948) + SalaryData.EmpQuery +
                                StringTable.jj(144726502) + SalaryData.DisplayMonthID +
                                StringTable.jj(144778900) + SalaryData.SalaryPaymentID +
                                StringTable.jj(143000270) + SalaryData.EmpQuery +
                                StringTable.jj(144778359) + SalaryData.CalculationDate +
                                StringTable.jj(144709149) + SalaryData.BaseMonthID +
                                StringTable.jj(144527720) + SalaryData.DisplayMonthID +
                                StringTable.jj(143057318) + Users.CompanyID;
                        }
                    }
                    else if (SalaryData.ProcMode == Enums.ProcessMode.OtherMonthlyProcess)
                    {
                        // Three subquery parts are each keyed on the display month and the company
                        // id, which appears twice in each part. The combined text goes into the
                        // statement below in the slot the aggregate takes in the Supplementary
                        // statement.
                        string strSubQuery = StringTable.jj(144778327) + SalaryData.DisplayMonthID + StringTable.jj(144778396) + Users.CompanyID +
                            StringTable.jj(144777989) + Users.CompanyID + StringTable.jj(143290113);
                        strSubQuery = strSubQuery + StringTable.jj(144778009) + SalaryData.DisplayMonthID + StringTable.jj(144778396) + Users.CompanyID +
                            StringTable.jj(144777989) + Users.CompanyID + StringTable.jj(143290113);
                        strSubQuery = strSubQuery + StringTable.jj(144777741) + SalaryData.DisplayMonthID + StringTable.jj(144778396) + Users.CompanyID +
                            StringTable.jj(144777989) + Users.CompanyID + StringTable.jj(143290113);

                        sqlstr = StringTable.jj(144777527) + SalaryData.SalaryPaymentID +
                            StringTable.jj(143288297) + strSubQuery +
                            StringTable.jj(143288297) + SalaryData.BaseMonthID +
                            StringTable.jj(143288297) + SalaryData.DisplayMonthID +
                            StringTable.jj(143282692) + SalaryData.CalculationDate +
                            StringTable.jj(143282923) + Users.CompanyID +
                            StringTable.jj(144777289) + SalaryData.SalaryPaymentID +
                            StringTable.jj(144261878) + SalaryData.BaseMonthID +
                            StringTable.jj(144261832) + SalaryData.DisplayMonthID +
                            StringTable.jj(144778948) + SalaryData.EmpQuery +
                            StringTable.jj(144726502) + SalaryData.DisplayMonthID;
                    }
                    else
                    {
                        // Modes other than Supplementary and OtherMonthlyProcess return 1 without
                        // running any SQL.
                        return 1;
                    }
                }
                else if (ValueConverter.Str(htUpdateData[QueryConstants.QuerySwitch]) == "QrySalaryDetails_Details")
                {
                    // This stays empty outside Supplementary mode. When set, it is appended after
                    // every payment-table reference below, so each segment of the statement is
                    // filtered by the same calculation date, base month and display month.
                    string strWhrCondFields = String.Empty;
                    if (SalaryData.ProcMode == Enums.ProcessMode.Supplementary)
                    {
                        strWhrCondFields = StringTable.jj(144777387) + SalaryData.CalculationDate + StringTable.jj(144709149) + SalaryData.BaseMonthID +
                        StringTable.jj(144527720) + SalaryData.DisplayMonthID + StringTable.jj(143288242);
                    }

                    // The statement is assembled from fixed fragments in repeating segments. Each
                    // segment refers to the payment table, the base month and the EmpQuery
                    // selection. Appending in this exact order is what produces valid SQL.
                    sqlstr = StringTable.jj(144777374);
                    sqlstr += StringTable.jj(144781096);
                    sqlstr += StringTable.jj(144781078);
                    sqlstr += StringTable.jj(144781239);
                    sqlstr = sqlstr + StringTable.jj(144780864) + SalaryData.SalaryPaymentID + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144261878) + SalaryData.BaseMonthID + StringTable.jj(144780851) + SalaryData.EmpQuery + StringTable.jj(144705593);
                    sqlstr += StringTable.jj(144781027);
                    sqlstr += StringTable.jj(144781053);
                    sqlstr += StringTable.jj(144780653);
                    sqlstr += StringTable.jj(144780589);
                    sqlstr += StringTable.jj(144780784);
                    sqlstr += StringTable.jj(144781096);
                    sqlstr += StringTable.jj(144781078);
                    sqlstr += StringTable.jj(144781239);
                    sqlstr = sqlstr + StringTable.jj(144780764) + SalaryData.SalaryPaymentID + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144261878) + SalaryData.BaseMonthID + StringTable.jj(144780851) + SalaryData.EmpQuery + StringTable.jj(144780684);
                    sqlstr += StringTable.jj(144780690);
                    sqlstr += StringTable.jj(144781027);
                    sqlstr += StringTable.jj(144781053);
                    sqlstr += StringTable.jj(144780653);
                    sqlstr += StringTable.jj(144780379);
                    sqlstr += StringTable.jj(144780291);
                    sqlstr += StringTable.jj(144780502);
                    sqlstr = sqlstr + StringTable.jj(144780428) + SalaryData.SalaryPaymentID + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144261878) + SalaryData.BaseMonthID + StringTable.jj(144780851) + SalaryData.EmpQuery + StringTable.jj(144705593);
                    sqlstr += StringTable.jj(144780157);
                    sqlstr += StringTable.jj(144780259);
                    sqlstr += StringTable.jj(144780244);
                    sqlstr += StringTable.jj(144779886);
                    // From this segment on, the base month is placed before the Supplementary
                    // filter rather than after it.
                    sqlstr = sqlstr + StringTable.jj(144780428) + SalaryData.SalaryPaymentID + StringTable.jj(144779782) + SalaryData.BaseMonthID + StringTable.jj(143288242) + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144780005) + SalaryData.EmpQuery + StringTable.jj(144705593);
                    sqlstr += StringTable.jj(144781027);
                    sqlstr += StringTable.jj(144779984);
                    sqlstr += StringTable.jj(144779600);
                    sqlstr += StringTable.jj(144779551);
                    sqlstr += StringTable.jj(144779700);
                    sqlstr += StringTable.jj(144780259);
                    sqlstr += StringTable.jj(144780244);
                    sqlstr += StringTable.jj(144779886);
                    sqlstr = sqlstr + StringTable.jj(144780428) + SalaryData.SalaryPaymentID + StringTable.jj(144779679) + SalaryData.BaseMonthID + StringTable.jj(143288242) + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144780005) + SalaryData.EmpQuery + StringTable.jj(144780684);
                    sqlstr += StringTable.jj(144779389);
                    sqlstr += StringTable.jj(144781027);
                    sqlstr += StringTable.jj(144779276);
                    sqlstr += StringTable.jj(144779600);
                    sqlstr += StringTable.jj(144779405);
                    sqlstr += StringTable.jj(144783216);
                    sqlstr += StringTable.jj(144780502);
                    sqlstr = sqlstr + StringTable.jj(144780428) + SalaryData.SalaryPaymentID + StringTable.jj(144779679) + SalaryData.BaseMonthID + StringTable.jj(143288242) + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144780005) + SalaryData.EmpQuery + StringTable.jj(144705593);
                    sqlstr += StringTable.jj(144783113);
                    sqlstr += StringTable.jj(144783351);
                    sqlstr += StringTable.jj(144783327);
                    sqlstr += StringTable.jj(144782954);
                    sqlstr = sqlstr + StringTable.jj(144780764) + SalaryData.SalaryPaymentID + StringTable.jj(144779679) + SalaryData.BaseMonthID + StringTable.jj(143545537) + strWhrCondFields;
                    sqlstr = sqlstr + StringTable.jj(144725505) + SalaryData.EmpQuery + StringTable.jj(144780684);
                    sqlstr += StringTable.jj(144782849);
                    sqlstr += StringTable.jj(144781027);
                    sqlstr += StringTable.jj(144783085);
                    sqlstr += StringTable.jj(144782979);
                    sqlstr += StringTable.jj(144782632);
                    sqlstr += StringTable.jj(144782824);
                    sqlstr += StringTable.jj(144782762);
                    sqlstr += StringTable.jj(144782438);
                    sqlstr += StringTable.jj(144780502);
                    sqlstr = sqlstr + StringTable.jj(144780428) + SalaryData.SalaryPaymentID + StringTable.jj(144782385) + strWhrCondFields;
                    // The last segment puts the base month after the employee selection, which
                    // ends the statement.
                    sqlstr = sqlstr + StringTable.jj(144725505) + SalaryData.EmpQuery + StringTable.jj(144782341) + SalaryData.BaseMonthID + StringTable.jj(143288242);
                }
                    #endregion

                else if (ValueConverter.Str(htUpdateData[QueryConstants.QuerySwitch]) == "QrInsertInto_RC_PrevMonthProcess")
                {
                    // sqlstr is still empty at this point, so this builds a fresh statement. It is
                    // keyed on payment table, base month, display month, employees, calculation
                    // date and company.
                    sqlstr = sqlstr + StringTable.jj(144782591) + SalaryData.SalaryPaymentID +
                    StringTable.jj(144261878) + SalaryData.BaseMonthID +
                    StringTable.jj(144261832) + SalaryData.DisplayMonthID +
                    StringTable.jj(143000270) + SalaryData.EmpQuery +
                    StringTable.jj(144778359) + SalaryData.CalculationDate +
                    StringTable.jj(144782112) + Users.CompanyID;
                }
                else if (ValueConverter.Str(htUpdateData[QueryConstants.QuerySwitch]) == "Update_SalaryDetails_Paymenttypeid")
                {
                    // Takes one string value through StrDBSafe and one integer value from the
                    // dictionary, with both keys taken from StringTable.
                    sqlstr = StringTable.jj(144782305) + ValueConverter.StrDBSafe(htUpdateData[StringTable.jj(143282841)]) +
                    StringTable.jj(144782250) + ValueConverter.Int(htUpdateData[StringTable.jj(143262393)]) + StringTable.jj(144781923);
                }
                // The single execution point for every branch that did not return early. Its
                // return value and error text are passed straight back to the caller.
                return msMstDT.UpdateDB(sqlstr, out ErrMessage);
            }
            // A non-dictionary argument returns 0, the same value as the "rows exist" path. Only
            // ErrMessage tells the two apart.
            return 0;
        }

        /// <summary>
        /// Handles only the DefaultMode switch. It compares ProcessMode with the same two
        /// StringTable values that UpdateData tests SalaryData.SalType against, and returns one of
        /// three fragments.
        /// </summary>
        String IDao.GetStringData(Object SearchData, out String ErrMessage)
        {
            ErrMessage = String.Empty;
            if (SearchData is HybridDictionary)
            {
                HybridDictionary htSearchData = (HybridDictionary)SearchData;
                if (ValueConverter.Str(htSearchData[QueryConstants.QuerySwitch]) == "DefaultMode")
                {
                    if (ValueConverter.Str(htSearchData["ProcessMode"]) == StringTable.jj(144721204))
                    {
                        return StringTable.jj(144781879);
                    }
                    else if (ValueConverter.Str(htSearchData["ProcessMode"]) == StringTable.jj(143162871))
                    {
                        // This is the only fragment that includes the current company id.
                        return StringTable.jj(144781802) + Users.CompanyID + StringTable.jj(143290113);
                    }
                    else
                    {
                        // Any ProcessMode value other than the two compared above gets this
                        // fragment.
                        return StringTable.jj(144781355);
                    }

                }
            }
            // An unmatched switch or a non-dictionary argument gives an empty string, not null.
            return String.Empty;
        }

        #endregion
    }
}
