/*
 * Maps a form's HybridDictionary of posted values onto a TblAttendanceyeardefinition entity, then
 * inserts, updates, loads or deletes that entity through the current NHibernate session. The three
 * IModel write members all call one private Save and differ only in the CRUD mode they pass. Each
 * entry point first stores the dictionary in the inherited Hash field, which
 * AssignValueFormToObject then reads, so Hash must be set before any mapping. Results reach the
 * caller through the inherited Message, ExcMessage, ResultType and DataSource members. Successful
 * writes and deletes are also recorded through AuditController.
 */
using System;

namespace EasyPay.Model
{
    /// <summary>
    /// IModel is implemented explicitly, so these members can only be called through an IModel
    /// reference; callers read the inherited status members after each call to learn the outcome.
    /// </summary>
    public class M_AttendanceYearDefinition : ModelBase, IModel
    {
        #region Constructor
        public M_AttendanceYearDefinition()
        { }
        #endregion

        #region IModel Interface

        /// <summary>
        /// Save uses OverWrite, which skips the duplicate check and leaves NHibernate's
        /// SaveOrUpdate to choose between insert and update.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Create uses Save mode: it runs the duplicate check, then inserts.
        /// </summary>
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update runs the duplicate check, then updates the row whose identifier is on the mapped
        /// entity.
        /// </summary>
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Copies form values from Hash onto the entity passed in and returns that same object; any
        /// other type comes back unchanged. The id is copied only when newRecord is true, and every
        /// caller here passes true, so the form's AttendanceYearDefinitionID always reaches the
        /// entity, where Update and SaveOrUpdate use it to find the row.
        /// </summary>
        private object AssignValueFormToObject(object c, bool newRecord)
        {
            if (c is EasyPayDomain.TblAttendanceyeardefinition)
            {
                EasyPayDomain.TblAttendanceyeardefinition o = (EasyPayDomain.TblAttendanceyeardefinition)c;
                if (newRecord)
                    o.AttendanceyeardefinitionPid = ValueConverter.Int(Hash["AttendanceYearDefinitionID"]);
                // The company is always taken from the logged-in user's CompanyID, never from the
                // form.
                o.CompanyFid = Users.CompanyID;
                o.Attendanceyeardefinitionname = ValueConverter.Str(Hash["AttendanceYearDefinitionName"]);
                // Start month and month span are stored as the integers ValueConverter.Int
                // produces; no range check is made here.
                o.Attendanceyeardefinitionstartmonth = ValueConverter.Int(Hash["AttendanceYearDefinitionFromMonth"]);
                o.Attendanceyeardefinitionendmonthspan = ValueConverter.Int(Hash["AttendanceYearDefinitionMonthSpan"]);
            }
            return c;
        }
        /// <summary>
        /// Input that is not a HybridDictionary, or whose WhichPage is not "Form", does nothing and
        /// leaves the status members as they were.
        /// </summary>
        private void Save(object c, Enums.CRUDMode eMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    // The mode is written back into Hash before the duplicate check, so it is
                    // passed to CheckRecordExist along with the form values.
                    Hash["Mode"] = eMode;
                    // The DAO is created by type name through ObjectFactory and is used here only
                    // for the duplicate check.
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.D_AttendanceYearDefinition");

                    //Assign Form to Entity
                    //--------------------
                    EasyPayDomain.TblAttendanceyeardefinition oEntity = (EasyPayDomain.TblAttendanceyeardefinition)AssignValueFormToObject(new EasyPayDomain.TblAttendanceyeardefinition(), true);

                    //Begin Transaction
                    //-----------------
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    // Declared outside the try block so that the catch block can reach it to roll
                    // back.
                    NHibernate.ITransaction oTransaction = null;

                    try
                    {
                        oTransaction = oSession.BeginTransaction();

                        //Duplicate Entry Checking
                        //------------------------
                        if ((eMode == Enums.CRUDMode.Save || eMode == Enums.CRUDMode.Update) && iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // A duplicate returns early with an Alert result, before any entity is
                            // written.
                            Message = "Record Already Exists!";
                            ExcMessage = "Record Already Exists!";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        //Save Entity
                        //-----------
                        if (eMode == Enums.CRUDMode.Save)
                            oSession.Save(oEntity);
                        else if (eMode == Enums.CRUDMode.Update)
                            oSession.Update(oEntity, oEntity.AttendanceyeardefinitionPid);
                        // The three modes are exclusive, so at most one of the three session calls
                        // runs even though this is a separate if.
                        if (eMode == Enums.CRUDMode.OverWrite)
                            oSession.SaveOrUpdate(oEntity);

                        oTransaction.Commit();

                        // Every mode other than Save, including OverWrite, reports the update
                        // message.
                        Message = eMode == Enums.CRUDMode.Save ? "Record Successfully Added To Database!" : "Record Successfully Updated In Database!";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                        // The audit entry is written only after the commit succeeds. It carries
                        // the entity id, the form's name, and a text naming the start month.
                        EasyPay.Core.AuditController.WriteAudit(oEntity.AttendanceyeardefinitionPid.ToString(), ValueConverter.Str(Hash["AttendanceYearDefinitionName"]), "Attendance Year Start Month: " + ValueConverter.Str(Hash["AttendanceYearDefinitionFromMonth"]), null, eMode, EasyPay.Core.AuditController.AuditTypes.Attendance_Year_Definition);

                    }
                    catch (Exception ex)
                    {
                        oTransaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "Problem While Processing Your Data!";
                        // ExcMessage joins the exception message and, when there is one, the inner
                        // exception message, separated by AppManager.NewLine. Message stays a
                        // fixed text shown to the user.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// In Report mode, whatever the DAO's SelectData returns goes into DataSource. In Form
        /// mode, one entity is loaded by AttendanceYearDefinitionID. Any other WhichPage or
        /// WhichDAO value leaves the status members untouched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Report") //For Reports
                {
                    if (ValueConverter.Str(Hash["WhichDAO"]) == "DAO.D_AttendanceYearDefinition")
                    {
                        EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.D_AttendanceYearDefinition");
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This check runs whether or not the DAO branch ran, so it tests whatever
                    // ExcMessage currently holds.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Problem While Processing Your Data!";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    if (ValueConverter.Str(Hash["WhichDAO"]) == "DAO.D_AttendanceYearDefinition")
                    {
                        //In case of Single Record
                        NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblAttendanceyeardefinition oEntity = new EasyPayDomain.TblAttendanceyeardefinition();
                        try
                        {
                            // Session.Load fills the given instance from the row with this integer
                            // id.
                            oSession.Load(oEntity, ValueConverter.Int(Hash["AttendanceYearDefinitionID"]));
                            DataSource = oEntity;
                            // Evict detaches the entity after it is handed to DataSource, so this
                            // session no longer tracks changes the caller makes to it.
                            oSession.Evict(oEntity);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Problem While Processing Your Data!";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes through a delete query string. The id is passed through ValueConverter.Int
        /// first, so the text appended to the query is that integer's text.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    // Delete Record
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction oTransaction = null;
                    try
                    {
                        oTransaction = oSession.BeginTransaction();
                        oSession.Delete("DELETE TblAttendanceyeardefinition Where AttendanceYearDefinitionPID=" + ValueConverter.Int(Hash["AttendanceYearDefinitionID"]));
                        oTransaction.Commit();
                        Message = "Record Successfully Deleted From Database!";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                        // The audit entry records only the id as the form gave it, with empty name
                        // and detail fields.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["AttendanceYearDefinitionID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Attendance_Year_Definition);


                    }
                    catch (Exception ex)
                    {
                        oTransaction.Rollback();
                        Message = "Problem While Processing Your Data!";
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion IModel Interface
    }
}
