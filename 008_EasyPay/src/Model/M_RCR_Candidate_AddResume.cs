/*
 * Routes resume-entry requests for raw candidates to the DAO registered as
 * "Rcr.M_Rcr_RawCandidateAddResume". It passes the request dictionary straight through and records
 * the outcome in DataSource, ResultType, Message and ExcMessage. DoSave picks insert or update
 * from the dictionary's CRUD-mode entry. Load returns either a plain selection or, for XML_SELECT,
 * a DataSet. Delete handles only DELETE_SPEC_AND_LANG. Each entry point acts only when the
 * dictionary's action entry equals DML.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using System.Web;
using System.Web.UI.WebControls;
using System.IO;
using System.Drawing.Imaging;
namespace EasyPay.Model
{
    public class M_RCR_Candidate_AddResume : ModelBase, IModel
    {
        public M_RCR_Candidate_AddResume() { }

        #region save , update and create records
        /// <summary>
        /// save record
        /// </summary>
        void IModel.Save(object value)
        {
            // The DAO call that runs is chosen from the dictionary's own CRUD-mode entry, not from
            // the CRUDMode passed to DoSave here.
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
        /// save record
        /// </summary>
        /// <param name="value">domain entity model to save</param>
        private void DoSave(object value, Enums.CRUDMode crudMode)
        {
            // A non-dictionary argument is ignored and leaves the previous result state in place;
            // Hash is set before the action check so the DAO reads the same dictionary.
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)value;
                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_RawCandidateAddResume");
                    // Insert mode sets ResultType but no Message on success. A non-empty
                    // ExcMessage switches the result to Error with the generic exception message.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145658124))
                    {
                      
                        this.DataSource = iDao.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                      
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                    // Either a resolved update mode or UPDATE_CV runs UpdateData and reports the
                    // update-success message, unless the DAO returned error text.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145661363) 
                        || ValueConverter.Str(Hash[this._CRUDMode]) == this.UPDATE_CV)
                    {
                       

                        this.DataSource = iDao.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = this.ALERT_UPDATE_SUCCESS;

                      
                        ValueConverter.IsEmpty(this.ExcMessage);
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                           

                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                        
                    }

                
                }
            }
        }
        #endregion


        #region load records   
        /// <summary>
        /// load record by critieria
        /// </summary>
        /// <param name="value">passed domain entity model to get domain entity based on criteria</param>
        void IModel.Load(object value)
        {
            // Load uses the same gate: only a HybridDictionary whose action entry equals DML
            // reaches the DAO.
            if (value is HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)value;

                this.Hash = hashTable;

                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_RawCandidateAddResume");
                    // Eight resolved mode strings share the SelectData path, and its result object
                    // goes to DataSource unchanged.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(143675005)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145657234)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145656875)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145657087)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145656962)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145656649)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(144388249)
                         || ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(145656786))
                    {
                        this.DataSource = iDao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = this.EXCEPTION_MESSAGE;
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                    // XML_SELECT calls SelectDataSet instead, so DataSource holds a DataSet. Error
                    // handling is the same as for the plain select.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == this.XML_SELECT)
                    {
                        this.DataSource = iDao.SelectDataSet(this.Hash, out this.ExcMessage);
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
        #endregion

        #region delete records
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

                    // The entry under this resolved key is set to CRUDMode.Delete before the DAO
                    // is created, so DeleteData receives delete mode whatever the caller supplied.
                    Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Delete;
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rcr.M_Rcr_RawCandidateAddResume");

                    // Only DELETE_SPEC_AND_LANG deletes anything. It has no linked-record check
                    // and sets no success Message; only DataSource and ResultType are set, unless
                    // ExcMessage reports an error.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == this.DELETE_SPEC_AND_LANG)
                    {

                        this.DataSource = iDao.DeleteData(this.Hash, out this.ExcMessage);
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

        #endregion

    }
}
