/*
 * Handles organisation mapping requests for the administration module. Each request is a
 * HybridDictionary kept in the inherited Hash, and results are reported through DataSource,
 * Message and ResultType. Save, Create and Update go through CRUD, which inserts or updates
 * through the organisation mapping DAO; the Save selection inserts only when no matching record
 * exists. Load reads either from that DAO or from an Excel file through DAL.XLDataTier, copying
 * Excel errors into ExcMessage so one check covers both. Delete removes a mapping only when
 * CheckRecordExist reports no record.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_RI_OrgMapping : ModelBase,IModel
    {
        #region Constructor
        public M_RI_OrgMapping()
        { }
        #endregion
        #region IModel Members
        void IModel.Save(object c)
        {
            CRUD(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            CRUD(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            CRUD(c, Enums.CRUDMode.Update);
        }
        private object Cloner(object c, bool IsCopyByRef)
        {
            return c;
        }
        private void CRUD(object c, Enums.CRUDMode cr)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.OrganizationModelXML.OrgMapping);
                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.Save)
                    {
                        // The Save selection inserts only when CheckRecordExist is false;
                        // ValueConverter.Bool turns its result into the test.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            Message = Constants.UserMessages.CRUDC_Save;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = Constants.UserMessages.CRUDC_RecordAlreadyExist;
                            ExcMessage = Constants.UserMessages.CRUDC_RecordAlreadyExist;
                            ResultType = Enums.Result.Alert;
                            // The return is required. ExcMessage now holds the already-exists
                            // text, and falling through to the final check would turn this Alert
                            // into an Error.
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SaveSp)
                    {
                        // SaveSp inserts without the existence check that the Save selection
                        // makes.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Save;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SaveSpDetails)
                    {
                        // SaveSpDetails and the three UpdateSpDetails selections make the same
                        // UpdateData call; only the SelectionMethod left in Hash differs between
                        // them.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Save;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSpDetails || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSpDetails1 || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.UpdateSpDetails2)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Constants.UserMessages.CRUDC_Save;
                        ResultType = Enums.Result.Success;
                    }
                    // Unlike Load, a CRUD failure shows the DAO's own text to the user rather than
                    // the generic system error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Collects the Excel reader's error so it can be copied into ExcMessage for the
                // shared check.
                string _xlError = string.Empty;
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.OrganizationModelXML.OrgMapping);

                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectSheetNames)
                    {
                        // Sheet names come from the file at Hash["Filepath"]. The reader's error
                        // is copied into ExcMessage so the check after the branches flags it.
                        DAL.XLDataTier objXL = new DAL.XLDataTier();
                        string _filePath = ValueConverter.Str(Hash["Filepath"]);
                        DataSource = objXL.ExecuteSheetNamesDataTable(_filePath, out _xlError);
                        ExcMessage = _xlError;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.ImportDataExcel)
                    {
                        DAL.XLDataTier objXL = new DAL.XLDataTier();
                        string _filePath = ValueConverter.Str(Hash["Filepath"]);
                        string _sheetName = ValueConverter.Str(Hash["SheetName"]);
                        // Import reads the one sheet named by Hash["SheetName"] from the same file
                        // path; the first argument is passed as null.
                        DataSource = objXL.ExecuteDataTable(null, _filePath, _sheetName, out _xlError);
                        ExcMessage = _xlError;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllDataSet || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllDataSet1 || ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllDataSet2)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAll1)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.SelectAllSp)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any DAO or Excel error replaces Success with the generic system error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.UserMessages.CRUDC_System_Error;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == Constants.Modules.Administation)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ModelFactory.OrganizationModelXML.OrgMapping);
                    if (ValueConverter.Str(Hash["SelectionMethod"]) == Constants.Methods.Delete)
                    {
                        // Deletion happens only when CheckRecordExist is false. Otherwise an Alert
                        // with the CRUDC_RecordAlreadyExist text is returned and nothing is
                        // deleted.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            // Success requires ExcMessage to equal string.Empty exactly; any other
                            // value, including null, is shown as the message.
                            if (ExcMessage == string.Empty)
                            {
                                Message = Constants.UserMessages.CRUDC_Delete;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = Constants.UserMessages.CRUDC_RecordAlreadyExist;
                            ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
