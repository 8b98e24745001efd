/*
 * Maintains workflow master data along two paths chosen by the sender value in Hash. The table
 * path maps Hash values onto a TblRcrWorkflowStatus entity and saves it through the current
 * NHibernate session inside a transaction. The stored-procedure path calls DAO insert, update,
 * select and delete methods by action key. Both write paths run CheckRecordExist first and stop
 * with an Alert when it returns true. Save, Create and Update pass different CRUD modes, and those
 * modes change behaviour only on the table path.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using System.IO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
	public class M_RCR_WorkFlowMaster : ModelBase, IModel
	{
		#region Constructors

		public M_RCR_WorkFlowMaster()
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

		/// <summary>
		/// Fills a TblRcrWorkflowStatus from Hash and the current company id. The primary key is
		/// copied only when blPk is true, and an object of any other type is returned unchanged.
		/// </summary>
		private object GetTableObj(object c, bool blPk)
		{
			if (c is TblRcrWorkflowStatus)
			{
				TblRcrWorkflowStatus obj = (TblRcrWorkflowStatus)c;

				if (blPk)
					obj.WfStatusPid = ValueConverter.Int(this.Hash[StringTable.ResolveString(145587167)]);

				obj.WfStatusName = ValueConverter.Str(this.Hash[StringTable.ResolveString(145586696)]);
				obj.CompanyFid = ValueConverter.Int(Users.CompanyID);
			}
			return c;
		}

		private void CreateEdit(object c, Enums.CRUDMode crudmode)
		{
			if (c is HybridDictionary)
			{
				this.Hash = (HybridDictionary)c;

				if ( ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) ) //Method Sender is Table
				{

					// The mode is stored in Hash before the DAO is asked for a duplicate check,
					// because the check reads Hash.
					this.Hash[StringTable.ResolveString(143011686)] = crudmode;
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146645037));

					// The entity carries the key taken from Hash, and NHibernate's SaveOrUpdate
					// decides between insert and update from that identifier.
					TblRcrWorkflowStatus objTable = (TblRcrWorkflowStatus)this.GetTableObj(new TblRcrWorkflowStatus(), true);
					ISession session = NHibernateHttpModule.CurrentSession;
					ITransaction tx = null;

					try
					{
						tx = session.BeginTransaction();

						// The Save method passes OverWrite, so it skips the duplicate check, while
						// Create and Update run it.
						if (crudmode == Enums.CRUDMode.Save || crudmode == Enums.CRUDMode.Update)
						{
							if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
							{
								this.Message = StringTable.ResolveString(146644997);
								this.ExcMessage = StringTable.ResolveString(146644997);
								this.ResultType = Enums.Result.Alert;
								return;
							}
						}

						session.SaveOrUpdate(objTable);
						tx.Commit();
						this.ResultType = Enums.Result.Success;
					}
					catch (Exception exp)
					{
						// Any exception in the try block, including one from Commit, rolls back
						// the transaction. ExcMessage then records the exception message and, if
						// present, the inner exception message.
						tx.Rollback();
						this.ResultType = Enums.Result.Error;
						this.Message = StringTable.ResolveString(143279899);
						this.ExcMessage = exp.Message + AppManager.NewLine + (exp.InnerException == null ? string.Empty : exp.InnerException.Message);
					}
				}

				else if ( ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) ) // Method Sender is StoredProc
				{
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146650118));

					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145586456))	//Work Insert
					{
						// Each stored-procedure branch sets its own CRUD mode in Hash, ignoring
						// crudmode, so the duplicate check knows whether this is an insert or an
						// update.
						this.Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Save;

						if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(146650137);
							this.ExcMessage = StringTable.ResolveString(146650137);
							this.ResultType = Enums.Result.Alert;
							return;
						}

						this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
						this.Message = StringTable.ResolveString(146575280);
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145735442))	//Work Flow Update
					{
						this.Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Update;

						if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(146650137);
							this.ExcMessage = StringTable.ResolveString(146650137);
							this.ResultType = Enums.Result.Alert;
							return;
						}

						this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
						this.Message = StringTable.ResolveString(146574911); ;

					}

					// A DAO failure overrides the success message set in either branch.
					if (!ValueConverter.IsEmpty(this.ExcMessage))
					{
						Message = StringTable.ResolveString(143364489);
						this.ResultType = Enums.Result.Error;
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
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146650118));

					// Two different action values run the same SelectData call.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145587059))	//List table data
					{
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145586947))
					{
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145747883))	//List WorkFLow Reviewers
					{
						IDao daoworkflow = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146645198));
						this.DataSource = daoworkflow.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}

					if (!ValueConverter.IsEmpty(this.ExcMessage))
					{
						this.Message = StringTable.ResolveString(143364489);
						this.ResultType = Enums.Result.Error;
						return;
					}
				}
				else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
				{
					// On the table path, one action loads a TblRcrCertification by the integer id
					// in Hash.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146645238))
					{
						ISession session = NHibernateHttpModule.CurrentSession;
						TblRcrCertification objTable = new TblRcrCertification();

						try
						{
							session.Load(objTable, ValueConverter.Int(this.Hash[StringTable.ResolveString(145737566)]));
							this.DataSource = objTable;
							// Evicting the entity detaches it from the session, so the object
							// handed out in DataSource is no longer tracked.
							session.Evict(objTable);
							this.ResultType = Enums.Result.Success;
						}
						catch (Exception exp)
						{
							this.Message = StringTable.ResolveString(143364489);
							this.ExcMessage = exp.Message + AppManager.NewLine + (exp.InnerException == null ? string.Empty : exp.InnerException.Message);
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
					// The Delete mode is written into Hash before the existence check reads it.
					this.Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146650118));

					if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
					{
						this.Message = StringTable.ResolveString(146650324);
						this.ExcMessage = StringTable.ResolveString(146650324);
						this.ResultType = Enums.Result.Alert;
						return;
					}

					int iResult = 0;
					// Unlike the other branches, success here is judged by DeleteData's integer
					// return rather than by ExcMessage. For example, -1 reports an Error, while 0
					// or any positive count reports Success.
					iResult = dao.DeleteData(this.Hash, out this.ExcMessage);

					if (iResult < 0)
					{
						this.Message = StringTable.ResolveString(143364489);
						this.ResultType = Enums.Result.Error;
						return;
					}

					this.Message = StringTable.ResolveString(146574924);
					this.ResultType = Enums.Result.Success;
				}
			}
		}

		#endregion
	}
}
