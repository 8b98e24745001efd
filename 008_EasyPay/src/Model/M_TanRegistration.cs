/*
 * Maps a request dictionary onto a TblTanregistration entity and writes, loads, lists or deletes
 * TAN registrations through the current NHibernate session and the Dao_TanRegistration DAO. Every
 * entry point stores the caller's HybridDictionary in the shared Hash field, branches on its
 * Command and CommandType values, and reports back through Message, ExcMessage, ResultType and
 * DataSource. Save, Create and Update pass into ExecuteDataMethod. That method runs a duplicate
 * check before Create and Update, writes in a transaction, and records an audit entry after
 * commit. Load also returns fixed column-label dictionaries, and Delete refuses when the DAO
 * reports the record in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using static EasyPay.Enums;
using System.Data;
using NHibernate.Criterion;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_TanRegistration : ModelBase, IModel
    {
        public M_TanRegistration()
        {
        }

        /// <summary>
        /// OverWrite skips the duplicate check in ExecuteDataMethod and ends in SaveOrUpdate.
        /// </summary>
        void IModel.Save(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to CRUDMode.Save, which runs the duplicate check and then inserts through
        /// session.Save.
        /// </summary>
        void IModel.Create(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update runs the duplicate check and then session.Update with the pid taken from the
        /// request.
        /// </summary>
        void IModel.Update(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies every TAN field from Hash onto the given entity and returns the same instance;
        /// any other object type is returned unchanged. Hash must already hold the request.
        /// </summary>
        private object GetForm(object tblObject, bool isUpdate)
        {
            if (tblObject is TblTanregistration)
            {
                TblTanregistration FormObj = (TblTanregistration)tblObject;

                if (isUpdate)
                {

                    // The pid is read only when isUpdate is set; ExecuteDataMethod always passes
                    // true, so the request's pid is carried on create as well.
                    FormObj.TanregistrationPid = ValueConverter.Int(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationPid]);

                }

                // The company comes from Users.CompanyID, not from Hash, so any company value in
                // the request is not used.
                FormObj.CompanyFid = Users.CompanyID;


                
                // Text fields go through ValueConverter.Str and the three flags below through
                // ValueConverter.Bool, so each property receives a converted value rather than the
                // raw dictionary object.
                FormObj.Tanregistrationname = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationname]);

                FormObj.Tanregistrationno = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationno]);
                FormObj.Tdscircle = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tdscircle]);

                FormObj.Tanregistrationaddress1 = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationaddress1]);

                FormObj.Tanregistrationaddress2 = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationaddress2]);

                FormObj.Tanregistrationaddress3 = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationaddress3]);

                FormObj.Tanregistrationaddress4 = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationaddress4]);

                FormObj.Tanregistrationcity = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationcity]);

                FormObj.Tanregistrationpincode = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationpincode]);
                FormObj.Tanregistrationstate = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationstate]);

                FormObj.Tanregistrationcountry = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationcountry]);

                FormObj.Tansigningauthority = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tansigningauthority]);

                FormObj.Tansigningauthoritydesignation = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tansigningauthoritydesignation]);

                FormObj.Tantype = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tantype]);

                FormObj.Tanregistrationemail = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationemail]);

                FormObj.Tanregistrationstdcode = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationstdcode]);

                FormObj.Tanregistrationchangeofaddress = ValueConverter.Bool(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationchangeofaddress]);

                FormObj.TanregistrationMarchToFeb = ValueConverter.Bool(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationMarchToFeb]);

                FormObj.TanregistrationLeaveEncashExemption = ValueConverter.Bool(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationLeaveEncashExemption]);
                FormObj.Tanregistrationplace = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationplace]);
                FormObj.TanregistrationPAOCode = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationPAOCode]);

                FormObj.TanregistrationDDOCode = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationDDOCode]);


                FormObj.TanregistrationMinistryName = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationMinistryName]);
                FormObj.TanregistrationMinistryNameOther = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationMinistryNameOther]);
                FormObj.TanregistrationPAORegistration = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationPAORegistration]);
                FormObj.TanregistrationDDORegistration = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationDDORegistration]);

                FormObj.Tanregistrationtelephoneno = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationtelephoneno]);

                FormObj.Tanregistrationmobileno = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Tanregistrationmobileno]);

                FormObj.EmpStdCode = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.EmpStdCode]);

                FormObj.EmpTelNo = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.EmpTelNo]);

                FormObj.EmpEmailID = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.EmpEmailID]);

                FormObj.RespStdCode = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.RespStdCode]);

                FormObj.RespTelNo = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.RespTelNo]);

                FormObj.RespEmailID = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.RespEmailID]);
                FormObj.AltTanRegistrationno = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.AltTanRegistrationno]);
                // PanRegistrationFid is the only field after the pid that is read as an integer.
                FormObj.PanRegistrationFid = ValueConverter.Int(this.Hash[M_TBLTANREGISTRATIONMASTER.PanRegistrationFid]);
                FormObj.ResponsiblePAN = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.ResponsiblePAN]);
             
             
                FormObj.Branch = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Branch]);
                FormObj.GSTNo = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.GSTNo]);
                // The company name is read from the key named Name, unlike the other fields, whose
                // key matches the property name.
                FormObj.TDSCompanyName = ValueConverter.Str(this.Hash[M_TBLTANREGISTRATIONMASTER.Name]);


            }
            return tblObject;
        }

        /// <summary>
        /// Central write path. Command equal to Action.Save writes the entity. Otherwise,
        /// CommandType equal to UploadTanReg or UploadTanReg2 sends the whole Hash to the DAO's
        /// InsertData, whatever CRUD mode the caller used.
        /// </summary>
        private void ExecuteDataMethod(object ModelObject, Enums.CRUDMode _Action)
        {
            if (ModelObject is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                DAO.IDao objForm;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Save)
                {
                    // Hash is the same object the caller passed in, so this writes the CRUD mode
                    // into the caller's dictionary. The DAO calls that receive Hash, such as the
                    // duplicate check, also get the mode.
                    this.Hash[M_TBLTANREGISTRATIONMASTER.CommandType] = _Action;
                    objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TanRegistration");
                    TblTanregistration FormObject = (TblTanregistration)GetForm(new TblTanregistration(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    try
                    {

                        trans = session.BeginTransaction();

                        // The braceless if takes the nested if as its body, so the duplicate check
                        // runs for Save and Update but not for OverWrite.
                        if (_Action == Enums.CRUDMode.Save || _Action == Enums.CRUDMode.Update)

                            if (objForm.CheckRecordExist(this.Hash, out ExcMessage))
                            {
                                this.Message = "TanReg is Already Know";
                                this.ExcMessage = "TanReg is Already Know";
                                this.ResultType = Result.Alert;

                                return;
                            }



                        // Exactly one of the write calls runs for a given mode; the OverWrite test
                        // sits outside the else-if chain but cannot match when an earlier test
                        // did.
                        if (_Action == CRUDMode.Save)
                        {
                            session.Save(FormObject);
                        }
                        else if (_Action == CRUDMode.Update)
                        {
                            session.Update(FormObject, FormObject.TanregistrationPid);
                        }
                        if (_Action == CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(FormObject);
                        }

                        trans.Commit();
                        // Only Save reports "Created"; Update and OverWrite both report "Updated".
                        this.Message = (_Action == CRUDMode.Save) ? "Record Created Successfully!" : "Record Updated Successfully!";

                        this.ExcMessage = string.Empty;
                        this.ResultType = Result.Success;

                        // The audit entry is written only after the commit succeeds. It carries
                        // the saved entity's pid, TAN number and name, with the CRUD mode as the
                        // action.
                        AuditController.WriteAudit(FormObject.TanregistrationPid.ToString(), FormObject.Tanregistrationno, FormObject.Tanregistrationname, null, _Action, AuditController.AuditTypes.Tan_Registration);


                    }

                    catch (Exception e)
                    {
                        // Any exception thrown inside the try lands here, including one from the
                        // duplicate check or the audit. The outer and inner exception messages are
                        // joined with AppManager.NewLine.
                        trans.Rollback();

                        this.ResultType = Result.Error;
                        this.Message = "Error In Saving !..";

                        this.ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.UploadTanReg)
                {
                    DAO.IDao objFormUpDao;
                    objFormUpDao = (DAO.IDao)ObjectFactory.CreateObject("Dao_TanRegistration");
                    DataSource = objFormUpDao.InsertData(this.Hash, out ExcMessage);
                    this.ResultType = ValueConverter.IsEmpty(ExcMessage) ? Result.Success : Result.Error;

                }
                else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.UploadTanReg2)
                {
                    DAO.IDao objFormUpDao2;
                    objFormUpDao2 = (DAO.IDao)ObjectFactory.CreateObject("Dao_TanRegistration");
                    DataSource = objFormUpDao2.InsertData(this.Hash, out ExcMessage);
                    this.ResultType = ValueConverter.IsEmpty(ExcMessage) ? Result.Success : Result.Error;
                    this.Message = ValueConverter.IsEmpty(ExcMessage) ? "Record Updated Successfully!" : ErrorMessages.RequestError;
                }



            }
        }



        /// <summary>
        /// Read path. Search runs one of several DAO selects or returns a fixed column map, chosen
        /// by CommandType. Save with the "Dao_TanRegistration" command type loads one entity by
        /// pid.
        /// </summary>
        void IModel.Load(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    // One DAO instance serves every search branch below, and it is created even
                    // for the column-list branches that never call it.
                    DAO.IDao objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TanRegistration");
                    // This test stands alone, so the else-if chain below is still checked
                    // afterwards; a later branch that also matched would query again and overwrite
                    // DataSource.
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == "Dao_TanRegistration")
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;

                    }
                    // ViewAll, the two Tanregistrations variants, DDOMinistry, Itemsbytanid,
                    // Countbypanfid and Tanregfideitemsdynamic all call the same SelectData with
                    // the whole Hash. The DAO tells them apart by the command type inside it.
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == ActionType.ViewAll)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.Tanregistrations1)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.Tanregistrations2)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.All)
                    {
                        // Besides returning the rows, this branch writes an audit entry listing
                        // the returned TAN pids. It sets Message before the result is known.
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                        this.Message = "TanRegistration1 Data Updated";


                        string tanregPids = string.Empty, tanregNos = string.Empty;

                        // The cast needs SelectData to return a DataTable here; any other type
                        // throws InvalidCastException, and a null result fails on Rows.
                        DataTable tanregPidsTable = (DataTable)DataSource;
                        if (tanregPidsTable.Rows.Count > 0)
                        {
                            // Builds a comma list of TanregistrationPid values in tanregNos: rows
                            // with pids 4 and 9 give ",4,9", which the trim turns into "4,9".
                            foreach (DataRow dr in tanregPidsTable.Rows)
                            {
                                tanregNos = tanregNos + "," + dr["TanregistrationPid"].ToString();
                            }
                            tanregNos = tanregNos.Trim(',');

                            // For that example the audit text becomes ". Existing TanRegistration
                            // No: 4,9 For Employee Pid ". It is passed with the employee and
                            // salary pids from Hash under the UpdateTanReg audit type, and no
                            // audit is written when no rows come back.
                            tanregPids = ". Existing TanRegistration No: " + tanregNos + " For Employee Pid ";
                            AuditController.WriteAudit(ValueConverter.Str(Hash[ModelKeys.EmployeePid]), ValueConverter.Str(Hash[ModelKeys.EmployeeSalaryPid]), tanregPids, null, Enums.CRUDMode.Update, AuditController.AuditTypes.UpdateTanReg);

                        }


                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.DDOMinistry)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == ActionType.TanColumnList)
                    {

                        // Keys and values are the same display labels. Dictionary.Add throws
                        // ArgumentException on a repeated key, so each label added must be unique.
                        Dictionary<string, string> columns = new Dictionary<string, string>();

                        columns.Add("Tanregistration Pid", "Tanregistration Pid");
                        columns.Add("Company Fid", "Company Fid");
                        columns.Add("Tanregistration Name", "Tanregistration Name");
                        columns.Add("Tanregistration No", "Tanregistration No");
                        columns.Add("Pan No", "Pan No");
                        columns.Add("Tds Circle", "Tds Circle");
                        columns.Add("Tanregistration Address1", "Tanregistration Address1");
                        columns.Add("Tanregistration Address2", "Tanregistration Address2");
                        columns.Add("Tanregistration Address3", "Tanregistration Address3");
                        columns.Add("Tanregistration Address4", "Tanregistration Address4");
                        columns.Add("Tanregistration City", "Tanregistration City");
                        columns.Add("Tanregistration Pincode", "Tanregistration Pincode");
                        columns.Add("Tanregistration State", "Tanregistration State");
                        columns.Add("Tanregistration Country", "Tanregistration Country");
                        columns.Add("Tan Signing Authority", "Tan Signing Authority");
                        columns.Add("Tan Signing Authority Designation", "Tan Signing Authority Designation");
                        columns.Add("Tan Type", "Tan Type");
                        columns.Add("Tanregistration Email", "Tanregistration Email");
                        columns.Add("Tanregistration Std Code", "Tanregistration Std Code");
                        columns.Add("Tanregistration Change of Address", "Tanregistration Change of Address");
                        columns.Add("Tanregistration March To Feb", "Tanregistration March To Feb");
                        columns.Add("Tanregistration Leave Encash Exemption", "Tanregistration Leave Encash Exemption");
                        columns.Add("Place", "Place");
                        columns.Add("Tanregistration PAO Code", "Tanregistration PAO Code");
                        columns.Add("Tanregistration DDO Code", "Tanregistration DDO Code");
                        columns.Add("Tanregistration Ministry Name", "Tanregistration Ministry Name");
                        columns.Add("Tanregistration MinistryName Other", "Tanregistration MinistryName Other");
                        columns.Add("Tanregistration PAO Registration", "Tanregistration PAO Registration");
                        columns.Add("Tanregistration DDO Registration", "Tanregistration DDO Registration");
                        columns.Add("Tanregistration Telephoneno", "Tanregistration Telephoneno");
                        columns.Add("Tanregistration Mobileno", "Tanregistration Mobileno");
                        columns.Add("EmpStd Code", "EmpStd Code");
                        columns.Add("EmpTel No", "EmpTel No");
                        columns.Add("EmpEmailID", "EmpEmailID");
                        columns.Add("RespStdCode", "RespStdCode");
                        columns.Add("RespTel No", "RespTel No");
                        columns.Add("Resp EmailID", "Resp EmailID");
                        columns.Add("AltTanRegistration no", "AltTanRegistration no");
                        columns.Add("PanRegistration Fid", "PanRegistration Fid");
                        columns.Add("Responsible PAN", "Responsible PAN");
                        columns.Add("Branch", "Branch");
                        columns.Add("GST No.", "GST No.");
                        columns.Add("TDS Company Name", "TDS Company Name");
                        // No DAO runs here, so ExcMessage is cleared explicitly; otherwise a value
                        // left from an earlier call would turn this result into an error at the
                        // check below.
                        DataSource = columns;
                        ResultType = Result.Success;
                        ExcMessage = string.Empty;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == ActionType.TanColumnListTitle)
                    {
                        // Maps each display label to a lower-case column name, e.g. "TAN address1"
                        // to "tanregistrationaddress1". Its labels do not all match the plain list
                        // above: it adds "AO code" and "Ward TDS" and leaves out the
                        // change-of-address column.
                        Dictionary<string, string> columns = new Dictionary<string, string>();

                        columns.Add("Tanregistration Pid", "tanregistrationpid");
                        columns.Add("Company Fid", "companyfid");
                        columns.Add("Tanregistration Name", "tanregistrationname");
                        columns.Add("Tanregistration No", "tanregistrationno");
                        columns.Add("Pan No", "panno");
                        columns.Add("Tds Circle", "tdscircle");
                        columns.Add("AO code","aocode");
                        columns.Add("Ward TDS", "aoward");
                        columns.Add("TAN address1", "tanregistrationaddress1");
                        columns.Add("TAN address2", "tanregistrationaddress2");
                        columns.Add("TAN address3", "tanregistrationaddress3");
                        columns.Add("TAN address4", "tanregistrationaddress4");
                        columns.Add("TAN city", "tanregistrationcity");
                        columns.Add("TAN pincode", "tanregistrationpincode");
                        columns.Add("TAN state", "tanregistrationstate");
                        columns.Add("TAN country", "tanregistrationcountry");
                        columns.Add("Tan Signing Authority", "tansigningauthority");
                        columns.Add("Tan Signing Authority Designation", "tansigningauthoritydesignation");
                        columns.Add("Tan Type", "tantype");
                        columns.Add("TAN email", "tanregistrationemail");
                        columns.Add("TAN std code", "tanregistrationstdcode");
                        columns.Add("Tanregistration March To Feb", "tanregistrationmarchtofeb");
                        columns.Add("Tanregistration Leave Encash Exemption", "tanregistrationleaveencashexemption");
                        columns.Add("Place", "place");
                        columns.Add("Tanregistration PAO Code", "tanregistrationpaocode");
                        columns.Add("Tanregistration DDO Code", "tanregistrationddocode");
                        columns.Add("Tanregistration Ministry Name", "tanregistrationministryname");
                        columns.Add("Tanregistration MinistryName Other", "tanregistrationministrynameother");
                        columns.Add("Tanregistration PAO Registration", "tanregistrationpaoregistration");
                        columns.Add("Tanregistration DDO Registration", "tanregistrationddoregistration");
                        columns.Add("TAN Telephoneno", "tanregistrationtelephoneno");
                        columns.Add("TAN Mobileno", "tanregistrationmobileno");
                        columns.Add("EmpStd Code", "empstdcode");
                        columns.Add("EmpTel No", "emptelno");
                        columns.Add("Emp Email", "empemailid");
                        columns.Add("RespStdCode", "respstdcode");
                        columns.Add("RespTel No", "resptelno");
                        columns.Add("Resp EmailID", "respemailid");
                        columns.Add("AltTanRegistration no", "alttanregistrationno");
                        columns.Add("PanRegistration Fid", "panregistrationfid");
                        columns.Add("Responsible PAN", "responsiblepan");
                        columns.Add("Branch", "branch");
                        columns.Add("GST No.", "gstno");
                        columns.Add("TDS Company Name", "name");
                        DataSource = columns;
                        ResultType = Result.Success;
                        // ExcMessage is cleared for the same reason as in the plain column list.
                        ExcMessage = string.Empty;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.Itemsbytanid)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.Countbypanfid)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.Tanregfideitemsdynamic)
                    {
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }

                    // Every search branch that calls a DAO sets Success first, so only this check
                    // turns a non-empty ExcMessage into an error. If no command type matched, it
                    // reads the ExcMessage left from before.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ErrorMessages.RequestError;
                        ResultType = Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Save)
                {
                    // The load-by-pid path is selected by the DAO name used as the command type,
                    // and only under Command equal to Action.Save.
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == "Dao_TanRegistration")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblTanregistration obj = new TblTanregistration();
                        try
                        {
                            // session.Load fills the given instance with the row for that pid.
                            // Evict then detaches it, so later changes to DataSource are not
                            // tracked or flushed by the session.
                            session.Load(obj, ValueConverter.Int(Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationPid]));
                            DataSource = obj;
                            session.Evict(obj);
                            ResultType = Result.Success;
                        }
                        catch (Exception e)
                        {
                            this.Message = ErrorMessages.RequestError;
                            this.ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                            this.ResultType = Result.Error;
                        }

                    }
                }




            }
        }

        /// <summary>
        /// Deletion runs only when Command equals Action.Save and the DAO reports the record not in
        /// use. Command equal to Action.Search with CheckEmployeeTan instead passes Hash to the
        /// DAO's DeleteData.
        /// </summary>
        void IModel.Delete(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Save)
                {
                    DAO.IDao objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TanRegistration");
                    // An in-use record stops the delete with an Alert and the ItemInUse message
                    // before any transaction starts.
                    if (ValueConverter.Bool(objForm.CheckRecordExist(this.Hash, out ExcMessage)))
                    {
                        this.Message = ErrorMessages.ItemInUse;
                        this.ResultType = Result.Alert;
                        return;
                    }
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    try
                    {
                        trans = session.BeginTransaction();
                        // The pid is converted to an integer before being appended to the HQL, and
                        // ISession.Delete removes every entity the query returns.
                        session.Delete("From TblTanregistration Where TanregistrationPid = " + ValueConverter.Int(Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationPid]));
                        trans.Commit();
                        this.Message = ErrorMessages.DelSuccessful;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Result.Success;
                        // The audit entry for a delete carries only the pid as text, with empty
                        // number and name fields.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[M_TBLTANREGISTRATIONMASTER.TanregistrationPid]), string.Empty, string.Empty, null, CRUDMode.Delete, AuditController.AuditTypes.Tan_Registration);
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        this.Message = ErrorMessages.RequestError;
                        this.ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                        this.ResultType = Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TanRegistration");
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.CheckEmployeeTan)
                    {
                        // This local Message hides the inherited member, so the text DeleteData
                        // returns stays in this method and neither Message nor ResultType is
                        // changed here.
                        string Message = string.Empty;
                        objForm.DeleteData(this.Hash, out Message);
                    }
                }
            }
        }



    }

}
