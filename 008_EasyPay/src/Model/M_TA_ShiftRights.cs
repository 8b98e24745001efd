/*
 * Handles shift-rights requests by passing a HybridDictionary of request values to the DAO created
 * by name as "M_TA_ShiftRightsDAO". Each entry point acts only when the dictionary's FetchAct is
 * "Exc". It then branches on ActType and stores the DAO's result in DataSource and the outcome in
 * Message, ResultType and ExcMessage on this instance. Save, Create and Update all go through
 * BasicSaveFunc, each with its own CRUD mode. Load and Delete call the DAO directly.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_TA_ShiftRights : ModelBase, IModel
    {
        public M_TA_ShiftRights() { }

        #region IModel Members

        /// <summary>
        /// Save passes OverWrite mode, which BasicSaveFunc treats as neither insert nor update, so
        /// no DAO write happens and the result is set to Error.
        /// </summary>
        void IModel.Save(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.Update);
        }

        private object CheckIfValueExist(object pobjBackup, bool blnDelete)
        {
            return pobjBackup;
        }

        /// <summary>
        /// Input that is not a HybridDictionary, or whose FetchAct is not "Exc", leaves every
        /// result field untouched. With ActType "Save", Save mode inserts and Update mode updates,
        /// and the DAO's return value becomes DataSource. For example, Create with ActType "Save"
        /// calls InsertData and reports Success, unless the DAO fills ExcMessage.
        /// </summary>
        private void BasicSaveFunc(object pobjBackup, Enums.CRUDMode peMode)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRightsDAO");
                    if (ValueConverter.Str(Hash["ActType"]) == "Save")
                    {
                        if (peMode == Enums.CRUDMode.Save)
                            this.DataSource = poDao.InsertData(Hash, out this.ExcMessage);
                        else if (peMode == Enums.CRUDMode.Update)
                            this.DataSource = poDao.UpdateData(Hash, out this.ExcMessage);

                        // Only Save and Update reach the DAO here; OverWrite falls to the else
                        // branch and reports Error.
                        if (peMode == Enums.CRUDMode.Save || peMode == Enums.CRUDMode.Update)
                            this.ResultType = Enums.Result.Success;
                        else
                        {
                            this.Message = "File Data not Saved / Upload to Server.";
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                    // A message written through the DAO's out parameter overrides the Success set
                    // above. If no DAO call ran because ActType matched nothing, ExcMessage keeps
                    // whatever value it already held.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "File Data not Saved / Upload to Server.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }

        }

        /// <summary>
        /// "SelRcd" reads through SelectData and "Save" through SelectDataSet. Any other ActType
        /// leaves DataSource unchanged and makes no DAO call.
        /// </summary>
        void IModel.Load(object pobjBackup)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRightsDAO");

                    if (ValueConverter.Str(Hash["ActType"]) == "SelRcd")
                    {
                        this.DataSource = poDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "Save")
                    {
                        this.DataSource = poDao.SelectDataSet(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "File Data not Saved / Upload to Server.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object pobjBackup)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRightsDAO");

                    if (ValueConverter.Str(Hash["ActType"]) == "DelRcd")
                    {
                        // When CheckRecordExist returns true, the record is in use elsewhere, so
                        // it is kept and an Alert is reported instead. On the delete path,
                        // DeleteData overwrites the out message that CheckRecordExist wrote.
                        if (poDao.CheckRecordExist(Hash, out this.ExcMessage) == false)
                        {
                            this.DataSource = poDao.DeleteData(Hash, out this.ExcMessage);
                            // This compares with == against string.Empty, so only an exactly empty
                            // message counts as success.
                            if (this.ExcMessage == string.Empty)
                            {
                                this.Message = "Selected Record have been successfully Deleted.";
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                this.Message = "File Data not Saved / Upload to Server.";
                                this.ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            this.Message = "Selected Record have been Utilize by others.";
                            this.ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "DelRcdSet")
                    {
                        this.DataSource = poDao.DeleteData(Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = "Selected Record have been successfully Deleted.";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = "File Data not Saved / Upload to Server.";
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
