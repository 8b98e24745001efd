/*
 * Serves reads of training feedback data. Load takes a HybridDictionary of request values, keeps
 * it in the inherited Hash, and uses its "cmdReference" key to pick a DAO query. It leaves the
 * rows in DataSource and the outcome in ResultType and Message. Save, Create, Update and Delete
 * only store the dictionary and make no DAO call. Every entry point does nothing unless the input
 * is a HybridDictionary whose "action" value is "post".
 */
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EasyPay.Model
{	
	public	class M_TRN_TrainingFeedback : ModelBase,IModel 
	{
		public M_TRN_TrainingFeedback(){ }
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
					// The DAO is created from a type-name string at run time, so renaming that
					// class breaks this line without any compile error.
					EasyPay.Model.DAO.IDao d = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.D_TRN_TrainingFeedback");

					if(ValueConverter.Str(Hash["cmdReference"])== "getDataSet")
					{
						// "getDataSet" uses SelectDataSet, while "getData" below uses SelectData;
						// any other cmdReference makes no query and leaves DataSource and
						// ResultType unchanged.
						DataSource = d.SelectDataSet(Hash,out ExcMessage);
						ResultType = Enums.Result.Success;
					}

					else if(ValueConverter.Str(Hash["cmdReference"])== "getData")
					{
						DataSource = d.SelectData(Hash,out ExcMessage);
						ResultType = Enums.Result.Success;
					}

					// ExcMessage is filled by whichever query ran, and a non-empty value turns the
					// Success set above into Error.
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
				}
				
			}
		}

		#endregion

	}    		
}
