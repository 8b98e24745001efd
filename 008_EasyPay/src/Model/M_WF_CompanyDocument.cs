/*
 * Routes document-library requests through a HybridDictionary whose MODE key picks the action,
 * mostly against the DALWf1 DAO created through ObjectFactory. Save, Create and Update all go to
 * Overwrite and differ only in the CRUD mode handed to the audit log. Results go back through the
 * inherited DataSource, Message, ExcMessage and ResultType fields, which the caller reads after
 * the call. The document-manager load does its heavy work in memory: it filters rows by rights,
 * builds tree paths from parent links, appends category rows and numbers indentation levels.
 */
using System;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Collections.Specialized;
using System.Web.Security;
using ValueConverter = Conversion.ValueConverter;

namespace EasyPay.Model
{
    /// <summary>
    /// Holds no state of its own beyond the inherited fields; each call overwrites Hash and the
    /// result fields, so a second call replaces the first call's outcome.
    /// </summary>
    public class M_WF_CompanyDocument : ModelBase, IModel
    {
        public M_WF_CompanyDocument()
        {

        }

        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update; the mode only
        /// reaches the audit record, while MODE alone picks the DAO call.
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
        /// Does nothing unless c is a HybridDictionary whose STATUS is exactly "SAVE", a
        /// case-sensitive match. Each branch sets the success message first and leaves the final
        /// outcome to the ExcMessage check after the chain, which replaces that message on error.
        /// </summary>
        private void Overwrite(object c, Enums.CRUDMode CurrMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    IDao objDAO;
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf1");

                    int returnID = 0;

                    // The TYPE01 insert and update write no audit entry, unlike the TYPE02
                    // branches below.
                    if (ValueConverter.Str(Hash["MODE"]) == "INSERT-DOC-TYPE01")
                    {
                        returnID = objDAO.InsertData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "UPDATE-DOC-TYPE01")
                    {
                        returnID = objDAO.UpdateData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "INSERT-DOC-TYPE02")
                    {
                        returnID = objDAO.InsertData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";

                        // Only the TYPE02 insert hands the new ID back through DataSource, and the
                        // audit reads it back from there as a string, so returnID 57 is logged as
                        // "57".
                        this.DataSource = returnID;

                        // An audit entry is written only when ExcMessage is exactly the empty
                        // string, so a failed insert leaves no audit trace.
                        if (this.ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(Hash["CONTENTUSERNAME"]), ValueConverter.Str(Hash["CONTENTUSERID"]), null, CurrMode, AuditController.AuditTypes.Documents_Manager);
                        }
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "UPDATE-DOC-TYPE02")
                    {
                        returnID = objDAO.UpdateData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";

                        if (this.ExcMessage == string.Empty)
                        {
                            // An update yields no new ID, so the audit is keyed by the ID the
                            // caller put in Hash.
                            AuditController.WriteAudit(ValueConverter.Str(Hash["ID"]), ValueConverter.Str(Hash["CONTENTUSERNAME"]), ValueConverter.Str(Hash["CONTENTUSERID"]), null, CurrMode, AuditController.AuditTypes.Documents_Manager);
                        }
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "INSERT-DOC-NAME-FILE-ATTACHMENT")
                    {
                        returnID = objDAO.InsertData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";

                        if (this.ExcMessage == string.Empty)
                        {
                            // The attachment audit passes the content name, rich-text body and
                            // DOWNLOADPIC value in the places where the document branches pass
                            // user name, user id and null, and it logs under the attachment audit
                            // type.
                            AuditController.WriteAudit(ValueConverter.Str(returnID), ValueConverter.Str(Hash["CONTENTNAME"]), ValueConverter.Str(Hash["CONTENTRICHTEXTBOX"]), ValueConverter.Str(Hash["DOWNLOADPIC"]), CurrMode, AuditController.AuditTypes.Document_Name_File_Attachement);
                        }

                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "INSERT-LINK")
                    {
                        // Link inserts write no audit entry.
                        returnID = objDAO.InsertData(Hash, out this.ExcMessage);
                        this.Message = "Request successfully processed.";

                    }

