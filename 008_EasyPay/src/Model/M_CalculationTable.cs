/*
 * Saves, loads and deletes calculation tables. A HybridDictionary of criteria drives every call,
 * and its "mode" and "dataMode" keys pick the branch. Save, Create and Update all go to one
 * private Save that receives a CRUD mode. In "Draft" mode, Save binds a TblCt entity from the
 * dictionary and writes it through the current NHibernate session. In "CreateCalculationTable"
 * mode it either checks the CTDetails table in CTDataStore and then passes the dictionary to a
 * DAO, or imports or exports that table as XML. Load and Delete read or edit the same CTDataStore
 * tables or call DAOs, and every path reports through the inherited Message, ExcMessage,
 * ResultType and DataSource members instead of return values.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using EasyPayDomain;
using System.Data;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_CalculationTable : ModelBase, IModel
    {
        public M_CalculationTable()
        {
            
        }

        #region IModel Members

        /// <summary>
        /// The interface Save becomes OverWrite, which the Draft branch turns into
        /// session.SaveOrUpdate. Create becomes Save, an insert, and Update becomes Update, an
        /// update keyed by CtPid.
        /// </summary>
        void IModel.Save(object CriteriaCollections)
        {
            Save(CriteriaCollections, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object CriteriaCollections)
        {
            Save(CriteriaCollections, Enums.CRUDMode.Save);
        }

        void IModel.Update(object CriteriaCollections)
        {
            Save(CriteriaCollections, Enums.CRUDMode.Update);
        }

        #endregion

        /// <summary>
        /// Create Object with field list from HybridDictionary 
        /// </summary>
        private object DataObjectBinder(object DataRecord, bool IsNew)
        {
            // Any record that is not a TblCt is returned untouched. This method reads Hash, so
            // Save must assign Hash before it calls this method.
            if (DataRecord is TblCt)
            {
                TblCt Item = (TblCt)DataRecord;
                if (IsNew)
                {
                    // Only a new record takes its primary key from "pkId". The name comes from
                    // "identifiedCode" on every call. The company id comes from the Users context,
                    // not from the dictionary.
                    Item.CtPid = ValueConverter.Int(Hash["pkId"]);
                }

                Item.Ctname = ValueConverter.Str(Hash["identifiedCode"]);
                Item.CompanyFid = Users.CompanyID;
            }
            return DataRecord;
        }

        #region Save Routine

        /// <summary>
        /// Input that is not a HybridDictionary is ignored, and no result member is set. The
        /// "Draft" and "CreateCalculationTable" checks are separate ifs, but one "mode" value can
        /// match only one of them.
        /// </summary>
        private void Save(object CriteriaCollections, Enums.CRUDMode eMode)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "Draft")
                {
                    // The entity is always bound as new, so CtPid always comes from "pkId". The
                    // Update branch below depends on that value to find the existing row.
                    TblCt EntityItem = (TblCt)DataObjectBinder(new TblCt(), true);

                    NHibernate.ISession session = EasyPay.Model.NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction trx = null;
                    try
                    {
                        trx = session.BeginTransaction();
                        // Whichever of the three calls runs, it runs inside one transaction, and
                        // that transaction is committed only after the call returns without
                        // throwing.
                        if (eMode == Enums.CRUDMode.Save)
                        {
                            session.Save(EntityItem);
                        }
                        else if (eMode == Enums.CRUDMode.Update)
                        {
                            session.Update(EntityItem, EntityItem.CtPid);
                        }

                        if (eMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(EntityItem);
                        }
                        trx.Commit();

                        // OverWrite and Update both report DataUpdateSuccess. Only Save reports
                        // DataSaveSuccess.
                        Message = eMode == Enums.CRUDMode.Save ? "DataSaveSuccess." : "DataUpdateSuccess.";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        // The rollback discards the uncommitted write. ExcMessage keeps the
                        // exception text, then AppManager.NewLine, then the inner exception's
                        // message when there is one.
                        trx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "DataLoadingError.";
                        ExcMessage = exc.Message + AppManager.NewLine
                          + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                    }
                }

                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    #region CreateCalculationTable

                    // When DesignMode is true, the edited table is checked and persisted. When it
                    // is false, the method goes to the XML import or export branch instead.
                    if (ValueConverter.Bool(Hash["DesignMode"]))
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject("DAO_Mysql");

                        // The CRUD mode enum replaces the "mode" string in the caller's
                        // dictionary. Nothing later in this method reads "mode" again, so this
                        // change reaches only Dao.UpdateData and whatever the caller does with the
                        // dictionary afterwards.
                        Hash["mode"] = eMode;
                        // The checks work on a copy, so the formula rewriting done by
                        // RebuildFormulaes never touches the stored CTDetails table.
                        DataTable dt = CTDataStore.GetDataStore().Tables["CTDetails"].Copy();
                        CalculationOrder.RebuildFormulaes(dt, null, Enums.ProcessMode.CalculationOrder, -1);
                        // This is a COM VBScript engine. Marshal.ReleaseComObject releases it
                        // after both checks have finished.
                        MSScriptControl.ScriptControl sc = new MSScriptControl.ScriptControlClass();

                        // To Check if any Syntax Error is there in the formula
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Each formula gets the prefix "Rule ", and ReplaceUnknownTypes
                            // substitutes a fixed date string into it. The result is added as
                            // "response=..." and then evaluated. A script error adds a line to
                            // ExcMessage, keyed by ctitemPid, so every row is checked instead of
                            // stopping at the first bad formula.
                            string text = "Rule " + ValueConverter.Str(dt.Rows[i]["ctFormula"]);
                            if (!ValueConverter.IsBlank(text))
                            {
                                text = EvaluateFormula.ReplaceUnknownTypes(text, "29/02/1992");
                                sc.Language = "VBScript";

                                try
                                {
                                    sc.AddCode("response=" + text + ";");
                                    sc.Eval("response");
                                }
                                catch (Exception exc)
                                {
                                    ExcMessage = ExcMessage + ValueConverter.Str(dt.Rows[i]["ctitemPid"])
                                      + " : " + exc.Message + "\r\n";
                                }
                            }
                        }

                        #region SelfReference Checking

                        // This second copy gets an extra "copy" column. For each item, it gathers
                        // the ids of the other items whose rules mention that item.
                        DataTable dtSelfRf = CTDataStore.GetDataStore().Tables["CTDetails"].Copy();
                        dtSelfRf.Columns.Add("copy", typeof(string));

                        string strReferenceItems = string.Empty, strNoReferenceItems = string.Empty;
                        // dRows holds every item with a nonzero ctitemPid. RefLookup holds every
                        // item with a non-empty ctCode. Both lists are sorted by CreatedDt.
                        DataRow[] dRows = dtSelfRf.Select("ctitemPid <> 0", "CreatedDt");
                        DataRow[] RefLookup = dtSelfRf.Select("ctCode <> ''", "CreatedDt");                        

                        // This loop builds two token strings, one for items whose iTaxPropN is
                        // "Reference" and one for all the rest. For example, item 5 marked
                        // Reference and item 7 not marked give "@5@" and "@7@".
                        for (int i = 0; i < RefLookup.Length; i++)
                        {
                            if (RefLookup[i]["iTaxPropN"].ToString() == "Reference")
                            {
                                strReferenceItems = strReferenceItems + "@" + RefLookup[i]["ctitemPid"].ToString() + "@";
                            }
                            else
                            {
                                strNoReferenceItems = strNoReferenceItems + "@" + RefLookup[i]["ctitemPid"].ToString() + "@";
                            }
                        }

                        // For each item i, the loop scans the rule of every other item j. After
                        // the projection keywords are expanded, j is appended to i's copy column
                        // whenever j's rule contains @i@. As a result, copy lists the items that
                        // depend on i.
                        for (int i = 0; i < dRows.Length; i++)
                        {
                            string orgCode = "@" + dRows[i]["ctitemPid"].ToString() + "@";
                            for (int j = 0; j < dRows.Length; j++)
                            {
                                if (i != j)
                                {
                                    string ss = dRows[j]["ctRule"].ToString();
                                    // The order of these replacements matters. The longer Sal/Des
                                    // and underscore forms are replaced before plain "Projection".
                                    // Otherwise "SalProjection_" would be caught by the
                                    // "Projection_" replacement and leave a stray "Sal".
                                    // SalProjection expands to the Reference list, then "::", then
                                    // the other list.
                                    ss = ss.Replace("SalProjection_", strReferenceItems + "::" + strNoReferenceItems);
                                    ss = ss.Replace("DesProjection_", strNoReferenceItems);
                                    ss = ss.Replace("Projection_", strReferenceItems);

                                    ss = ss.Replace("SalProjection", strReferenceItems + "::" + strNoReferenceItems);
                                    ss = ss.Replace("DesProjection", strNoReferenceItems);
                                    ss = ss.Replace("Projection", strReferenceItems);
                            
                                    if (ss.Contains(orgCode))
                                    {
                                        dRows[i]["copy"] = dRows[i]["copy"] + "@" + dRows[j]["ctitemPid"].ToString() + "@";
                                    }
                                }
                            }
                        }

                        // This second pass expands item i's own rule in the same way. It then
                        // checks whether that rule mentions any item listed in i's copy column.
                        // For example, if 7 uses @5@, then 5's copy holds @7@, and if 5's rule
                        // also uses @7@, then item 5 is reported as self-referencing 7.
                        for (int i = 0; i < dRows.Length; i++)
                        {
                            string origS = dRows[i]["copy"].ToString();
                            string ss = dRows[i]["ctRule"].ToString();
                            ss = ss.Replace("SalProjection_", strReferenceItems + "::" + strNoReferenceItems);
                            ss = ss.Replace("DesProjection_", strNoReferenceItems);
                            ss = ss.Replace("Projection_", strReferenceItems);
                            
                            ss = ss.Replace("SalProjection", strReferenceItems + "::" + strNoReferenceItems);
                            ss = ss.Replace("DesProjection", strNoReferenceItems);
                            ss = ss.Replace("Projection", strReferenceItems);

                            if (origS != string.Empty || origS != null)
                            {
                                // Splitting on '@' with RemoveEmptyEntries turns "@7@@9@" into "7"
                                // and "9".
                                string[] sArray = origS.Split("@".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                for (int k = 0; k < sArray.Length; k++)
                                {
                                    if (ss.Contains("@" + sArray[k] + "@"))
                                    {
                                        ExcMessage = ExcMessage + "Error In Item : "
                                                     + dRows[i]["ctitemPid"].ToString() + " Self Referencing : "
                                                     + sArray[k] + " Error.";                                       
                                    }
                                }
                            }
                        }

                        #endregion

                        Marshal.ReleaseComObject(sc);
                        // Any message gathered by the syntax check or the reference scan blocks
                        // the save. The method then returns Alert with all the collected text.
                        if (ExcMessage != string.Empty)
                        {
                            Message = "SelfReference Error : " + ExcMessage;
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            // UpdateData returns the saved key. A positive key means success, -99
                            // means a duplicate, and any other value means the save failed.
                            int savedPid = Dao.UpdateData(Hash, out ExcMessage);
                            if (savedPid > 0)
                            {
                                // The audit record is keyed by the returned id. It also records
                                // the code, transactionPid and CRUD mode from the dictionary.
                                AuditController.WriteAudit(savedPid.ToString(),
                                                           ValueConverter.Str(Hash["identifiedCode"]),
                                                           ValueConverter.Str(Hash["transactionPid"]),
                                                           null,
                                                           eMode,
                                                           AuditController.AuditTypes.Salary_Calculation_Table);
                                DataSource = savedPid;
                                Message = "SavedSuccessfully.";
                                ExcMessage = string.Empty;
                                ResultType = Enums.Result.Success;
                                // The new key is written back into the caller's dictionary, so the
                                // caller can read it under "ctPid" after the call returns.
                                Hash["ctPid"] = savedPid;
                            }
                            else if (savedPid == -99)
                            {
                                ExcMessage = Message = "Duplicate Entry Cannot insert new record.";
                                ResultType = Enums.Result.Alert;
                            }
                            else
                            {
                                Message = "SaveFailure.";
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                    #endregion CreateCalculationTable
                    else
                    {
                        #region CSV Import Routine

                        // Import reads the file with DataTable.ReadXml and appends matching rows
                        // straight to the live CTDetails table. When "filename" is empty, nothing
                        // happens and no result is set.
                        if (ValueConverter.Str(Hash["dataMode"]) == "Import")
                        {
                            if (!ValueConverter.IsEmpty(Hash["filename"]))
                            {
                                try
                                {
                                    DataTable dsTransPosting = new DataTable();
                                    dsTransPosting.ReadXml(ValueConverter.Str(Hash["filename"]));
                                    DataTable dtCTDetails = CTDataStore.GetDataStore().Tables["CTDetails"];
                                    for (int i = 0; i < dsTransPosting.Rows.Count; i++)
                                    {
                                        DataRow drTransPosting = dsTransPosting.Rows[i];

                                        // A row is added only when its tableName is an applicable
                                        // salary head and CTItemExists does not find its ctCode in
                                        // the store.
                                        if (EasyPay.Core.AppResources.IsApplicableSalaryHead(ValueConverter.Str(drTransPosting["tableName"]))
                                            && !CTDataStore.CTItemExists(ValueConverter.Str(drTransPosting["ctCode"])))
                                        {
                                            DataRow drNew = dtCTDetails.NewRow();
                                            // Only non-empty values in columns that also exist in
                                            // CTDetails are copied. Every other column of the new
                                            // row keeps its default.
                                            for (int j = 0; j < dsTransPosting.Columns.Count; j++)
                                            {
                                                if (!ValueConverter.IsEmpty(drTransPosting[j]))
                                                {
                                                    if (dtCTDetails.Columns.Contains(dsTransPosting.Columns[j].ColumnName))
                                                    {
                                                        drNew[dsTransPosting.Columns[j].ColumnName] = drTransPosting[j];
                                                    }
                                                }
                                            }
                                            dtCTDetails.Rows.Add(drNew);
                                        }
                                    }
                                    // If an exception occurs partway through, the rows added
                                    // before it stay in CTDetails, because they went straight into
                                    // the live table.
                                    Message = "CSV file Imported Successfully.";
                                    ExcMessage = string.Empty;
                                    ResultType = Enums.Result.Success;
                                }
                                catch (Exception exc)
                                {
                                    Message = "Error at importing CSV file.";
                                    ExcMessage = exc.Message;
                                    ResultType = Enums.Result.Error;
                                }                                
                            }
                        }
                        else if (ValueConverter.Str(Hash["dataMode"]) == "Export")
                        {
                            // Export writes the live table together with its inline schema, so
                            // ReadXml can rebuild the columns from that schema when the file is
                            // read back. This branch sets no Message.
                            DataTable dt = CTDataStore.GetDataStore().Tables["CTDetails"];
                            dt.WriteXml(ValueConverter.Str(Hash["filename"]), System.Data.XmlWriteMode.WriteSchema, true);
                            
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                        }

                        #endregion
                    }
                }
            }
        }
        #endregion
        #region Load

        /// <summary>
        /// Only the "CreateCalculationTable" mode is handled. An unknown dataMode sets no
        /// DataSource, and the check at the end of the method then looks at whatever ExcMessage
        /// already holds.
        /// </summary>
        void IModel.Load(object CriteriaCollections)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                this.Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    if (ValueConverter.Str(Hash["dataMode"]) == "GetRuleValue")
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject("DAO_Mysql");

                        this.DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;                        
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "PopulateVirtual")
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject("DAO_Mysql");

                        this.DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "CopyTable")
                    {
                        DataTable dtCalculationTable = CTDataStore.CloneTable(CTDataStore.GetDataStore().Tables["CTDetails"]);
                        // Single quotes in FromItem are doubled, so the value stays one quoted
                        // string literal in the RowFilter. ToTable then copies only the filtered
                        // rows into a new table.
                        dtCalculationTable.DefaultView.RowFilter = "Ctitempid >= '" + ValueConverter.Str(Hash["FromItem"]).Replace("'", "''") + "'";

                        DataSource = dtCalculationTable.DefaultView.ToTable();
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "GetCalculationTableId")
                    {
                        // CreateDataStore loads the store for the requested index first. The
                        // CalculationTable is then filtered to that Ctpid, after the id has been
                        // converted to an int. DataSource becomes the matching ctname, or an empty
                        // string when no row matches.
                        CTDataStore.CreateDataStore(ValueConverter.Int(Hash["CalculationtableIndex"]));
                        DataTable dtCalculationTable = CTDataStore.CloneTable(CTDataStore.GetDataStore().Tables["CalculationTable"]);
                        dtCalculationTable.DefaultView.RowFilter = "Ctpid=" + ValueConverter.Int(Hash["CalculationtableIndex"]);

                        dtCalculationTable = dtCalculationTable.DefaultView.ToTable();
                        DataSource = dtCalculationTable.Rows.Count > 0 ? ValueConverter.Str(dtCalculationTable.Rows[0]["ctname"]) : string.Empty;

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "SelectDataSet")
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject("DAO_CalculationTable");
                        DataSource = Dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any DAO error text turns the result into Error, overriding the Success set
                    // above.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "DataLoadingError.";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region Delete

        void IModel.Delete(object CriteriaCollections)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                this.Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    // When "all" is true, the whole store is emptied and the method returns
                    // without setting Message or ResultType.
                    if (ValueConverter.Bool(Hash["all"]))
                    {
                        CTDataStore.Clear();
                        return;
                    }
                    
                    if (ValueConverter.Str(Hash["dataMode"]) == "DeleteDetailItem")
                    {
                        // Get the DataRow
                        DataRow dtRow = CTDataStore.GetCTDetailItem(ValueConverter.Str(Hash["SeqNo"]));

                        // Whether Item is in a formula for other item.
                        if (CTDataStore.IsInFormula(dtRow))
                        {
                            Message = "This Item is used as a Rule for other items.";
                            ExcMessage = "This Item is used as a Rule for other items.";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            // A row added in this session and never loaded from storage is removed
                            // directly, and no database dependency check runs.
                            if (dtRow.RowState == DataRowState.Added)
                            {
                                CTDataStore.GetDataStore().Tables["CTDetails"].Rows.Remove(dtRow);

                                Message = "DataDeleteSuccess.";
                                ExcMessage = string.Empty;
                                ResultType = Enums.Result.Success;
                                return;
                            }
                            
                            IDao Dao = (IDao)ObjectFactory.CreateObject("DAO_Mysql");
                            
                            // A row that came from storage is first checked against the database
                            // by its ctCode. Removing it here changes only the in-memory CTDetails
                            // table.
                            Hash["itemCode"] = ValueConverter.Str(dtRow["ctCode"]);
                            if (Dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "DependencyExists.";
                                ExcMessage = "DependencyExists.";
                                ResultType = Enums.Result.Error;
                                return;
                            }

                            CTDataStore.GetDataStore().Tables["CTDetails"].Rows.Remove(dtRow);

                            Message = "DataDeleteSuccess.";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            return;                           
                        }
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "DeleteHeaderItem")
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject("DAO_Mysql");
                        
                        // A header delete first checks dependencies and returns Alert when any
                        // exist. Otherwise it deletes through the DAO, where a negative row count
                        // means Error, and any other count means Success followed by an audit
                        // entry keyed by "pkId".
                        if (Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "CheckDependency.";
                            ExcMessage = "CheckDependency.";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        int intRowsAffectedCount = 0;

                        intRowsAffectedCount = Dao.DeleteData(Hash, out ExcMessage);

                        if (intRowsAffectedCount < 0)
                        {
                            Message = "DataLoadingError.";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        Message = "DataDeleteSuccess.";
                        ResultType = Enums.Result.Success;

                        AuditController.WriteAudit(ValueConverter.Int(Hash["pkId"]).ToString(),
                                                   string.Empty,
                                                   string.Empty,
                                                   null,
                                                   Enums.CRUDMode.Delete,
                                                   AuditController.AuditTypes.Salary_Calculation_Table);
                    }
                }
            }
        }
        #endregion
    }
}
