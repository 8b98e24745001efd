/*
 * Handles travel setup and travel class records through the single D_TRVL_TravelType DAO. The
 * "cmdReference" key names both the operation and the record kind it targets. Each entry point
 * stores the HybridDictionary in Hash and acts only when "action" is "post". The DAO receives the
 * whole Hash and returns data into DataSource, while Message and ResultType report the outcome.
 * Saving pairs an existence check with an insert, updating writes directly, and deleting is
 * refused when the existence check returns true.
 */
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyPay.Model
{	
	public	class M_TRVL_TravelType : ModelBase,IModel 
	{
		public M_TRVL_TravelType(){ }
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
			return c;
		}

		private void Save(object c,Enums.CRUDMode e)
		{
			if(c is HybridDictionary)
			{
				Hash = (HybridDictionary)c;

				if(ValueConverter.Str(Hash["action"])=="post")
				{
					EasyPay.Model.DAO.IDao d =	(EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRVL_TravelType");	
										
					// The setup and class save branches run the same check-then-insert steps and
					// differ here only in their Alert text. The Hash passed to the DAO still
					// carries cmdReference.
					if(ValueConverter.Str(Hash["cmdReference"]) == "savingTravelSetup")
					{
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
					else if(ValueConverter.Str(Hash["cmdReference"]) == "updatingTravelSetup")
					{
						// Setup and class updates both write with no existence check and report
						// RECORD_UPDATE until the check below.
						DataSource = d.UpdateData(Hash, out ExcMessage);
						Message = GlobalMessages.RECORD_UPDATE;
						ResultType = Enums.Result.Success;
					}
					else if(ValueConverter.Str(Hash["cmdReference"])== "savingTravelClass")
					{
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = "Travel type already exist";
							ResultType = Enums.Result.Alert;
						}
						else
						{
							DataSource = d.InsertData(Hash, out ExcMessage);
							Message = GlobalMessages.RECORD_SAVE;
							ResultType = Enums.Result.Success;							
						}
					} 
					else if(ValueConverter.Str(Hash["cmdReference"]) == "updatingTravelClass")
					{
						DataSource = d.UpdateData(Hash, out ExcMessage);
						Message = GlobalMessages.RECORD_UPDATE;
						ResultType = Enums.Result.Success;
					}
					// This runs after whichever save branch matched. A non-empty ExcMessage from
					// the insert, update or existence check replaces Success or Alert with Error
					// and shows the DAO's message.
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRVL_TravelType");

					// Three list commands and the single-record command below all call SelectData
					// with the same Hash. Any other cmdReference skips the DAO and leaves
					// DataSource and ResultType untouched.
					if(ValueConverter.Str(Hash["cmdReference"])== "loadDataSetSetup"|| ValueConverter.Str(Hash["cmdReference"])== "loadDataSetClass"|| ValueConverter.Str(Hash["cmdReference"])== "loadDataSetArrangement")
					{
						DataSource = d.SelectData(Hash,out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					
					else if(ValueConverter.Str(Hash["cmdReference"])== "loadDataSetSetupRecord")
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
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRVL_TravelType");

					// Setup and class deletes follow the same refuse-or-delete steps with
					// different Alert texts. Each delete path returns right after setting its
					// result.
					if(ValueConverter.Str(Hash["cmdReference"]) == "deletingTravelSetup")
					{
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							Message = GlobalMessages.RECORD_USED;
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.DeleteData(Hash,out ExcMessage);
							// Success requires ExcMessage to be exactly empty after DeleteData;
							// otherwise the DAO's text is shown as an Error.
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
					else if(ValueConverter.Str(Hash["cmdReference"]) == "deletingTravelClass")
					{
						if(d.CheckRecordExist(Hash,out ExcMessage))
						{
							// Unlike the setup delete, the class delete reports this fixed text,
							// with its leading space, as the Alert.
							Message = " cannot be deleted";
							ResultType = Enums.Result.Alert;
							
						}
						else
						{
							DataSource = d.DeleteData(Hash,out ExcMessage);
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
