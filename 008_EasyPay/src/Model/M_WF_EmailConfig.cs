/*
 * Handles create, update, load and delete requests for email configuration records, acting only
 * when the argument is a HybridDictionary and silently doing nothing otherwise. Each entry point
 * stores the dictionary in Hash and compares one gate key against an expected resolved value. When
 * that matches, it works through a DAO that ObjectFactory builds from a resolved name. Every
 * IModel method returns void, so results come back through Message, ResultType, ExcMessage and
 * DataSource. Successful writes and deletes are logged through AuditController under the
 * Email_Configurations type. Save, Create and Update all share one private method and differ only
 * in the CRUD mode they pass.
 */
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;
using Telerik.Web.UI;
namespace EasyPay.Model
{
	public class M_WF_EmailConfig : ModelBase, IModel
	{
		public M_WF_EmailConfig()
		{
			
		}
        /// <summary>
        /// Save passes OverWrite, which matches neither the Save nor the Update branch of the
        /// shared method, so no DAO call is made for it.
        /// </summary>
        void IModel.Save(object c)
        {
            PrivateWorkflowEmailConsolidatedUpdateNew(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            // Create maps to CRUDMode.Save, the only mode that reaches InsertData.
            PrivateWorkflowEmailConsolidatedUpdateNew(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            PrivateWorkflowEmailConsolidatedUpdateNew(c, Enums.CRUDMode.Update);
        }
        private object OTS(object c, bool re)
		{ 
			return c;   
		}   

		#region WorkflowEmailConsolidatedNewUpdate
		/// <summary>
		/// Runs the insert or the update chosen by crudmode, then turns a non-empty ExcMessage into
		/// an Error result, whichever branch ran.
		/// </summary>
		private void PrivateWorkflowEmailConsolidatedUpdateNew(object c, Enums.CRUDMode crudmode)
        { 
			if(c is System.Collections.Specialized.HybridDictionary)
			{
				Hash               = (System.Collections.Specialized.HybridDictionary)c;
                // The DAO is built before the gate key is checked, so it is created even when
                // nothing is then done with it.
                IDao iDAO                   = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143293059));
                int iInsert               = 0;
                // Every operation in this class is skipped unless the gate key resolved from
                // 143273004 holds the expected resolved value.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if(crudmode == Enums.CRUDMode.Save)
                    {
                        // The integer InsertData returns becomes the record id written to the
                        // audit log below.
                        iInsert               = iDAO.InsertData(Hash, out ExcMessage);
                        Message               = StringTable.ResolveString(146575280);
                        ResultType            = Enums.Result.Success;
                        // On insert, the audit entry is written only when the DAO reported no
                        // error text.
                        if(ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(iInsert), ValueConverter.Str(Hash[StringTable.ResolveString(146443274)]), ValueConverter.Str(Hash[StringTable.ResolveString(143292916)]), string.Empty, crudmode, AuditController.AuditTypes.Email_Configurations);
                        }
                    }
                    else if(crudmode == Enums.CRUDMode.Update)
                    {
                        iInsert               = iDAO.UpdateData(Hash, out ExcMessage);
                        Message               = StringTable.ResolveString(146574911);
                        ResultType            = Enums.Result.Success;
                        // On update, the audited id comes from the request dictionary rather than
                        // from the DAO's return value.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143152271)]), ValueConverter.Str(Hash[StringTable.ResolveString(146443274)]), ValueConverter.Str(Hash[StringTable.ResolveString(143292916)]), string.Empty, crudmode, AuditController.AuditTypes.Email_Configurations);
                    }
                    // On failure, both Message and ExcMessage are replaced with the same generic
                    // resolved text, so the DAO's own error text is not passed on.
                    if(ExcMessage != string.Empty)
                    {
                        ResultType            = Enums.Result.Error;
                        Message               = StringTable.ResolveString(143364489);
                        ExcMessage            = StringTable.ResolveString(143364489);
                    }                     
                }
			}

        }
		#endregion WorkflowEmailConsolidatedNewUpdate

        void IModel.Load(object c)
		{
			if(c is System.Collections.Specialized.HybridDictionary)
			{
				Hash               = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // Only two operation values trigger a select; for any other value DataSource
                    // is left as it was, and only the error check below runs.
                    if(ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143948291) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146440422))
                    {
                        IDao iDAO              = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143293059));
                        DataSource             = iDAO.SelectData(Hash, out ExcMessage);
                        ResultType             = Enums.Result.Success;  
                    }
                    // Any non-empty ExcMessage produces the generic error message and overrides
                    // the Success set by the select.
                    if(ValueConverter.IsEmpty(ExcMessage) == false )
                    {
                        Message                = StringTable.ResolveString(143364489);
                        ResultType             = Enums.Result.Error;
                    }
                }                  
			}
        }
        void IModel.Delete(object c)
		{
			if(c is System.Collections.Specialized.HybridDictionary)
			{
				Hash               = (System.Collections.Specialized.HybridDictionary)c;
                IDao iDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143293059));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if(ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146442545))
                    {
                        // This message is set before the delete runs; it survives on success and
                        // is replaced if the delete reports an error.
                        Message = StringTable.ResolveString(145890454);
                    }
                    // The delete runs for every request that passes the gate, whatever its
                    // operation value.
                    iDAO.DeleteData(Hash, out ExcMessage);
				    if (ExcMessage == string.Empty)
				    {
                        ResultType            =  Enums.Result.Success;
                        // The audit entry is written only after a delete that returned no error
                        // text.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143152271)]), ValueConverter.Str(Hash[StringTable.ResolveString(146443274)]), ValueConverter.Str(Hash[StringTable.ResolveString(143292916)]), string.Empty, Enums.CRUDMode.Delete, AuditController.AuditTypes.Email_Configurations);
                    }
                    else 
                    {
                        ResultType             = Enums.Result.Error;
                        Message                = StringTable.ResolveString(146627446);
                        ExcMessage             =  ExcMessage;
                    }
                }  
			}   
        }
	}
}