                    // IsBlank decides the outcome for every branch; if MODE matched none,
                    // ExcMessage keeps its earlier value and the result follows that value.
                    if (ValueConverter.IsBlank(ExcMessage))
                    {
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same type and STATUS gate as Overwrite. Most modes are a straight SelectData
        /// into DataSource, while the personal-details and document-manager modes post-process a
        /// DataSet in memory. Each branch sets Success, and the check at the end turns that into
        /// Error when ExcMessage is not empty.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["STATUS"]) == "SAVE")
                {
                    IDao objDAO;
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf1");

                    if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-NAME-FILE-FORMAT")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-TYPE")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-TYPE-GROUP-RIGHTS")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-TREEVIEW")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-USER-RIGHTS")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-BY-COMPANY-ID")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-DETAILS-PERSONAL")
                    {
                        // Expects at least two tables: table 0 is the lookup list and table 1 the
                        // rights, of which only the first row is used.
                        DataSet dataSetSearch = objDAO.SelectDataSet(Hash, out ExcMessage);

                        DataTable dtbICLookUp = dataSetSearch.Tables[0];
                        DataTable dtbRights = dataSetSearch.Tables[1];

                        // Adds INDENTATION as an int column; DataColumnCollection.Add throws if
                        // table 0 already has a column of that name.
                        DataColumn dc = new DataColumn("INDENTATION", typeof(int));
                        dtbICLookUp.Columns.Add(dc);

                        // With no rights row, CheckApplicability is skipped and the APPLICABLE
                        // filter below works on the values table 0 came with.
                        if (dtbRights.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(dtbICLookUp, dtbRights.Rows[0]);
                        }

                        // ToTable copies only the rows that pass the filter into a new DataTable,
                        // so DataSource holds just the applicable rows.
                        dtbICLookUp.DefaultView.RowFilter = "APPLICABLE = 1";

                        this.DataSource = dtbICLookUp.DefaultView.ToTable();
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-DETAILS-PERSONAL-BY-ID")
                    {

                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-DETAILS-PERSONAL-CONTENT-BY-ID")
                    {

                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-DOCUMENT-MANAGER")
                    {
                        // DataSource is cleared first, so a null DataSet leaves it null rather
                        // than holding a previous result; ResultType still becomes Success in that
                        // case unless ExcMessage is non-empty.
                        DataSource = null;
                        DataSet dataSetALL = objDAO.SelectDataSet(Hash, out ExcMessage);

                        if (dataSetALL != null)
                        {

                            // The table order from the DAO matters: 0 is the document list, 2
                            // supplies parent names for tree paths, 3 holds the category rows
                            // appended at the root, and 4 is read only for public documents as the
                            // rights row.
                            DataTable dtbALLDocumentManager = dataSetALL.Tables[0];
                            DataTable dtbDocumentManagerRights = dataSetALL.Tables[2];
                            DataTable dtbDocCat = dataSetALL.Tables[3];
                            DataTable dtbDocumentExt = dataSetALL.Tables[1];

                            // Public documents always get all access and gain a GROUPCODE column
                            // if it is missing; otherwise all access needs APPPAGE to equal "ALL"
                            // after ToUpper, so "all" also matches.
                            bool hasAllAccess = false;
                            if (ValueConverter.Bool(Hash["PUBLICDOCUMENT"]))
                            {
                                if (!dtbALLDocumentManager.Columns.Contains("GROUPCODE"))
                                {
                                    dtbALLDocumentManager.Columns.Add("GROUPCODE", typeof(System.Boolean));
                                }

                                hasAllAccess = true;
                            }
                            else
                            {
                                hasAllAccess = ValueConverter.Str(Hash["APPPAGE"]).ToUpper() == "ALL";
                            }
               
                            // Only a page other than ALL is filtered by rights and rebuilt as a
                            // tree; with APPPAGE ALL the rows skip filtering, tree paths and
                            // sorting.
                            if (ValueConverter.Str(Hash["APPPAGE"]).ToUpper() != "ALL")
                            {
                                if (ValueConverter.Bool(Hash["PUBLICDOCUMENT"]))
                                {
                                    // Public requests check rights against the first row of table
                                    // 4, and other requests against the first row of
                                    // Users.DtEmployee; either passes null when its table has no
                                    // rows.
                                    UtilityRights.CheckApplicability(dtbALLDocumentManager, dataSetALL.Tables[4].Rows.Count == 0 ? null : dataSetALL.Tables[4].Rows[0]);
                                }
                                else
                                {
                                    UtilityRights.CheckApplicability(dtbALLDocumentManager, Users.DtEmployee.Rows.Count > 0 ? Users.DtEmployee.Rows[0] : null);
                                }
                                // Keeps the rows whose HASACCESS is 1 and copies them into a new
                                // table, so the later edits and child lookups see only accessible
                                // rows.
                                dtbALLDocumentManager.DefaultView.RowFilter = "HASACCESS = 1";
                                dtbALLDocumentManager = dtbALLDocumentManager.DefaultView.ToTable();

                                #region Compute Indentation
                                //COMPUTE TREELEVEL
                                for (int i = 0; i < dtbALLDocumentManager.Rows.Count; i++)
                                {
                                    // The path for each row is built by climbing PARENTID links
                                    // through table 2 and prepending each ancestor's TREENAME and
                                    // the separator, so it runs root-first and leaves out the row
                                    // itself. Example: a row with PARENTID 9, where row 9 has
                                    // TREENAME "Sub" and PARENTID 3, and row 3 has "Root" and a
                                    // PARENTID not found in table 2, gets "Root", TREESPLIT,
                                    // "Sub", TREESPLIT before trimming.
                                    DataRow dr = dtbALLDocumentManager.Rows[i];

                                    string treelevel = string.Empty;
                                    int parentid = ValueConverter.Int(dr["PARENTID"]);

                                    DataRow[] drs = null;
                                    // The walk stops at the first parent ID with no matching row
                                    // in table 2, and the chain must end that way for the loop to
                                    // finish.
                                    while ((drs = dtbDocumentManagerRights.Select("ID = " + parentid)).Length > 0)
                                    {
                                        treelevel = ValueConverter.Str(drs[0]["TREENAME"]) + MyConstants.TREESPLIT + treelevel;
                                        parentid = ValueConverter.Int(drs[0]["PARENTID"]);
                                    }
                                    // Trim strips any '>' and space characters from both ends of
                                    // the built path.
                                    dr["TREENAME"] = treelevel.Trim('>', ' ');
                                    // HASCHILD reflects whether any row left after the HASACCESS
                                    // filter names this row's ID as its PARENTID; children removed
                                    // by the filter do not count.
                                    dr["HASCHILD"] = ValueConverter.Int(dtbALLDocumentManager.Select("PARENTID = " + ValueConverter.Int(dr["ID"])).Length >= 1);

                                    // Folders report HASCHILD 1 even when they have no accessible
                                    // children, and they take VIEWGROUP from MODIFYGROUP.
                                    if (ValueConverter.Bool(dr["ISFOLDER"]))
                                    {
                                        dr["VIEWGROUP"] = dr["MODIFYGROUP"];
                                        dr["HASCHILD"] = 1;
                                    }

                                    // Removes every ➣ character from the path, after the trim has
                                    // run.
                                    dr["TREENAME"] = ValueConverter.Str(dr["TREENAME"]).Replace("➣", "");

                                }
                                // Sorting by path brings siblings next to each other, and the
                                // indentation pass below depends on that because it compares each
                                // row only with the row before it.
                                dtbALLDocumentManager.DefaultView.Sort = "TREENAME";
                                dtbALLDocumentManager = dtbALLDocumentManager.DefaultView.ToTable();
                                #endregion
                            }

                            #region Compute attachment at root
                            // With all access, non-public requests start from an empty list so
                            // that only categories remain, while public requests keep their
                            // document rows and add the categories after them.
                            if (hasAllAccess)
                            {
                                if (!ValueConverter.Bool(Hash["PUBLICDOCUMENT"]))
                                {
                                    dtbALLDocumentManager.Rows.Clear();
                                }

                                if (dtbDocCat != null && dtbDocCat.Rows.Count > 0)
                                {
                                    for (int i = 0; i < dtbDocCat.Rows.Count; i++)
                                    {
                                        // Each category row is copied field by field, with
                                        // PARENTID set to the category's own ID and GROUPCODE set
                                        // to true; its copied INDENTATION is overwritten by the
                                        // pass below.
                                        DataRow drDocument = dtbALLDocumentManager.NewRow();
                                        drDocument["TREENAME"] = dtbDocCat.Rows[i]["TREENAME"];
                                        drDocument["INDENTATION"] = dtbDocCat.Rows[i]["INDENTATION"];
                                        drDocument["MODIFYGROUP"] = dtbDocCat.Rows[i]["MODIFYGROUP"];
                                        drDocument["ISFOLDER"] = dtbDocCat.Rows[i]["ISFOLDER"];
                                        drDocument["NAME"] = dtbDocCat.Rows[i]["NAME"];
                                        drDocument["HASCHILD"] = dtbDocCat.Rows[i]["HASCHILD"];
                                        drDocument["VIEWGROUP"] = dtbDocCat.Rows[i]["VIEWGROUP"];
                                        drDocument["ID"] = dtbDocCat.Rows[i]["ID"];
                                        drDocument["PARENTID"] = dtbDocCat.Rows[i]["ID"];
                                        drDocument["HASATTACHMENT"] = dtbDocCat.Rows[i]["HASATTACHMENT"];
                                        drDocument["GROUPCODE"] = true;
                                        dtbALLDocumentManager.Rows.Add(drDocument);
                                    }
                                }
                            }
                            #endregion

                            #region Compute Indentation
                            // Indentation compares each row with the previous one only: the same
                            // PARENTID copies the previous level, the same TREENAME with a
                            // different PARENTID adds one, and anything else, including the first
                            // row, gets 1. Example: rows (parent 5, "A"), (parent 5, "A"), (parent
                            // 7, "A") and (parent 8, "B") get 1, 1, 2 and 1.
                            for (int i = 0; i < dtbALLDocumentManager.Rows.Count; i++)
                            {
                                DataRow dr = dtbALLDocumentManager.Rows[i];

                                // Clearing first means no value from the DAO or from the category
                                // copy survives this pass.
                                dr["INDENTATION"] = DBNull.Value;

                                if (i > 0)
                                {
                                    if (ValueConverter.Str(dr["PARENTID"]) == ValueConverter.Str(dtbALLDocumentManager.Rows[i - 1]["PARENTID"]))
                                    {
                                        dr["INDENTATION"] = dtbALLDocumentManager.Rows[i - 1]["INDENTATION"];
                                    }
                                    else if (ValueConverter.Str(dr["TREENAME"]) == ValueConverter.Str(dtbALLDocumentManager.Rows[i - 1]["TREENAME"]))
                                    {
                                        dr["INDENTATION"] = ValueConverter.Int(dtbALLDocumentManager.Rows[i - 1]["INDENTATION"]) + 1;

                                    }
                                    else if (ValueConverter.Bool(dr["ISFOLDER"]))
                                    {
                                        dr["INDENTATION"] = 1;

                                    }
                                    else
                                    {
                                        dr["INDENTATION"] = 1;
                                    }
                                }
                                else
                                {
                                    dr["INDENTATION"] = 1;
                                }
                            }
                            #endregion

                            // DataSource receives the final table only when the DataSet was not
                            // null.
                            this.DataSource = dtbALLDocumentManager;
                        }

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-BY-DOCLIB_ID")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-LINK-BY-DOCLIB_ID" || ValueConverter.Str(Hash["MODE"]) == "LOAD-COMPANY-DOCUMENT-BY-COMPANY")
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any non-empty ExcMessage turns the branch's Success into Error with a
                    // generic message, and the error text stays in ExcMessage.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete does not check STATUS; MODE alone picks the DAO and the action, and a MODE
        /// matching no branch sets no result field.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                IDao objDAO = null;

                // Both modes share one DeleteData call, whose return value becomes DataSource, and
                // they differ only in the audit type written afterwards.
                if (ValueConverter.Str(Hash["MODE"]) == "DELETE-FILE-ATTACHEMENT" || ValueConverter.Str(Hash["MODE"]) == "DELETE-DOCUMENT-LIBRARY")
                {
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf1");
                    DataSource = objDAO.DeleteData(Hash, out ExcMessage);
               

                    if (this.ExcMessage != string.Empty)
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = "Record successfully deleted.";
                        this.ResultType = Enums.Result.Success;

                        if (ValueConverter.Str(Hash["MODE"]) == "DELETE-DOCUMENT-LIBRARY")
                        {
                            // The ID goes through Int and then ToString, so the audit key is the
                            // numeric form of Hash ID.
                            int id = ValueConverter.Int(Hash["ID"]);
                            AuditController.WriteAudit(id.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Documents_Manager);
                        }
                        else if (ValueConverter.Str(Hash["MODE"]) == "DELETE-FILE-ATTACHEMENT")
                        {
                            int id = ValueConverter.Int(Hash["ID"]);
                            AuditController.WriteAudit(id.ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Document_Name_File_Attachement);
                        }
                    }

                }

                else if (ValueConverter.Str(Hash["MODE"]) == "DELETE-LINK")
                {
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf1");

                    // A link that is still referenced elsewhere is not deleted; the result is
                    // Alert rather than Error, and the method returns before DeleteData runs.
                    if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                    {
                        this.Message = "Unable to delete due to record already used in other transaction.";
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }


                    // The delete uses a new DAO instance and discards its return value, so only
                    // ExcMessage decides the outcome.
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf1");

                    objDAO.DeleteData(Hash, out ExcMessage);

                    if (this.ExcMessage != string.Empty)
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = "Record successfully deleted.";        
                        this.ResultType = Enums.Result.Success;
                    }
                    return;
                }


                else if (ValueConverter.Str(Hash["MODE"]) == "DELETE-REPEATERDATA")
                {
                    // Repeater data goes through DALWf5, with the same -1 check and the same
                    // PARAMETERTYPE audits as the category model's Delete.
                    objDAO = (IDao)ObjectFactory.CreateObject("DALWf5");

                    DataSource = objDAO.DeleteData(Hash, out ExcMessage);

                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        this.Message = "Error occured while processing. Kindly contact the developer at 8823.";
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        // A DeleteData result of -1 means that subsequent data exist, and it is
                        // reported as Error with its own message.
                        if (ValueConverter.Int(DataSource) == -1)
                        {
                            this.Message = "Subsequent data exist. Unable to delete. Kindly contact the developer at 8823.";
                            this.ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            this.Message = "Record successfully deleted.";
                            this.ResultType = Enums.Result.Success;

                            // PARAMETERTYPE picks at most one audit type, because the four checks
                            // compare the same value against four different strings; any other
                            // type writes no audit.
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
}
