/*
 * Saves, updates, loads and deletes income-tax declaration data, driven by a HybridDictionary
 * whose "CallFrom" and "SelectType" entries choose the operation. Save, Create and Update all pass
 * into SaveData with a CRUD mode. Within Save mode, a declaration first has its effective period
 * and section order checked, then its header is inserted, and a workflow post-data step may
 * follow. Load either returns DAO rows directly or flattens a four-table DataSet into one quoted
 * key/value string. Results come back only through Message, ExcMessage, ResultType and DataSource,
 * and most branches rewrite Hash["SelectType"] between DAO calls, so those calls must run in the
 * order shown.
 */
using System;
using EasyPay.Model.DAO;
using System.Data;
using EasyPay.Core;
using System.Collections.Specialized;
using System.Collections;

namespace EasyPay.Model
{
    /// <summary>
    /// All work goes through the shared Hash, and the outcome is reported in Message, ExcMessage,
    /// ResultType and DataSource. Every DAO is created by name through ObjectFactory and receives
    /// the same Hash, whose current "SelectType" tells it which query to run.
    /// </summary>
    public class M_WF_TDSDeclaration : ModelBase, IModel
    {
        #region Constructor

        public M_WF_TDSDeclaration()
        {
            
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// The three interface entry points differ only in the CRUD mode they pass to SaveData:
        /// Save passes OverWrite, Create passes Save and Update passes Update.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveData(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveData(c, Enums.CRUDMode.Update);
        }

        private object _GetUpdatedDataSource(object c, bool getAll)
        {
            return c;
        }

