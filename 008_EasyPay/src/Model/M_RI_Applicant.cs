/*
 * Serves applicant requests for the administration module. Each IModel entry point accepts a
 * HybridDictionary request and keeps it in the inherited Hash. It then chooses a DAO call from
 * Hash["SelectionMethod"] and leaves the outcome in the inherited DataSource, Message and
 * ResultType. Save, Create and Update all pass through CRUD. Besides plain updates, CRUD runs a
 * confirm path that builds a header for each confirmed applicant and writes all of them back in
 * one batch. Load chooses among three DAO configurations and between single-table and data-set
 * reads, and Delete either deletes directly or checks the record first.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Data;


namespace EasyPay.Model
{
    /// <summary>
    /// Hash, DataSource, Message, ResultType and ExcMessage are not declared here and come from
    /// ModelBase, so every method below reads and writes the same instance state.
    /// </summary>
    public class M_RI_Applicant : ModelBase,IModel
    {
        #region Constructor
        public M_RI_Applicant()
        { }
        #endregion
        #region IModel Members
        /// <summary>
        /// Save, Create and Update differ only in the mode they pass; what CRUD actually does is
        /// chosen from Hash["SelectionMethod"].
        /// </summary>
        void IModel.Save(object c)
        {
            CRUD(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            CRUD(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            CRUD(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Returns the same reference it receives, whatever IsCopyByRef is; no copy is made.
        /// </summary>
        private object Cloner(object c, bool IsCopyByRef)
        {
            return c;
        }
        private void CRUD(object c, Enums.CRUDMode cr)
        {
            if (c is HybridDictionary)
            {
                // Hash holds a reference to the caller's dictionary, not a copy, so keys rewritten
                // later on the confirm path are still there when the caller reads it back.
                Hash = (HybridDictionary)c;
                // Only administration-module requests are handled; any other module, or a request
                // that is not a HybridDictionary, leaves all result state as it was.
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    // One DAO, built from the applicant configuration, serves every branch of
                    // CRUD.
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                    // A tree selection in CheckChildNodes mode is saved with the same UpdateData
                    // call as the Save method, but without the confirm follow-up.
                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Telerik.Web.UI.TreeViewSelectionMode.CheckChildNodes.ToString())
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        // Success is set before the DAO outcome is checked; the ExcMessage test at
                        // the end of CRUD replaces it with a system error when the call failed.
                        Message = Constants.UserMessages.CRUDC_Save;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.Save)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Save;
                        ResultType = Enums.Result.Success;
                        // The confirm follow-up runs only when the save reported no error and
                        // SelectionModeDetail asks for Confirm; otherwise the save result stands
                        // alone.
                        if(ValueConverter.IsBlank(ExcMessage))
                            if (ValueConverter.Str(Hash["SelectionModeDetail"]) == Constants.Methods.Confirm)
                            {
                                LetterConstants lc = new LetterConstants();
                                // Hash["EmpID"] must be null or a Dictionary<int,int>; any other
                                // value makes this cast throw before any query is built.
                                Dictionary<int, int> _dict = (Dictionary<int, int>)Hash["EmpID"];
                                // Holds schema-only copies of the first three result tables,
                                // refilled for one applicant at a time inside the loop.
                                DataTable[] _dtTemp = new DataTable[3];
                                StringBuilder _sbTemp = new StringBuilder();
                                string _sqlQuery = string.Empty;
                                // Single quotes in the applicant code are doubled so the value can
                                // sit inside a quoted SQL literal, e.g. AB'12 becomes AB''12.
                                string _applicantCode = ValueConverter.Str(Hash["ApplicantCode"]).Replace("'", "''");

                                // The query is joined from four segments that use the applicant
                                // code and Users.CompanyID. SelectDataSet must return at least
                                // four tables, read below as applicants, templates, indexes and
                                // logo, or the Tables[3] access throws.
                                _sqlQuery = _sqlQuery + StringTable.ResolveString(145905162) + _applicantCode + StringTable.ResolveString(145905035) + Users.CompanyID;

                                _sqlQuery = _sqlQuery + StringTable.ResolveString(145904706)
                                    + StringTable.ResolveString(144321114).Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144880299)).Replace(StringTable.ResolveString(144876260), StringTable.ResolveString(144880258))
                                    + StringTable.ResolveString(145904894) + Users.CompanyID
                                    + StringTable.ResolveString(145904465) + Users.CompanyID
                                    + StringTable.ResolveString(145904590) + _applicantCode
                                    + StringTable.ResolveString(144261807);

                                _sqlQuery = _sqlQuery + StringTable.ResolveString(145904556) + _applicantCode + StringTable.ResolveString(145904238) + Users.CompanyID;

                                _sqlQuery = _sqlQuery + StringTable.ResolveString(145904182) + _applicantCode + StringTable.ResolveString(145904104) + Users.CompanyID;

                                // SelectionMethod and ExpressionSql are overwritten in the shared
                                // Hash before the call, and the caller's dictionary keeps these
                                // values afterwards. The if/else chain has already been decided,
                                // so no other branch is entered.
                                Hash["SelectionMethod"] = StringTable.ResolveString(144882953);
                                Hash["ExpressionSql"] = _sqlQuery;
                                // ExcMessage from the save is replaced by this call's outcome,
                                // which the final check in CRUD inspects. The result goes into a
                                // local, so DataSource still holds what the first UpdateData
                                // returned.
                                DataSet result = dao.SelectDataSet(Hash, out ExcMessage);
                                DataTable dt = result.Tables[0];
                                DataTable dtTemplates = result.Tables[1];
                                DataTable dtIndexes = result.Tables[2];
                                DataTable dtLogo = result.Tables[3];

                                // Clone copies columns without rows, so ItemArray rows from the
                                // source tables fit them. The TableName values set below are the
                                // names the three tables carry when handed to LetterConstants.
                                _dtTemp[0] = dt.Clone();
                                _dtTemp[1] = dtTemplates.Clone();
                                _dtTemp[2] = dtIndexes.Clone();
                                _dtTemp[0].TableName = "Applicant";
                                _dtTemp[1].TableName = "Template";
                                _dtTemp[2].TableName = "IndExc";

                                // Each applicant row is handled alone. The three working tables
                                // are emptied first so that rows from the previous applicant never
                                // reach this one's header.
                                for (int i = 0; i < dt.Rows.Count; i++ )
                                {
                                    _dtTemp[0].Rows.Clear();
                                    _dtTemp[1].Rows.Clear();
                                    _dtTemp[2].Rows.Clear();

                                    DataRow dr = dt.Rows[i];

                                    // The template is found by matching Oid to the applicant's
                                    // TIncharge; for example, TIncharge 7 gives the filter
                                    // "Oid=7". The RowFilter is replaced on every pass, and
                                    // ToTable copies the matching rows into a new table.
                                    dtTemplates.DefaultView.RowFilter = "Oid=" + ValueConverter.Int(dr["TIncharge"]);
                                    int _Incharge = 0;
                                    string _templateEx = string.Empty;
                                    DataTable dtTemplate = dtTemplates.DefaultView.ToTable();

                                    // An applicant with no matching template is skipped and adds
                                    // no statement to the batch.
                                    if (dtTemplate.Rows.Count > 0)
                                    {
                                        // Only the first matching template row is used; its
                                        // Incharge value and OfferLetterHEADER text feed the
                                        // statement appended below.
                                        _Incharge = ValueConverter.Int(dtTemplate.Rows[0]["Incharge"]);
                                        _templateEx = ValueConverter.Str(dtTemplate.Rows[0]["OfferLetterHEADER"]);

                                        // Index rows are filtered by the applicant's ApplicantOid.
                                        // At most the first match is copied, and no match leaves
                                        // IndExc empty for this applicant.
                                        dtIndexes.DefaultView.RowFilter = StringTable.ResolveString(145903670) + ValueConverter.Int(dr["ApplicantOid"]);
                                        DataTable dtIndex = dtIndexes.DefaultView.ToTable();

                                        _dtTemp[0].Rows.Add(dt.Rows[i].ItemArray);
                                        _dtTemp[1].Rows.Add(dtTemplate.Rows[0].ItemArray);
                                        if (dtIndex.Rows.Count > 0)
                                            _dtTemp[2].Rows.Add(dtIndex.Rows[0].ItemArray);

                                        // These three calls keep this order on every pass: reset
                                        // the LetterConstants data set, attach this applicant's
                                        // three tables, then transform the header text with them.
                                        lc.CreateEmptyDataSet();
                                        lc.AddTableToDS(_dtTemp);
                                        _templateEx = lc.ReplaceTemplateLanguagesMSSQL(_templateEx, 0);

                                        // The logo is used only when the fourth table has a row.
                                        // Its AttachPhoto value is cast to byte[], so a database
                                        // null there throws.
                                        if (dtLogo.Rows.Count > 0)
                                        {
                                            byte[] photoBytes = (byte[])dtLogo.Rows[0]["AttachPhoto"];
                                            // Base64 turns every 3 bytes into 4 characters, so a
                                            // 300-byte logo becomes a 400-character string inside
                                            // the header.
                                            string str64Photo = Convert.ToBase64String(photoBytes, 0, photoBytes.Length);

                                            string Photo = StringTable.ResolveString(145903844) + str64Photo + StringTable.ResolveString(145903810);
                                            // Only the exact text src='../Image/LOGO/LOGO.png' is
                                            // swapped for the inline image; a header that refers
                                            // to the logo any other way keeps its original
                                            // reference.
                                            _templateEx = _templateEx.Replace("src='../Image/LOGO/LOGO.png'", Photo);
                                        }

                                        // Appends one statement per applicant. It is built from
                                        // the template's Incharge, the header passed through
                                        // StrDBSafe, the ApplicantOid and Users.CompanyID, joined
                                        // by text from the string table.
                                        _sbTemp.Append(StringTable.ResolveString(145903753) + _Incharge + StringTable.ResolveString(145907524) + ValueConverter.StrDBSafe(_templateEx) + StringTable.ResolveString(145907456) + ValueConverter.Int(dr["ApplicantOid"]) + StringTable.ResolveString(143310428) + Users.CompanyID);
                                    }
                                }
                                // The batch runs only if at least one applicant produced a
                                // statement. ExpressionSql receives the StringBuilder object
                                // itself, not a string, and this UpdateData's return value is
                                // discarded.
                                if (_sbTemp.Length > 0)
                                {
                                    Hash["SelectionMethod"] = Constants.Methods.ConfirmDetail;
                                    Hash["ExpressionSql"] = _sbTemp;
                                    dao.UpdateData(Hash, out ExcMessage);
                                }
                            }
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.Reject)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Save;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateConfirmStatus)
                    {
                        // The status and pop-up selections from here on report CRUDC_Update
                        // instead of CRUDC_Save; the DAO call is the same UpdateData.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Update;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.RejectStatus)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Update;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.ConfirmPopUp)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Update;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.RejectPopUp)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Update;
                        ResultType = Enums.Result.Success;
                    }
                    // Any non-empty ExcMessage replaces the branch's success with the generic
                    // system error; the DAO's own text is not passed to Message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.UserMessages.CRUDC_System_Error;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Load uses the same request shape as CRUD but returns data. Each matching SelectionMethod
        /// picks a DAO configuration and either SelectData or SelectDataSet, and success sets
        /// ResultType without a Message.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);

                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllDataSet)
                    {
                        // SelectAllDataSet reads through the admin applicant configuration instead
                        // of the applicant one; the Excel selections further down do the same.
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.AdminModelXML.Applicant);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllDataSetPSO)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllWithRelatedEntity)
                    {
                        // Related-entity reads go through the organisation mapping configuration,
                        // not the applicant one.
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.OrganizationModelXML.OrgMapping);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllApplicant || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllApplicantDetails)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllProposedAppointmentScheme)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectDataSet)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectDataReport)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll1)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllCTCOfferLetter || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllIndemnityBond || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllSecrecyAndNonCompeteAgreement)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll4AllExcel || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll5AllExcel || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll9AllExcel || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll9AllExcel1)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.AdminModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll2)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll3)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // An error from any branch becomes the generic system error. An unmatched
                    // SelectionMethod runs no query.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.UserMessages.CRUDC_System_Error;
                        ResultType = Enums.Result.Error; 
                    }
                }
            }
        }
        /// <summary>
        /// Both delete selections mark Hash["Mode"] as Delete before DeleteData, and failures show
        /// the DAO's own message rather than a generic one.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    // A single tree-node selection deletes without checking the record first.
                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Telerik.Web.UI.TreeViewSelectionMode.SingleNode.ToString())
                    {
                        Hash["Mode"] = Enums.CRUDMode.Delete;
                        IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = Constants.UserMessages.CRUDC_Delete;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.ValidateDocument)
                    {
                        Hash["Mode"] = Enums.CRUDMode.Delete;
                        IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.ApplicantModelXML.Applicant);
                        // For ValidateDocument, the delete runs only when CheckRecordExist returns
                        // true. A false result reports an Alert with the CRUDC_RecordAlreadyExist
                        // message and deletes nothing.
                        if(dao.CheckRecordExist(Hash,out ExcMessage))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = Constants.UserMessages.CRUDC_Delete;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Constants.UserMessages.CRUDC_RecordAlreadyExist;
                            ResultType = Enums.Result.Alert ;
                        }

                    }
                }
            }
        }
        #endregion
    }
}
