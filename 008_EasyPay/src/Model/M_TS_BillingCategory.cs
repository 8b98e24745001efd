/*
 * Saves, loads and deletes billing categories through the D_TS_BillingCategory DAO. After each
 * successful write it records an audit entry through AuditController. Each entry point stores the
 * HybridDictionary in Hash and acts only when "action" is "post", with "cmdReference" choosing the
 * branch. The CRUD mode from Create, Update or the interface Save is passed to the audit, so the
 * same insert is logged as Save or OverWrite depending on which interface method was called. Most
 * audit entries carry a record id with Hash["cDependent2"] and Hash["hUserName"], but single
 * deletes log empty strings for the last two.
 */
using EasyPay.Core;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyPay.Model
{	
	public	class M_TS_BillingCategory : ModelBase,IModel 
	{
		public M_TS_BillingCategory(){ }
		#region IModel Members

		void IModel.Save(object c)
		{
			Save(c,Enums.CRUDMode.OverWrite);
		}

		void IModel.Create(object c)
		{
			Save(c,Enums.CRUDMode.Save);
		}

		void IModel.Update(object c)
		{
			Save(c,Enums.CRUDMode.Update);
		}				

		private object Available(object c, bool e)
		{
			object o = c;
			
			return o;
		}

		private void Save(object c,Enums.CRUDMode e)
		{
			if(c is HybridDictionary)
			{
				Hash = (HybridDictionary)c;

				if(ValueConverter.Str(Hash["action"])=="post")
				{
					EasyPay.Model.DAO.IDao d =	(EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_BillingCategory");	
										
					if(ValueConverter.Str(Hash["cmdReference"]) == "save")
					{
						// A true result stops the insert with an Alert, so no row and no audit
						// entry are written.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = "Client Code already exist";
							ResultType = Enums.Result.Alert;
						}
						else
						{
							// The audit is written only when InsertData left ExcMessage empty. Its
							// id is the DAO's return value converted to a string, and it is logged
							// before Message is set.
							DataSource = d.InsertData(Hash, out ExcMessage);
							if(ExcMessage == string.Empty)
							{
								AuditController.WriteAudit(ValueConverter.Str(DataSource),
									                                        ValueConverter.Str(Hash["cDependent2"]),
									                                        ValueConverter.Str(Hash["hUserName"]),
									                                        null,
									                                        e,
									                                        AuditController.AuditTypes.Billing_Category);
							}
							Message = GlobalMessages.RECORD_SAVE;
							ResultType = Enums.Result.Success;							
						}
					} 
					else if(ValueConverter.Str(Hash["cmdReference"]) == "update")
					{
						DataSource = d.UpdateData(Hash, out ExcMessage);
						if(ExcMessage == string.Empty)
						{
							// Updates log Hash["id"] rather than a DAO result, and they write with
							// no existence check first.
							AuditController.WriteAudit(ValueConverter.Str(Hash["id"]),
								                                    ValueConverter.Str(Hash["cDependent2"]),
								                                    ValueConverter.Str(Hash["hUserName"]),
								                                    null,
								                                    e,
								                                    AuditController.AuditTypes.Billing_Category);
						}
						Message = GlobalMessages.RECORD_UPDATE;
						ResultType = Enums.Result.Success;
					}
					else if(ValueConverter.Str(Hash["cmdReference"]) == "update2")
					{
						// "update2" inserts with no existence check and no audit entry, and it
						// reports RECORD_SAVE.
						DataSource = d.InsertData(Hash, out ExcMessage);
						Message = GlobalMessages.RECORD_SAVE;
						ResultType = Enums.Result.Success;
					}
					// All three save branches share this check. A non-empty ExcMessage replaces
					// Success or Alert with Error and the DAO's text.
					if(!(ValueConverter.IsEmpty(ExcMessage)))
					{
						Message = ExcMessage;
						ResultType = Enums.Result.Error;
					}	
				}
			}
		}

		void IModel.Load(object c)
		{
			if(c is HybridDictionary)
			{
				Hash = (HybridDictionary)c;

				if(ValueConverter.Str(Hash["action"])=="post")
				{
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_BillingCategory");

					// Eight list commands share one SelectData call, and the Hash passed in still
					// carries cmdReference. Any other value skips the DAO and leaves DataSource
					// and ResultType as they were.
					if(ValueConverter.Str(Hash["cmdReference"])== "getCategoryList" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getDefaultCategory" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getBroadCategory" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getAllCategory" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getCategoryType2" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getCategorTypeName" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getBillingCatList" ||
						ValueConverter.Str(Hash["cmdReference"]) == "getSubCategoryList")
					{
						DataSource = d.SelectData(Hash,out ExcMessage);
						ResultType = Enums.Result.Success;
					}
									
					if(!(ValueConverter.IsEmpty(ExcMessage)))
					{
						Message = " could not be loaded";
						ResultType = Enums.Result.Error;
					}	
				}
			}
		}

		void IModel.Delete(object c)
		{
			if(c is HybridDictionary)
			{
				Hash = (HybridDictionary)c;

				if(ValueConverter.Str(Hash["action"])=="post")
				{
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_BillingCategory");

					if(ValueConverter.Str(Hash["cmdReference"]) == "delete")
					{
						// A true result refuses the delete with RECORD_USED, so nothing is deleted
						// or audited.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = GlobalMessages.RECORD_USED;
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.DeleteData(Hash,out ExcMessage);
							if(ExcMessage == string.Empty)
							{
								// A single delete is audited with its id and mode Delete, with
								// empty strings in place of the dependent and user name fields.
								AuditController.WriteAudit(ValueConverter.Str(Hash["id"]),
									                                        string.Empty,
									                                        string.Empty,
									                                        null,
									                                        Enums.CRUDMode.Delete,
									                                        AuditController.AuditTypes.Billing_Category);
							}
							if(ExcMessage == string.Empty)
							{
								Message = GlobalMessages.RECORD_DELETE;
								ResultType = Enums.Result.Success;
							}
							else
							{
								Message = ExcMessage;
								ResultType = Enums.Result.Error;
							}				
						}
					}
					// This is a separate if rather than an else-if, but cmdReference cannot equal
					// both values, so at most one delete branch runs. This branch deletes with no
					// existence check.
					if(ValueConverter.Str(Hash["cmdReference"]) == "deleteByClient")
					{
						DataSource = d.DeleteData(Hash, out ExcMessage);
						if(ExcMessage == string.Empty)
						{
							// Hash["id"] may hold a comma-separated list, and each piece gets its
							// own audit entry under Project_Billing_Category. For example, "4,7"
							// gives audits for "4" and "7", while an empty id still yields one
							// audit with an empty id.
							string[] splitList = ValueConverter.Str(Hash["id"]).Split(',');
							foreach(string splitList2 in splitList)
							{
							    AuditController.WriteAudit(ValueConverter.Str(splitList2),
								                                    ValueConverter.Str(Hash["cDependent2"]),
								                                    ValueConverter.Str(Hash["hUserName"]),
								                                    null,
								                                    Enums.CRUDMode.Delete,
								                                    AuditController.AuditTypes.Project_Billing_Category);
							}
								Message = GlobalMessages.RECORD_DELETE;
								ResultType = Enums.Result.Success;
								return;
								
						}
						else
						{
							// On failure this branch shows the DAO's text and does not return
							// early, but nothing follows in the method.
							Message = ExcMessage;
							ResultType = Enums.Result.Error;				
						}
					}
				}
				
			}
		}

		#endregion

	}    		
}
