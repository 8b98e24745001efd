/*
 * Turns a request dictionary into ledger results. The dictionary's "withoutNHibernate" and
 * "actiontype" entries pick the path. Save, Create and Update pass through DoCRUD, which runs a
 * DAO update for three override actions. Load either returns DAO rows as DataSource or, for
 * "busPython", names ten returned tables and works out opening, remaining and reimbursable amounts
 * into a new dictionary with the help of GetOverrideEntitlementSanc and GetClaimedInPolicy. Delete
 * removes a row through the NHibernate session in a transaction. Each entry point first stores its
 * input in Hash and reports through DataSource, ResultType, Message and ExcMessage.
 */
using System;
using System.Web;
using System.Data;
using System.Collections.Specialized;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Model registered behind IModel. Callers pass a HybridDictionary of form values and read the
    /// outcome from the ModelBase result members after the call returns.
    /// </summary>
    public class M_Reimbursement_ViewLedger : ModelBase, IModel
    {

        public M_Reimbursement_ViewLedger()
        { }

        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they hand to DoCRUD. Inside DoCRUD
        /// that mode reaches only the audit call.
        /// </summary>
        void IModel.Save(object o)
        {
            DoCRUD(o, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object o)
        {
            DoCRUD(o, Enums.CRUDMode.Save);
        }

        void IModel.Update(object o)
        {
            DoCRUD(o, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies form values from Hash onto a TblDepartment. The department id is set only for new
        /// data, so an existing row keeps its key. Objects of any other type are returned
        /// untouched.
        /// </summary>
        private object MapObject(object o, Boolean isNewData)
        {            
            if (o is TblDepartment)
            {
                TblDepartment td = (TblDepartment)o;
                if (isNewData)
                {
                    td.DepartmentPid = ValueConverter.Int(Hash["tdepid"]);
                }
                td.Departmentcode = ValueConverter.Str(Hash["tdepcode"]);
                td.Departmentname = ValueConverter.Str(Hash["tdepname"]);
                // The company always comes from the signed-in user, never from the posted form.
                td.CompanyFid = Users.CompanyID;
            }
            return o;
        }

        /// <summary>
        /// Acts only when the input is a HybridDictionary and "withoutNHibernate" is "true". In
        /// every other case ResultType, Message and ExcMessage keep whatever values they already
        /// had.
        /// </summary>
        private void DoCRUD(object o, Enums.CRUDMode m)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (o is HybridDictionary)
                {
                    Hash = (HybridDictionary)o;
                    String Exc = string.Empty;
                    // Is stays 0 unless UpdateData runs, so any action type outside the three
                    // listed below falls through to the error branch.
                    int Is = 0;
                    if (ValueConverter.Str(Hash["withoutNHibernate"]) == "true")
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("Reimbursement_ViewLedger");
                        if (ValueConverter.Str(Hash["actiontype"]) == "busOvr" || ValueConverter.Str(Hash["actiontype"]) == "busSaveOvr" || ValueConverter.Str(Hash["actiontype"]) == "busDel")
                        {
                            // UpdateData returns a count, and any positive value is treated as
                            // success. Its failure text comes back through Exc.
                            Is = dao.UpdateData(Hash, out Exc);
                        }
                        if (Is > 0)
                        {
                            this.ResultType = Enums.Result.Success;
                            // Only "busOvr" writes an audit entry, keyed by the leaveApplyHid
                            // value and using the CRUD mode passed in.
                            if (ValueConverter.Str(Hash["actiontype"]) == "busOvr")
                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash["leaveApplyHid"]), "Policy Name", ValueConverter.Str(Hash["txtCode"]), null, m, AuditController.AuditTypes.Reimbursements_Ledger,
                                                                             string.Empty, "Policy generation for: null " + ValueConverter.Int(Hash["leaveApplyHid"]));
                            this.Message = "Operation Successful.";
                            this.ExcMessage = string.Empty;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Error occurred while performing operation.";
                            // The DAO's exception text is kept apart from the user message so the
                            // caller can show or log it separately.
                            this.ExcMessage = Exc;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on actiontype. Every branch except "busPython" hands Hash straight to
        /// SelectData, so the DAO decides from the same action type which query to run. The
        /// ExcMessage check at the end can turn any of these results into an error.
        /// </summary>
        void IModel.Load(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash["withoutNHibernate"]) == "true")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("Reimbursement_ViewLedger");
                    if (ValueConverter.Str(Hash["actiontype"]) == "busPag")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["actiontype"]) == "busPagLd")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["actiontype"]) == "busPagGrp")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["actiontype"]) == "busRdOvr" || ValueConverter.Str(Hash["actiontype"]) == "busRdNew" || ValueConverter.Str(Hash["actiontype"]) == "busRdOvrO" || ValueConverter.Str(Hash["actiontype"]) == "busRd" ||
                            ValueConverter.Str(Hash["actiontype"]) == "busRdNewO" || ValueConverter.Str(Hash["actiontype"]) == "busRdO")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["actiontype"]) == "busPython")
                    {
                        // This branch expects the DAO to return at least ten tables in this fixed
                        // order. The names given below are what the rest of this branch and both
                        // helpers use to find them.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        HybridDictionary hd = new HybridDictionary();
                        DataSet ds = (DataSet)DataSource;
                        // A null DataSet returns at once. DataSource is left null, ResultType is
                        // not set, and the ExcMessage check further down is skipped.
                        if (ds == null)
                            return;
                        ds.Tables[0].TableName = "dtOpening";
                        ds.Tables[1].TableName = "dtOverride";
                        ds.Tables[2].TableName = "dtOvrClmDetails";
                        ds.Tables[3].TableName = "dtPolicy";
                        ds.Tables[4].TableName = "dtPolicyDet";
                        ds.Tables[5].TableName = "formula";
                        ds.Tables[6].TableName = "dtOvrPlyDetails";
                        ds.Tables[7].TableName = "dtOvrCrossPolicy";
                        ds.Tables[8].TableName = "dtPolSums";
                        ds.Tables[9].TableName = "dsOutputSeg";
                        // The key lets GetClaimedInPolicy use Rows.Find on REPRVL_AUTO_ID. Without
                        // it, Find on this table throws.
                        ds.Tables["dsOutputSeg"].PrimaryKey = new DataColumn[] { ds.Tables["dsOutputSeg"].Columns["REPRVL_AUTO_ID"] };

                        // The first formula row supplies the common from and to dates and the head
                        // id used by the cross-policy checks, so the table must hold at least one
                        // row.
                        DataRow drOvr = ds.Tables["formula"].Rows[0];
                        DataTable dtOpening = ds.Tables["dtOpening"];                        
                        // The same DefaultView is filtered again and again. Each RowFilter
                        // replaces the one before it, so the PL and CO lookups read only the first
                        // row of their own type.
                        dtOpening.DefaultView.RowFilter = "REPRVL_SAC_TYPE = 'PL'";
                        if (dtOpening.DefaultView.Count > 0)
                            hd["nPLOpening"] = (dtOpening.DefaultView)[0]["REPRVL_AUS"];
                        else
                            hd["nPLOpening"] = string.Empty;
                        dtOpening.DefaultView.RowFilter = "REPRVL_SAC_TYPE = 'CO'";
                        if (dtOpening.DefaultView.Count > 0)
                            hd["nCOOpening"] = (dtOpening.DefaultView)[0]["REPRVL_AUS"];
                        else
                            hd["nCOOpening"] = string.Empty;
                        // dtOthers still holds the CO rows. The Compute call that builds
                        // nRemainingSAC removes them, so CO is counted only once, through
                        // nCOOpening.
                        dtOpening.DefaultView.RowFilter = "REPRVL_SAC_TYPE <> 'PL'";
                        DataTable dtOthers = dtOpening.DefaultView.ToTable();
                        hd["arragedSACOpeing"] = dtOthers;
                        // The override and claim-detail keys are written only when their tables
                        // have rows. Otherwise they stay absent from hd.
                        if (ds.Tables["dtOverride"].Rows.Count > 0)
                            hd["dtOverride"] = ValueConverter.Dbl(ds.Tables["dtOverride"].Rows[0][0]);
                        if (ds.Tables["dtOverride"].Rows.Count > 0)
                            hd["nMaxClaimAmtType"] = ValueConverter.Dbl(ds.Tables["dtOverride"].Rows[0][1]);
                        if (ds.Tables["dtOvrClmDetails"].Rows.Count > 0)
                            hd["dtOvrClmDetails"] = ValueConverter.Dbl(ds.Tables["dtOvrClmDetails"].Rows[0][0]);
                        int nTemp = 0;
                        // Remaining = PL opening + CO opening + SUM(REPRVL_AUS) over the rows that
                        // are neither PL nor CO. Example: 1000 + 200 + 500 = 1700.
                        hd["nRemainingSAC"] = ValueConverter.Dbl(hd["nPLOpening"]) + ValueConverter.Dbl(hd["nCOOpening"]) + ValueConverter.Dbl(dtOthers.Compute("SUM(REPRVL_AUS)", "REPRVL_SAC_TYPE <> 'CO'"));
                        // Base figures: the final remaining amount equals nRemainingSAC, and the
                        // reimbursable amount is that minus dtOvrClmDetails, floored at zero. For
                        // example, 1700 - 300 = 1400, while 1700 - 2000 gives 0.
                        hd["nFinalRemaining"] = ValueConverter.Dbl(hd["nRemainingSAC"]);
                        hd["nFinalReimb"] = ValueConverter.Dbl(hd["nFinalRemaining"]) - ValueConverter.Dbl(hd["dtOvrClmDetails"]);
                        hd["nFinalReimb"] = (ValueConverter.Dbl(hd["nFinalReimb"]) > 0) ? ValueConverter.Dbl(hd["nFinalReimb"]) : 0;
                        // hd becomes DataSource before the cross-policy block runs. Keys added
                        // later still show up through the same reference, and the early returns
                        // below keep the base figures.
                        DataSource = hd;
                        this.ResultType = Enums.Result.Success;

                        #region CrossPolicyValidity
                        // The cross-policy block runs only when the first dtPolicy row for empId
                        // has a SAC type above zero.
                        DataRow[] drEntAllDet = ds.Tables["dtPolicy"].Select("REPRF_ENTTLMNT_ID = " + ValueConverter.Int(Hash["empId"]));
                        if (drEntAllDet.Length > 0 && ValueConverter.Int(drEntAllDet[0]["REPRF_SAC_TYPE"]) > 0)
                        {
                            int nSacType = ValueConverter.Int(drEntAllDet[0]["REPRF_SAC_TYPE"]);
                            DataRow drOvrPol_CrossPol = GetOverrideEntitlementSanc(ds, ValueConverter.Int(Hash["empId"]), ValueConverter.Int(drOvr["COMMON_FM_DATE"]), ValueConverter.Int(drOvr["COMMON_TO_DATE"]));
                            // Without a matching override row flagged OvrPolSacGen, the method
                            // returns with just the base figures. This also skips the ExcMessage
                            // check.
                            if (drOvrPol_CrossPol == null || !ValueConverter.Bool(drOvrPol_CrossPol["OvrPolSacGen"]))
                                return;
                            hd["IsCrossPolicyValid"] = true;
                            hd["isAppOuterPolValid"] = ValueConverter.Bool(drOvrPol_CrossPol["isValidPolicy"]);
                            // The amount already claimed under this policy. nTemp receives the
                            // number of months that matched, and that count is stored under the
                            // resolved key.
                            hd["nPreviouslyClaimed"] = GetClaimedInPolicy(ds, ValueConverter.Int(Hash["empId"]), ValueConverter.Int(drOvr["COMMON_RHMID"]), 0, drOvr, out nTemp);
                            hd[StringTable.ResolveString(146652965)] = nTemp;
                            // The figures are recomputed with the earlier claims added back. For
                            // example, remaining 1700 + claimed 400 = 2100, and reimbursable 2100
                            // - 300 = 1800.
                            hd["nFinalRemaining"] = ValueConverter.Dbl(hd["nRemainingSAC"]) + ValueConverter.Dbl(hd["nPreviouslyClaimed"]);
                            hd["nFinalReimb"] = ValueConverter.Dbl(hd["nFinalRemaining"]) - ValueConverter.Dbl(hd["dtOvrClmDetails"]);
                            hd["nFinalReimb"] = (ValueConverter.Dbl(hd["nFinalReimb"]) > 0) ? ValueConverter.Dbl(hd["nFinalReimb"]) : 0;

                            // Comma-separated id list that starts with the requested id, e.g.
                            // "12,15". The loop adds each id with a comma after it, and the last
                            // comma is trimmed before the list goes inside IN (...) below.
                            string sDevirsedPolicy = ValueConverter.Int(Hash["empId"]) + ",";
                            double nClaimedInPolicies = ValueConverter.Dbl(hd["nPreviouslyClaimed"]);
                            // Every other dtPolicy row with the same SAC type whose own override
                            // row is flagged OvrPolSacGen adds its id to the list and its claimed
                            // amount to the running total. nTemp is overwritten on each call and
                            // is not stored again.
                            for (int j = 0; j < ds.Tables["dtPolicy"].Rows.Count; j++)
                            {
                                DataRow dr = ds.Tables["dtPolicy"].Rows[j];
                                if ((ValueConverter.Int(dr["REPRF_SAC_TYPE"]) == nSacType) &&
                                    (ValueConverter.Int(dr["REPRVL_AUTO_ID"]) != ValueConverter.Int(Hash["empId"])))
                                {
                                    DataRow drEmpPolicy = GetOverrideEntitlementSanc(ds, ValueConverter.Int(dr["REPRVL_AUTO_ID"]), ValueConverter.Int(drOvr["COMMON_FM_DATE"]), ValueConverter.Int(drOvr["COMMON_TO_DATE"]));
                                    if (drEmpPolicy != null && ValueConverter.Bool(drEmpPolicy["OvrPolSacGen"]))
                                    {
                                        sDevirsedPolicy += ValueConverter.Int(dr["REPRVL_AUTO_ID"]) + ",";
                                        nClaimedInPolicies += GetClaimedInPolicy(ds, ValueConverter.Int(dr["REPRVL_AUTO_ID"]), ValueConverter.Int(drOvr["COMMON_RHMID"]), 0, drOvr, out nTemp);
                                    }
                                }
                            }
                            sDevirsedPolicy = sDevirsedPolicy.TrimEnd(',');
                            DataTable dtStatus = ds.Tables["dtPolicyDet"];
                            // Each of the following Compute calls covers only dtPolicyDet rows
                            // whose related head id is in the collected list and whose action is
                            // A, H or P.
                            double nClaimedAmt = ValueConverter.Dbl(dtStatus.Compute("sum(REPRL_CLAIMED_AMT)", "REPRL_RELATED_HEAD_ID in (" + sDevirsedPolicy + ") AND REPRL_ACTION IN ('A','H','P')"));
                            hd[StringTable.ResolveString(146653168)] = nClaimedAmt;
                            double nSecondAmt = ValueConverter.Dbl(dtStatus.Compute(StringTable.ResolveString(146653133), "REPRL_RELATED_HEAD_ID in (" + sDevirsedPolicy + ") AND REPRL_ACTION IN ('A','H','P')"));
                            hd[StringTable.ResolveString(146653096)] = nSecondAmt;
                            double nThirdAmt = ValueConverter.Dbl(dtStatus.Compute(StringTable.ResolveString(146653056), "REPRL_RELATED_HEAD_ID in (" + sDevirsedPolicy + ") AND REPRL_ACTION IN ('A','H','P')"));
                            hd[StringTable.ResolveString(146652768)] = nThirdAmt;
                            hd[StringTable.ResolveString(146652793)] = nClaimedInPolicies;
                            // The combined total is the three summed amounts plus the amounts
                            // claimed across the linked policies.
                            hd[StringTable.ResolveString(146652761)] = nClaimedAmt + nSecondAmt + nThirdAmt + nClaimedInPolicies;
                            double nDeduction = ValueConverter.Dbl(dtStatus.Compute(StringTable.ResolveString(146652735), "REPRL_RELATED_HEAD_ID in (" + sDevirsedPolicy + ") AND REPRL_ACTION IN ('A','H','P')"));
                            hd[StringTable.ResolveString(146652703)] = nDeduction;
                            // The deduction is subtracted and the result floored at zero. For
                            // example, 900 - 1200 gives 0.
                            double nFinalRemain = ValueConverter.Dbl(hd[StringTable.ResolveString(146652761)]) - nDeduction;
                            nFinalRemain = (nFinalRemain < 0) ? 0 : nFinalRemain;
                            hd[StringTable.ResolveString(146652906)] = nFinalRemain;
                            // For a valid policy, the stored figure is capped at nFinalReimb. For
                            // example, min(500, 1800) = 500.
                            if (ValueConverter.Bool(drOvrPol_CrossPol["isValidPolicy"]))
                            {
                                hd[StringTable.ResolveString(146652906)] = (nFinalRemain < ValueConverter.Dbl(hd["nFinalReimb"])) ? nFinalRemain : ValueConverter.Dbl(hd["nFinalReimb"]);
                            }
                        }
                        #endregion
                    }
                    else if (ValueConverter.Str(Hash["actiontype"]) == "busLdBln")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Any DAO error text turns an earlier Success into Error. DataSource keeps
                    // whatever was assigned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Some Technical problem";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["withoutNHibernate"]) == "false")
                {
                    // Loads a department by txtHid into a fresh entity. Any exception becomes an
                    // Error result that carries the exception messages.
                    if (ValueConverter.Str(Hash["actiontype"]) == "PR_DEPT")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblDepartment ent = new TblDepartment();
                        try
                        {
                            session.Load(ent, ValueConverter.Int(Hash["txtHid"]));
                            DataSource = ent;
                            // Evicting detaches the entity, so later flushes of the shared request
                            // session do not write back changes that callers make to DataSource.
                            session.Evict(ent);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Some Technical problem";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters the override-policy table by entitlement id and the given date bounds, and
        /// returns the first match or null. The filter stays set on the table's DefaultView after
        /// the call. ToTable copies the matches, so the returned row does not move when the filter
        /// changes later.
        /// </summary>
        private DataRow GetOverrideEntitlementSanc(DataSet ds, int nEmpId, int nCPFm, int nCPTo)
        {
            DataTable dtOvrPly = ds.Tables["dtOvrPlyDetails"];
            DataView dv = dtOvrPly.DefaultView;
            string sFilterSt = "(REPRF_ENTTLMNT_ID = " + nEmpId + StringTable.ResolveString(146652877) + nCPTo
                           + StringTable.ResolveString(143309878) + nCPFm
                           + StringTable.ResolveString(143316274) + nCPTo + ")";

            dv.RowFilter = sFilterSt;
            if (dtOvrPly.DefaultView.Count == 0)
            {
                return null;
            }
            else
            {
                return dtOvrPly.DefaultView.ToTable().Rows[0];
            }
        }
        /// <summary>
        /// Adds up the amounts for each budget month inside the cross-policy window for one
        /// entitlement. nSpotCount counts the months that had a cross-policy row. The result is 0
        /// whenever one of the early checks fails.
        /// </summary>
        private double GetClaimedInPolicy(DataSet ds, int nEmpId, int nHeadId, int nOvrPolId, DataRow drOvr, out int nSpotCount)
        {
            nSpotCount = 0;
            double nTotAmt = 0.0;
            DataTable dtps = ds.Tables["dtPolicyDet"];
            DataTable dtcp = ds.Tables["dtOvrCrossPolicy"];

            // With no policy detail row for this id, the result is 0 and nSpotCount stays 0.
            DataRow[] drPolicys = dtps.Select("REPRF_ENTTLMNT_ID = " + nEmpId);
            if (drPolicys.Length <= 0)
            {
                return 0;
            }

            DataRow drPolic = drPolicys[0];
            int nDefValFrmDt = ValueConverter.Int(drPolic["REPRF_VALID_FM_DT"]);

            DataRow drCPol = GetOverrideEntitlementSanc(ds, nEmpId
                                                                , ValueConverter.Int(drOvr["COMMON_FM_DATE"])
                                                                , ValueConverter.Int(drOvr["COMMON_TO_DATE"]));

            // Only an override row whose REPRF_IS_VALID is true contributes. Otherwise the loop is
            // skipped and 0 is returned.
            if (drCPol != null && ValueConverter.Bool(drCPol["REPRF_IS_VALID"]))
            {
                // The loop bounds start from the text that follows the first four characters of
                // the cross-policy from and to dates. Later steps may replace them.
                int nSTRT_MON = ValueConverter.Int(ValueConverter.Str(drCPol["REPRF_CROSS_FROM_DATE"]).Substring(4));
                int nEND_MON = ValueConverter.Int(ValueConverter.Str(drCPol["REPRF_CROSS_TO_DATE"]).Substring(4));
                int mm = -1;
                int mmt = -1;
                // Both dates become yyyyMMdd integers, so comparing the numbers matches comparing
                // the dates. For example, 20240415 < 20240501. frmt is 0 when that column does not
                // hold a DateTime, which turns off the checks on it below.
                int frm = ValueConverter.Int(ValueConverter.Date(drOvr[StringTable.ResolveString(143284944)]).ToString("yyyyMMdd"));
                int frmt = drOvr[StringTable.ResolveString(143284908)] is DateTime ? ValueConverter.Int(ValueConverter.Date(drOvr[StringTable.ResolveString(143284908)]).ToString("yyyyMMdd")) : 0;

                if (frm >= ValueConverter.Int(drCPol["REPRF_CROSS_FROM_DATE"])
                    && frm <= ValueConverter.Int(drCPol["REPRF_CROSS_TO_DATE"]))
                {
                    mm = ValueConverter.Date(drOvr[StringTable.ResolveString(143284944)]).Month;
                }
                // A start date after the cross-policy end, or a cross-policy end equal to the
                // policy's valid-from date, means nothing is counted.
                if (frm > ValueConverter.Int(drCPol["REPRF_CROSS_TO_DATE"]))
                {
                    return 0;
                }
                if (ValueConverter.Int(drCPol["REPRF_CROSS_TO_DATE"]) == ValueConverter.Int(drPolic["REPRF_VALID_FM_DT"]))
                {
                    return 0;
                }

                if (frmt >= ValueConverter.Int(drCPol["REPRF_CROSS_FROM_DATE"])
                    && frmt <= ValueConverter.Int(drCPol["REPRF_CROSS_TO_DATE"]))
                {
                    mmt = ValueConverter.Date(drOvr[StringTable.ResolveString(143284908)]).Month;
                }
                // A set end date before the cross-policy start, or on or before the policy's
                // valid-from date, also yields 0.
                if (frmt > 0)
                {
                    if (frmt < ValueConverter.Int(drCPol["REPRF_CROSS_FROM_DATE"])
                        || frmt <= nDefValFrmDt)
                    {
                        return 0;
                    }
                }

                // When the policy has a valid-from date, counting starts the month after it.
                // Otherwise it starts at the start date's month, but only if that date fell inside
                // the cross range.
                if (!ValueConverter.IsBlank(drPolic["REPRF_VALID_FM_DT"]))
                {
                    nSTRT_MON = ValueConverter.Int(ValueConverter.Str(drPolic["REPRF_VALID_FM_DT"]).Substring(4)) + 1;
                }
                else
                {
                    if (mm > -1)
                    {
                        nSTRT_MON = mm;          
                    }
                }
                if (mmt > -1)
                {
                    nEND_MON = mmt;
                }
                // When the end month is earlier than the start month, the window spans a year end
                // and i runs past 12. For example, start 10 and end 3 give i = 10..15, which maps
                // to months 10, 11, 12, 1, 2, 3.
                for (int i = nSTRT_MON; i <= ((nEND_MON < nSTRT_MON) ? nEND_MON + 12 : nEND_MON); i++)
                {                   
                    int nCalcMon = i;
                    if (nCalcMon > 12)
                        nCalcMon -= 12;
                    // The first cross-policy row for this reimbursement id and month is used, and
                    // each matching month adds 1 to nSpotCount.
                    DataRow[] drcfnd = dtcp.Select("REPRD_AUTO_ID = " + ValueConverter.Int(drCPol["REPRF_REIMB_ID"])
                                                                +" AND REPRD_BUDGET_MONTH = " + nCalcMon);
                    if (drcfnd.Length > 0)
                    {
                        nSpotCount++;
                        DataRow drNew = drcfnd[0];
                        double nTempAmt = 0.0;
                        // Rows flagged "N" contribute their flat amount. Other rows look up their
                        // segment and take, from the dtPolSums row with the highest COMMON_SLNO,
                        // the column named by the segment's claim type.
                        if (ValueConverter.Str(drNew["REPRD_IS_IND_ENTITLMENT"]).ToUpper() == "N")
                        {
                            nTempAmt = ValueConverter.Dbl(drNew["REPRD_AMOUNT"]);
                        }
                        else
                        {
                            DataRow drr = ds.Tables["dsOutputSeg"].Rows.Find(ValueConverter.Int(drNew["REPRD_SEG_ENTT_ID"]));
                            if (drr != null)
                            {
                                // The year adds 1 for i from 1 to 3 or above 12, while the
                                // days-in-month year adds 1 only above 12. With COMMON_FM_YEAR
                                // 2024: i = 11 gives year 2024 and 30 days, and i = 14 (month 2)
                                // gives year 2025 and 28 days.
                                string sFormattedMonth = (ValueConverter.Int(drCPol["COMMON_FM_YEAR"]) + ((i <= 12 && (i < 1 || i > 3)) ? 0 : 1))
                                                            + StringTable.ResolveString(143288226) + nCalcMon
                                                            + StringTable.ResolveString(143288226)
                                                            + DateTime.DaysInMonth(ValueConverter.Int(drCPol["COMMON_FM_YEAR"]) + ((i > 12) ? 1 : 0), nCalcMon);
                                DataRow[] drr1 = ds.Tables["dtPolSums"].Select(StringTable.ResolveString(143284880) + nHeadId
                                                                               + StringTable.ResolveString(143818730) + sFormattedMonth
                                                                               + StringTable.ResolveString(143288107)
                                                                               , "COMMON_SLNO DESC");
                                // When no sums row matches, or the claim-type column is missing,
                                // the month still counts in nSpotCount but adds 0.
                                if (drr1.Length > 0 && ds.Tables["dtPolSums"].Columns.Contains(drr["REPRD_SEG_CLM_TYPE"].ToString()))
                                {
                                    nTempAmt = ValueConverter.Dbl(drr1[0][drr["REPRD_SEG_CLM_TYPE"].ToString()]);
                                }
                            }
                        }
                        nTotAmt += nTempAmt;
                    }
                }
            }
            return nTotAmt;
        }
        /// <summary>
        /// Deletes by txtHid inside its own transaction. On an exception it rolls back and reports
        /// an Error with the exception messages.
        /// </summary>
        void IModel.Delete(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash["withoutNHibernate"]) == "false")
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        session.Delete("FROM Reimbursement_ViewLedger u WHERE u.Reimbursement_ViewLedger_PK = " + ValueConverter.Int(Hash["txtHid"]));
                        transaction.Commit();
                        Message = "Data deleted successfully";
                        ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        Message = "Some Technical problem";
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
