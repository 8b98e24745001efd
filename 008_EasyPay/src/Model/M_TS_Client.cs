/*
 * Saves, loads and deletes client records through the D_TS_Client DAO. It writes an
 * AuditController entry after each successful insert, update or delete. Every entry point stores
 * the HybridDictionary in Hash and acts only when "action" is "post", with "cmdReference" choosing
 * the branch. Write and load failures are shown as " could not be loaded" rather than the DAO's
 * text. The CRUD mode handed down from Create, Update or the interface Save is what the insert and
 * update audits record.
 */
using EasyPay.Core;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyPay.Model
{	
	public	class M_TS_Client : ModelBase,IModel 
	{
		public M_TS_Client(){ }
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
					EasyPay.Model.DAO.IDao d =	(EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_Client");	
										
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
							DataSource = d.InsertData(Hash, out ExcMessage);
							if(ExcMessage == string.Empty)
							{
								// The audit uses the InsertData return value, converted to a
								// string, as the record id, plus Hash["cDependent2"] and
								// Hash["hUserName"]. It runs before the message is chosen, and the
								// next test repeats the same condition to pick Success or Error.
								AuditController.WriteAudit(ValueConverter.Str(DataSource),
									                                        ValueConverter.Str(Hash["cDependent2"]),
									                                        ValueConverter.Str(Hash["hUserName"]),
									                                        null,
									                                        e,
									                                        AuditController.AuditTypes.Manage_Client);
							}
							if(ExcMessage == string.Empty)
							{
								Message = GlobalMessages.RECORD_SAVE;
								ResultType = Enums.Result.Success;
							}
							else
							{
								Message = " could not be loaded";
								ResultType = Enums.Result.Error;
							}							
						}
					} 
					else if(ValueConverter.Str(Hash["cmdReference"]) == "update")
					{
						// Update has no existence check and audits Hash["id"] only when ExcMessage
						// came back empty.
						DataSource = d.UpdateData(Hash, out ExcMessage);
						if(ExcMessage == string.Empty)
						{
							AuditController.WriteAudit(ValueConverter.Str(Hash["id"]),
								                                    ValueConverter.Str(Hash["cDependent2"]),
								                                    ValueConverter.Str(Hash["hUserName"]),
								                                    null,
								                                    e,
								                                    AuditController.AuditTypes.Manage_Client);
						}
						if(ExcMessage == string.Empty)
						{
							Message = GlobalMessages.RECORD_UPDATE;
							ResultType = Enums.Result.Success;
						}
						else
						{
							Message = " could not be loaded";
							ResultType = Enums.Result.Error;
						}						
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_Client");

					// Four read commands share one SelectData call with the whole Hash; any other
					// cmdReference skips the DAO and leaves DataSource and ResultType as they
					// were.
					if(ValueConverter.Str(Hash["cmdReference"])== "getAllClient" || ValueConverter.Str(Hash["cmdReference"]) == "getSelClient" || ValueConverter.Str(Hash["cmdReference"]) == "getClientNature" ||ValueConverter.Str(Hash["cmdReference"]) == "getSelClientNature" )
					{
						DataSource = d.SelectData(Hash,out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					// The Success set above becomes Error with fixed text when the query reports a
					// message.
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_Client");

					if(ValueConverter.Str(Hash["cmdReference"]) == "delete")
					{
						// A true result refuses the delete with an Alert, so nothing is deleted or
						// audited.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = "Unable to delete, the client is currently in used";
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.DeleteData(Hash,out ExcMessage);
							if(ExcMessage == string.Empty)
							{
								// The delete audit logs only the id and mode Delete, with empty
								// strings for the dependent and user name fields.
								AuditController.WriteAudit(ValueConverter.Str(Hash["id"]),
									                                        string.Empty,
									                                        string.Empty,
									                                        null,
									                                        Enums.CRUDMode.Delete,
									                                        AuditController.AuditTypes.Manage_Client);
							}
							if(ExcMessage == string.Empty)
							{
								Message = GlobalMessages.RECORD_DELETE;
								ResultType = Enums.Result.Success;
							}
							else
							{
								Message = " could not be loaded";
								ResultType = Enums.Result.Error;
							}				
						}
					}
				}
            }
		}

		#endregion

	}    		
}
