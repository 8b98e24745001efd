/*
 * Saves, loads and deletes travel arrangement records through the D_TRVL_TravelArrangement DAO.
 * Each entry point first stores the HybridDictionary in the inherited Hash and acts only when
 * "action" is "post". The "cmdReference" key then chooses the DAO call. Data returned by the DAO
 * goes to DataSource, and the outcome goes to Message and ResultType, which the caller reads
 * afterwards. Create, Update and the interface Save all route to the one private Save.
 */
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyPay.Model
{	
	public	class M_TRVL_TravelArrangement : ModelBase,IModel 
	{
		public M_TRVL_TravelArrangement(){ }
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
					EasyPay.Model.DAO.IDao d =	(EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRVL_TravelArrangement");	
										
					if(ValueConverter.Str(Hash["cmdReference"]) == "save")
					{
						// The existence check runs before the insert, so a duplicate gives an
						// Alert and no row is written.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = "Client Code already exist";
							ResultType = Enums.Result.Alert;
						}
						else
						{
							DataSource = d.InsertData(Hash, out ExcMessage);
							Message = GlobalMessages.RECORD_SAVE;
							ResultType = Enums.Result.Success;							
						}
					} 
					else if(ValueConverter.Str(Hash["cmdReference"]) == "update")
					{
						// Updates skip the existence check and report RECORD_UPDATE, which the
						// error check below can still override.
						DataSource = d.UpdateData(Hash, out ExcMessage);
						Message = GlobalMessages.RECORD_UPDATE;
						ResultType = Enums.Result.Success;
					}
					// This runs after either save branch. A non-empty ExcMessage from the insert,
					// the update or the existence check replaces Success or Alert with Error and
					// shows the DAO's text.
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRVL_TravelArrangement");

					// Both load commands make the same SelectData call with the whole Hash,
					// cmdReference included. Any other command skips the DAO.
					if(ValueConverter.Str(Hash["cmdReference"])== "loadDataSet")
					{
						DataSource = d.SelectData(Hash,out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					
					else if(ValueConverter.Str(Hash["cmdReference"])== "loadData")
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRVL_TravelArrangement");

					if(ValueConverter.Str(Hash["cmdReference"]) == "delete")
					{
						// A true result blocks the delete and reports RECORD_USED as an Alert.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = GlobalMessages.RECORD_USED;
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.DeleteData(Hash,out ExcMessage);
							// Success is reported only when DeleteData left ExcMessage exactly
							// empty. Both outcomes return at once.
							if(ExcMessage == string.Empty)
							{
								Message = GlobalMessages.RECORD_DELETE;
								ResultType = Enums.Result.Success;
								return;
							}
							else
							{
								Message = ExcMessage;
								ResultType = Enums.Result.Error;
								return;
							}				
						}
					}
				}
				
			}
		}

		#endregion

	}    		
}
