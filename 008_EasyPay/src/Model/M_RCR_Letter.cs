/*
 * Serves recruitment letter templates and letter mail previews, taking each request as a
 * HybridDictionary and reporting through the inherited Hash, DataSource, Message, ExcMessage and
 * ResultType fields. Writes, reads and deletes each pick their branch from the mode string the
 * caller put in Hash, then call the DAO for the DA_RCR_LETTER_TEMPLATE or DA_RCR_LETTER_LOV key.
 * The publish read goes further. It pulls a mail DataSet and builds one mail detail row from its
 * vacancy, candidate, address and application tables. It then runs the subject and body through
 * RecruitmentLetter to fill in letter variables.
 */
#region --Reference--
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;
#endregion

namespace EasyPay.Model
{
    public class M_RCR_Letter : ModelBase, IModel
    {
        public M_RCR_Letter() { }
        #region IModel Members
        /// <summary>
        /// Interface Save
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Save(object c) { ProcessModel(c, Enums.CRUDMode.OverWrite); }

        /// <summary>
        /// Interface Create
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Create(object c) { ProcessModel(c, Enums.CRUDMode.Save); }

        /// <summary>
        /// Interface Update
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Update(object c) { ProcessModel(c, Enums.CRUDMode.Update); }

        /// <summary>
        /// Interface Load
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Load(object c) { LoadDataFromDB(c); }

        /// <summary>
        /// Interface Delete
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Delete(object c) { DeleteDataFromDB(c); }
        #endregion

        /// <summary>
        /// The branch comes from Hash's mode entry as set by the caller. Insert and the C_P_S_BO_U
        /// update go to the template DAO, while C_P_STR_UPDATE and C_P_STR_OVERWRITE go to the LOV
        /// DAO.
        /// </summary>
        private void ProcessModel(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {

                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_I)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_TEMPLATE");

                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = Enums.Constant.SAVE_SUCCESS;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_S_BO_U)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_TEMPLATE");

                        // This branch sets no Message, so on success Message keeps whatever it
                        // held before the call.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_UPDATE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_LOV");

                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = Enums.Constant.UPDATE_SUCCESS;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_OVERWRITE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_LOV");

                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = Enums.Constant.UPDATE_SUCCESS;
                    };

