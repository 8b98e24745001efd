/*
 * Writes, reads and removes employee image records for requests held in the shared Hash. Create,
 * Update and Save run the private Save. OverWrite mode resolves to an insert or an update from the
 * image PID in the request, and a successful write is audited. Load either selects image rows
 * through the image DAO or loads a TblEmployeeImage by key through the NHibernate session and
 * detaches it. Delete removes the image inside a session transaction and audits the removal.
 */
namespace EasyPay.Model
{
    using System;
    using System.Collections.Specialized;
    using EasyPayDomain;
    using NHibernate;
    using DataConstants = EasyPayConstants.DataConstants;
    using Enums = EasyPay.Enums;
    using EasyPay.Model.DAO;
    /// <summary>
    using Audit = EasyPay.Core.AuditController;
    public class M_EmployeeImage : ModelBase, IModel
    {
        public M_EmployeeImage()
        { }

    void IModel.Save(object c)
    {
        this.Save(c, EasyPay.Enums.CRUDMode.OverWrite);
    }


    void IModel.Create(object c)
    {
        this.Save(c, EasyPay.Enums.CRUDMode.Save);
    }


    void IModel.Update(object c)
    {
        this.Save(c, EasyPay.Enums.CRUDMode.Update);
    }

    /// <summary>
    /// Sets the image PID from Hash only when init is true, always stamps the logged-on user's
    /// company, and returns c unchanged when it is not a TblEmployeeImage.
    /// </summary>
    object Get(object c, bool init)
    {
        if (c is TblEmployeeImage)
        {
            TblEmployeeImage data = (TblEmployeeImage)c;
            if (init)
            {
                data.EmployeeimagePid =  Conversion.ValueConverter.Int(Hash[StringTable.ResolveString(146617930)]);
            }

            
            data.CompanyFid = Users.CompanyID;

        }
        return c;
    }