        /// <summary>
        /// Dispatches on the mode and then on Hash["SelectType"]. Save mode handles "D", "A" and
        /// "TDSDeclRentDetail"; Update mode handles a rent update and "TDSDeclOtherItem". Each
        /// branch sets Message and ResultType itself, and some return early with an alert.
        /// </summary>
        private void SaveData(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                // Hash holds the caller's dictionary object cast to HybridDictionary. Every later
                // write to Hash["SelectType"] and the other keys is therefore visible to the
                // caller once the method returns.
                Hash = (HybridDictionary)c;
                int updatedRows = 0;

                // Nothing at all happens unless "CallFrom" is exactly "Save", whichever mode was
                // passed in.
                if (ValueConverter.Str(Hash["CallFrom"]) == "Save")
                {
                    #region Mode = Save

                    if (mode == Enums.CRUDMode.Save)
                    {
                        #region For Declaration
                        // Declaration save. The steps run in a fixed order: check applicability,
                        // find the effective subsection period, check the section order limit,
                        // then insert the header. Only after a successful insert can workflow
                        // posting run.
                        if (ValueConverter.Str(Hash["SelectType"]) == "D")
                        {
                            // This DAO is reused for every query in the branch. Each call
                            // overwrites Hash["SelectType"] first, because that entry selects the
                            // query the DAO runs.
                            IDao ObjSelectDeclaration = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");

                            //To check employee is applicable for Declaration or not
                            Hash["SelectType"] = "GetActiveSubSectionMain";
                            DataTable dtEMP = ObjSelectDeclaration.SelectData(Hash, out ExcMessage);
                            bool isDeclarationHolded = false;
                            // The applicability check against the logged-in employee's first row
                            // runs only when Users.DtEmployee has rows. With no employee rows,
                            // dtEMP is filtered without that check.
                            if (Users.DtEmployee.Rows.Count > 0)
                                UtilityRights.CheckApplicability(dtEMP, Users.DtEmployee.Rows[0], UtilityRights.CheckBehaviour.NotApplicableIfNoData);

                            // The RowFilter narrows DefaultView, and everything below reads
                            // DefaultView[0]. An empty view skips the period checks and ends in
                            // the "not authorised" error.
                            dtEMP.DefaultView.RowFilter = StringTable.ResolveString(145943201);
                            string effectiveSubsectionIDs = "";

                            if (dtEMP.DefaultView.Count > 0)
                            {
                                int ITSectionID = ValueConverter.Int(dtEMP.DefaultView[0]["IncomeTaxSectionID"]);
                                // The IT section ID from the first filtered row is stored in Hash
                                // so that the subsection query sent next can use it.
                                Hash[StringTable.ResolveString(146789439)] = ITSectionID;
                                Hash["SelectType"] = StringTable.ResolveString(146789823);
                                DataTable dtSubSection = ObjSelectDeclaration.SelectData(Hash, out ExcMessage);

                                //For Effective date
                                bool isValidSubSec = false;
                                if (dtSubSection != null && dtSubSection.Rows.Count > 0)
                                {
                                    // Takes the first subsection row whose period contains now,
                                    // then stops. Its from date, to date and SectionOrderno are
                                    // copied into Hash for the later MaxSection query.
                                    for (int j = 0; j < dtSubSection.Rows.Count; j++)
                                    {
                                        // The from date is compared with the current moment. The
                                        // to date is compared with today's date, reformatted as
                                        // dd-MMM-yyyy and converted back, so the time of day is
                                        // dropped there. Example: at 14:00 on 10 Mar, a row
                                        // running 1 Mar to 10 Mar passes both tests.
                                        if (!(ValueConverter.Date(dtSubSection.Rows[j]["c_FromDate"]) > ValueConverter.Date(System.DateTime.Now))
                                            && !(ValueConverter.Date(ValueConverter.Date(System.DateTime.Now).ToString("dd-MMM-yyyy")) > ValueConverter.Date(dtSubSection.Rows[j]["c_ToDate"])))
                                        {
                                            Hash[StringTable.ResolveString(146786664)] = ValueConverter.Date(dtSubSection.Rows[j]["c_FromDate"]).ToString(StringTable.ResolveString(143288094));
                                            Hash[StringTable.ResolveString(146786793)] = ValueConverter.Date(dtSubSection.Rows[j]["c_ToDate"]).ToString(StringTable.ResolveString(143288094));
                                            Hash[StringTable.ResolveString(144233660)] = ValueConverter.Int(dtSubSection.Rows[j]["SectionOrderno"]);
                                            isValidSubSec = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A null or empty subsection result counts as a valid period,
                                    // so saving goes on with no date limits stored in Hash.
                                    isValidSubSec = true;
                                }

                                // isValidSubSec can be false only when dtSubSection had rows and
                                // none matched. Row 0 is therefore present for the alert text,
                                // which quotes that row's dates.
                                if (!isValidSubSec)
                                {
                                    ResultType = Enums.Result.Alert;
                                    string strPeriodMessage = StringTable.ResolveString(145943170)
                                        + ValueConverter.Date(dtSubSection.Rows[0]["c_FromDate"]).ToString("dd-MMM-yyyy")
                                        + StringTable.ResolveString(143286483)
                                        + ValueConverter.Date(dtSubSection.Rows[0]["c_ToDate"]).ToString("dd-MMM-yyyy")
                                        + StringTable.ResolveString(145942856);
                                    Message = strPeriodMessage;
                                    ExcMessage = strPeriodMessage;
                                    return;
                                }

                                // Runs only when the Hash entry that received SectionOrderno is
                                // non-zero. Saving is blocked once MaxSection returns at least
                                // that many rows. Example: with order 3, three rows give an alert
                                // and return; two rows let saving continue.
                                if (ValueConverter.Int(Hash[StringTable.ResolveString(144233660)]) != 0)
                                {
                                    Hash["SelectType"] = "MaxSection";
                                    DataTable dtSection = ObjSelectDeclaration.SelectData(Hash, out ExcMessage);
                                    if (dtSection != null && dtSection.Rows.Count > 0 && dtSection.Rows.Count >= ValueConverter.Int(Hash[StringTable.ResolveString(144233660)]))
                                    {
                                        ResultType = Enums.Result.Alert;
                                        Message = StringTable.ResolveString(145942795) + ValueConverter.Int(Hash[StringTable.ResolveString(144233660)]) + StringTable.ResolveString(145943031);
                                        ExcMessage = StringTable.ResolveString(145942795) + ValueConverter.Int(Hash[StringTable.ResolveString(144233660)]) + StringTable.ResolveString(145943031);
                                        return;
                                    }
                                }

                                // Commas are trimmed only at the ends. Example: ",12,15," becomes
                                // "12,15", and ",," becomes empty, which leads to the "not
                                // authorised" error below.
                                effectiveSubsectionIDs = ValueConverter.Str(dtEMP.DefaultView[0]["EffectiveSubsectionIDs"]).ToString().Trim(',');
                                // isDeclarationHolded comes from UndependableUnderlyingRule on the
                                // first filtered row. Together with WorkflowPolicyID, it decides
                                // whether post-data handling runs after the insert.
                                isDeclarationHolded = ValueConverter.Bool(dtEMP.DefaultView[0]["UndependableUnderlyingRule"]);
                            }

                            // Insertion needs both a non-empty filtered view and at least one
                            // effective subsection ID. Otherwise the method stops with an Error
                            // result and inserts nothing.
                            if (dtEMP.DefaultView.Count > 0 && effectiveSubsectionIDs.Length > 0)
                            {
                                #region Employee is Applicable for Declaration
                                //TDSDeclHeader Insert
                                Hash["SelectType"] = "D";
                                Hash["EmployeeSubSectionIDs"] = ValueConverter.Str(dtEMP.DefaultView[0]["EffectiveSubsectionIDs"]).ToString().Trim(',');

                                // The insert's return value decides success: any value above zero
                                // counts as saved. On zero or less, ExcMessage from the DAO
                                // becomes the alert message.
                                updatedRows = ObjSelectDeclaration.InsertData(Hash, out ExcMessage);
                                if (updatedRows > 0)
                                {
                                    Message = "Saved Successfully.";
                                    ExcMessage = "Saved Successfully.";
                                    ResultType = Enums.Result.Success;
                                }
                                else
                                {
                                    Message = ExcMessage;
                                    ExcMessage = ExcMessage;
                                    ResultType = Enums.Result.Alert;
                                }

                                // This test reads "CallingFrom", a separate key from the
                                // "CallFrom" checked at the top. Only non-workflow calls whose
                                // insert succeeded can reach posting.
                                if (ValueConverter.Str(Hash["CallingFrom"]) != "Workflow" && updatedRows > 0)
                                {
                                    if (isDeclarationHolded && ValueConverter.Int(dtEMP.DefaultView[0]["WorkflowPolicyID"]) > 0)
                                    {
                                        //PostData for Declaration
                                        Hash["SelectType"] = "PostDecData";
                                        // The insert's return value is passed on as the header ID
                                        // for the post-data query. It is treated as the new
                                        // header's ID, not as a row count.
                                        Hash["TDSDeclHeaderID"] = updatedRows;
                                        Hash["WorkflowStatus"] = string.Empty;
                                        DataTable dt = ObjSelectDeclaration.SelectData(Hash, out ExcMessage);

                                        Hash["TDSDeclPostData"] = dt;
                                        // EmpData receives a new table built from the filtered
                                        // view, so only the rows that passed the RowFilter go to
                                        // TDSManipulateData.
                                        Hash["EmpData"] = dtEMP.DefaultView.ToTable();

                                        // Both outcomes build the same message from
                                        // Hash["Notification"], which is read after the call. Only
                                        // ResultType shows whether TDSManipulateData returned
                                        // true.
                                        if (TDSDecalarationUtility.TDSManipulateData(Hash) == true)
                                        {
                                            Message = "Data is saved but for post data, " + ValueConverter.Str(Hash["Notification"]);
                                            ExcMessage = "Data is saved but for post data, " + ValueConverter.Str(Hash["Notification"]);
                                            ResultType = Enums.Result.Success;
                                        }
                                        else
                                        {
                                            Message = "Data is saved but for post data, " + ValueConverter.Str(Hash["Notification"]);
                                            ExcMessage = "Data is saved but for post data, " + ValueConverter.Str(Hash["Notification"]);
                                            ResultType = Enums.Result.Error;
                                        }

                                    }

                                }

                                #endregion
                            }
                            else
                            {
                                ResultType = Enums.Result.Error;
                                Message = "Sorry, You are not authorised for declaration.";
                                ExcMessage = "Sorry, You are not authorised for declaration.";
                                return;
                            }

                        }
                            #endregion

                        #region For ITSectionSubSection
                        else if (ValueConverter.Str(Hash["SelectType"]) == "A")
                        {
                            // Subsection save. The insert runs through the WF_ITSectionSubSection
                            // DAO, and Message and ResultType are set from its result before any
                            // workflow step.
                            IDao objIT = (IDao)ObjectFactory.CreateObject("WF_ITSectionSubSection");

                            updatedRows = objIT.InsertData(Hash, out ExcMessage);
                            if (updatedRows > 0)
                            {
                                Message = StringTable.ResolveString(145942767);
                                ExcMessage = StringTable.ResolveString(145942767);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ExcMessage = ExcMessage;
                                ResultType = Enums.Result.Alert;
                            }


                            // These reads run even when the insert failed. They overwrite
                            // ExcMessage but leave the Message already set above, unless posting
                            // runs and rewrites it.
                            IDao ObjSelectDeclaration = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                            Hash["SelectType"] = "GetActiveSubSectionMain";

                            DataTable dtEMP = ObjSelectDeclaration.SelectData(Hash, out ExcMessage);
                            IDao ObjSelectDeclaration1 = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                            Hash["SelectType"] = "GetHeaderDetail";
                                                                                    
                            // A second DAO instance fetches the existing declaration header.
                            // Without a header row, the branch ends after the insert result and no
                            // posting is tried.
                            DataTable dtTDSDeclHeader = ObjSelectDeclaration1.SelectData(Hash, out ExcMessage);

                            if (dtTDSDeclHeader != null && dtTDSDeclHeader.Rows.Count > 0)
                            {
                                // Here applicability is checked against the header row rather than
                                // the logged-in employee, and then the same RowFilter as the
                                // declaration branch narrows the view.
                                UtilityRights.CheckApplicability(dtEMP, dtTDSDeclHeader.Rows[0], UtilityRights.CheckBehaviour.NotApplicableIfNoData);

                                dtEMP.DefaultView.RowFilter = StringTable.ResolveString(145943201);

                                // SelectType is set back to "GetActiveSubSectionMain" and stays
                                // that way when no posting happens. The posting branch below
                                // replaces it with "PostDecData".
                                Hash["SelectType"] = "GetActiveSubSectionMain";
                                //Workflow Updation

                                if (updatedRows > 0 && dtEMP.DefaultView != null && dtEMP.DefaultView.Count > 0 && ValueConverter.Bool(dtEMP.DefaultView[0]["UndependableUnderlyingRule"]))
                                {
                                    //Resubmit Case
                                    Hash["SelectType"] = "PostDecData";
                                    // The ID of the existing header row is passed as
                                    // TDSDeclHeaderID. Posting runs only when the insert succeeded
                                    // and the first filtered row has UndependableUnderlyingRule set.
                                    Hash["TDSDeclHeaderID"] = ValueConverter.Int(dtTDSDeclHeader.Rows[0]["TDSDeclHeaderID"]);
                                    // An empty WorkflowStatus is sent with the post-data query,
                                    // just as in the declaration branch.
                                    Hash["WorkflowStatus"] = string.Empty;
                                    DataTable dt = ObjSelectDeclaration.SelectData(Hash, out ExcMessage);

                                    Hash["TDSDeclPostData"] = dt;
                                    Hash["EmpData"] = dtEMP.DefaultView.ToTable();

                                    // Same pattern as the declaration posting: the message is
                                    // always the resolved prefix plus Hash["Notification"], and
                                    // only ResultType records whether TDSManipulateData succeeded.
                                    if (TDSDecalarationUtility.TDSManipulateData(Hash) == true)
                                    {
                                        Message = StringTable.ResolveString(145942727) + ValueConverter.Str(Hash["Notification"]);
                                        ExcMessage = StringTable.ResolveString(145942727) + ValueConverter.Str(Hash["Notification"]);
                                        ResultType = Enums.Result.Success;
                                    }
                                    else
                                    {
                                        Message = StringTable.ResolveString(145942727) + ValueConverter.Str(Hash["Notification"]);
                                        ExcMessage = StringTable.ResolveString(145942727) + ValueConverter.Str(Hash["Notification"]);
                                        ResultType = Enums.Result.Error;
                                    }

                                }
                            }
                        }
                        #endregion

                        #region For TDSDeclRentDetail

                        else if (ValueConverter.Str(Hash["SelectType"]) == "TDSDeclRentDetail")
                        {
                            // Rent detail insert. The row count is not checked; success is assumed
                            // and changed to Error only when the DAO leaves a non-empty
                            // ExcMessage.
                            IDao objRent = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");

                            updatedRows = objRent.InsertData(Hash, out ExcMessage);
                            Message = " Saved Successfully.";
                            ResultType = Enums.Result.Success;
                            if (ExcMessage != string.Empty)
                            {
                                ResultType = Enums.Result.Error;
                                Message = StringTable.ResolveString(143364489);
                                ExcMessage = StringTable.ResolveString(143364489);
                            }
                        }

                        #endregion


                    }
                    #endregion

                    // In Update mode, both branches set a success message first. The shared
                    // ExcMessage check after them turns the result into Error when the DAO
                    // reported a problem.
                    if (mode == Enums.CRUDMode.Update)
                    {
                        #region Mode = Update

                        #region For Rent Update

                        if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(144687232))
                        {
                            IDao objRent = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");

                            // The row count from UpdateData is stored but not checked. Only
                            // ExcMessage decides the final result.
                            updatedRows = objRent.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146575327);
                            ResultType = Enums.Result.Success;
                        }

                        #endregion

                        #region For Item Update

                        // This is a separate if rather than an else-if. It reads the current
                        // SelectType, which the rent branch above does not change.
                        if (ValueConverter.Str(Hash["SelectType"]) == "TDSDeclOtherItem")
                        {
                            IDao objRent = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");

                            updatedRows = objRent.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146575327);
                            ResultType = Enums.Result.Success;
                        }

                        #endregion

                        // The check runs whichever branch matched, so with neither branch matched
                        // it depends on whatever ExcMessage already held.
                        if (ExcMessage != string.Empty)
                        {
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = StringTable.ResolveString(143364489);
                        }

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Load acts only when "CallFrom" is "Save". It sets DataSource according to SelectType,
        /// and after any branch an ExcMessage that is not empty turns the result into Error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["CallFrom"]) == "Save")
                {
                    #region Mode = Save

                    // A plain record select: the DAO result goes straight into DataSource.
                    if (ValueConverter.Str(Hash["SelectType"]) == "M_WF_TDSDeclaration" || ValueConverter.Str(Hash["SelectType"]) == "Open_Declaration")
                    { 
                        #region Select Record
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        #endregion

                    }

                    #region GetBasicDetails
                    else if (ValueConverter.Str(Hash["SelectType"]) == "GetBasicDetails" || ValueConverter.Str(Hash["SelectType"]) == "GetBasicDetails1")
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        // The DataSet is indexed by position: table 0 holds the basic details, 1
                        // the employee data rows, 2 rent and 3 other items. All four must be
                        // present whenever ds is not null.
                        System.Data.DataSet ds = objSelect.SelectDataSet(Hash, out ExcMessage);

                        if (ds != null)
                        {
                            // The local hash becomes DataSource. It holds single values copied
                            // from the basic row plus the built "HTML" string under the "HTML"
                            // key.
                            Hashtable hash = new Hashtable();
                            System.Data.DataTable dtBasicDetail = ds.Tables[0];
                            System.Data.DataTable dtData = ds.Tables[1];
                            System.Data.DataTable dtRent = ds.Tables[2];
                            System.Data.DataTable dtOtherItet = ds.Tables[3];

                            //For Basic Detail Tab
                            string strHTML = StringTable.ResolveString(143289684);
                            string strVal = string.Empty;
                            string strVal1 = string.Empty;
                            #region dtBasicDetail
                            // The basic row is optional. When table 0 is empty, no basic entries
                            // are written, none of the hash fields are set, and the other tables
                            // are still processed.
                            if (dtBasicDetail.Rows.Count > 0)
                            {
                                // Each column of basic row 0 becomes one entry. Its key is the
                                // resolved prefix plus the lowercased column name, and its value
                                // is formatted by the column's data type.
                                for (int i = 0; i < dtBasicDetail.Columns.Count; i++)
                                {
                                    string strCol = dtBasicDetail.Columns[i].ColumnName.ToLower();
                                    strVal = StringTable.ResolveString(145942707) + dtBasicDetail.Columns[i].ColumnName.ToLower();
                                    strVal1 = string.Empty;
                                    // Boolean values are written unquoted as lowercase "true" or
                                    // "false". Text and date values are wrapped in single quotes.
                                    if (dtBasicDetail.Columns[i].DataType == typeof(bool))
                                    {

                                        // For the seven columns named here, the stored boolean is
                                        // inverted before output. Example: a stored true is
                                        // written as false.
                                        if (strCol == StringTable.ResolveString(145942661) || strCol == StringTable.ResolveString(145942666) || strCol == StringTable.ResolveString(145942683) || strCol == StringTable.ResolveString(145946474) ||
                                            strCol == StringTable.ResolveString(145946437) || strCol == StringTable.ResolveString(145946452) || strCol == StringTable.ResolveString(145946407))
                                        {
                                            strVal1 = (!(ValueConverter.Bool(dtBasicDetail.Rows[0][i]))).ToString().ToLower();
                                        }
                                        else
                                        {
                                            strVal1 = (ValueConverter.Bool(dtBasicDetail.Rows[0][i])).ToString().ToLower();
                                        }
                                    }
                                    else if (dtBasicDetail.Columns[i].DataType == typeof(DateTime))
                                    {
                                        // Dates are formatted with AppManager.DateFormat and
                                        // quoted, not left in the system default format.
                                        strVal1 = "'" + ValueConverter.Date(dtBasicDetail.Rows[0][i]).ToString(AppManager.DateFormat) + "'";
                                    }
                                    else
                                    {
                                        // Text values are single-quoted. Embedded apostrophes
                                        // become &#145; and CR/LF become spaces, which keeps the
                                        // quoting balanced and the entry on one line: O'Neil
                                        // becomes 'O&#145;Neil'.
                                        strVal1 = "'" + ValueConverter.Str(dtBasicDetail.Rows[0][i]).Replace('\r', ' ').Replace('\n', ' ').Replace("'", "&#145;") + "'";
                                    }
                                    // Every entry has the same shape: the resolved opening string,
                                    // the quoted key, the resolved string between key and value,
                                    // the value, and the resolved closing string.
                                    strHTML = strHTML + StringTable.ResolveString(143289684);
                                    strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                    strHTML = strHTML + strVal1;
                                    strHTML = strHTML + StringTable.ResolveString(143289784);
                                }

                                // These seven fields are copied only for "GetBasicDetails", not
                                // for "GetBasicDetails1". Several are stored under a key that
                                // differs from the source column name.
                                if (ValueConverter.Str(Hash["SelectType"]) == "GetBasicDetails")
                                {
                                    hash[StringTable.ResolveString(146779285)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(146779285)]);
                                    hash[StringTable.ResolveString(143685701)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143685701)]);
                                    hash[StringTable.ResolveString(143139983)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143364782)]);
                                    hash[StringTable.ResolveString(143387864)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143378926)]);
                                    hash["A"] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143376605)]);
                                    hash[StringTable.ResolveString(145946423)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946372)]);
                                    hash[StringTable.ResolveString(145946389)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143435841)]);
                                }
                                // These fields are copied for both select types. Each comes from
                                // basic row 0 as a string.
                                hash[StringTable.ResolveString(145946598)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143021211)]);
                                hash[StringTable.ResolveString(145946621)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(143020879)]);
                                hash[StringTable.ResolveString(145946571)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946529)]);
                                hash[StringTable.ResolveString(145946559)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946516)]);
                                hash[StringTable.ResolveString(145946217)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946183)]);
                                hash[StringTable.ResolveString(145946205)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946154)]);
                                hash[StringTable.ResolveString(145946127)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946341)]);
                                hash[StringTable.ResolveString(145946355)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(145946312)]);
                                hash[StringTable.ResolveString(146779804)] = ValueConverter.Str(dtBasicDetail.Rows[0][StringTable.ResolveString(146779804)]);
                                if (ValueConverter.Str(Hash["SelectType"]) == "GetBasicDetails")
                                {
                                    // For "GetBasicDetails", the flag is read from a boolean
                                    // column and the companion value comes from a different
                                    // column.
                                    hash[StringTable.ResolveString(145946285)] = ValueConverter.Bool(dtBasicDetail.Rows[0][StringTable.ResolveString(145946285)]);
                                    hash[StringTable.ResolveString(145946301)] = dtBasicDetail.Rows[0][StringTable.ResolveString(145946301)];
                                }
                                else
                                {
                                    // "GetBasicDetails1" takes both from one column: the flag is
                                    // true when its integer value is above zero. Example: 2 gives
                                    // true and 0 gives false, and the raw value is stored next to
                                    // it.
                                    hash[StringTable.ResolveString(145946285)] = ValueConverter.Int(dtBasicDetail.Rows[0][StringTable.ResolveString(145946254)]) > 0;
                                    hash[StringTable.ResolveString(145946301)] = dtBasicDetail.Rows[0][StringTable.ResolveString(145946254)];
                                }

                            }
                            #endregion

                            //For Emp Data Tab
                            #region dtData
                            for (int i = 0; i < dtData.Rows.Count; i++)
                            {
                                string strColumn = string.Empty;
                                // Each data row becomes three entries keyed from its ColumnName.
                                // That name is lowercased and mapped to the name used on the page
                                // before the prefix is added.
                                strVal = ValueConverter.Str(dtData.Rows[i]["ColumnName"]).ToLower();
                                // These names are different in DB and in UI (HTML)
                                //TDSDeclData.PANNo to TDSDeclData.PAN
                                //TDSDeclData.AadharNo to TDSDeclData.Aadhar
                                strVal = strVal.Replace("panno".ToLower(), "PAN".ToLower());
                                // Replace works on substrings, so any column name containing
                                // "panno" or "aadharno" is rewritten as well, not only an exact
                                // match.
                                strVal = strVal.Replace("aadharno".ToLower(), "Aadhar".ToLower());
                                strColumn = strVal;
                                strVal = StringTable.ResolveString(145942707) + strVal.ToLower();

                                if (ValueConverter.Str(Hash["SelectType"]) == "GetBasicDetails")
                                {
                                    // For "GetBasicDetails", ColumnValue is used when it converts
                                    // to a non-zero integer; otherwise ColumnValue2 is used.
                                    // Example: a ColumnValue of 0 falls back to ColumnValue2.
                                    strVal1 = "'" + (ValueConverter.Int(dtData.Rows[i]["ColumnValue"]) != 0 ? ValueConverter.Str(dtData.Rows[i]["ColumnValue"]) : ValueConverter.Str(dtData.Rows[i]["ColumnValue2"])) + "'";
                                }
                                else
                                {
                                    // For "GetBasicDetails1", the caller's "IsBasicDetail1" flag
                                    // chooses ColumnValue2 when true and ColumnValue when false.
                                    strVal1 = "'" + (ValueConverter.Bool(Hash["IsBasicDetail1"]) ? ValueConverter.Str(dtData.Rows[i]["ColumnValue2"]) : ValueConverter.Str(dtData.Rows[i]["ColumnValue"])) + "'";
                                }
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);

                                // The second entry is the inverted value of a boolean column,
                                // written unquoted under a different resolved prefix plus the
                                // mapped column name.
                                strVal1 = (!ValueConverter.Bool(dtData.Rows[i][StringTable.ResolveString(145945866)])).ToString().ToLower();
                                strVal = StringTable.ResolveString(145946085) + strColumn.ToLower();
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);

                                // The third entry uses the normal prefix, the mapped column name
                                // and a resolved suffix, with a value quoted from another column.
                                strVal1 = "'" + ValueConverter.Str(dtData.Rows[i][StringTable.ResolveString(145946094)]) + "'";
                                strVal = StringTable.ResolveString(145942707) + strColumn.ToLower() + StringTable.ResolveString(145946107);
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);
                            }
                            #endregion

                            //For Rent Tab
                            #region dtRent
                            for (int i = 0; i < dtRent.Rows.Count; i++)
                            {
                                // Rent keys join the lowercased SectionName and ColumnName with no
                                // separator after the prefix.
                                strVal = StringTable.ResolveString(145942707) + ValueConverter.Str(dtRent.Rows[i]["SectionName"]).ToLower() + ValueConverter.Str(dtRent.Rows[i]["ColumnName"]).ToLower();
                                // The first resolved column is used when its integer value is not
                                // zero; otherwise the second is used.
                                strVal1 = "'" + (ValueConverter.Int(dtRent.Rows[i][StringTable.ResolveString(142667228)]) != 0 ? ValueConverter.Str(dtRent.Rows[i][StringTable.ResolveString(142667228)]) : ValueConverter.Str(dtRent.Rows[i][StringTable.ResolveString(142667143)])) + "'";
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);
                            }
                            #endregion

                            //For Other Item Tab
                            #region dtOtherItet
                            for (int i = 0; i < dtOtherItet.Rows.Count; i++)
                            {
                                // Other-item keys join the lowercased SectionName and
                                // SubSectionName, and each value comes from a single resolved
                                // column.
                                strVal = StringTable.ResolveString(145942707) + ValueConverter.Str(dtOtherItet.Rows[i]["SectionName"]).ToLower() + ValueConverter.Str(dtOtherItet.Rows[i]["SubSectionName"]).ToLower();
                                strVal1 = "'" + ValueConverter.Str(dtOtherItet.Rows[i][StringTable.ResolveString(142670194)]) + "'";
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);
                            }
                            #endregion

                            string HTML_Check = strHTML;
                            // Trim removes commas and spaces only at the two ends of the
                            // accumulated text, before the resolved closing string is added.
                            HTML_Check = HTML_Check.Trim(new char[] { ',', ' ' });
                            HTML_Check = HTML_Check + StringTable.ResolveString(143289900);

                            hash["HTML"] = HTML_Check;
                            DataSource = hash;
                        }
                        // Success is set even when SelectDataSet returned null. In that case
                        // DataSource is left unchanged, and only the ExcMessage check at the end
                        // can turn the result into Error.
                        ResultType = Enums.Result.Success;
                    }
                    #endregion

                    #region GetBasicDetails2
                    else if (ValueConverter.Str(Hash["SelectType"]) == "GetBasicDetails2")
                    {
                        // Same four-table layout as GetBasicDetails. It writes only "HTML" into
                        // the returned hash, and each data row gives a single entry.
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        System.Data.DataSet ds = objSelect.SelectDataSet(Hash, out ExcMessage);

                        if (ds != null)
                        {
                            Hashtable hash = new Hashtable();
                            System.Data.DataTable dtBasicDetail = ds.Tables[0];
                            System.Data.DataTable dtData = ds.Tables[1];
                            System.Data.DataTable dtRent = ds.Tables[2];
                            System.Data.DataTable dtOtherItet = ds.Tables[3];

                            //For Basic Detail Tab
                            string strHTML = StringTable.ResolveString(143289684);
                            string strVal = string.Empty;
                            string strVal1 = string.Empty;
                            #region dtBasicDetail
                            if (dtBasicDetail.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtBasicDetail.Columns.Count; i++)
                                {
                                    strVal = StringTable.ResolveString(145942707) + dtBasicDetail.Columns[i].ColumnName.ToLower();
                                    strVal1 = string.Empty;
                                    // Unlike GetBasicDetails, no boolean columns are inverted
                                    // here: every boolean is written as stored.
                                    if (dtBasicDetail.Columns[i].DataType == typeof(bool))
                                    {
                                        strVal1 = (ValueConverter.Bool(dtBasicDetail.Rows[0][i])).ToString().ToLower();
                                    }
                                    else if (dtBasicDetail.Columns[i].DataType == typeof(DateTime))
                                    {
                                        strVal1 = "'" + ValueConverter.Date(dtBasicDetail.Rows[0][i]).ToString(AppManager.DateFormat) + "'";
                                    }
                                    else
                                    {
                                        strVal1 = "'" + ValueConverter.Str(dtBasicDetail.Rows[0][i]).Replace('\r', ' ').Replace('\n', ' ').Replace("'", "&#145;") + "'";
                                    }
                                    strHTML = strHTML + StringTable.ResolveString(143289684);
                                    strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                    strHTML = strHTML + strVal1;
                                    strHTML = strHTML + StringTable.ResolveString(143289784);
                                }
                            }
                            #endregion

                            //For Emp Data Tab
                            #region dtData
                            for (int i = 0; i < dtData.Rows.Count; i++)
                            {
                                strVal = ValueConverter.Str(dtData.Rows[i]["ColumnName"]).ToLower();
                                // These names are different in DB and in UI (HTML)
                                //TDSDeclData.PANNo to TDSDeclData.PAN
                                //TDSDeclData.AadharNo to TDSDeclData.Aadhar
                                strVal = strVal.Replace("panno".ToLower(), "PAN".ToLower());
                                strVal = strVal.Replace("aadharno".ToLower(), "Aadhar".ToLower());
                                strVal = StringTable.ResolveString(145942707) + strVal.ToLower();

                                // The value always depends on the caller's "IsBasicDetail1" flag.
                                // The non-zero fallback used by GetBasicDetails is not applied.
                                strVal1 = "'" + (ValueConverter.Bool(Hash["IsBasicDetail1"]) ? ValueConverter.Str(dtData.Rows[i]["ColumnValue2"]) : ValueConverter.Str(dtData.Rows[i]["ColumnValue"])) + "'";
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);
                            }
                            #endregion

                            //For Rent Tab
                            #region dtRent
                            for (int i = 0; i < dtRent.Rows.Count; i++)
                            {
                                strVal = StringTable.ResolveString(145942707) + ValueConverter.Str(dtRent.Rows[i]["SectionName"]).ToLower() + ValueConverter.Str(dtRent.Rows[i]["ColumnName"]).ToLower();
                                strVal1 = "'" + (ValueConverter.Int(dtRent.Rows[i][StringTable.ResolveString(142667228)]) != 0 ? ValueConverter.Str(dtRent.Rows[i][StringTable.ResolveString(142667228)]) : ValueConverter.Str(dtRent.Rows[i][StringTable.ResolveString(142667143)])) + "'";
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);
                            }
                            #endregion

                            //For Other Item Tab
                            #region dtOtherItet
                            for (int i = 0; i < dtOtherItet.Rows.Count; i++)
                            {
                                strVal = StringTable.ResolveString(145942707) + ValueConverter.Str(dtOtherItet.Rows[i]["SectionName"]).ToLower() + ValueConverter.Str(dtOtherItet.Rows[i]["SubSectionName"]).ToLower();
                                strVal1 = "'" + ValueConverter.Str(dtOtherItet.Rows[i][StringTable.ResolveString(142670194)]) + "'";
                                strHTML = strHTML + StringTable.ResolveString(143289684);
                                strHTML = strHTML + "'" + strVal + StringTable.ResolveString(143282923);
                                strHTML = strHTML + strVal1;
                                strHTML = strHTML + StringTable.ResolveString(143289784);
                            }
                            #endregion

                            string HTML_Check = strHTML;
                            HTML_Check = HTML_Check.Trim(new char[] { ',', ' ' });
                            HTML_Check = HTML_Check + StringTable.ResolveString(143289900);

                            hash["HTML"] = HTML_Check;
                            DataSource = hash;
                        }
                        ResultType = Enums.Result.Success;
                    }
                    #endregion

                    #region Select Records
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146788144))
                    {
                        // Each of these branches passes Hash unchanged to a DAO and puts its table
                        // in DataSource. They differ only in the SelectType matched and, in one
                        // case, the DAO name.
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146784306))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(143686267))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146789622))
                    {
                        // This branch creates its DAO from a resolved name instead of
                        // "M_WF_TDSDeclaration", the same name Delete uses by default.
                        IDao objSelect = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145943653));
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146790862))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146791330))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146777945))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(144644593))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == StringTable.ResolveString(146777792))
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    #endregion

                    #region Get Section
                    else if (ValueConverter.Str(Hash["SelectType"]) == "GetSection2")
                    {
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        // The result table is built in memory with two rows, "Section10" and
                        // "Section80". The other columns are filled in per row once an effective
                        // period is found.
                        DataTable dtEMP = new DataTable();
                        dtEMP.Columns.Add("c_SectionName", typeof(string));
                        dtEMP.Columns.Add("d_Order", typeof(int));
                        dtEMP.Columns.Add("ID", typeof(int));
                        dtEMP.Columns.Add("Maxlimit", typeof(string));
                        dtEMP.Columns.Add("ToDate", typeof(string));
                        dtEMP.Columns.Add("Fund", typeof(double));
                        dtEMP.Columns.Add("BySelf", typeof(bool));

                        DataRow dr;
                        dr = dtEMP.NewRow();
                        dr["c_SectionName"] = "Section10";
                        dtEMP.Rows.Add(dr);

                        dr = dtEMP.NewRow();
                        dr["c_SectionName"] = "Section80";
                        dtEMP.Rows.Add(dr);

                        Hash["SelectType"] = "GetActiveSubSectionMain";
                        DataTable dtEMP2 = objSelect.SelectData(Hash, out ExcMessage);

                        // As in the declaration save, the applicability check runs only when the
                        // logged-in employee table has rows.
                        if (Users.DtEmployee.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(dtEMP2, Users.DtEmployee.Rows[0], UtilityRights.CheckBehaviour.NotApplicableIfNoData);
                        }

                        dtEMP2.DefaultView.RowFilter = StringTable.ResolveString(145943201);
                        
                        // With an empty filtered view, the two rows are returned carrying only
                        // their section names.
                        if (dtEMP2.DefaultView.Count > 0)
                        {
                            int ITSectionID = ValueConverter.Int(dtEMP2.DefaultView[0]["IncomeTaxSectionID"]);
                            double Fund = ValueConverter.Dbl(dtEMP2.DefaultView[0]["BalanceSaleProceeds_SpecifiedAssetA80"]);
                            bool BySelf = ValueConverter.Bool(dtEMP2.DefaultView[0]["EmployeeBDC"]);

                            Hash[StringTable.ResolveString(146789439)] = ITSectionID;

                            // Fund and BySelf come from the first filtered employee row and are
                            // copied onto both section rows.
                            for (int i = 0; i < dtEMP.Rows.Count; i++)
                            {
                                // SelectType is reset at the top of each pass because the
                                // MaxSection query later in the pass replaces it. Dates written to
                                // Hash in the first pass stay there unless the second pass
                                // overwrites them.
                                Hash["SelectType"] = StringTable.ResolveString(146789823);
                                DataRow dr1 = dtEMP.Rows[i];

                                Hash["c_SectionName"] = dr1["c_SectionName"];
                                dr1["Fund"] = Fund;
                                dr1["BySelf"] = BySelf;

                                DataTable dt = objSelect.SelectData(Hash, out ExcMessage);

                                //For Effecective date
                                bool isErrorSubSec = false;
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    for (int j = 0; j < dt.Rows.Count; j++)
                                    {
                                        // Same period test as the declaration save: the from date
                                        // is compared with now, and the to date with today's date
                                        // without its time.
                                        if (!(ValueConverter.Date(dt.Rows[j]["c_FromDate"]) > ValueConverter.Date(System.DateTime.Now))
                                            && !(ValueConverter.Date(ValueConverter.Date(System.DateTime.Now).ToString("dd-MMM-yyyy")) > ValueConverter.Date(dt.Rows[j]["c_ToDate"])))
                                        {
                                            // Maxlimit receives the matched row's from date as
                                            // dd-MMM-yyyy text, ToDate its to date, and d_Order
                                            // its SectionOrderno.
                                            dr1["Maxlimit"] = ValueConverter.Date(dt.Rows[j]["c_FromDate"]).ToString("dd-MMM-yyyy");
                                            dr1["ToDate"] = ValueConverter.Date(dt.Rows[j]["c_ToDate"]).ToString("dd-MMM-yyyy");
                                            dr1["d_Order"] = ValueConverter.Int(dt.Rows[j]["SectionOrderno"]);
                                            Hash[StringTable.ResolveString(146786664)] = ValueConverter.Date(dt.Rows[j]["c_FromDate"]).ToString(StringTable.ResolveString(143288094));
                                            Hash[StringTable.ResolveString(146786793)] = ValueConverter.Date(dt.Rows[j]["c_ToDate"]).ToString(StringTable.ResolveString(143288094));
                                            isErrorSubSec = true;
                                            break;
                                        }
                                    }

                                }
                                // isErrorSubSec becomes true only when a row in its effective
                                // period was found. Only then is the MaxSection count written into
                                // the row, under a column chosen by a resolved name.
                                if (isErrorSubSec)
                                {
                                    Hash["SelectType"] = "MaxSection";
                                    DataTable dtSection = objSelect.SelectData(Hash, out ExcMessage);

                                    if (dtSection != null && dtSection.Rows.Count > 0)
                                    {
                                        dr1[StringTable.ResolveString(144012834)] = dtSection.Rows.Count;

                                    }
                                }
                            }
                        }
                            // The in-memory table is returned with Success, whatever the
                            // subsection queries found.
                            DataSource = dtEMP;
                            ResultType = Enums.Result.Success;
                    }
                    #endregion


                    else if (ValueConverter.Str(Hash["SelectType"]) == "GetMultipleTable")
                    {
                        // Sets DataSource from the DAO without setting ResultType; only the
                        // ExcMessage check below can change the result.
                        IDao objSelect = (IDao)ObjectFactory.CreateObject("M_WF_TDSDeclaration");
                        DataSource = objSelect.SelectData(Hash, out ExcMessage);

                    }

                     // Applies to every Load branch. An ExcMessage that is not empty, from the
                     // last DAO call, sets Error and a resolved message and leaves DataSource as
                     // it was set.
                     if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    #endregion

                }

            }

        }

        /// <summary>
        /// Delete acts only when "CallFrom" is "Save", and the chosen DAO's DeleteData receives the
        /// whole Hash.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The default DAO, created by a resolved name, handles every SelectType except
                // "LoadAttribute".
                IDao obj = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145943653));

                if (ValueConverter.Str(Hash["CallFrom"]) == "Save")
                {
                    if (ValueConverter.Str(Hash["SelectType"]) == "M_WF_TDSDeclaration")
                    {
                        Message = "Deleted Successfully.";
                    }
                    else if (ValueConverter.Str(Hash["SelectType"]) == "LoadAttribute")
                    {
                        // "LoadAttribute" replaces the default DAO with the "TDSDeclaration" DAO
                        // before deleting.
                        obj = (IDao)ObjectFactory.CreateObject("TDSDeclaration");
                        Message = "Deleted Successfully";
                    }
                    // DeleteData runs for any SelectType. For types other than the two named
                    // above, no success message is set.
                    obj.DeleteData(Hash, out ExcMessage);
                   
                    // Success depends only on ExcMessage being empty. On failure, a fixed message
                    // is shown and the DAO's ExcMessage is kept.
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = "Delete Process is Failed.";
                        ExcMessage = ExcMessage;
                    }
                }
            }
        }

        #endregion
    }
}
