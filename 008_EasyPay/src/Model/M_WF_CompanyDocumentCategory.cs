/*
 * Handles the category structures audited as document, news, FAQ and announcement categories,
 * using the DALWf5 DAO and a HybridDictionary request read through its STATUS, MODE and
 * PARAMETERTYPE keys. Save, Create and Update all go to Overwrite with a different CRUD mode,
 * which only reaches the audit log. After a successful insert, update or delete, PARAMETERTYPE
 * picks the audit category; a type outside the four known values still succeeds but is not
 * audited. Results are left in the inherited DataSource, Message, ExcMessage and ResultType fields
 * for the caller.
 */
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Collections.Specialized;
using System.Web.Security;
using ValueConverter = Conversion.ValueConverter;

namespace EasyPay.Model
{
    public class M_WF_CompanyDocumentCategory : ModelBase, IModel
    {
        public M_WF_CompanyDocumentCategory()
        {
            
        }

        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update; MODE alone decides
        /// between insert and update.
        /// </summary>
        void IModel.Save(object c)
        {
            Overwrite(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Overwrite(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Overwrite(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Runs only for a HybridDictionary whose STATUS is exactly "SAVE". Success is judged by
        /// the number the DAO returns rather than by ExcMessage, and neither outcome sets Message.
        /// </summary>
        private void Overwrite(object c, Enums.CRUDMode CurrMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    IDao objDAO;
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf5");

                    if (ValueConverter.Str(Hash["MODE"]) == "INSERT-DOC-STRUCTURE")
                    {
                        int returnID = objDAO.InsertData(Hash, out this.ExcMessage);
                        // A returned ID above 0 counts as success and keys the audit entry; 0 or a
                        // negative value sets Error and returns at once, so nothing is audited.
                        if (returnID > 0)
                        {
                            this.ResultType = Enums.Result.Success;

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "DOC_CATEGORY")
                            {
                                AuditController.WriteAudit(returnID.ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.Documents_Categories);
                            }

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "NEWS_CATEGORY")
                            {
                                AuditController.WriteAudit(returnID.ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.News_Categories);
                            }

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "FAQ_CATEGORY")
                            {
                                AuditController.WriteAudit(returnID.ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.FAQ_Categories);
                            }

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "ANNOUNCEMENT_CATEGORY")
                            {
                                AuditController.WriteAudit(returnID.ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.Announcement_Categories);
                            }
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "UPDATE-DOC-STRUCTURE")
                    {
                        int success = objDAO.UpdateData(Hash, out this.ExcMessage);

                        // UpdateData's return value must be positive for success, and the audit is
                        // keyed by the caller's Hash ID rather than by that return value.
                        if (success > 0)
                        {
                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "DOC_CATEGORY")
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash["ID"]).ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.Documents_Categories);
                            }

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "NEWS_CATEGORY")
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash["ID"]).ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.News_Categories);
                            }

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "FAQ_CATEGORY")
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash["ID"]).ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.FAQ_Categories);
                            }

                            if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "ANNOUNCEMENT_CATEGORY")
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash["ID"]).ToString(), ValueConverter.Str(Hash["USER"]), ValueConverter.Str(Hash["USERID"]), null, CurrMode, AuditController.AuditTypes.Announcement_Categories);
                            }

                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// LOAD-DOC-STRUCTURE puts a whole DataSet into DataSource, while the other two modes store
        /// whatever SelectData returns, so callers must know the mode to cast the result.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    IDao objDAO;
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf5");

                    if (ValueConverter.Str(Hash["MODE"]) == "LOAD-DOC-STRUCTURE")
                    {
                        DataSource = objDAO.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-PARAMETER-TYPE")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-DOC-STRUCTURE-LIBRARY")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage overrides Success; with no matching MODE, ExcMessage
                    // keeps its earlier value and still decides this check.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// STATUS is not checked here. Only DELETE-DOC-STRUCTURE calls the DAO, but the result
        /// checks below run for every MODE.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;


                IDao objDAO = null;

                if (ValueConverter.Str(Hash["MODE"]) == "DELETE-DOC-STRUCTURE")
                {
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf5");

                    DataSource = objDAO.DeleteData(Hash, out ExcMessage);

                }

                // Under any other MODE, ExcMessage and DataSource keep their earlier values, so
                // the outcome and any audit follow those values.
                if (ValueConverter.IsEmpty(ExcMessage) == false)
                {
                    this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                    this.ResultType = Enums.Result.Error;
                }
                else
                {
                    // A DeleteData result of -1 is reported as Error with the subsequent-data
                    // message; any other value is treated as deleted.
                    if (ValueConverter.Int(DataSource) == -1)
                    {
                        this.Message = "Subsequent data exist. Unable to delete. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = "Record successfully deleted.";
                        this.ResultType = Enums.Result.Success;

                        // Audit keys use Int of ID followed by ToString, so an ID of "42" gives
                        // "42", and user name and id are left empty for deletes.
                        if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "DOC_CATEGORY")
                        {
                            int id = ValueConverter.Int(Hash["ID"]);
                            AuditController.WriteAudit(id.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Documents_Categories);
                        }

                        if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "NEWS_CATEGORY")
                        {
                            int id = ValueConverter.Int(Hash["ID"]);
                            AuditController.WriteAudit(id.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.News_Categories);
                        }

                        if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "FAQ_CATEGORY")
                        {
                            int id = ValueConverter.Int(Hash["ID"]);
                            AuditController.WriteAudit(id.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.FAQ_Categories);
                        }

                        if (ValueConverter.Str(Hash["PARAMETERTYPE"]) == "ANNOUNCEMENT_CATEGORY")
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash["ID"]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Announcement_Categories);
                        }
                    }
                }
            }
        }
    }
}
