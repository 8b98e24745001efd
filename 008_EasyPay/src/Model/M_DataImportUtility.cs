/*
 * Serves a data-import screen through the IModel calls, each taking a HybridDictionary whose
 * "Decide" and "Action" entries choose the work and whose other entries carry the parameters. Load
 * reads Excel sheet names, column names, data and schema through DAL.XLDataTier, runs existence
 * checks and lookups through the DAO created as "M_DataImportTier", and builds small tables in
 * memory. Create, Save and Update pass a mode to DoPersist, which runs bulk inserts through the
 * same DAO. Results come back through the shared Hash, DataSource, Message, ExcMessage and
 * ResultType members rather than return values, so a caller reads them after the call. An argument
 * that is not a HybridDictionary, or whose Decide is not WSE_TRANSACTIONS, sets no result.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Core;
using EasyPay.Model.DAO;

using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_DataImportUtility: ModelBase, IModel
    {
        public M_DataImportUtility()
        {
            
        }

        /// <summary>
        /// Save passes OverWrite mode; DoPersist uses the mode only to choose the success message,
        /// so a successful Save reports MSG_PAYENCRMODIFY.
        /// </summary>
        void IModel.Save(object c)
        {
            this.DoPersist(c, Enums.CRUDMode.OverWrite);
        }


        /// <summary>
        /// Create is the only entry that passes Save mode, and so the only one that yields
        /// MSG_PAYENCRNEW on success.
        /// </summary>
        void IModel.Create(object c)
        {
            this.DoPersist(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.DoPersist(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged and ignores p.
        /// </summary>
        private object Map(object c, bool p)
        {
            return c;
        }

        /// <summary>
        /// Each insert action is tested with its own if, and each matching branch creates a DAO,
        /// calls InsertData and treats an empty out message as success. ExcMessage is not cleared
        /// on entry, so text left by an earlier call on the same object still reaches the closing
        /// check.
        /// </summary>
        private void DoPersist(object c, Enums.CRUDMode pMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_TRANSACTIONS)
                {
                    // Mes collects InsertData's error text; string.Empty means the insert
                    // succeeded.
                    string Mes = string.Empty;
                    if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_BulkInsertAllRedFlagLeaves)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        idao.InsertData(Hash, out Mes);
                        if (Mes == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                            // Example: Create passes Save and shows MSG_PAYENCRNEW; Save
                            // (OverWrite) and Update both show MSG_PAYENCRMODIFY.
                            this.Message = pMode == Enums.CRUDMode.Save ? Messages.MSG_PAYENCRNEW : Messages.MSG_PAYENCRMODIFY;
                            this.ExcMessage = string.Empty;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            this.Message = Messages.MSG_PAYENCRTRNERR;
                            // Because the error text is copied into ExcMessage, the closing check
                            // later replaces this Message with MSG_COMMONERROR and keeps the Error
                            // result.
                            this.ExcMessage = Mes;
                        }
                    }
                    if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_BulkInsertAllBirthday)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        // Birthday inserts first ask the DAO whether matching records exist; any
                        // error text from that check also goes into ExcMessage.
                        if (idao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            this.Message = Messages.MSG_BIRTHDAYEXIST;
                            this.ExcMessage = Messages.MSG_BIRTHDAYEXIST;
                            this.ResultType = Enums.Result.Alert;
                            // Returning here skips both the insert and the closing ExcMessage
                            // check, so the Alert result and MSG_BIRTHDAYEXIST reach the caller as
                            // set.
                            return;
                        }

                        idao.InsertData(Hash, out Mes);
                        if (Mes == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                            this.Message = pMode == Enums.CRUDMode.Save ? Messages.MSG_PAYENCRNEW : Messages.MSG_PAYENCRMODIFY;
                            this.ExcMessage = string.Empty;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            this.Message = Messages.MSG_PAYENCRTRNERR;
                            this.ExcMessage = Mes;
                        }
                    }

                    // Repeat-birthday inserts go straight to InsertData with no existence check,
                    // unlike the all-birthday branch above.
                    if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_BulkInsertRepeatBirthday)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        idao.InsertData(Hash, out Mes);
                        if (Mes == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                            this.Message = pMode == Enums.CRUDMode.Save ? Messages.MSG_PAYENCRNEW : Messages.MSG_PAYENCRMODIFY;
                            this.ExcMessage = string.Empty;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            this.Message = Messages.MSG_PAYENCRTRNERR;
                            this.ExcMessage = Mes;
                        }
                    }
                    // Runs after whichever branch matched, and also when none did. Any text in
                    // ExcMessage, including text written by a CheckRecordExist call that returned
                    // false, turns the result into Error with the generic message.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Messages.MSG_COMMONERROR;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        /// <summary>
        /// Dispatches on Action through one if/else-if chain, so at most one branch runs. Most
        /// branches create a DAO by name and put its SelectData or SelectDataSet result in
        /// DataSource. Each branch sets Success before the closing ExcMessage check can turn it
        /// into Error.
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                string excMes = string.Empty;
                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_TRANSACTIONS)
                {
                    if (ValueConverter.Str(Hash["Action"]) == Constants.DataImport.GetExcelWorkSheetNames)
                    {
                        DAL.XLDataTier objXL = new DAL.XLDataTier();
                        string filepath = ValueConverter.Str(Hash["FilePath"]);
                        // The error text goes into ExcMessage, so the closing check reports Error
                        // when reading the sheet names fails.
                        this.DataSource = objXL.ExecuteSheetNamesDataTable(filepath, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.DataImport.GetColumnName)
                    {
                        // ColumnNames returns no error text, so ExcMessage keeps whatever value it
                        // already had when the closing check reads it.
                        DAL.XLDataTier objXL = new DAL.XLDataTier();
                        string filepath = ValueConverter.Str(Hash["FilePath"]);
                        string sheetname = ValueConverter.Str(Hash["SheetName"]);
                        this.DataSource = objXL.ColumnNames(filepath, sheetname);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.DataImport.GetExecuteDataTable)
                    {
                        DAL.XLDataTier objXL = new DAL.XLDataTier();
                        string filepath = ValueConverter.Str(Hash["FilePath"]);
                        string sheetname = ValueConverter.Str(Hash["SheetName"]);
                        // SelectedColumns is passed on as a plain object, without the string
                        // conversion the other parameters get.
                        object selectedColumns = Hash["SelectedColumns"];
                        // As in the sheet-name and schema branches, errors here go into
                        // ExcMessage and so can turn the result into Error.
                        this.DataSource = objXL.ExecuteDataTable(selectedColumns, filepath, sheetname, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.DataImport.GetExecuteSchemaTable)
                    {
                        DAL.XLDataTier objXL = new DAL.XLDataTier();
                        string filepath = ValueConverter.Str(Hash["FilePath"]);
                        string sheetname = ValueConverter.Str(Hash["SheetName"]);
                        object selectedColumns = Hash["SelectedColumns"];
                        // Errors land in ExcMessage, as in the sheet-name branch, and so can
                        // turn the result into Error.
                        this.DataSource = objXL.ExecuteSchemaDataTable(selectedColumns, filepath, sheetname, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckRedFlagLeaveExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckCompOffPeriodExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckDOJPeriodExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckGoalCardNameExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckMedicalRembrsmntRenewal) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckWorkPermitTransExist) ||
                             (ValueConverter.Str(Hash["Action"]) ==
                              Constants.USP_PAYROLL_CheckMedicalRembrsmntWiseRenewalExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckFeedbackCardNameExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckRPCardNameExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckTrnPrgExist) ||
                             (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckSpecialPayExist))
                    {
                        // All eleven check actions in the condition share this one call; the whole
                        // dictionary, Action included, is passed to the DAO.
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) ==
                              Constants.USP_PAYROLL_CheckEmpWorkExcuseTimeExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                     else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckRecEmpExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        // This branch uses SelectDataSet rather than SelectData, as a few branches
                        // below do, so callers must expect that call's result in DataSource.
                        this.DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_GET_DataImportTableMappingDefinition)
                    {
                        // Read from DataImportTableDefinitionStore with no DAO and no out message,
                        // so ExcMessage is left as it was.
                        this.DataSource = DataImportTableDefinitionStore.GetMappingFieldNullGrid(Hash);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_GetAuditPay)
                    {
                        string strComId = ValueConverter.Str(Hash["CompanyIdt"]);
                        
                        // CompanyIdt holds values separated by the pipe character, and each piece
                        // becomes one row. Example: "3|5|7" gives rows "3", "5" and "7", while an
                        // empty entry still yields one row holding an empty string.
                        string[] strlevel1 = strComId.Split(Constants.Intconstants.STR_PIPE_SYMBOL_CHAR);
                        DataTable dt = new DataTable();
                        // The single column is named from fldpname and made the primary key, so a
                        // repeated value such as "3|3" makes Rows.Add throw a ConstraintException.
                        DataColumn dc = new DataColumn(ValueConverter.Str(Hash["fldpname"]), typeof(string));
                        dt.Columns.Add(dc);
                        DataColumn[] keys = new DataColumn[] { dc };
                        dt.PrimaryKey = keys;
                        for (int i = 0; i < strlevel1.Length; i++)
                        {
                            DataRow dr = dt.NewRow();
                            dr[0] = strlevel1[i];
                            dt.Rows.Add(dr);
                        }
                        this.DataSource = dt;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_BulkInsertRecEmp)
                    {
                        // This branch uses the DAO registered as "M_IDDOCTEMPLATE", not the
                        // data-import one.
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_IDDOCTEMPLATE");
                        int result = ValueConverter.Int(idao.SelectObject(Hash, out ExcMessage));
                        // DataSource becomes a bool: true when the returned number is at least
                        // Users.EmployeeCount. Example: 50 against an EmployeeCount of 50 gives
                        // true, and 49 gives false.
                        if (result >= Users.EmployeeCount)
                        {
                            this.DataSource = true;
                        }
                        else
                        {
                            this.DataSource = false;
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckRPPlanNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckFeedbackPlanNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckTrnVnueExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == TableName.TRAININGPROGRAMCALENDER)
                    {
                        // Here Action is compared with a table-name constant,
                        // TableName.TRAININGPROGRAMCALENDER, rather than a procedure constant.
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckTrainingCourseCodeExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckRPChildCardNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckRPChildParentPlanNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckFBQuesAnsNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckTrainingHistorySetupExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckSalTypExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckBnkSchCdExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckCalenderNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckLeaveYearNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckLeaveCodeExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.USP_PAYROLL_CheckLeaveLongNameExist)
                    {
                        IDao idao = (IDao)ObjectFactory.CreateObject("M_DataImportTier");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
  
                    // Also runs when no Action matched, so text left in ExcMessage by an earlier
                    // call still produces Error with MSG_COMMONERROR.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Messages.MSG_COMMONERROR;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        /// <summary>
        /// Delete only stores the dictionary in Hash; it calls no DAO and sets no result.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
            }
        }
    }
    
}
