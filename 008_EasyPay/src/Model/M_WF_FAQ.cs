/*
 * Manages FAQ entries and their category associations through DAOs from ObjectFactory, with the
 * caller's HybridDictionary as the only input. Save, Create and Update share CrudOperations, which
 * inserts or updates an FAQ by ScreenMode and, after a successful write, records an FAQ_Manager
 * audit entry carrying the CRUD mode. Load selects FAQ lists, popups, page details, help text and
 * categories, reshaping two of the results before they reach DataSource. Delete removes category
 * associations, FAQ entries or FAQ queries, auditing some of these deletions. Outcomes are
 * reported through DataSource, Message, ExcMessage and ResultType.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_WF_FAQ.
    /// This class provides the implementations for the <c>IModel</c> interface methods. <c>IModel</c> interface
    /// defines the basic CRUD operations.
    /// </summary>
    public class M_WF_FAQ : ModelBase, IModel
    {
        #region Public Methods

        /// <summary>
        /// Constructor. Initializes the variables.
        /// </summary>
        public M_WF_FAQ()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// Saves the data after the application is validated.
        /// </summary>
        /// <param name="c">
        /// Value to be saved.
        /// </param>
        void IModel.Save(object c)
        {
            // OverWrite, Save and Update all reach the same method; the mode affects only what the
            // audit entry records.
            CrudOperations(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Inserts the data after the application is validated.
        /// </summary>
        /// <param name="c">
        /// Value to be inserted.
        /// </param>
        void IModel.Create(object c)
        {
            // Create passes CRUDMode.Save, which the audit call receives as the operation type.
            CrudOperations(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Updates the data after the application is validated.
        /// </summary>
        /// <param name="c">
        /// Value to be modified.
        /// </param>
        void IModel.Update(object c)
        {
            // Update passes CRUDMode.Update; whether an insert or an update runs still depends on
            // ScreenMode.
            CrudOperations(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Creates / Updates the FAQ records.
        /// </summary>
        /// <param name="c">
        /// this object will be retrieved as <c>Hashtable</c> so that, the required parameters
        /// can be retrieved and used as per the method call.
        /// </param>
        /// <param name="saveMode">
        /// Indicates the <c>CRUDMode</c> under which the record will be processed.  
        /// </param>
        private void CrudOperations(object c, Enums.CRUDMode saveMode)
        {

            // Writes, like reads, proceed only for a HybridDictionary whose Category equals
            // CRUDOperation.Retrive; other input leaves all results untouched.
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                //Hash table is assigned with the current object values.
                Hash = (System.Collections.Specialized.HybridDictionary)c;

                if (ValueConverter.Str(Hash[FieldIndexTable.Category]) == MessagesEnumerator.CRUDOperation.Retrive)
                {
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_FAQ);

                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Insert_Mode)
                    {
                        // InsertData's result is kept in DataSource and, when no error text came
                        // back, is used as the new record id for the audit entry.
                        DataSource = dao.InsertData(Hash, out ExcMessage); 
                        ResultType = Enums.Result.Success;

                        // Only an ExcMessage exactly equal to the empty string counts as success;
                        // null or any text takes the error branch and skips the audit.
                        if (ExcMessage == string.Empty)
                        {
                            int varCallType = ValueConverter.Int(DataSource);

                            // For Audit Trial
                            AuditController.WriteAuditWithFromCondn(varCallType.ToString(), "Documents", ValueConverter.Str(Hash[FieldIndexTable.DocumentTitle]), null, saveMode, AuditController.AuditTypes.FAQ_Manager, "", string.Concat(", HelpDescription : ", ValueConverter.Str(Hash[FieldIndexTable.HelpDescription])));
                        }
                        else
                        {
                            Message = MessagesEnumerator.MyMessages.Err_DBFatalError;
                            ResultType = Enums.Result.Error;
                        }
                    }

                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Update_Mode)
                    {
                        // UpdateData returns an affected-row count. A positive count audits the
                        // change under the caller's RecordId, while zero or less gives Error with
                        // no Message and no audit entry.
                        int i = dao.UpdateData(Hash, out ExcMessage); 
                        if(i > 0)
                        {
                            ResultType = Enums.Result.Success;
                                   // For Audit Trial                            
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Int(Hash[FieldIndexTable.RecordId]).ToString(), "Documents", ValueConverter.Str(Hash[FieldIndexTable.DocumentTitle]), null, saveMode, AuditController.AuditTypes.FAQ_Manager, "", string.Concat(", HelpDescription : ", ValueConverter.Str(Hash[FieldIndexTable.HelpDescription])));
                        }
                        else
                        {    ResultType = Enums.Result.Error;     }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves values from database, can be displayed modified and deleted. 
        /// </summary>
        /// <param name="c">
        /// this object will be retrieved as <c>Hashtable</c> so that, the required parameters
        /// can be retrieved and used as per the method call.
        /// </param>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                //Hash table is assigned with the current object values.
                Hash = (System.Collections.Specialized.HybridDictionary)c;

                if (ValueConverter.Str(Hash[FieldIndexTable.Category]) == MessagesEnumerator.CRUDOperation.Retrive)
                {
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_FAQ);

                    // The mode checks are separate ifs; only FAQPageDetails_Mode has an else, and
                    // that else handles the help and category modes.
                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.SelectAll_Mode)
                    {
						// SelectAll adds an IsAuthor column defaulting to true, which fills the
						// rows already loaded as well, before RecuseDelete is applied to the
						// table.
						DataTable dt = dao.SelectData(Hash, out ExcMessage);
                        DataColumn dc = new DataColumn(FieldIndexTable.IsAuthor, typeof(bool));
                        dc.DefaultValue = true;
                        dt.Columns.Add(dc);
                        WorkFlow_Support.RecuseDelete(dt);
                        DataSource = dt;
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.FAQPopup_Mode)
                    {
                        // The popup and specific-FAQ modes return the DAO's single-table select as
                        // it is.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.GetFAQSpecific_Mode)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.SelectScreenDetails_Mode)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.FAQPageDetails_Mode)
                    {
                        // FAQPageDetails needs at least two tables: table 0 holds the FAQ rows,
                        // and the first row of table 1 is passed to CheckApplicability.
                        DataSet set = dao.SelectDataSet(Hash, out ExcMessage);
                        DataTable dt = set.Tables[0];
                        DataTable dt2 = set.Tables[1];

                        // ResponsibilityId is added to table 0 before CheckApplicability, which is
                        // skipped when either table is empty.
                        DataColumn col = new DataColumn(FieldIndexTable.ResponsibilityId, typeof(int));
                        dt.Columns.Add(col);

                        if (dt2.Rows.Count > 0 && dt.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(dt, dt2.Rows[0]);
                        }

                        // Only rows whose ResponseValue is 'Y' survive, and ToTable copies them
                        // into a new table so DataSource no longer depends on the view's filter;
                        // table 0 must have a ResponseValue column by this point, or setting the
                        // filter throws.
                        dt.DefaultView.RowFilter = "ResponseValue='Y'";

                        DataSource = dt.DefaultView.ToTable();
                        ResultType = Enums.Result.Success;
                    }

                    else
                    {
                        if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.HelpPagedetails_Mode)
                        {
                            // Help page details and FAQ categories are plain selects through the
                            // same FAQ DAO.
                            DataSource = dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.SelectFAQCategories_Mode)
                        {
                            DataSource = dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        
                    }

                    // Any non-empty ExcMessage from the mode's DAO call replaces the earlier
                    // Success with Err_DBFatalError.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessagesEnumerator.MyMessages.Err_DBFatalError;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes records from the database. 
        /// </summary>
        /// <param name="c">
        /// this object will be retrieved as <c>Hashtable</c> so that, the required parameters
        /// can be retrieved and used as per the method call.
        /// </param>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                //Hash table is assigned with the current object values.
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                // Delete branches on ScreenMode compared with CRUDOperation values and, unlike
                // Load, does not check Category.
                if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == MessagesEnumerator.CRUDOperation.DeleteCat_Assoc)
                {
                    // Category associations are removed through M_Mst_LDAP_Dao rather than the FAQ
                    // DAO.
                    IDao dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_Mst_LDAP_Dao);

                    DataSource = dao.DeleteData(Hash, out ExcMessage);

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessagesEnumerator.MyMessages.Err_DBFatalError;
                        ResultType = Enums.Result.Error;
                    }
                    else if (ValueConverter.Int(DataSource) == -1)
                    {
                        // A result of -1 is reported as FAQ_AD_IsFixed with an Error, not as a
                        // success.
                        Message = MessagesEnumerator.FAQ_AD_IsFixed;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = MessagesEnumerator.MyMessages.DeleteSuccess;
                        ResultType = Enums.Result.Success;

                        // For Audit Trial
                        if (ValueConverter.Str(Hash[FieldIndexTable.ConfigType]) == FieldIndexEnumerator.Documents_Categories)
                        {
                            // Each of the four category kinds writes a delete audit under its own
                            // audit type using RecordId; any other ConfigType is deleted without
                            // an audit entry.
                            int varId = ValueConverter.Int(Hash[FieldIndexTable.RecordId]);
                            AuditController.WriteAudit(varId.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Documents_Categories);
                        }
                        if (ValueConverter.Str(Hash[FieldIndexTable.ConfigType]) == FieldIndexEnumerator.News_Categories)
                        {
                            int varId = ValueConverter.Int(Hash[FieldIndexTable.RecordId]);
                            AuditController.WriteAudit(varId.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.News_Categories);
                        }
                        if (ValueConverter.Str(Hash[FieldIndexTable.ConfigType]) == FieldIndexEnumerator.FAQ_Categories)
                        {
                            int varId = ValueConverter.Int(Hash[FieldIndexTable.RecordId]);
                            AuditController.WriteAudit(varId.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.FAQ_Categories);
                        }
                        if (ValueConverter.Str(Hash[FieldIndexTable.ConfigType]) == FieldIndexEnumerator.Announcement_Categories)
                        {
                            int varId = ValueConverter.Int(Hash[FieldIndexTable.RecordId]);
                            AuditController.WriteAudit(varId.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Announcement_Categories);
                        }
                    }
                }

                // This is a new if, not an else, so after a category-association delete the chain
                // below is still checked against the same ScreenMode.
                if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == MessagesEnumerator.CRUDOperation.DeleteFAQ_Retail)
                {
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_FAQ);

                    // The FAQ entry is deleted through the FAQ DAO, and DataSource takes whatever
                    // DeleteData returns.
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;

                    // The audit entry is written only when ExcMessage is exactly empty; otherwise
                    // the Success set above is replaced by Error.
                    if (ExcMessage == string.Empty)
                    {
                        // For Audit Trial                            
                        AuditController.WriteAudit(ValueConverter.Int(Hash[FieldIndexTable.RecordId]).ToString(),
                            string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.FAQ_Manager);
                    }
                    if (ExcMessage != string.Empty)
                    {
                        Message = MessagesEnumerator.MyMessages.Err_DBFatalError;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = MessagesEnumerator.MyMessages.DeleteSuccess;
                        ResultType = Enums.Result.Success;
                    }
                }

                else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == MessagesEnumerator.CRUDOperation.FAQ_Query_Delete)
                {
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_FAQ);
                    // When CheckRecordExist reports a match, nothing is deleted and the method
                    // returns an Alert with FAQ_Temp_Entry_InUse.
                    if(dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = MessagesEnumerator.MyMessages.FAQ_Temp_Entry_InUse;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    // The delete itself goes through M_WF_FAQ_App_DAO, and only ExcMessage decides
                    // the outcome; this branch writes no audit entry.
                    dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_FAQ_App_DAO);
                    dao.DeleteData(Hash, out ExcMessage);
                    
                    if (ExcMessage != string.Empty)
                    {
                        Message = MessagesEnumerator.MyMessages.Err_DBFatalError;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = MessagesEnumerator.MyMessages.DeleteSuccess;
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion
    }
}