                    // A non-empty ExcMessage from the DAO turns the Success set above into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage)) 
                    {
                        Message = Enums.Constant.ERROR_IN_PROCESS;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Chooses a DAO by the mode entry. CMB_SINGLE and C_P_STR_SELECT share the template query,
        /// and C_P_STR_SELECT_LOV reads through the LOV DAO. A shared ExcMessage test at the end
        /// downgrades any branch to Error.
        /// </summary>
        private void LoadDataFromDB(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {

                    //--CALL SELECT SELECT
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_SINGLE || ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECT)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_TEMPLATE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECT_LOV)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_LOV");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_JOBTITLE_BY_JOBCODE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_JOBTITLE_BY_JOBCODE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.PREVIEW_LETTER)
                    {
                        // DataSource is cleared first, so letter types outside the five listed
                        // leave it null while still reporting Success.
                        DataSource = null;
                        // The letter type is read from Hash under the C_P_STR_SELECT key and cast
                        // directly, so that entry must hold a boxed RecruitmentLetter.LetterType
                        // or the cast throws.
                        EasyPay.Core.RecruitmentLetter.LetterType eLetterType = (EasyPay.Core.RecruitmentLetter.LetterType)Hash[Enums.Constant.C_P_STR_SELECT];
                        if (eLetterType == EasyPay.Core.RecruitmentLetter.LetterType.VacancyDesigner || eLetterType == EasyPay.Core.RecruitmentLetter.LetterType.InterviewLetter
                            || eLetterType == EasyPay.Core.RecruitmentLetter.LetterType.OfferLetter || eLetterType == EasyPay.Core.RecruitmentLetter.LetterType.OtherWF
                            || eLetterType == EasyPay.Core.RecruitmentLetter.LetterType.AppointmentLetter)
                        {
                            IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_TEMPLATE");
                            DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        }

                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_PUBLISH)
                    {

                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_MAIL");
                        // The mail DataSet must hold at least six tables, and tables 0, 1 and 4
                        // must each have at least one row, or the indexing below throws. The sixth
                        // table is renamed Vacancy before the set is handed to RecruitmentLetter.
                        DataSet dsMailData = dao.SelectDataSet(Hash, out ExcMessage);

                        dsMailData.Tables[5].TableName = "Vacancy";

                        
                        DataTable dtvacancy = dsMailData.Tables[0];
                        DataTable dtcandidate = dsMailData.Tables[1];
                        DataTable dtMasterAddData = dsMailData.Tables[2];

                        DataTable dtApplicationData = dsMailData.Tables[4];
                        DataRow drApplicationData = dtApplicationData.Rows[0];
                        DataRow drVacancy = dtvacancy.Rows[0];
                        DataRow drCandidate = dtcandidate.Rows[0];

                        string sTo = string.Empty;
                        string sCC = string.Empty;
                        DateTime dStartDate = new DateTime(1,1,1);
                        DataRow dr;
                        // The first master row supplies the To list and the start date, and every
                        // master row adds its CC list. Example: CC values A and B build "A,B," and
                        // the trim turns that into "A,B"; if every value is empty, the result is
                        // an empty string.
                        if (dtMasterAddData.Rows.Count > 0)
                        {
                            dr = dtMasterAddData.Rows[0];
                            sTo = ValueConverter.Str(dr["MasterMailtoList"]);
                            dStartDate = ValueConverter.Date(dr["StartDate"]);
                            for (int i = 0; i < dtMasterAddData.Rows.Count; i++)
                            {
                                sCC = sCC + ValueConverter.Str(dtMasterAddData.Rows[i]["MasterMailCcList"]) + ",";
                            }

                            sCC = sCC.Trim().TrimEnd(',');
                        }

                        // Flag "A" selects OfferLetter, "B" selects AppointmentLetter, and any
                        // other value keeps InterviewLetter.
                        EasyPay.Core.RecruitmentLetter.LetterType eLetterType = EasyPay.Core.RecruitmentLetter.LetterType.InterviewLetter;
                        if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_FLAG]) == "A")
                        {
                            eLetterType= EasyPay.Core.RecruitmentLetter.LetterType.OfferLetter;
                        }
                        else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_FLAG]) == "B")
                        {
                            eLetterType = EasyPay.Core.RecruitmentLetter.LetterType.AppointmentLetter;
                        }

                        DataTable dtEmailDetail = M_RCR_Main.GetMailDetailsDataTable();
                        // The RecruitmentLetter receives the mail detail table and the whole mail
                        // DataSet. The detail row is added to that table before the variable
                        // replacement below runs.
                        EasyPay.Core.RecruitmentLetter obj = new EasyPay.Core.RecruitmentLetter(eLetterType, dtEmailDetail, dsMailData);
                        DataRow drEmailDetail = dtEmailDetail.NewRow();
                        drEmailDetail["MailTo"] = ValueConverter.Str(drVacancy["MailContent"]);
                        drEmailDetail["MailCC"] = ValueConverter.Str(drVacancy["MailSubject"]);
                        drEmailDetail["EmployeeName"] = ValueConverter.Str(drCandidate["CandidateName"]);
                        drEmailDetail["CandidateEmail"] = ValueConverter.Str(drCandidate["EmailAddress"]);
                        drEmailDetail[StringTable.ResolveString(143150974)] = ValueConverter.Str(drCandidate[StringTable.ResolveString(145722229)]);
                        drEmailDetail["Startdate"] = drCandidate["DateAvailable"];
                        drEmailDetail["Department"] = ValueConverter.Str(drCandidate["DepartmentName"]);
                        drEmailDetail["MasterMailto"] = sTo;
                        drEmailDetail["MasterMailCC"] = sCC;
                        drEmailDetail["MasterMailBcc"] = string.Empty;
                        drEmailDetail["JobCode"] = ValueConverter.Str(drApplicationData["JoiningLocation"]);

                        dtEmailDetail.Rows.Add(drEmailDetail);

                        // Subject and body go through the same replacement with different final
                        // flags. The results are stored in the first row's MailContentE and
                        // MailContentT columns, and that table becomes DataSource.
                        string sSubject = obj.ReplaceLetterVariables(ValueConverter.Str(drVacancy["MailSubject"]), 0, true, true);
                        string sContent = obj.ReplaceLetterVariables(ValueConverter.Str(drVacancy["MailContent"]), 0, true, false);


                        dtEmailDetail.Rows[0]["MailContentE"] = sSubject;
                        dtEmailDetail.Rows[0]["MailContentT"] = sContent;

                        DataSource = dtEmailDetail;
                        ResultType = Enums.Result.Success;

                    }

                    //--SHOW MESSAGE IN CASE ANY ERROR OCCURS WHILE RUNNING ABOVE TRANSACTION ON DATABASE
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Enums.Constant.ERROR_IN_PROCESS;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a template through the DA_RCR_LETTER_TEMPLATE DAO when APP_COMMAND equals
        /// Enums.Constant.DAL. The mode entry is set to CRUDMode.Delete, and the delete proceeds
        /// only when its string form equals Enums.Constant.DELETE. A true CheckRecordExist result
        /// stops with an Alert. Otherwise DeleteData's return value becomes DataSource, and a
        /// non-empty ExcMessage turns Success into Error.
        /// </summary>
        private void DeleteDataFromDB(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {
                    Hash[Enums.Constant.C_P_STR_MODE] = Enums.CRUDMode.Delete;
                    IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_LETTER_TEMPLATE");
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.DELETE)
                    {
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "Record not exists in database. Delete not possible";
                            ExcMessage = "Record not exists in database. Delete not possible";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Enums.Constant.ERROR_IN_PROCESS;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
