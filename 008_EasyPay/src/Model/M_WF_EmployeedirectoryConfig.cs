/*
 * Serves employee directory configuration requests sent as a HybridDictionary, choosing what to do
 * from an operation key and using a DAO that ObjectFactory builds by name. Create and update write
 * an audit entry under Employee_Directory_Configuration: the id is the insert result on create and
 * a value read from the request on update. One load operation adds an integer column to the
 * returned table and passes the table to UtilityRights.CheckApplicability together with the first
 * row of Users.DtEmployee. Delete either removes a record directly, or first calls
 * CheckRecordExist and returns an Alert instead of deleting when that call reports true.
 */
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;
using Telerik.Web.UI;

using System.Data;
namespace EasyPay.Model
{
    public class M_WF_EmployeedirectoryConfig : ModelBase, IModel
    {
        public M_WF_EmployeedirectoryConfig()
        {

        }
        void IModel.Save(object c)
        {
            Private_WorkflowEmployeeDirectoryConfig(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Private_WorkflowEmployeeDirectoryConfig(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Private_WorkflowEmployeeDirectoryConfig(c, Enums.CRUDMode.Update);
        }
        #region WorkflowEmployeeDirectoryConfig
        /// <summary>
        /// The gate key and the operation key decide everything here; crudmode is only passed
        /// through to the audit entry.
        /// </summary>
        private void Private_WorkflowEmployeeDirectoryConfig(object c, Enums.CRUDMode crudmode)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890058));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146492295))
                    {
                        DataSource = iDao.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575280);
                        ResultType = Enums.Result.Success;
                        // The insert result stored in DataSource is converted to an int and used
                        // as the audited record id.
                        int iValue = ValueConverter.Int(DataSource);
                        AuditController.WriteAudit(iValue.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146492120)]), ValueConverter.Str(Hash[StringTable.ResolveString(146492078)]), null, crudmode, AuditController.AuditTypes.Employee_Directory_Configuration);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146491769))
                    {
                        DataSource = iDao.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        // On update the audited id comes from the request key resolved from
                        // 143333753, the same key Delete audits with.
                        AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143333753)]).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146492120)]), ValueConverter.Str(Hash[StringTable.ResolveString(146492078)]), null, crudmode, AuditController.AuditTypes.Employee_Directory_Configuration);
                    }
                }

            }
        }

        #endregion WorkflowEmployeeDirectoryConfig
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao iDao;
                    iDao = iDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890058));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146492837))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146492780))
                    {
                        // The returned DataSet must contain at least one table, because only
                        // Tables[0] is read.
                        DataSet oDataSet = iDao.SelectDataSet(Hash, out ExcMessage);
                        DataTable oDataTable = oDataSet.Tables[0];
                        // An empty int column is added to the table before CheckApplicability
                        // runs, so that call has a column to work with.
                        DataColumn oColumns = new DataColumn(StringTable.ResolveString(143283842), typeof(int));
                        oDataTable.Columns.Add(oColumns);

                        // With no rows in Users.DtEmployee, the applicability check is skipped and
                        // the added column stays empty.
                        if (Users.DtEmployee.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(oDataTable, Users.DtEmployee.Rows[0]);
                        }
                        DataSource = oDataTable;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145890293))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146492460))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage from any branch replaces the outcome with the generic
                    // error text and an Error result.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }
        /// <summary>
        /// Delete does not check the gate key used by the other methods; it dispatches on the
        /// operation key alone.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                IDao oDao = null;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146491623))
                {
                    oDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890058));
                    DataSource = oDao.DeleteData(Hash, out ExcMessage);
                    Message = StringTable.ResolveString(146574924);
                    ResultType = Enums.Result.Success;
                    // The delete audit carries only the id from the request, with empty strings
                    // for the two descriptive fields, and the method returns right after it.
                    AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143333753)]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Directory_Configuration);
                    return;
                }
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146491524))
                {
                    oDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145890058));
                    // When CheckRecordExist reports true, nothing is deleted and the caller gets
                    // an Alert with a resolved message.
                    if (oDao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(146633782);
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        // A differently named DAO performs this delete, and the operation key is
                        // set to the value that DAO expects just for this call.
                        oDao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(142992460);
                        oDao.DeleteData(Hash, out ExcMessage);
                        // After the delete the operation key is set to another resolved value, not
                        // back to the one that selected this branch.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143014848);
                        // The error check runs only after the operation key has been reset, so the
                        // dictionary ends up in the same state on failure and on success.
                        if (ExcMessage != string.Empty)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        Message = StringTable.ResolveString(146574387);
                        ResultType = Enums.Result.Success;
                        return;

                    }
                }
            }
        }

        private object OTS(object c, bool re)
        {
            return c;
        }
    }
}
