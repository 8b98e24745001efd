/*
 * Routes vacancy-requisition requests to data-access objects built by ObjectFactory and reports
 * the outcome through the inherited Hash, DataSource, Message, ExcMessage and ResultType members.
 * The request arrives as a HybridDictionary of named values. Every entry point stores it in Hash
 * and acts only when its sender value matches the resolved stored-procedure marker. A resolved
 * action key then selects the branch. Save, Create and Update all run CreateEdit with different
 * CRUD modes. Load selects data and, for one action, fills a mail template and sends it. Delete
 * stops early when a dependent-record check succeeds.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Data;
using MySql.Data.MySqlClient;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
	public class M_RCR_VacancyRequisition : ModelBase, IModel
	{
		#region Constructors

		public M_RCR_VacancyRequisition()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Passes OverWrite, which CreateEdit reads only in the close branch, where it gives the
		/// same message as Update.
		/// </summary>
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
		/// Input that is not a HybridDictionary, or a sender value that does not match, leaves
		/// every result member as it was.
		/// </summary>
		private void CreateEdit(object c, Enums.CRUDMode crudmode)
		{
			if (c is HybridDictionary)
			{
				this.Hash = (HybridDictionary)c;

				if ( ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) ) // Method Sender is StoredProc
				{
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146651133));

					// Each action value is compared against resolved constants in turn, and the
					// first match decides which DAO call runs and which success message is set.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145581068))	//Request Vacancy
					{
						// The DAO reports failure by filling ExcMessage through the out parameter,
						// and the check after the branches turns that into an Error.
						dao.InsertData(this.Hash, out this.ExcMessage);
						this.Message = StringTable.ResolveString(146651088);

						// When the resolved flag in Hash converts to true, the default success
						// message is replaced by an alternate one; the reopen branch below repeats
						// this pattern with its own pair of messages.
						if (ValueConverter.Bool(this.Hash[StringTable.ResolveString(145583856)]))
							this.Message = StringTable.ResolveString(146651059);

						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145583818))	//Reopen Requests
					{
						dao.InsertData(this.Hash, out this.ExcMessage);
						this.Message = StringTable.ResolveString(146650739);

						if (ValueConverter.Bool(this.Hash[StringTable.ResolveString(145583856)]))
							this.Message = StringTable.ResolveString(146650713);

						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145497319) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145581575))
					{
						dao.UpdateData(this.Hash, out this.ExcMessage);
						this.Message = StringTable.ResolveString(146578743);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145581854))	//Close Vacancy Requisition
					{
						dao.UpdateData(this.Hash, out this.ExcMessage);
						// The mode picks the message: Create passes Save and gets the first text,
						// while Save (OverWrite) and Update both get the second.
						this.Message = (crudmode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
						this.ResultType = Enums.Result.Success;
					}

					// This check runs after whichever branch matched, so a DAO failure replaces
					// the success message and result set above.
					if (!ValueConverter.IsEmpty(this.ExcMessage))
					{
						this.Message = StringTable.ResolveString(146650853);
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
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146651133));

					// Three action values share the plain SelectData call, and its result becomes
					// DataSource as is.
					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145523282) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145668999) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145526951)) //Load Request List
					{
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145747883))	//Work Flow Master
					{
						// Workflow data comes from a second DAO, created under a different
						// resolved name, while the same Hash is passed to it.
						IDao daoworkflow = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146645198));
						this.DataSource = daoworkflow.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145526847)) //load requests
					{
						this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145535539)) //reopen vacancy
					{
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145530253)) //Mail detail
					{
						// The returned set is indexed positionally: table 1 holds the template,
						// table 2 the row copied into the mail, table 3 the requesters and table 4
						// the reviewers, so a set with fewer tables throws on these lines.
						this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);

						DataSet ds = (DataSet)this.DataSource;
						DataTable dtMailDetails = ds.Tables[1];
						DataTable dtRequisterDtls = ds.Tables[3];
						DataTable dtReviewerDtls = ds.Tables[4];
						string sTemplate;
						string sUserNames;
						int i = 0;

						// Mail is built and sent only when the template table has at least one
						// row.
						if (dtMailDetails.Rows.Count > 0)
						{
							sTemplate = ValueConverter.Str(dtMailDetails.Rows[0][StringTable.ResolveString(146660075)]);
							sUserNames = string.Empty;

							// If the template contains the first resolved placeholder, that
							// placeholder is replaced by a list made from requester rows. The list
							// is a header, then one fragment per row that joins two column values
							// between fixed separators, then a closing string.
							if (sTemplate.Contains(StringTable.ResolveString(146650865)))
							{
								sUserNames = StringTable.ResolveString(146650835);

								for (i = 0; i < dtRequisterDtls.Rows.Count; i++)
								{
									sUserNames += StringTable.ResolveString(143284661) +
										ValueConverter.Str(dtRequisterDtls.Rows[i][StringTable.ResolveString(146648250)]) +
										StringTable.ResolveString(143284634) +
										ValueConverter.Str(dtRequisterDtls.Rows[i][StringTable.ResolveString(143222787)]) +
										StringTable.ResolveString(143284298);
								}

								// With two requester rows the list is the header, two fragments
								// and the closing string; with zero rows it becomes empty, so only
								// the wrapping strings from the next line replace the placeholder.
								sUserNames = dtRequisterDtls.Rows.Count > 0 ? sUserNames + StringTable.ResolveString(143284274) : string.Empty;

								sTemplate = sTemplate.Replace(StringTable.ResolveString(146650865), StringTable.ResolveString(143279894) + sUserNames + StringTable.ResolveString(143286926));
							}

							sUserNames = string.Empty;

							// The reviewer placeholder is handled the same way, but it reads two
							// different columns from table 4.
							if (sTemplate.Contains(StringTable.ResolveString(146650403)))
							{
								sUserNames = StringTable.ResolveString(146650368);

								for (i = 0; i < dtReviewerDtls.Rows.Count; i++)
								{
									sUserNames += StringTable.ResolveString(143284661) +
										ValueConverter.Str(dtReviewerDtls.Rows[i][StringTable.ResolveString(143339269)]) +
										StringTable.ResolveString(143284634) +
										ValueConverter.Str(dtReviewerDtls.Rows[i][StringTable.ResolveString(143222823)]) +
										StringTable.ResolveString(143284298);
								}

								sUserNames = dtReviewerDtls.Rows.Count > 0 ? sUserNames + StringTable.ResolveString(143284274) : string.Empty;

								sTemplate = sTemplate.Replace(StringTable.ResolveString(146650403), StringTable.ResolveString(143279894) + sUserNames + StringTable.ResolveString(143286926));
							}

							// The first letter fills the remaining template variables from the
							// data set, and its output becomes the mail body below.
							RecruitmentLetter letter = new RecruitmentLetter(RecruitmentLetter.LetterType.VacancyDesigner, null, ds);
							string sTemplateData = letter.ReplaceLetterVariables(sTemplate, 0);

							DataTable dt = M_RCR_Main.GetMailDetailsDataTable();
							// The mail fields come from the first row of table 2, so an empty
							// table 2 throws here.
							DataRow drEach = ds.Tables[2].Rows[0];

							// letter1 is constructed with dt before the row is added at the
							// Rows.Add call, and SendMail is called only after that row is in
							// place.
							RecruitmentLetter letter1 = new RecruitmentLetter(RecruitmentLetter.LetterType.VacancyReq, dt, ds);
							DataRow dr = dt.NewRow();

							// Most fields are copied by name with string, bool or int conversion.
							// One int field is read from a differently named source column, two
							// values come from the request Hash, and the body is the filled
							// template.
							dr[StringTable.ResolveString(143284443)] = ValueConverter.Str(drEach[StringTable.ResolveString(143284443)]);
							dr[StringTable.ResolveString(143292916)] = ValueConverter.Str(drEach[StringTable.ResolveString(143292916)]);
							dr[StringTable.ResolveString(143284394)] = ValueConverter.Str(drEach[StringTable.ResolveString(143284394)]);
							dr[StringTable.ResolveString(143284356)] = ValueConverter.Str(drEach[StringTable.ResolveString(143284356)]);
							dr[StringTable.ResolveString(143284368)] = ValueConverter.Bool(drEach[StringTable.ResolveString(143284368)]);
							dr[StringTable.ResolveString(143271780)] = ValueConverter.Int(drEach[StringTable.ResolveString(143271780)]);
							dr[StringTable.ResolveString(143271787)] = ValueConverter.Str(drEach[StringTable.ResolveString(143271787)]);
							dr[StringTable.ResolveString(143279949)] = ValueConverter.Str(drEach[StringTable.ResolveString(143279949)]);
							dr[StringTable.ResolveString(143271749)] = ValueConverter.Str(drEach[StringTable.ResolveString(143271749)]);
							dr[StringTable.ResolveString(143279909)] = ValueConverter.Bool(drEach[StringTable.ResolveString(143279909)]);
							dr[StringTable.ResolveString(143152271)] = ValueConverter.Int(drEach[StringTable.ResolveString(143263763)]);
							dr[StringTable.ResolveString(143330507)] = ValueConverter.Str(this.Hash[StringTable.ResolveString(142711312)]);
							dr[StringTable.ResolveString(143330465)] = sTemplateData;
							dr[StringTable.ResolveString(146666373)] = ValueConverter.Str(this.Hash[StringTable.ResolveString(145655487)]);

							dt.Rows.Add(dr);
							letter1.SendMail(0, false);
						}
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145530749)) //Load Work Flow
					{
						this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}
					else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145656875)) //Load Workflow Type
					{
						IDao daotype = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146647058));
						this.DataSource = daotype.SelectData(this.Hash, out this.ExcMessage);
						this.ResultType = Enums.Result.Success;
					}

					// The error message and result overwrite the Success set by the matched
					// branch.
					if (!ValueConverter.IsEmpty(this.ExcMessage))
					{
						Message = StringTable.ResolveString(143364489);
						this.ResultType = Enums.Result.Error;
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
					IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146651133));
					// The Delete mode is written into Hash before CheckRecordExist runs, so the
					// DAO receives it in every call below.
					this.Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;

					if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145582906)) //Delete Vacancy Request
					{
						// A true result blocks the deletion: the same text goes into both Message
						// and ExcMessage, the result is Alert, and no delete is attempted.
						if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
						{
							this.Message = StringTable.ResolveString(146650527);
							this.ExcMessage = StringTable.ResolveString(146650527);
							this.ResultType = Enums.Result.Alert;
							return;
						}

						// DataSource receives whatever DeleteData returns, even when ExcMessage
						// then marks the call as an error.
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
