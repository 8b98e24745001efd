/*
 * Routes timesheet policy requests to a DAO that ObjectFactory creates under the class name,
 * picking the DAO call from the request dictionary's SelectMode. Work happens only when the
 * argument is a HybridDictionary whose UserAccess is "All". Save, Create and Update share
 * SaveData, which mixes write modes with several read modes. Successful policy inserts, updates
 * and TS_Policy.DELETE deletes are recorded through AuditController as Time_Sheet_Policy. Load
 * maps a long list of query modes onto SelectData, except FromAppXml, which returns
 * Users.DtAppResources without going to the DAO.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;
using System.Collections.Specialized;

namespace EasyPay.Model
{
  public class M_TS_Policy : ModelBase, IModel
  {
    public M_TS_Policy()
    {
    }

        /// <summary>
        /// Save, Create and Update pass OverWrite, Save and Update respectively, and SaveData
        /// forwards that mode into the audit record.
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

        /// <summary>
        /// Because the mode is forwarded to WriteAudit, the same TS_Policy.INSERT request is
        /// audited as OverWrite, Save or Update depending on which IModel entry point the caller
        /// used.
        /// </summary>
        private void SaveData(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_Policy");
                    // TS_Policy.INSERT writes its audit entry only when ExcMessage is exactly
                    // string.Empty. The entry is keyed by InsertData's return value converted to a
                    // string, with EmpName and EmpID taken from the request.
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "TS_Policy.INSERT")
                    {
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                            AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(this.Hash["EmpName"]), ValueConverter.Str(this.Hash["EmpID"]), null, mode, AuditController.AuditTypes.Time_Sheet_Policy);
                        // Success is set whatever the DAO returned; the check after the branches
                        // turns it into an Error when ExcMessage is non-empty.
                        this.Message = "Successfully saved...";
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_AllUser")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_AllEmployee")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_Select" || ValueConverter.Str(this.Hash["SelectMode"]) == "PolicyCheckIfExists")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_Update")
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                            AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), ValueConverter.Str(this.Hash["EmpName"]), ValueConverter.Str(this.Hash["EmpID"]), null, mode, AuditController.AuditTypes.Time_Sheet_Policy);
                        this.Message = "Successfully updated...";
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_UpdateDetails")
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        this.Message = "Successfully updated...";
                        this.ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from whichever DAO call ran overrides the branch's
                    // result with Error and the raw DAO text.
                    if (ValueConverter.IsEmpty(this.ExcMessage))
                        return;
                    this.Message = this.ExcMessage;
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        /// <summary>
        /// Load only reads data. Apart from FromAppXml, every branch calls SelectData with the full
        /// Hash and marks the result Success.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_Policy");
                    // Ten paging, count, record, log and policy modes share one SelectData call.
                    // The inner parentheses do not change the result, because every operand is
                    // joined with ||.
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_PAGING" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_COUNT" || (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_RECORD" || ValueConverter.Str(this.Hash["SelectMode"]) == "TS_TimeLog_Paging_sql_a") || (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_RECORDTotal" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_LogResume") || (ValueConverter.Str(this.Hash["SelectMode"]) == "TS_LogResume_listing_sqla" || ValueConverter.Str(this.Hash["SelectMode"]) == "TS_LogScheduled" || (ValueConverter.Str(this.Hash["SelectMode"]) == "TS_Policy_Paging" || ValueConverter.Str(this.Hash["SelectMode"]) == "TS_Policy_Count")))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_AllUser")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_AllEmployee")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_Select")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "TS_GetEmpDoneLogs")
                    {
                        IDao entDAO = (IDao)ObjectFactory.CreateObject("M_TS_Policy");
                        this.DataSource = entDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "FromAppXml")
                    {
                        this.DataSource = Users.DtAppResources;
                        this.ResultType = Enums.Result.Success;
                    }
                    // On a DAO error, callers get the generic "SQL Error...." text while the
                    // detail stays in ExcMessage.
                    if (ValueConverter.IsEmpty(this.ExcMessage))
                        return;
                    this.Message = "SQL Error....";
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        /// <summary>
        /// TS_Policy.DELETE audits the removal under Hash["pRecId"], with empty name and ID and a
        /// fixed Delete mode. A_TS_DELETE deletes without any audit entry.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_Policy");
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "TS_Policy.DELETE")
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        // The audit and the success result both depend on ExcMessage being exactly
                        // string.Empty. Any other value is shown to the caller as the error
                        // message.
                        if (this.ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(this.Hash["pRecId"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Time_Sheet_Policy);
                            this.Message = "Successfully Deleted...";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = this.ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_DELETE")
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = "Successfully Deleted...";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = this.ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
  }
}
