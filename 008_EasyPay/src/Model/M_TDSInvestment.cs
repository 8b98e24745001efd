/*
 * Turns a request dictionary into a TblTdsdeclaration entity and writes, reads or deletes it
 * through the current NHibernate session, or forwards search requests to lookup DAOs. Every entry
 * point first stores the caller's HybridDictionary in the shared Hash field. It then branches on
 * the Command and CommandType values and reports back only through Message, ExcMessage, ResultType
 * and DataSource. Save, Create and Update all pass into ExecuteDataMethod and differ only in the
 * CRUD mode, which picks SaveOrUpdate, Save or Update. Input that is not a HybridDictionary is
 * ignored and leaves the result fields untouched.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using static EasyPay.Enums;
using System.Data;
using NHibernate.Criterion;


namespace EasyPay.Model
{
    public class M_TDSInvestment : ModelBase, IModel
    {
        public M_TDSInvestment()
        {
        }

        /// <summary>
        /// Save maps to OverWrite, which ends in session.SaveOrUpdate, so NHibernate decides
        /// between insert and update from the entity's identifier.
        /// </summary>
        void IModel.Save(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.Save);
        }

        void IModel.Update(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies request values from Hash onto the given entity and returns the same instance; any
        /// other object type comes back unchanged. Hash must already hold the request, so this only
        /// works after ExecuteDataMethod has assigned it.
        /// </summary>
        private object GetForm(object tblObject, bool isUpdate)
        {
            if (tblObject is TblTdsdeclaration)
            {
                TblTdsdeclaration FormObj = (TblTdsdeclaration)tblObject;

                if (isUpdate)
                {

                    // The primary key is read from the request only when isUpdate is set;
                    // ExecuteDataMethod always passes true, so even a create carries whatever pid
                    // the request holds.
                    FormObj.TdsdeclarationPid = ValueConverter.Int(this.Hash[M_TblTDSinVESTMASTER.Tdsdeclarationpid]);

                }

                // The company comes from Users.CompanyID, not from Hash, so any company value in
                // the request is not used.
                FormObj.CompanyFid = Users.CompanyID;
                // Only the pid inside the existing related year and employee objects is written,
                // so those references must already be non-null on the entity passed in.
                FormObj.TdsyearFid.TdsyearPid = ValueConverter.Int(this.Hash[M_TblTDSinVESTMASTER.yearfid]);
                FormObj.EmployeeFid.EmployeePid = ValueConverter.Int(this.Hash[M_TblTDSinVESTMASTER.TDSemployeefid]);

                // The unboxing cast needs the stored value to be a boxed DateTime. A date held as
                // a string would throw InvalidCastException, while a missing key gives null.
                FormObj.Dateofdeclared = Hash[M_TblTDSinVESTMASTER.TDSDateofdeclared] != null ? (DateTime?)Hash[M_TblTDSinVESTMASTER.TDSDateofdeclared] : null;

                FormObj.Declaredvalue = ValueConverter.Dbl(this.Hash[M_TblTDSinVESTMASTER.TDSdeclaredvalue]);

                FormObj.Dateofmade = Hash[M_TblTDSinVESTMASTER.Dateofmade] != null ? (DateTime?)Hash[M_TblTDSinVESTMASTER.Dateofmade] : null;

                FormObj.Madevalue = ValueConverter.Dbl(this.Hash[M_TblTDSinVESTMASTER.Madevalue]);

                FormObj.Tdsdeclarationremarks = ValueConverter.Str(this.Hash[M_TblTDSinVESTMASTER.Tdsdeclarationremarks]);

                // The declaration list reference is stored as text via ValueConverter.Str, unlike
                // the integer year and employee references.
                FormObj.TdsdeclarationlistFid = ValueConverter.Str(this.Hash[M_TblTDSinVESTMASTER.TDSDeclarationListPid]);
            }
            return tblObject;
        }

        /// <summary>
        /// Central write path. Only Command equal to Action.Save writes, with _Action picking the
        /// NHibernate call. Command equal to Action.Search instead hands the whole Hash to the
        /// common lookup DAO, and any other Command leaves the result fields as they were.
        /// </summary>
        private void ExecuteDataMethod(object ModelObject, Enums.CRUDMode _Action)
        {
            if (ModelObject is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Save)
                {
                    TblTdsdeclaration FormObject = (TblTdsdeclaration)GetForm(new TblTdsdeclaration(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    try
                    {
                        trans = session.BeginTransaction();

                        // Exactly one of the three calls runs because the modes are distinct
                        // values; the OverWrite test stands outside the else-if chain but cannot
                        // match when an earlier test did.
                        if (_Action == CRUDMode.Save)
                        {
                            session.Save(FormObject);
                        }
                        else if (_Action == CRUDMode.Update)
                        {
                            session.Update(FormObject, FormObject.TdsdeclarationPid);
                        }
                        if (_Action == CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(FormObject);
                        }

                        trans.Commit();
                        // Only Save reports "Created"; Update and OverWrite both report "Updated".
                        // For example, IModel.Save passes OverWrite and so gets the update text.
                        this.Message = (_Action == CRUDMode.Save) ? "Record Created Successfully!" : "Record Updated Successfully!";

                        this.ExcMessage = string.Empty;
                        this.ResultType = Result.Success;


                    }

                    catch (Exception e)
                    {
                        // Any exception inside the try rolls the transaction back and joins the
                        // outer and inner exception messages with AppManager.NewLine into
                        // ExcMessage.
                        trans.Rollback();

                        this.ResultType = Result.Error;
                        this.Message = "Error In Saving !..";

                        this.ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm;
                    // Both command types go to the same Dao_CommonLookup SelectData call with the
                    // full Hash, so the DAO tells them apart. ResultType is set to Success without
                    // looking at ExcMessage.
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.SelectByEmployeePid)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_CommonLookup");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.ItemByDeductionFid)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_CommonLookup");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                }
            }
        }

        /// <summary>
        /// Read path: Search with SelectAll or WeekGetAll queries the projection DAO, while Save
        /// with SelectByPk loads one declaration by its pid.
        /// </summary>
        void IModel.Load(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm = null;
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.SelectAll)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TTDSProjection");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.WeekGetAll)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TTDSProjection");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    // If neither command type matched, this test reads whatever ExcMessage held
                    // beforehand.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ErrorMessages.RequestError;
                        ResultType = Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Save)
                {
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.SelectByPk)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblTdsdeclaration obj = new TblTdsdeclaration();
                        try
                        {
                            // session.Load fills the given instance with the row for that pid.
                            // Evict then detaches it, so later changes to DataSource are not
                            // tracked or flushed by the session.
                            session.Load(obj, ValueConverter.Int(Hash[M_TblTDSinVESTMASTER.Tdsdeclarationpid]));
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
        /// Deletion runs only when Command equals Action.Save. The pid is converted to an integer
        /// before being appended to the HQL, and ISession.Delete removes every entity the query
        /// returns.
        /// </summary>
        void IModel.Delete(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Save)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    try
                    {
                        trans = session.BeginTransaction();
                        session.Delete("From TblTdsdeclaration Where TdsdeclarationPid = " + ValueConverter.Int(Hash[M_TblTDSinVESTMASTER.Tdsdeclarationpid]));
                        trans.Commit();
                        this.Message = ErrorMessages.DelSuccessful;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Result.Success;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        this.Message = ErrorMessages.RequestError;
                        this.ExcMessage = e.Message + AppManager.NewLine + ((e.InnerException != null) ? e.InnerException.Message : string.Empty);
                        this.ResultType = Result.Error;
                    }
                }
            }

        }


    }
}
