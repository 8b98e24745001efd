/*
 * Handles vacancy-schedule requests in the same shape as the other models. The request
 * HybridDictionary is stored in Hash, and only the stored-procedure sender is processed. One DAO,
 * named by a resolved constant, is created per call, and the action key chooses whether it
 * inserts, updates, selects or deletes. CreateEdit never reads its mode argument, so Save, Create
 * and Update behave alike and differ only by the action value in Hash. Each DAO call signals
 * failure by filling ExcMessage, which turns the Success result into Error with a common message.
 */
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPay.Core;
using System.IO;
using MySql.Data.MySqlClient;
using EasyPayDomain;

namespace EasyPay.Model
{
	public class M_RCR_VacancySchedule : ModelBase, IModel
	{
		#region Constructors

		public M_RCR_VacancySchedule()
		{
		}
		#endregion

		#region Public Methods

		void IModel.Save(object c)
		{
			this.CreateEdit(c, Enums.CRUDMode.OverWrite);
		}

		void IModel.Create(object c)
		{
			this.CreateEdit(c, Enums.CRUDMode.Save);
		}

		void IModel.Update(object c)
		{
			this.CreateEdit(c, Enums.CRUDMode.Update);
		}

		#region Common Methods

		private void CreateEdit(object c, Enums.CRUDMode crudmode)
		{
			if (c is HybridDictionary)
			{
				this.Hash = (HybridDictionary)c;

				if ( ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) ) // Method Sender is StoredProc
				{
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146650183));

					// Insert and update are tested with two separate if statements rather than
					// else-if, and each one checks its own ExcMessage.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145587799))	//Schedule Insert
					{
						// DataSource holds the DAO's return value from the insert, and UpdateData
						// is handled the same way below.
						this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;

						if (!ValueConverter.IsEmpty(this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(143364489);
							this.ResultType = Enums.Result.Error;
						}
					}

					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145584631))	//Schedule Update
					{
						this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;

						if (!ValueConverter.IsEmpty(this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(143364489);
							this.ResultType = Enums.Result.Error;
						}
					}
				}
			}
		}

		#endregion

		void IModel.Load(object c)
		{
			if (c is HybridDictionary)
			{
				this.Hash = (HybridDictionary)c;

				if ( ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) ) // Method Sender is StoredProc
				{
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146650183));

					// Four action values share SelectData, and two more below use SelectDataSet,
					// which gives DataSource a different shape depending on the action.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145582722) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145582282) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143010288) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145548168))
					{
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;

						if (!ValueConverter.IsEmpty(this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(143364489);
							this.ResultType = Enums.Result.Error;
							return;
						}
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145689118) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145582320))
					{
						this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;

						if (!ValueConverter.IsEmpty(this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(143364489);
							this.ResultType = Enums.Result.Error;
						}
					}

				}
			}

		}

		void IModel.Delete(object c)
		{
			if (c is HybridDictionary)
			{
				this.Hash = (HybridDictionary)c;

				if ( ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) ) // Method Sender is StoredProc
				{
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146650183));

					// Unlike the requisition and workflow models, no CRUD mode is written into
					// Hash before the existence check.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145587594))
					{
						// An existing dependent record stops the delete with an Alert and puts the
						// same text into both Message and ExcMessage.
						if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(146650201);
							this.ExcMessage = StringTable.ResolveString(146650201);
							this.ResultType = Enums.Result.Alert;
							return;
						}

						this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;

						if (!ValueConverter.IsEmpty(this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(143364489);
							this.ResultType = Enums.Result.Error;
						}

					}
				}
			}
		}

		#endregion		
	}
}