    /// <summary>
    /// Acts only for a HybridDictionary whose DAO_METHOD equals DATA_METHOD_SAVE; any other input
    /// leaves the result members as they were.
    /// </summary>
    void Save(object c, EasyPay.Enums.CRUDMode crudmode)
    {
		if(c is HybridDictionary )
		{
			Hash = (HybridDictionary )c;
		    if(Conversion.ValueConverter.Str( Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
			{
				int ret=0;
				IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMPLOYEEIMAGE);
				string mesg = string.Empty;
				// OverWrite resolves by the image PID. For example, a PID of 12 becomes Update,
				// while a PID that does not convert to a value above 0 becomes Save.
				if(crudmode == EasyPay.Enums.CRUDMode.OverWrite)
				{
					crudmode = Conversion.ValueConverter.Int(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_IMG_DataConstants.OBJ_EMPLOYEEIMAGE_EMPLOYEEIMAGE_PID]) > 0
						? EasyPay.Enums.CRUDMode.Update : EasyPay.Enums.CRUDMode.Save;
				}

				// OverWrite is resolved above to Update when the request carries an image PID and to
				// Save otherwise.
				if(crudmode == EasyPay.Enums.CRUDMode.Save)
				{
					ret = _dao.InsertData(Hash, out mesg);
				}
				else if(crudmode == EasyPay.Enums.CRUDMode.Update)
				{
					ret = _dao.UpdateData(Hash, out mesg);
				}
				// The DAO result must be positive to count as success, and that result itself
				// becomes DataSource.
				if(ret>0)
				{
					this.DataSource		= ret;
					this.ResultType  = Enums.Result.Success;

                    // The message is the save text for Save and the update text for Update.
                    this.Message = crudmode == EasyPay.Enums.CRUDMode.Save ? DataConstants.DATA_MSG_SAVE_SUCCESS : DataConstants.DATA_MSG_UPDATE_SUCCESS;
         
                    this.ExcMessage		= string.Empty;
                    this.ResultType		= Enums.Result.Success;
                    // An insert is audited under the value InsertData returned, now held in
                    // DataSource. An update is audited under the image PID from the request. Both
                    // entries name the employee PID as the entity.
                    if (crudmode == EasyPay.Enums.CRUDMode.Save)
                    {
                        EasyPay.Core.AuditController.WriteAuditWithFromCondn(Conversion.ValueConverter.Str(this.DataSource), OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE, VariableConstants.EMP_MENU_ID, null,
                             crudmode, Audit.AuditTypes.Employee_Upload_Image, "", VariableConstants.AUDIT_ENTITY + Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMPLOYEE_PID]));
                    }
                    else
                    {
                        EasyPay.Core.AuditController.WriteAuditWithFromCondn(Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_IMG_DataConstants.OBJ_EMPLOYEEIMAGE_EMPLOYEEIMAGE_PID]), OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE, VariableConstants.EMP_MENU_ID, null,
                            crudmode, Audit.AuditTypes.Employee_Upload_Image, "", VariableConstants.AUDIT_ENTITY + Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMPLOYEE_PID]));
                    }
				}
				else
				{
					// A zero or negative DAO result reports the DAO's message as an Error.
					this.ResultType = Enums.Result.Error;
					this.Message = mesg;
				}
			}
		}
	}

    /// <summary>
    /// Has two paths. With DATA_METHOD_SAVE, the image DAO selects rows for either of two actions.
    /// With DATA_METHOD_LOAD and DAO_LOAD_EMPLOYEE_IMAGE, the entity is read by key through the
    /// NHibernate session.
    /// </summary>
    void IModel.Load(object c)
    {
        if (c is HybridDictionary)
        {
            Hash = (HybridDictionary)c;
            if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
            {
                IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMPLOYEEIMAGE);
                 if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == StringTable.ResolveString(144452780))
                {
                    this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);                    
                    this.ResultType = Enums.Result.Success;
                }
                else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_IMAGE)
                {
                    this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.Success;
                }
                // This check runs even when neither action matched, so it then sees whatever
                // ExcMessage already holds on this instance.
                if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                {
                    this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                    this.ResultType = Enums.Result.Error;
                }
            }
            else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_LOAD)
            {
                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_IMAGE)
                {
                    ISession session = EasyPay.NHibernateHttpModule.CurrentSession;

                    TblEmployeeImage employeeimage = new TblEmployeeImage();
                    try
                    {
                        // The key is read from a resolved Hash entry. After loading, the entity is
                        // evicted so that changes to DataSource stay out of the session.
                        session.Load(employeeimage, Conversion.ValueConverter.Int(Hash[StringTable.ResolveString(146617915)]));
                        this.DataSource = employeeimage;
                        session.Evict((employeeimage));
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception e)
                    {
                        this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                        this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Runs only when DAO_METHOD equals DATA_METHOD_DELETE. The argument passed to ISession.Delete
    /// is a query string: OBJ_EMPLOYEEIMAGE_CLASS followed by the image PID. ISession.Delete
    /// deletes every object that query returns, inside a transaction committed before the audit is
    /// written.
    /// </summary>
    void IModel.Delete(object c)
    {
        if (c is HybridDictionary)
        {
            Hash = (HybridDictionary)c;

            if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_DELETE)
            {
                ISession session = EasyPay.NHibernateHttpModule.CurrentSession;
                ITransaction tran = null;
                try
                {
                    tran = session.BeginTransaction();
                    session.Delete(DataConstants.OBJ_EMPLOYEEIMAGE_CLASS + Conversion.ValueConverter.Int(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_IMG_DataConstants.OBJ_EMPLOYEEIMAGE_EMPLOYEEIMAGE_PID]));
                    tran.Commit();
                    this.Message = DataConstants.DATA_MSG_DELETE_SUCCESS;
                    this.ExcMessage = string.Empty;
                    this.ResultType = Enums.Result.Success;
                    Audit.WriteAudit(Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_IMG_DataConstants.OBJ_EMPLOYEEIMAGE_EMPLOYEEIMAGE_PID]),
                        "", "", null, EasyPay.Enums.CRUDMode.Delete, Audit.AuditTypes.Employee_Upload_Image);
                }
                catch (Exception e)
                {
                    // Any failure rolls the transaction back and is reported with the load-error
                    // message and the exception text.
                    tran.Rollback();
                    this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                    this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                    this.ResultType = Enums.Result.Error;
                }
            }
        }
    }

    

    /// <summary>
    /// Deletes through the same query form as Delete, but the whole query string comes from c. The
    /// result is reported in the same members, and no audit entry is written.
    /// </summary>
    private void DeleteImage(object c)
    {
            ISession session = EasyPay.NHibernateHttpModule.CurrentSession;
            ITransaction tran = null;
            try
            {
                tran = session.BeginTransaction();
                session.Delete(Conversion.ValueConverter.Str(c));
                tran.Commit();
                this.Message = DataConstants.DATA_MSG_DELETE_SUCCESS;
                this.ExcMessage = string.Empty;
                this.ResultType = Enums.Result.Success;
            }
            catch (Exception e)
            {
                tran.Rollback();
                this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                this.ResultType = Enums.Result.Error;
            }
    }

    }
}
