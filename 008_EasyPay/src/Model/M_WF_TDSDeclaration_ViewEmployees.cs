/*
 * Submits an employee's TDS declaration through the "WF_ViewEmployees" DAO and, when the current
 * menu is enabled for that employee, hands the data on for further processing. SetRecord inserts
 * the submission and then rereads the menu mappings and the TDS config row. It filters the
 * mappings by the session's MenuCode with UtilityRights.CheckApplicability and a RowFilter. Only
 * when the mapping's MenuEnabled is set does it pass both tables to
 * TDSDecalarationUtility.TDSManipulateData. Load reads rows, including the MenuEnabled flag for
 * the current menu, and Delete removes rows. All of them act only on an EMPWEB HybridDictionary.
 */
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_WF_TDSDeclaration_ViewEmployees : ModelBase, IModel
    {
        public M_WF_TDSDeclaration_ViewEmployees()
        { }
        #region Base Functions

        void IModel.Save(object c)
        {
            SetRecord(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SetRecord(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SetRecord(c, Enums.CRUDMode.Update);
        }

        private object GetRecordSummary(object c, bool isDetail)
        {
            return c;
        }

        /// <summary>
        /// Only OverWrite mode with EventType EventSubmit does any work. Create and Update reach
        /// only the final error check.
        /// </summary>
        private void SetRecord(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");
                int autoID = 0;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {

                    if (mode == Enums.CRUDMode.OverWrite)
                    {
                        if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.EventSubmit)
                        {
                            // If the insert fails, the method returns at once, so no config reads
                            // or processing run on a failed submit.
                            autoID = oIBase.InsertData(this.Hash, out this.ExcMessage);
                            if (!ValueConverter.IsEmpty(this.ExcMessage))
                            {
                                this.ResultType = Enums.Result.Error;
                                this.Message = Constants.DB_ERROR;
                                this.ExcMessage = Constants.DB_ERROR;
                                return;
                            }

                            // Config Validations

                            IDao oIBaseConfig = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");
                            // The caller's dictionary is changed in place. After this method, its
                            // EventType holds whichever value was set last, not EventSubmit.
                            this.Hash[Constants.EventType] = Constants.RecordCountWeb;
                            DataTable dtMenuMappings = oIBaseConfig.SelectData(this.Hash, out this.ExcMessage);

                            this.Hash[Constants.EventType] = Constants.SelectDataWeb;
                            // Each SelectData call overwrites ExcMessage, so the final error check
                            // sees only the outcome of the last call made.
                            DataTable dtTDSConfig = oIBaseConfig.SelectData(this.Hash, out this.ExcMessage);

                            // When no TDS config row comes back, the menu check is skipped and no
                            // success result is set.
                            if (dtTDSConfig != null && dtTDSConfig.Rows.Count > 0)
                            {
                                // Marks the menu mappings against the first config row.
                                // NotApplicableIfNoData is the behaviour named for rows with no
                                // data.
                                UtilityRights.CheckApplicability(dtMenuMappings, dtTDSConfig.Rows[0], UtilityRights.CheckBehaviour.NotApplicableIfNoData);

                                // Builds a DataView filter from the session value. For example,
                                // MenuCode 15 gives the filter "Code=15".
                                dtMenuMappings.DefaultView.RowFilter = "Code=" + Session["MenuCode"];
                                this.Hash[Constants.EventType] = Constants.RecordCountWeb;

                                // Processing runs only if a mapping for this menu survives the
                                // filter and its MenuEnabled converts to true.
                                if (dtMenuMappings.DefaultView != null && dtMenuMappings.DefaultView.Count > 0 && ValueConverter.Bool(dtMenuMappings.DefaultView[0]["MenuEnabled"]))
                                {
                                    this.Hash[Constants.EventType] = Constants.TDSManipulateData;
                                    // The new id from the insert and an empty FilterText are put
                                    // in the hash so that the TDSManipulateData query fetches the
                                    // just-inserted declaration.
                                    this.Hash[Constants.AutoID] = autoID;
                                    this.Hash[Constants.FilterText] = "";

                                    DataTable dtTDS = oIBaseConfig.SelectData(this.Hash, out this.ExcMessage);

                                    this.Hash[Constants.TableName] = dtTDS;
                                    // The utility receives the fetched declaration under TableName
                                    // and the filtered menu rows, copied to a new table, under
                                    // Data.
                                    this.Hash[Constants.Data] = dtMenuMappings.DefaultView.ToTable();

                                    EasyPay.Core.TDSDecalarationUtility.TDSManipulateData(this.Hash);
                                }

                                // Success is reported whether or not the menu was enabled.
                                this.Message = Constants.WF_SUCCESS;
                                this.ResultType = Enums.Result.Success;
                            }
                        }
                    }

                    if (this.ExcMessage != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.DB_ERROR;
                        this.ExcMessage = Constants.DB_ERROR;
                    }
                }
            }

        }




        void IModel.Load(object c)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {
                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectDataWeb)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.CheckExist)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");
                        this.DataSource = oIBase.CheckRecordExist(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.RecordCountWeb)
                    {
                        // Returns the MenuEnabled value of the current menu as an int, not a
                        // table. It is 0 when no mapping row matches the session's MenuCode.
                        int autoID = 0;
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");
                        this.Hash[Constants.EventType] = Constants.RecordCountWeb;
                        DataTable dt = oIBase.SelectData(this.Hash, out this.ExcMessage);

                        // Applicability is checked only when the logged-in employee row exists.
                        // Otherwise the mappings are filtered unmarked.
                        if (Users.DtEmployee.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(dt, Users.DtEmployee.Rows[0], UtilityRights.CheckBehaviour.NotApplicableIfNoData);
                        }

                        // Same "Code=" filter as in SetRecord, built from the session's MenuCode.
                        dt.DefaultView.RowFilter = "Code=" + Session["MenuCode"];
                        if (dt.DefaultView.Count > 0)
                        {
                            autoID = ValueConverter.Int(dt.DefaultView[0]["MenuEnabled"]);
                        }

                        this.DataSource = autoID;
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.WebSummary)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // ExcMessage keeps the DAO's text here; only Message and ResultType change.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                }




            }



        }







        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_ViewEmployees");

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {
                    // A DeleteWeb event only sets the message. The delete below runs for every
                    // event type in EMPWEB mode, and on success Message keeps whatever was set
                    // before.
                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.DeleteWeb)
                    {
                        this.Message = Constants.ERROR_DELETE_SELECT;
                    }

                    oIBase.DeleteData(this.Hash, out this.ExcMessage);

                    if (this.ExcMessage == string.Empty)
                    {
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.DELETE_FAILURE;
                        this.ExcMessage = this.ExcMessage;
                    }
                }
            }
        }

        #endregion
    }


}
