/*
 * Manages browse status records through the D_TS_BrowseStatus DAO, using the HybridDictionary
 * passed to each entry point. The dictionary is stored in Hash and used only when "action" is
 * "post". Each write branch tests ExcMessage itself right after its DAO call. On failure it
 * reports the fixed text " could not be loaded" instead of the DAO's message. Load always reaches
 * the DAO for a posted request: it chooses a DataSet query for one command and SelectData for
 * every other.
 */
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyPay.Model
{	
	public	class M_TS_BrowseStatus : ModelBase,IModel 
	{
		public M_TS_BrowseStatus(){ }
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
					EasyPay.Model.DAO.IDao d =	(EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_BrowseStatus");	
										
					if(ValueConverter.Str(Hash["cmdReference"]) == "save")
					{
						// A true result blocks the insert with an Alert. Any ExcMessage set by the
						// check itself is not inspected on this path.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = "Status name already exist";
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.InsertData(Hash, out ExcMessage);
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
						// Update writes with no existence check. A cmdReference other than "save"
						// or "update" sets nothing.
						DataSource = d.UpdateData(Hash, out ExcMessage);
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_BrowseStatus");

					if(ValueConverter.Str(Hash["cmdReference"])== "getBrowseStatusDataSet")
					{
						// Only "getBrowseStatusDataSet" uses SelectDataSet; every other
						// cmdReference, an empty one included, falls to SelectData.
						DataSource = d.SelectDataSet(Hash,out ExcMessage);
					}
					else
					{
						DataSource = d.SelectData(Hash,out ExcMessage);
					}
					
					// Success is set unconditionally and then replaced by Error if the query
					// filled ExcMessage.
					ResultType = Enums.Result.Success;
					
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TS_BrowseStatus");

					if(ValueConverter.Str(Hash["cmdReference"]) == "delete")
					{
						// A true result refuses the delete with a fixed Alert, so DeleteData is
						// not called.
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = "Unable to delete, the status is currently been used";
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.DeleteData(Hash,out ExcMessage);
							// Success needs ExcMessage to be exactly empty after the delete;
							// otherwise the fixed error text is shown, not the DAO's.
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
