/*
 * Turns requests carried in a HybridDictionary into database work for several entity kinds. The
 * outcome goes into ModelBase members (Hash, DataSource, Message, ExcMessage, ResultType), and the
 * caller reads them after each call. Each model first stores the dictionary in Hash. It then
 * compares the string under the key resolved from StringTable id 143273004 with fixed values. One
 * value routes to NHibernate session work on a domain object, the other to an IDao that
 * ObjectFactory builds from a resolved type string. A second entry, under id 143289925, picks
 * which DAO call or select variant runs. Session errors are caught and become Error results, while
 * DAO calls report trouble through ExcMessage.
 */
namespace EasyPay.Model
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using EasyPay.Model.DAO;
    using EasyPay.Core;
    using EasyPayDomain;


	/// <summary>
    /// Domain model file
    /// </summary>
    public class M_Action : ModelBase, IModel {

		/// <summary>
		/// Handles actions as TblAction objects. Writes, deletes and select-by-id go through the
		/// NHibernate session inside a transaction, and list selects go through a DAO.
		/// </summary>
		public M_Action() { }

		#region IModel Members


		/// <summary>
		/// Save 
		/// </summary>
		void IModel.Save(object data) {
			// Save maps to OverWrite, so SaveOrUpdate lets the session choose between insert and
			// update. No duplicate check runs in this mode.
			PerformCrud(data, Enums.CRUDMode.OverWrite);
		}

		/// <summary>
		/// Create 
		/// </summary>
		void IModel.Create(object data) {
			// Create uses the Save mode: the DAO duplicate check runs first, then the entity is
			// inserted.
			PerformCrud(data, Enums.CRUDMode.Save);
		}

		/// <summary>
		/// Update 
		/// </summary>
		void IModel.Update(object data) {
			// Update also runs the duplicate check, then updates the row whose id was copied from
			// Hash.
			PerformCrud(data, Enums.CRUDMode.Update);
		}

		/// <summary>
		/// Clone parameter to domain object 
		/// </summary>
		/// <param name="includeId">true=include Primary Id field</param>
		private object CloneToDomain(object data, bool includeId) {
			// Field values are read from Hash, not from data, so Hash must be set before this
			// runs, as PerformCrud does. An argument of any other type comes back untouched.
			if (data is EasyPayDomain.TblAction) {
				EasyPayDomain.TblAction cTblAction = (EasyPayDomain.TblAction) data;
				// With includeId false, ActionPid keeps the new object's default. PerformCrud
				// passes true.
				if (includeId) {
					cTblAction.ActionPid = ValueConverter.Int(Hash[StringTable.ResolveString(143011832)]);
				}
				cTblAction.Actionname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
				cTblAction.Actiondetails = ValueConverter.Str(Hash[StringTable.ResolveString(143296182)]);
				// The company comes from the current user rather than from the dictionary.
				cTblAction.CompanyFid = Users.CompanyID;
			}
			return data;
		}

		/// <summary>
		/// Perform CRUD 
		/// </summary>
		private void PerformCrud(object data, Enums.CRUDMode mode) {
			// An argument that is not a HybridDictionary makes the call a no-op, so Message and
			// ResultType keep whatever they held before.
			if (data is HybridDictionary) {
				// Hash refers to the caller's own dictionary, so the mode written below is also
				// visible to the caller and to the DAO.
				this.Hash = (HybridDictionary) data;
				// Only the selector value that routes to session work is handled here. Any other
				// value leaves every result member as it was.
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)) {
					// The mode is put into the dictionary before CheckRecordExist, so the DAO
					// receives it along with the record fields when it looks for a duplicate.
					Hash[StringTable.ResolveString(143011686)] = mode;
					EasyPay.Model.DAO.IDao cIDaoTblAction = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143323589));
					// Both the id and the fields come from Hash, so for Update and OverWrite the
					// id entry must already hold the target row's id.
					EasyPayDomain.TblAction cTblAction= (EasyPayDomain.TblAction) CloneToDomain(new EasyPayDomain.TblAction(), true);
					NHibernate.ISession cISessionTblAction = NHibernateHttpModule.CurrentSession;
					NHibernate.ITransaction cITransactionTblAction = null;
					try {
						cITransactionTblAction = cISessionTblAction.BeginTransaction();
						if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update) {
							// If the DAO reports an existing record, the call ends with an Alert
							// result before any Save or Update reaches the session.
							if (cIDaoTblAction.CheckRecordExist(Hash, out ExcMessage)) {
								this.Message = StringTable.ResolveString(146575339);
								this.ExcMessage = StringTable.ResolveString(146575339);
								this.ResultType = Enums.Result.Alert;
								return;
							}
						}
						// Each mode reaches at most one of the three session calls: Save inserts,
						// Update updates by id, OverWrite lets SaveOrUpdate decide.
						if (mode == Enums.CRUDMode.Save) {
							cISessionTblAction.Save(cTblAction);
						}
						else
							if (mode == Enums.CRUDMode.Update) {
							cISessionTblAction.Update(cTblAction, cTblAction.ActionPid);
						}
						if (mode == Enums.CRUDMode.OverWrite) {
							cISessionTblAction.SaveOrUpdate(cTblAction);
						}
						cITransactionTblAction.Commit();
						// Save gets one success message, while Update and OverWrite share the
						// other.
						this.Message = (mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327) ;
						this.ExcMessage = string.Empty;
						this.ResultType = Enums.Result.Success;
						// The audit is written only after Commit succeeds, so a rolled-back write
						// leaves no audit entry. It records the id, name and details of the
						// written entity.
						AuditController.WriteAudit(
							cTblAction.ActionPid.ToString(),cTblAction.Actionname,cTblAction.Actiondetails,null,
							mode, AuditController.AuditTypes.Action
						);
						return;
					}
					catch (Exception cTblActionException) {
						// Rollback discards the whole transaction. ExcMessage then joins the
						// exception message and, when present, the inner exception's message with
						// AppManager.NewLine.
						cITransactionTblAction.Rollback();
						this.ResultType = Enums.Result.Error;
						this.Message = StringTable.ResolveString(143279899);
						this.ExcMessage = cTblActionException.Message + AppManager.NewLine + (cTblActionException.InnerException != null ? cTblActionException.InnerException.Message : string.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Perform Select Data Operation 
		/// </summary>
		void IModel.Load(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				// On the DAO path, SelectData receives the whole dictionary and its result becomes
				// DataSource.
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143323589));
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143007963)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					// A non-empty ExcMessage replaces the Success set above with Error and a fixed
					// message.
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
						return;
					}
				}
				else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146575243)) {
					/* Domain Select by Id */
					NHibernate.ISession cISessionTblAction = NHibernateHttpModule.CurrentSession;
					EasyPayDomain.TblAction cTblAction=new EasyPayDomain.TblAction();
					try {
						// ISession.Load fills the given instance with the row for the id taken
						// from Hash. Any failure during the load ends in the catch below.
						cISessionTblAction.Load(cTblAction, ValueConverter.Int(Hash[StringTable.ResolveString(143011832)]));
						DataSource = cTblAction;
						// Evict detaches the object from the session, so changes the caller makes
						// to DataSource are not tracked or flushed back to the database by this
						// session.
						cISessionTblAction.Evict(cTblAction);
						ResultType = Enums.Result.Success;
					}
					catch (Exception cExcepTblAction) {
						Message = StringTable.ResolveString(143364489);
						ExcMessage = cExcepTblAction.Message + AppManager.NewLine + (cExcepTblAction.InnerException != null ? cExcepTblAction.InnerException.Message : string.Empty);
						ResultType = Enums.Result.Error;
					}
				}
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		void IModel.Delete(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)) {
					NHibernate.ISession cISession = NHibernateHttpModule.CurrentSession;
					NHibernate.ITransaction cITransaction = null;
					try {
						cITransaction = cISession.BeginTransaction();
						// ISession.Delete with a string runs it as a query and deletes each object
						// it returns. The id passes through ValueConverter.Int before being
						// appended, so the query text receives its integer form.
						cISession.Delete(StringTable.ResolveString(146575258) + ValueConverter.Int(Hash[StringTable.ResolveString(143011832)]));
						cITransaction.Commit();
						this.Message = StringTable.ResolveString(146574924);
						this.ExcMessage = string.Empty;
						this.ResultType = Enums.Result.Success;
						// Only the id is audited, because no entity is loaded on this path.
						AuditController.WriteAudit(
							ValueConverter.Str(Hash[StringTable.ResolveString(143011832)]), string.Empty, string.Empty, null,
							Enums.CRUDMode.Delete, AuditController.AuditTypes.Action
						);
						return;
					}
					catch (Exception cTblActionException) {
						cITransaction.Rollback();
						this.Message = StringTable.ResolveString(143364489);
						this.ExcMessage = cTblActionException.Message + AppManager.NewLine + (cTblActionException.InnerException != null ? cTblActionException.InnerException.Message : string.Empty);
						this.ResultType = Enums.Result.Error;
					}
				}
			}
		}
		#endregion
	}



	/// <summary>
    /// Domain model file
    /// </summary>
    public class M_ActiveDirectory : ModelBase, IModel {

		/// <summary>
		/// Works only through a DAO; no NHibernate session or domain object is involved.
		/// </summary>
		public M_ActiveDirectory() { }

		#region IModel Members


		/// <summary>
		/// Save 
		/// </summary>
		void IModel.Save(object data) {
			// All three write entry points reach the same PerformCrud. It chooses InsertData or
			// UpdateData from the dictionary's second selector, not from the mode.
			PerformCrud(data, Enums.CRUDMode.OverWrite);
		}

		/// <summary>
		/// Create 
		/// </summary>
		void IModel.Create(object data) {
			PerformCrud(data, Enums.CRUDMode.Save);
		}

		/// <summary>
		/// Update 
		/// </summary>
		void IModel.Update(object data) {
			PerformCrud(data, Enums.CRUDMode.Update);
		}

		/// <summary>
		/// Clone parameter to domain object 
		/// </summary>
		/// <param name="includeId">true=include Primary Id field</param>
		private object CloneToDomain(object data, bool includeId) {
			// There is no domain type here, so the argument is returned as given.
			return data;
		}

		/// <summary>
		/// Perform CRUD 
		/// </summary>
		private void PerformCrud(object data, Enums.CRUDMode mode) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574881));
					// If neither value matches, DataSource and Message stay unchanged, though the
					// ExcMessage check below still runs.
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011109)) {
						DataSource = iDao.InsertData(Hash, out ExcMessage);
						Message = StringTable.ResolveString(146574911);
						ResultType = Enums.Result.Success;
					} else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143010661)){
						DataSource = iDao.UpdateData(Hash, out ExcMessage);
						Message = StringTable.ResolveString(146574870);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						// On failure, the DAO's own text becomes Message and replaces the success
						// text set above.
						Message = ExcMessage;
						ResultType = Enums.Result.Error;
					}
				}
			}
		}

		/// <summary>
		/// Perform Select Data Operation 
		/// </summary>
		void IModel.Load(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574881) );
					// Both branches make the same SelectData call and differ only in which
					// selector value they accept.
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011785)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011430)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
					}
				}
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		void IModel.Delete(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574881) );
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011333)) {
						DataSource = iDao.DeleteData(Hash, out ExcMessage);
						// The test is exact equality with string.Empty, so a null ExcMessage from
						// the DAO takes the Error branch.
						if (ExcMessage == string.Empty) {
							Message = StringTable.ResolveString(146575083);
							ResultType = Enums.Result.Success;
						} else {
							Message = ExcMessage;
							ResultType = Enums.Result.Error;
						}
					}
				}
			}
		}
		#endregion
	}



	/// <summary>
    /// Domain model file
    /// </summary>
    public class M_Activity : ModelBase, IModel {

		/// <summary>
		/// Handles activities as TblActivity objects, following the same session and DAO flow as
		/// M_Action but with its own keys, messages and audit type.
		/// </summary>
		public M_Activity() { }

		#region IModel Members


		/// <summary>
		/// Save 
		/// </summary>
		void IModel.Save(object data) {
			PerformCrud(data, Enums.CRUDMode.OverWrite);
		}

		/// <summary>
		/// Create 
		/// </summary>
		void IModel.Create(object data) {
			PerformCrud(data, Enums.CRUDMode.Save);
		}

		/// <summary>
		/// Update 
		/// </summary>
		void IModel.Update(object data) {
			PerformCrud(data, Enums.CRUDMode.Update);
		}

		/// <summary>
		/// Clone parameter to domain object 
		/// </summary>
		/// <param name="includeId">true=include Primary Id field</param>
		private object CloneToDomain(object data, bool includeId) {
			if (data is EasyPayDomain.TblActivity) {
				EasyPayDomain.TblActivity cTblActivity = (EasyPayDomain.TblActivity) data;
				if (includeId) {
					cTblActivity.ActivityPid = ValueConverter.Int(Hash[StringTable.ResolveString(143009808)]);
				}
				cTblActivity.Activityname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
				cTblActivity.Activitydescription = ValueConverter.Str(Hash[StringTable.ResolveString(143341148)]);
				// The three flags are converted with ValueConverter.Bool from their dictionary
				// entries. Typeofactivity is kept as a string.
				cTblActivity.OnlyWhenesiApplicable = ValueConverter.Bool(Hash[StringTable.ResolveString(146575055)]);
				cTblActivity.OnlywhenpfApplicable = ValueConverter.Bool(Hash[StringTable.ResolveString(146575011)]);
				cTblActivity.Reminderattached = ValueConverter.Bool(Hash[StringTable.ResolveString(146574980)]);
				cTblActivity.Typeofactivity = ValueConverter.Str(Hash[StringTable.ResolveString(146575005)]);
				cTblActivity.CompanyFid = Users.CompanyID;
			}
			return data;
		}

		/// <summary>
		/// Perform CRUD 
		/// </summary>
		private void PerformCrud(object data, Enums.CRUDMode mode) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)) {
					Hash[StringTable.ResolveString(143011686)] = mode;
					EasyPay.Model.DAO.IDao cIDaoTblActivity = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143164510));
					EasyPayDomain.TblActivity cTblActivity= (EasyPayDomain.TblActivity) CloneToDomain(new EasyPayDomain.TblActivity(), true);
					NHibernate.ISession cISessionTblActivity = NHibernateHttpModule.CurrentSession;
					NHibernate.ITransaction cITransactionTblActivity = null;
					try {
						cITransactionTblActivity = cISessionTblActivity.BeginTransaction();
						if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update) {
							// A duplicate ends the call with an Alert result and an
							// activity-specific message, before any write.
							if (cIDaoTblActivity.CheckRecordExist(Hash, out ExcMessage)) {
								this.Message = StringTable.ResolveString(146574696);
								this.ExcMessage = StringTable.ResolveString(146574696);
								this.ResultType = Enums.Result.Alert;
								return;
							}
						}
						if (mode == Enums.CRUDMode.Save) {
							cISessionTblActivity.Save(cTblActivity);
						}
						else
							if (mode == Enums.CRUDMode.Update) {
							cISessionTblActivity.Update(cTblActivity, cTblActivity.ActivityPid);
						}
						if (mode == Enums.CRUDMode.OverWrite) {
							cISessionTblActivity.SaveOrUpdate(cTblActivity);
						}
						cITransactionTblActivity.Commit();
						this.Message = (mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327) ;
						this.ExcMessage = string.Empty;
						this.ResultType = Enums.Result.Success;
						// The audit is filed under Checklist_Activity_Master, after the commit.
						AuditController.WriteAudit(
							cTblActivity.ActivityPid.ToString(),cTblActivity.Activityname,cTblActivity.Activitydescription,null,
							mode, AuditController.AuditTypes.Checklist_Activity_Master
						);
						return;
					}
					catch (Exception cTblActivityException) {
						cITransactionTblActivity.Rollback();
						this.ResultType = Enums.Result.Error;
						this.Message = StringTable.ResolveString(143279899);
						this.ExcMessage = cTblActivityException.Message + AppManager.NewLine + (cTblActivityException.InnerException != null ? cTblActivityException.InnerException.Message : string.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Perform Select Data Operation 
		/// </summary>
		void IModel.Load(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143164510));
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143010288)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
						return;
					}
				}
				else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145060282)) {
					/* Domain Select by Id */
					NHibernate.ISession cISessionTblActivity = NHibernateHttpModule.CurrentSession;
					EasyPayDomain.TblActivity cTblActivity=new EasyPayDomain.TblActivity();
					try {
						// The id key used here differs from the one M_Action uses. A failed load
						// ends in the catch and reports an Error result.
						cISessionTblActivity.Load(cTblActivity, ValueConverter.Int(Hash[StringTable.ResolveString(143009808)]));
						DataSource = cTblActivity;
						cISessionTblActivity.Evict(cTblActivity);
						ResultType = Enums.Result.Success;
					}
					catch (Exception cExcepTblActivity) {
						Message = StringTable.ResolveString(143364489);
						ExcMessage = cExcepTblActivity.Message + AppManager.NewLine + (cExcepTblActivity.InnerException != null ? cExcepTblActivity.InnerException.Message : string.Empty);
						ResultType = Enums.Result.Error;
					}
				}
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		void IModel.Delete(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)) {
					NHibernate.ISession cISession = NHibernateHttpModule.CurrentSession;
					NHibernate.ITransaction cITransaction = null;
					try {
						cITransaction = cISession.BeginTransaction();
						// The delete query text is built from a resolved prefix and the integer
						// activity id. Unlike M_Action's delete, execution does not return early
						// and simply reaches the end of the method.
						cISession.Delete(StringTable.ResolveString(146574686) + ValueConverter.Int(Hash[StringTable.ResolveString(143009808)]));
						cITransaction.Commit();
						this.Message = StringTable.ResolveString(146574924);
						this.ExcMessage = string.Empty;
						this.ResultType = Enums.Result.Success;
						AuditController.WriteAudit(
							ValueConverter.Str(Hash[StringTable.ResolveString(143009808)]), string.Empty, string.Empty, null,
							Enums.CRUDMode.Delete, AuditController.AuditTypes.Checklist_Activity_Master
						);
					}
					catch (Exception cTblActivityException) {
						cITransaction.Rollback();
						this.Message = StringTable.ResolveString(143364489);
						this.ExcMessage = cTblActivityException.Message + AppManager.NewLine + (cTblActivityException.InnerException != null ? cTblActivityException.InnerException.Message : string.Empty);
						this.ResultType = Enums.Result.Error;
					}
				}
			}
		}
		#endregion
	}



	/// <summary>
    /// Domain model file
    /// </summary>
    public class M_AllowedAttendanceType : ModelBase, IModel {

		/// <summary>
		/// Delegates every operation to one DAO type; no session work is done.
		/// </summary>
		public M_AllowedAttendanceType() { }

		#region IModel Members


		/// <summary>
		/// Save 
		/// </summary>
		void IModel.Save(object data) {
			// Save, Create and Update all reach PerformCrud, which acts only when the second
			// selector matches the single insert value.
			PerformCrud(data, Enums.CRUDMode.OverWrite);
		}

		/// <summary>
		/// Create 
		/// </summary>
		void IModel.Create(object data) {
			PerformCrud(data, Enums.CRUDMode.Save);
		}

		/// <summary>
		/// Update 
		/// </summary>
		void IModel.Update(object data) {
			PerformCrud(data, Enums.CRUDMode.Update);
		}

		/// <summary>
		/// Clone parameter to domain object 
		/// </summary>
		/// <param name="includeId">true=include Primary Id field</param>
		private object CloneToDomain(object data, bool includeId) {
			return data;
		}

		/// <summary>
		/// Perform CRUD 
		/// </summary>
		private void PerformCrud(object data, Enums.CRUDMode mode) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574604));
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012976)) {
						DataSource = iDao.InsertData(Hash, out ExcMessage);
						// Success requires ExcMessage to equal string.Empty exactly. Any other
						// value, null included, reports Error with a fixed message.
						if (ExcMessage == string.Empty) {
							Message = StringTable.ResolveString(146574816);
							ResultType = Enums.Result.Success;
						} else {
							Message = StringTable.ResolveString(143364489);
							ResultType = Enums.Result.Error;
						}
					}
				}
			}
		}

		/// <summary>
		/// Perform Select Data Operation 
		/// </summary>
		void IModel.Load(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574604));
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143010033)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					} else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143009955) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143013766)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					} else {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
					}
				}
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		void IModel.Delete(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574604) );
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143013085)) {
						DataSource = iDao.DeleteData(Hash, out ExcMessage);
						if (ExcMessage == string.Empty) {
							// The audit is written only after the DAO delete reports no error. Its
							// three values come from other dictionary entries and are filed under
							// Activity1.
							AuditController.WriteAudit(
								ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
								ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
								ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null,
								Enums.CRUDMode.Delete, AuditController.AuditTypes.Activity1);

							Message = StringTable.ResolveString(146575083);
							ResultType = Enums.Result.Success;
						} else {
							Message = StringTable.ResolveString(143364489);
							ResultType = Enums.Result.Error;
						}
					}
				}
			}
		}
		#endregion
	}



	/// <summary>
    /// Domain model file
    /// </summary>
    public class M_api_integration : ModelBase, IModel {

		/// <summary>
		/// Supports only Load; the other IModel members are not implemented in this class.
		/// </summary>
		public M_api_integration() { }

		#region IModel Members


		/// <summary>
		/// Clone parameter to domain object 
		/// </summary>
		/// <param name="includeId">true=include Primary Id field</param>
		private object CloneToDomain(object data, bool includeId) {
			return data;
		}

		/// <summary>
		/// Perform Select Data Operation 
		/// </summary>
		void IModel.Load(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574840));
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012783)) {
						// The first selector value asks the DAO for SelectDataSet, and the other
						// two ask for SelectData. If no value matches, DataSource keeps its old
						// content.
						DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012767)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012409)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
					}
				}
			}
		}
		#endregion
	}



	/// <summary>
    /// Domain model file
    /// </summary>
    public class M_ApplicationResources : ModelBase, IModel {

		/// <summary>
		/// Writes through one DAO type and reads through a second one, then reshapes the read
		/// result in memory.
		/// </summary>
		public M_ApplicationResources() { }

		#region IModel Members


		/// <summary>
		/// Save 
		/// </summary>
		void IModel.Save(object data) {
			PerformCrud(data, Enums.CRUDMode.OverWrite);
		}

		/// <summary>
		/// Create 
		/// </summary>
		void IModel.Create(object data) {
			PerformCrud(data, Enums.CRUDMode.Save);
		}

		/// <summary>
		/// Update 
		/// </summary>
		void IModel.Update(object data) {
			PerformCrud(data, Enums.CRUDMode.Update);
		}

		/// <summary>
		/// Clone parameter to domain object 
		/// </summary>
		/// <param name="includeId">true=include Primary Id field</param>
		private object CloneToDomain(object data, bool includeId) {
			// Copies the department code and name from Hash into a TblDepartment and sets the
			// company from the current user.
			if (data is EasyPayDomain.TblDepartment) {
				EasyPayDomain.TblDepartment cTblDepartment = (EasyPayDomain.TblDepartment) data;
				if (includeId) {
					cTblDepartment.DepartmentPid = ValueConverter.Int(Hash[StringTable.ResolveString(144265339)]);
				}
				cTblDepartment.Departmentcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
				cTblDepartment.Departmentname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
				cTblDepartment.CompanyFid = Users.CompanyID;
			}
			return data;
		}

		/// <summary>
		/// Perform CRUD 
		/// </summary>
		private void PerformCrud(object data, Enums.CRUDMode mode) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					// A local string receives the DAO message and is then copied into ExcMessage,
					// so ExcMessage ends up holding the DAO's text on both branches.
					string strExistMessage=string.Empty;
					EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
					// Either of two selector values leads to UpdateData; no insert path exists
					// here.
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146410323) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144404339)) {
						iDao.UpdateData(Hash, out strExistMessage);
						if (strExistMessage == string.Empty) {
							Message = StringTable.ResolveString(146575280);
							ExcMessage = strExistMessage;
							ResultType = Enums.Result.Success;
						} else {
							Message = StringTable.ResolveString(143364489);
							ExcMessage = strExistMessage;
							ResultType = Enums.Result.Error;
						}
					}
				}
			}
		}

		/// <summary>
		/// Perform Select Data Operation 
		/// </summary>
		void IModel.Load(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					// Load uses a different DAO type string from the one PerformCrud and Delete
					// use.
					EasyPay.Model.DAO.IDao iDao = iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146574806));
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012552)) {
						System.Data.DataTable dtable;
						dtable = iDao.SelectData(Hash, out ExcMessage);
						// Setting the key column as PrimaryKey lets Rows.Find look up rows by key
						// value.
						dtable.PrimaryKey = new System.Data.DataColumn[] { dtable.Columns[StringTable.ResolveString(143283881)] };
						// CheckApplicability runs on the full table before the adjustments and
						// filtering below.
						AppResources.CheckApplicability(dtable);
						// Rows.Find returns null when no row has the key, so each forced value of
						// 1 is guarded by a null check.
						System.Data.DataRow cDRProcessChecklists = dtable.Rows.Find(StringTable.ResolveString(143283508));
						if (cDRProcessChecklists != null) {
							cDRProcessChecklists[StringTable.ResolveString(143283869)] = 1;
						}
						cDRProcessChecklists = dtable.Rows.Find(StringTable.ResolveString(143283657));
						if (cDRProcessChecklists != null) {
							cDRProcessChecklists[StringTable.ResolveString(143283869)] = 1;
						}
						// For each row passing the filter, the column is set from whether any row
						// matches a second filter built around that row's key. For example, two
						// matches give a count of 2, which is above 0, and the boolean is
						// converted by ValueConverter.Int.
						foreach (System.Data.DataRow cDRProcessChecklist in dtable.Select(StringTable.ResolveString(146574763))) {
							cDRProcessChecklists = cDRProcessChecklist;
							cDRProcessChecklists[StringTable.ResolveString(143283869)] = ValueConverter.Int(dtable.Select(StringTable.ResolveString(146574778) + ValueConverter.Str(cDRProcessChecklists[StringTable.ResolveString(143283881)]) + StringTable.ResolveString(146574741)).Length > 0);
						}
						// The row filter plus ToTable yields a new table holding only rows that
						// pass the filter. The key column is set as PrimaryKey again on that copy.
						dtable.DefaultView.RowFilter = StringTable.ResolveString(146574446);
						dtable = dtable.DefaultView.ToTable();
						dtable.PrimaryKey = new System.Data.DataColumn[] { dtable.Columns[StringTable.ResolveString(143283881)] };
						// Walking from the last index down lets Rows.Remove delete row i without
						// disturbing rows still to visit. With 5 rows, removing index 3 moves the
						// old index 4 row to index 3, which was already checked.
						for (int i = dtable.Rows.Count - 1; i >= 0; i--) {
							// A row is dropped when its flag column is true and no row matches the
							// filter built around its key.
							if (ValueConverter.Bool(dtable.Rows[i][StringTable.ResolveString(145459134)]) == true) {
								if (dtable.Select(StringTable.ResolveString(146574778) + ValueConverter.Str(dtable.Rows[i][StringTable.ResolveString(143283881)]) + StringTable.ResolveString(143288107)).Length == 0) {
									dtable.Rows.Remove(dtable.Rows[i]);
								}
							}
						}
						// DataSource receives the filtered and pruned copy, not the table the DAO
						// returned.
						DataSource = dtable;
						ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011848)) {
						DataSource = iDao.SelectData(Hash, out ExcMessage);
						ResultType = Enums.Result.Success;
					}
					if (!ValueConverter.IsEmpty(ExcMessage)) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
					}
				}
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		void IModel.Delete(object data) {
			if (data is HybridDictionary) {
				this.Hash = (HybridDictionary) data;
				// The DAO is created before the selector tests, so it is built even when no branch
				// below uses it.
				EasyPay.Model.DAO.IDao iDao = iDao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143184264) );
				if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)) {
					if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848)) {
						iDao.DeleteData(Hash, out ExcMessage);
					}
					// Once the first selector matches, Message and ResultType are always set from
					// ExcMessage, whether or not DeleteData ran.
					if (ExcMessage != string.Empty) {
						Message = StringTable.ResolveString(143364489);
						ResultType = Enums.Result.Error;
					} else {
						Message = StringTable.ResolveString(146574387);
						ResultType = Enums.Result.Success;
					}
				}
			}
		}
		#endregion
	}

}
