/*
 * Handles PF head mapping requests passed in as a HybridDictionary whose __COMMAND__ must equal
 * Props.CRUD and whose __COMMAND_NAME__ picks the operation. Save, Create and Update all funnel
 * into ModelValidationCommon, while Load and Delete do their own dispatch; every branch obtains a
 * DAO from ObjectFactory under Daos.PFHeadMappingDAO and calls one of its data methods. Results go
 * into inherited state: Hash keeps the request, DataSource the returned data, ExcMessage the DAO's
 * error text, and Message plus ResultType the outcome the caller reads afterwards. The pro-rated
 * update and the pro-rated delete also write a PF_Interest_Rate audit entry once the DAO reports
 * no error.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
namespace EasyPay.Model
{
    /// <summary>
    /// This is the model of PF Interest Rate
    /// </summary>
    public class M_PF_HeadMapping : ModelBase, IModel
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public M_PF_HeadMapping()
        { }
        #endregion
        #region IModel Members
        // <summary>
        /// Save some records
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>

        void IModel.Save(object c)
        {
            // Save passes OverWrite and Create passes Save; in this class the mode is read only by
            // the audit call in the pro-rated update branch, so it changes nothing else.
            ModelValidationCommon(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Create a record
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>
        void IModel.Create(object c)
        {
            ModelValidationCommon(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update record/(s)
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>
        void IModel.Update(object c)
        {
            ModelValidationCommon(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Validations
        /// </summary>
        private object ModelValidations(object c, bool isCreatable)
        {
            return c;
        }
        /// <summary>
        /// Validation & Operation common code
        /// </summary>
        private void ModelValidationCommon(object c, Enums.CRUDMode e)
        {
            // Input that is not a HybridDictionary, or whose __COMMAND__ is not CRUD, returns
            // without touching DataSource, Message or ResultType, so they keep whatever an earlier
            // call left.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                    // A new DAO is resolved by name on every call, and that one instance serves
                    // whichever branch below matches.
                    IDao dao = (IDao)ObjectFactory.CreateObject(Daos.PFHeadMappingDAO);
                    // Plain update: an empty ExcMessage means success with SAVE_SUCCESS, otherwise
                    // the DAO's own text is shown with an Error result. A command name matching
                    // none of the three branches leaves DataSource, Message and ResultType
                    // untouched.
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.UpdatePFHeadMapping)
                    {
                        this.DataSource = dao.UpdateData(Hash, out this.ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = Messages.SAVE_SUCCESS;
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else
                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.UpdatePFHeadMappingProRated)
                        {
                            // The pro-rated update makes the same UpdateData call; it differs in
                            // writing an audit entry on success and in reporting a DAO error as
                            // Alert rather than Error.
                            this.DataSource = dao.UpdateData(Hash, out this.ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                this.Message = Messages.SAVE_SUCCESS;
                                this.ResultType = Enums.Result.Success;
                                if (ExcMessage == string.Empty)
                                {
                                    
                                    // The audit description is INTEREST_RATE_SAVE followed by the
                                    // request's INTEREST_PERCENT entry as text, and the source
                                    // class and reference number also come from the request. The
                                    // mode records the entry point, so a request sent through
                                    // Update is audited with CRUDMode.Update.
                                    AuditController.WriteAudit(
                                                                   ValueConverter.Str(Hash[Props.SOURCE_CLASS]),
                                                                   ValueConverter.Str(Hash[Props.AUDIT_REF_NO]),
                                                                   Messages.INTEREST_RATE_SAVE+ValueConverter.Str(Hash[Props.INTEREST_PERCENT]),
                                                                   null,
                                                                   e,
                                                                   AuditController.AuditTypes.PF_Interest_Rate
                                                               );
                                }
                            }
                            else
                            {
                                this.Message = ExcMessage;
                                this.ResultType = Enums.Result.Alert;
                            }
                        }
                    else
                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.InsertPFHeadMapping)
                        {
                            // Insert goes through InsertData; as with the pro-rated update, a DAO
                            // error becomes an Alert carrying the DAO's message, and no audit is
                            // written.
                            this.DataSource = dao.InsertData(Hash, out this.ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                this.Message = Messages.SAVE_SUCCESS;
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                this.Message = ExcMessage;
                                this.ResultType = Enums.Result.Alert;
                            }
                        }
                }
            }
        }
        /// <param name="c">HybridDictionary</param>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Daos.PFHeadMappingDAO);
                    #region Load PFHeadFree
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPFHeadMappingFree)
                    {
                        // The three plain load commands differ only in the command name that
                        // reaches the DAO. Each marks Success up front and relies on the Default
                        // block below to downgrade it when ExcMessage is set.
                        this.DataSource = dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    #endregion
                    #region Load PFHeadWithInterest
                        if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPFHeadMappingWithInterest)
                        {
                            this.DataSource = dao.SelectData(Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                            if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPFHeadMappingWithInterest_With_FinancialYear)
                            {
                                this.DataSource = dao.SelectData(Hash, out this.ExcMessage);
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                                #endregion
                            #region Load PFHeadWithInterestProRated
                                if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadFinancialYearForInterestYearWise)
                                {
                                    // The first cell of the first row is taken as the starting
                                    // year. A missing or empty table is reported as a database error.
                                    this.DataSource = dao.SelectData(Hash, out this.ExcMessage);
                                    // DataSource briefly holds the DAO result; on the empty-table
                                    // path it stays that way, otherwise the generated year list
                                    // replaces it.
                                    DataTable yearTable = this.DataSource as DataTable;
                                    if (yearTable == null || yearTable.Rows.Count == 0)
                                    {
                                        this.Message = Messages.DATABASE_ERR;
                                        this.ResultType = Enums.Result.Error;
                                        // Returning here skips the Default block, so ExcMessage is
                                        // not consulted on this path.
                                        return;
                                    }
                                    int financialyear = ValueConverter.Int(yearTable.Rows[0][0]);
                                    // The list spans twenty consecutive years and excludes
                                    // nextyear, so a first cell of 2015 yields rows 2015 to 2034.
                                    int nextyear = financialyear + 20;
                                    DataTable dataSource = new DataTable();
                                    // Columns added by name alone are string columns, so each year
                                    // is stored as text, for example "2015", with id and name
                                    // equal.
                                    dataSource.Columns.Add("id");
                                    dataSource.Columns.Add("name");
                                    for (int i = financialyear; i < nextyear; i++)
                                    {
                                        DataRow dri = dataSource.NewRow();
                                        
                                        dri["id"] = i;
                                        dri["name"] = i;

                                        dataSource.Rows.Add(dri);
                                    }

                                    this.DataSource = dataSource;
                                    this.ResultType = Enums.Result.Success;
                                }
                                #endregion

                    #region Default
                    // Runs after whichever load branch matched, including the generated year list:
                    // any non-empty ExcMessage replaces the outcome with the generic DATABASE_ERR
                    // and Error, hiding the DAO's own text.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Messages.DATABASE_ERR;
                        this.ResultType = Enums.Result.Error;
                    }
                    #endregion
                }

            }

        }
        /// <summary>
        /// Delete handles one command, DeletePFHeadMappingWithInterestProRated. After a DAO call
        /// that reports no error, it writes a PF_Interest_Rate audit entry with an empty reference
        /// and description and mode Delete.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Daos.PFHeadMappingDAO);
                    #region Delete PFHeadWithInterestProRated
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.DeletePFHeadMappingWithInterestProRated)
                    {
                        this.DataSource = dao.DeleteData(Hash, out this.ExcMessage);
                        // Success is set before the error check; the Default block below turns it
                        // into Error when ExcMessage is non-empty, and the audit is skipped in
                        // that case.
                        this.ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {

                            AuditController.WriteAudit(
                                                           ValueConverter.Str(Hash[Props.SOURCE_CLASS]),
                                                           string.Empty,
                                                           string.Empty,
                                                           null,
                                                           Enums.CRUDMode.Delete,
                                                           AuditController.AuditTypes.PF_Interest_Rate
                                                       );
                        }
                    }
                    #endregion
                }
                #region Default
                // This check sits outside the CRUD test, so it runs for any dictionary input, even
                // when no delete branch ran.
                if (!ValueConverter.IsEmpty(this.ExcMessage))
                {
                    this.Message = Messages.DATABASE_ERR;
                    this.ResultType = Enums.Result.Error;
                }
                #endregion
            }
        }
        #endregion
    }
}
