/*
 * Runs the IModel operations for candidate communications through a data-access object created by
 * key. Each operation takes a HybridDictionary of request values and acts only when the
 * dictionary's application key matches Application_Key. Save, Create and Update all go through
 * SaveData. In new mode, SaveData can first build one mail-detail row per recipient from an
 * eight-table DataSet and hand the rows to a RecruitmentLetter. It then writes subject, content,
 * template and the mail table back into the same dictionary before inserting or updating. Load and
 * Delete choose a DAO call by P_MODE and report through the inherited DataSource, ResultType and
 * Message, with errors read from the static Utils.ExcMessage.
 */
using System;

using System.Data;
using System.Collections.Specialized;

using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    /// <summary>
    /// Has no fields of its own; each call reassigns the inherited Hash, so the state the model
    /// reads always belongs to the latest request.
    /// </summary>
    public class M_RCR_CandidateCommunication: ModelBase, IModel
    {
        public M_RCR_CandidateCommunication()
        {
        }
        /// <summary>
        /// Maps to OverWrite, the only mode for which SaveData inserts; Create (Save mode) and
        /// Update both end in UpdateData.
        /// </summary>
        void IModel.Save(object obj)
        {
            SaveData(obj, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object obj)
        {
            SaveData(obj, Enums.CRUDMode.Save);
        }
        void IModel.Update(object obj)
        {
            SaveData(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Does nothing unless obj is a HybridDictionary, the application key matches and P_MODE is
        /// the new mode; in every other case ResultType and Message keep their earlier values.
        /// </summary>
        private void SaveData(object obj, Enums.CRUDMode mode)
        {
            if(obj is HybridDictionary)
            {
                // The cast keeps a reference to the caller's dictionary, not a copy, so every
                // value written into Hash below is visible to the caller afterwards.
                Hash = (HybridDictionary) obj;
                if(ValueConverter.Str(Hash[ApplicationKeyPrefix.ApplicationKey]) == Application_Key)
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(DAOKeyPrefix.RCR_CandidateCommunication);
                    if(ValueConverter.Str(Hash[Driver.P_MODE]) == Page_Mode.NEW_MODE)
                    {
                        // Mail rows are built only when the send-email flag is set; otherwise the
                        // request goes straight to insert or update with Hash unchanged.
                        if(ValueConverter.Bool(Hash[Function_String.SEND_EMAIL]))
                        {
                            // The DataSet must hold at least eight tables, and tables 1 and 2 must
                            // have at least one row each, or the indexing below throws; table 4 is
                            // not read here.
                            DataSet myDataSet = dao.SelectDataSet(Hash, out Utils.ExcMessage);
                            // Renamed before the whole DataSet is passed to the RecruitmentLetter
                            // constructor, so the new name travels with it.
                            myDataSet.Tables[3].TableName = EmployeeTableName.EMP_PARTICULAR;
                            DataTable dtblComm = myDataSet.Tables[0];
                            DataTable dtblEmp = myDataSet.Tables[1];
                            DataTable dtblEmpPara = myDataSet.Tables[2];
                            DataTable dtblEmp2 = myDataSet.Tables[5];
                            DataTable dtblTargetGroup = myDataSet.Tables[6];
                            DataTable dtblAttachment = myDataSet.Tables[7];
                            DataRow drEmp = dtblEmp.Rows[0];
                            DataRow drEmpPara = dtblEmpPara.Rows[0];
                            // Table 5 may be empty; drEmp2 then stays null and the title, line,
                            // barcode and English title columns are left unset in every mail row.
                            DataRow drEmp2 = null;
                            if(dtblEmp2.Rows.Count > 0)
                                drEmp2 = dtblEmp2.Rows[0];

                            string strSubject = string.Empty;
                            string strContent = string.Empty;
                            // Link template for one attachment: base text, application URL, the
                            // letter page, then, when MultiDatabase is on, a company-code
                            // parameter carrying the encrypted and URL-encoded current database,
                            // then a resolved suffix; the ***CvID*** and ***RefID*** tokens are
                            // replaced per attachment below.
                            string strAttachLink = StringTable.ResolveString(143389664) + AppManager.ApplicationUrl + "/RecruitLetterFile.aspx?" +
                                (AppManager.MultiDatabase ? ApplicationKeyPrefix.CompanyCode + "=" +
                                    System.Web.HttpUtility.UrlEncode(ValueConverter.Encrypt(
                                    ValueConverter.Str(AppManager.CurrentDatabase))) : string.Empty) +
                                StringTable.ResolveString(146646980);

                            // Without a target-group row the subject and content stay empty
                            // strings in every mail row.
                            if (dtblTargetGroup.Rows.Count > 0)
                            {
                                DataRow drTargetGroup = dtblTargetGroup.Rows[0];
                                strSubject = ValueConverter.Str(drTargetGroup[StringTable.ResolveString(146647004)]);
                                strContent = ValueConverter.Str(drTargetGroup[StringTable.ResolveString(146646964)]);
                                // Trims the text and turns newlines into HTML breaks, so a body of
                                // "Dear" and "See you" on two lines becomes "Dear<br />See you".
                                strContent = strContent.Trim().Replace("\n", "<br />");
                            }

                            // The letter is built over the same mail table that the loop fills, so
                            // rows added below are visible to it.
                            DataTable dtblMailDetails = M_RCR_Main.GetMailDetailsDataTable();
                            EasyPay.Core.RecruitmentLetter letter = new EasyPay.Core.RecruitmentLetter(
                                EasyPay.Core.RecruitmentLetter.LetterType.BatchMail,
                                dtblMailDetails, myDataSet);

                            // Builds one mail row per communication row; recipient values come
                            // from drComm, while employee, sender and request values are the same
                            // in every row.
                            for (int i = 0; i < dtblComm.Rows.Count; i++)
                            {
                                DataRow drComm = dtblComm.Rows[i];
                                //Content
                                DataRow drEmail = dtblMailDetails.NewRow();
                                drEmail[ColumnName.TO_ADDRESS] = ValueConverter.Str(drComm[DatabaseField.EMAIL_ADDRESS]);
                                drEmail[ColumnName.TARGET_CODE] = ValueConverter.Str(drComm[ColumnName.TARGET_CODE]);
                                drEmail[ColumnName.TO_NAME] = ValueConverter.Str(drComm[DatabaseField.EMPLOYEE_NAME]);
                                // RESULT carries the candidate's EMP_NO as an integer, the same
                                // number used below to find that candidate's attachments.
                                drEmail[ColumnName.RESULT] = ValueConverter.Int(drComm[DatabaseField.EMP_NO]);
                                drEmail[ColumnName.EMP_NO_N_ID_NO] = ValueConverter.Str(drEmpPara[DatabaseField.EMP_NO_N_ID_NO]);
                                drEmail[ColumnName.CA_NAME] = ValueConverter.Str(drEmpPara[DatabaseField.CA_NAME]);
                                drEmail[ColumnName.CA_EMAIL] = ValueConverter.Str(drEmpPara[DatabaseField.CA_EMAIL]);
                                drEmail[ColumnName.EMP_SEX] = ValueConverter.Str(drEmpPara[DatabaseField.EMP_SEX]);
                                drEmail[ColumnName.EMP_MARRIED] = ValueConverter.Bool(drEmpPara[DatabaseField.EMP_MARRIED]);
                                drEmail[DatabaseField.EMP_AGE] = ValueConverter.Int(drEmpPara[DatabaseField.EMP_AGE]);
                                drEmail[ColumnName.CONTACT_PERSON] = ValueConverter.Str(Hash[Driver.P_USER_ID]);
                                drEmail[DatabaseField.CONTACT_TEL] = ValueConverter.Str(Hash[Driver.P_MY_Tel_No]);
                                drEmail[DatabaseField.EXTENSION] = ValueConverter.Int(Hash[Driver.P_EXTENSION]);
                                drEmail[DatabaseField.JOB_TITLE] = ValueConverter.Str(drEmpPara[DatabaseField.JOB_TITLE]);
                                drEmail[ColumnName.APPLY_DATE] = ValueConverter.Str(drEmpPara[ColumnName.APPLY_DATE]);
                                drEmail[ColumnName.RTN_DATE] = ValueConverter.Str(drEmpPara[ColumnName.RTN_DATE]);
                                drEmail[ColumnName.ACTIVE_STATUS] = ValueConverter.Bool(drEmpPara[ColumnName.ACTIVE_STATUS]);
                                drEmail[ColumnName.APS_CODE] = ValueConverter.Int(drEmpPara[DatabaseField.APS_CODE]);
                                // Stored as the literal token, not as a value.
                                drEmail[ColumnName.EMP_UPDATE_DATE] = "***EmpUpdDt***";
                                // The subject and content typed in the request go into every row;
                                // the target-group subject and content go into separate columns
                                // further down.
                                drEmail[StringTable.ResolveString(143330507)] = ValueConverter.Str(Hash[Driver.MAIL_SUBJECT]);
                                drEmail[StringTable.ResolveString(143330465)] = ValueConverter.Str(Hash[Driver.MAIL_CONTENT]);
                                drEmail[ColumnName.FORM_TYPE] = ValueConverter.Int(Hash[ColumnName.FORM_TYPE]);
                                drEmail[ColumnName.EMP_UPDATE_TEL_NO] = ValueConverter.Int(Hash[Driver.MY_EMP_UPDATE_TEL_NO]);
                                if (drEmp2 != null)
                                {
                                    drEmail[ColumnName.TTL_NAME] = ValueConverter.Str(
                                        drEmp2[DatabaseField.TTL_NAME]);
                                    drEmail[ColumnName.TTL_ENG_NAME] = ValueConverter.Str(
                                        drEmp2[DatabaseField.TTL_ENG_NAME]);
                                    drEmail[ColumnName.LINE] = ValueConverter.Str(
                                        drEmp2["LINE_"]);
                                    // Assigned without conversion, so a DBNull in the source stays
                                    // DBNull here.
                                    drEmail[ColumnName.EMP_BARCODE] = drEmp2["EMP_BARCODE"];

                                    drEmail[ColumnName.TTL_ENG_NAME1] = ValueConverter.Str(
                                        drEmp2[DatabaseField.TITLE_ENG_NAME]);
                                }
                                drEmail[ColumnName.ATTACHMENT] = drComm[StringTable.ResolveString(146646627)];
                                drEmail[StringTable.ResolveString(143150716)] = strSubject;
                                drEmail[StringTable.ResolveString(143150637)] = strContent;
                                drEmail[ColumnName.EMP_EMAIL] = ValueConverter.Str(drEmp[EmployeeGroupTableField.EMP_EMAIL]);

                                // Attachments are matched on CV_ID equal to the candidate's
                                // EMP_NO, which is formatted as an integer so the filter stays
                                // numeric; EMP_NO 42 gives "CV_ID = 42".
                                DataRow[] drows = dtblAttachment.Select("CV_ID = " + ValueConverter.Int(drComm[DatabaseField.EMP_NO]));
                                string Templink = string.Empty;
                                // Each match appends a copy of the template with its tokens
                                // replaced, and no separator is added between copies; two matches
                                // for CV_ID 42 with REF_ID 7 and 9 yield two links that differ
                                // only in the RefID. With no match, ATTACHMENTS is empty.
                                for (int k = 0; k < drows.Length; k++)
                                {
                                    Templink += strAttachLink.Replace("***CvID***",
                                        ValueConverter.Str(drows[k][EmployeeDocTableField.CV_ID])).Replace("***RefID***",
                                        ValueConverter.Str(drows[k][EmployeeDocTableField.REF_ID]));
                                }
                                drEmail[ColumnName.ATTACHMENTS] = Templink;

                                // The row is added before SendMail because SendMail receives i as
                                // a row index; i names the new row only when the table from
                                // GetMailDetailsDataTable starts empty.
                                dtblMailDetails.Rows.Add(drEmail);
                                // In send mode each row is mailed right after it is added, and the
                                // second argument is the negated MY_PARAMETERS flag. Otherwise the
                                // raw subject and content are copied into EMAIL_SUBJECT and
                                // EMAIL_CONTENT, which the step below reads from row 0.
                                if (ValueConverter.Str(Hash[StringTable.ResolveString(145716479)]) == StringTable.ResolveString(143383042))
                                {
                                    letter.SendMail(i, !ValueConverter.Bool(Hash[Driver.MY_PARAMETERS]));
                                }
                                else
                                {
                                    drEmail[ColumnName.EMAIL_SUBJECT] = drEmail[StringTable.ResolveString(143330507)];
                                    drEmail[ColumnName.EMAIL_CONTENT] = drEmail[StringTable.ResolveString(143330465)];
                                }
                            }

                            // When not saving, the first row's subject and content are copied back
                            // into Hash for the caller. TEMPLATE becomes ADD_ATTACHMENT_TAG, with
                            // the link in ATTACHED_LINK, when row 0 has a value in the resolved
                            // column, and YES when that value is blank. A TEMPLATE already equal
                            // to the resolved value is left alone.
                            if (!ValueConverter.Bool(Hash[Driver.IS_SAVE]) && dtblMailDetails.Rows.Count > 0)
                            {
                                Hash[Driver.MAIL_SUBJECT] = dtblMailDetails.Rows[0][ColumnName.EMAIL_SUBJECT];
                                Hash[Driver.MAIL_CONTENT] = dtblMailDetails.Rows[0][ColumnName.EMAIL_CONTENT];
                                if (ValueConverter.Str(Hash[ColumnName.TEMPLATE]) != StringTable.ResolveString(143281673))
                                {
                                    if (!ValueConverter.IsBlank(dtblMailDetails.Rows[0][StringTable.ResolveString(143388489)]))
                                    {
                                        Hash[ColumnName.TEMPLATE] = Function_String.ADD_ATTACHMENT_TAG;
                                        Hash[Driver.ATTACHED_LINK] = ValueConverter.Str(dtblMailDetails.Rows[0][StringTable.ResolveString(143388489)]);
                                    }
                                    else
                                    {
                                        Hash[ColumnName.TEMPLATE] = Function_String.YES;
                                    }
                                }
                            }
                            // When saving, the whole mail table goes into Hash so that the insert
                            // or update call below receives it.
                            if (ValueConverter.Bool(Hash[Driver.IS_SAVE]))
                            {
                                Hash[ColumnName.MAIL_DETAIL] = dtblMailDetails;
                            }
                        }
                        // Only OverWrite inserts; Save and Update modes both update.
                        if(mode == Enums.CRUDMode.OverWrite)
                        {
                            this.DataSource = dao.InsertData(Hash, out Utils.ExcMessage);
                        }
                        else
                        {
                            this.DataSource = dao.UpdateData(Hash, out Utils.ExcMessage);
                        }
                        // Success is assumed first and downgraded if the DAO call left text in
                        // ExcMessage; only this call's error counts, because its out argument
                        // overwrote any error from SelectDataSet.
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146646578);
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = StringTable.ResolveString(146646553);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Serves only a HybridDictionary with a matching application key; a P_MODE that matches no
        /// branch leaves DataSource and ResultType unchanged.
        /// </summary>
        void IModel.Load(object obj)
        {
            if(obj is HybridDictionary)
            {
                Hash = (HybridDictionary) obj;
                if(ValueConverter.Str(Hash[ApplicationKeyPrefix.ApplicationKey]) == Application_Key)
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(DAOKeyPrefix.RCR_CandidateCommunication);
                    // Each P_MODE test is a separate if, so every branch whose constant matches
                    // runs. The first five branches make the same SelectData call and report
                    // msg_OnLoadFail as an Error when ExcMessage is non-empty.
                    if(ValueConverter.Str(Hash[Driver.P_MODE]) == StringTable.ResolveString(145713476))
                    {
                        this.DataSource = dao.SelectData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.PREVIEW)
                    {
                        this.DataSource = dao.SelectData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage) == false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.PREVIEW_ATTACH)
                    {
                        this.DataSource = dao.SelectData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage) == false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.PREVIEW_ATTACH_RESULT)
                    {
                        this.DataSource = dao.SelectData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage) == false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.SELECT_BYTARGET_GROUP)
                    {
                        this.DataSource = dao.SelectData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage) == false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.SELECT_CANDIDATE_PREVIEW)
                    {
                        // Hash must hold a boxed LetterType under MY_LETTER_TYPE, or this unboxing
                        // cast throws.
                        EasyPay.Core.RecruitmentLetter.LetterType myLetterType =
                            (EasyPay.Core.RecruitmentLetter.LetterType)Hash[Driver.MY_LETTER_TYPE];
                        DataSet myDataSet = dao.SelectDataSet(Hash, out Utils.ExcMessage);
                        // Table 0 is renamed before the whole DataSet is returned as DataSource.
                        myDataSet.Tables[0].TableName = EmployeeTableName.EMP_PARTICULAR;

                        this.DataSource = myDataSet;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        void IModel.Delete(object obj)
        {
            if(obj is HybridDictionary)
            {
                Hash = (HybridDictionary) obj;
                if(ValueConverter.Str(Hash[ApplicationKeyPrefix.ApplicationKey]) == Application_Key)
                {
                    // Delete mode is written into the caller's dictionary before the DAO is
                    // created, so the DAO sees it; it is set even when P_MODE matches no branch.
                    Hash[Driver.MY_MODE] = Enums.CRUDMode.Delete;
                    IDao dao = (IDao) ObjectFactory.CreateObject(DAOKeyPrefix.RCR_CandidateCommunication);
                    // Only delete by communication ID is handled; a failed delete reports
                    // msg_OnLoadFail as an Error.
                    if (ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.DELETE_BY_CANDIDATE_COMM_ID)
                    {
                        this.DataSource = dao.DeleteData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
