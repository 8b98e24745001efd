/*
 * Dispatches agency record requests, passed in as a HybridDictionary, to a DAO fetched from
 * ObjectFactory under the key "Rcr.M_Rcr_Agency". Each outcome is reported through inherited
 * state: DataSource holds the DAO result, ResultType and Message describe it, and ExcMessage
 * carries any DAO error text. Save, Create and Update all go through DoSave, where the
 * dictionary's CRUD-mode entry picks insert or update. Load selects, and Delete removes a record
 * after a linked-record check. Each entry point first stores the dictionary in Hash and acts only
 * when its action entry equals DML.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using System.Web;

namespace EasyPay.Model
{
    public class M_RCR_Agency : ModelBase, IModel
    {
        public M_RCR_Agency(){}

        /// <summary>
        /// save record
        /// </summary>
        void IModel.Save(object value)
        {
            // Save, Create and Update differ only in the CRUDMode value they hand to DoSave:
            // OverWrite, Save and Update respectively.
            DoSave(value, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// create record
        /// </summary>
        void IModel.Create(object value)
        {
            DoSave(value, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// update record
        /// </summary>
        void IModel.Update(object value)
        {
            DoSave(value, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// fille business entity model
        /// </summary>
        /// <param name="value">domain entity model to perform crud operation</param>
        /// <param name="isUpdateMode">is update mode</param>
        /// <returns></returns>
        private object FillModel(object value, bool isUpdateMode)
        {
            if (value is TblRcrSpecialisation)
            {
                TblRcrSpecialisation model = (TblRcrSpecialisation)value;

                if (isUpdateMode)
                {
                    model.SpecialisationPid = ValueConverter.Int(Hash[clnRcrMasterSpecialisation._SpecialisationPid]);
                }

                model.SpldisplayName = ValueConverter.Str(Hash[clnRcrMasterSpecialisation._SpldisplayName]);
                model.CompanyFid = Users.CompanyID;
                model.MasterSpecialisationFid = null;
            }
            return (value);
        }

        /// <summary>
        /// save record
        /// </summary>
        /// <param name="value">domain entity model to save</param>
        private void DoSave(object value, Enums.CRUDMode crudMode)
        {
            // An argument that is not a HybridDictionary is ignored, leaving DataSource, Message
            // and ResultType as they were.
            if (value is HybridDictionary)
            {
                // Hash is stored first because every following lookup and both DAO calls read from
                // it.
                this.Hash = (HybridDictionary)value;
                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_Agency");
                    
                    // Either of two resolved mode strings leads to an insert.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145663578)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145663437))
                    {
                        DataSource = iDao.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = this.ALERT_ADD_SUCESS;

                        // ResultType is set to Success before this test, so a non-empty ExcMessage
                        // from the DAO then overrides both the success result and the add-success
                        // message.
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {

                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                    // This is tested with a separate if rather than else. Unlike the insert
                    // branch, a successful update sets no Message, so Message keeps its previous
                    // value.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145663049))
                    {
                        this.DataSource = iDao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {

                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                
                }
            }
        }


     


        /// <summary>
        /// load record by critieria
        /// </summary>
        /// <param name="value">passed domain entity model to get domain entity based on criteria</param>
        void IModel.Load(object value)
        {
            // Load follows the same gate as DoSave: a non-dictionary argument or an action other
            // than DML leaves the result state untouched.
            if (value is HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)value;

                this.Hash = hashTable;

                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_Agency");
                    // Four resolved mode strings all run the same SelectData call; any other mode
                    // sets nothing.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145676881)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145676616)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145676793)
                        || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145676453))
                    {
                        this.DataSource = iDao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// delete record by critieria
        /// </summary>
        /// <param name="value">passed domain entity model to get domain entity based on criteria</param>
        void IModel.Delete(object value)
        {
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)value;

                this.Hash = hashTable;

                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    // The entry under this resolved key is overwritten with CRUDMode.Delete before
                    // the DAO is created, so the DAO receives delete mode whatever the caller put
                    // there.
                    Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_Agency");
                    // A record still linked elsewhere blocks the delete: the call reports an Alert
                    // with the linked-record message, copies that message into ExcMessage, and
                    // returns before DeleteData runs.
                    if (iDao.CheckRecordExist(this.Hash, out ExcMessage))
                    {
                        this.Message = this.ALERT_ALLREADY_LINKED_RECORD;
                        ExcMessage = this.ALERT_ALLREADY_LINKED_RECORD;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    int result = 0;


                    result = iDao.DeleteData(this.Hash, out this.ExcMessage);

                    // Only a negative count is treated as failure. A result of zero or more
                    // reports delete success, and ExcMessage is not consulted on this path.
                    if (result < 0)
                    {
                        this.Message = this.EXCEPTION_MESSAGE;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                    this.Message = this.ALERT_DELETE_SUCESS;

                    this.ResultType = Enums.Result.Success;
                    
                }


            }
        }








    }
}
