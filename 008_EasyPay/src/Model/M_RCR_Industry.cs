/*
 * Runs create, update, overwrite, load and delete requests for industry records, each passed in as
 * a HybridDictionary of named parameters. The explicit IModel members pick a CRUD mode and hand
 * off to ProcessModel, LoadDataFromDB or DeleteDataFromDB. Each of those stores the dictionary in
 * the inherited Hash field and reports back through the inherited DataSource, Message, ExcMessage
 * and ResultType fields, not through a return value. Writes go through the current NHibernate
 * session inside a transaction, after a duplicate check by the DAO created under the
 * DA_RCR_INDUSTRY key. Reads and deletes call that same DAO, and a single-record read can also
 * load through NHibernate.
 */
#region --Reference--
using System;
using System.Collections.Specialized;

using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO; 
using NHibernate;
using EasyPayDomain;
#endregion

namespace EasyPay.Model
{
    /// <summary>
    /// Hash is replaced on every call, so the result fields reflect only the most recent IModel
    /// call on the instance.
    /// </summary>
    public class M_RCR_Industry : ModelBase, IModel
    {
        public M_RCR_Industry() { }

        #region IModel Members
        /// <summary>
        /// Interface Save
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Save(object c) { ProcessModel(c, Enums.CRUDMode.OverWrite); }

        /// <summary>
        /// Interface Create
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Create(object c) { ProcessModel(c, Enums.CRUDMode.Save); }

        /// <summary>
        /// Interface Update
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Update(object c) { ProcessModel(c, Enums.CRUDMode.Update); }

        /// <summary>
        /// Interface Load
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Load(object c) { LoadDataFromDB(c); }

        /// <summary>
        /// Interface Delete
        /// </summary>
        /// <param name="c">HybridDictionary object that holds necessary parameter</param>
        void IModel.Delete(object c) { DeleteDataFromDB(c); }

        #endregion

        /// <summary>
        /// Copies request values from Hash onto a TblRcrIndustry and returns the same instance; any
        /// other object passes through unchanged. The key is written only when isAddnewRec is true,
        /// and ProcessModel always passes true, so Update and OverWrite also take the key from
        /// P_INT_INDUSTRY_FID.
        /// </summary>
        private object MapControlToObject(object obj, bool isAddnewRec)
        {
            if (obj is EasyPayDomain.TblRcrIndustry)
            {
                EasyPayDomain.TblRcrIndustry industry = ((EasyPayDomain.TblRcrIndustry)obj);
                if (isAddnewRec)
                {
                    industry.IndustryPid = ValueConverter.Int(Hash["P_INT_INDUSTRY_FID"]);
                }
                industry.Industrydisplayname = ValueConverter.Str(Hash["P_STR_INDUSTRY_NAME"]);
                // The company comes from the inherited Users.CompanyID, not from Hash, and
                // MasterIndustryFid is cleared to null on every mapped record.
                industry.CompanyFid = Users.CompanyID;
                industry.MasterIndustryFid = null;
            }
            return obj;
        }
        /// <summary>
        /// Does nothing unless c is a HybridDictionary whose APP_COMMAND entry equals "DAL", the
        /// name of Enums.DataLayer.DAL. Save inserts, Update updates by IndustryPid and OverWrite
        /// calls SaveOrUpdate, all inside one transaction; exceptions roll back and are flattened
        /// into ExcMessage.
        /// </summary>
        private void ProcessModel(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == nameof(Enums.DataLayer.DAL))
                {
                    // The mode is stored back into Hash so that the DAO receives it along with the
                    // other request parameters.
                    Hash[Enums.Constant.C_P_STR_MODE] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_INDUSTRY");
                    // The entity is built before the try block, so an exception while reading Hash
                    // here goes straight to the caller instead of being caught below.
                    TblRcrIndustry objRecruitment = (TblRcrIndustry)MapControlToObject(new TblRcrIndustry(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    try
                    {
                        trans = session.BeginTransaction();
                        //--CHECK DUPLICATE RECORD
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // OverWrite skips this check. When the DAO reports a match, the method
                            // returns with an Alert result before anything is written or
                            // committed.
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate record already exists in database";
                                ExcMessage = "Duplicate record already exists in database";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (mode == Enums.CRUDMode.Save)
                        {
                            session.Save(objRecruitment);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            session.Update(objRecruitment, objRecruitment.IndustryPid);
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objRecruitment);
                        }

                        trans.Commit();
                        // Any mode other than Save, OverWrite included, reports UPDATE_SUCCESS.
                        Message = mode == Enums.CRUDMode.Save ? Enums.Constant.SAVE_SUCCESS :Enums.Constant.UPDATE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // trans is still null if BeginTransaction itself threw, so the null test
                        // keeps Rollback from raising a second exception.
                        if (trans != null)
                        {
                            trans.Rollback();
                        }
                        ResultType = Enums.Result.Error;
                        Message = Enums.Constant.ERROR_IN_PROCESS;
                        // ExcMessage joins the outer and inner exception messages with
                        // AppManager.NewLine; with no inner exception the second part is empty.
                        ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Fills DataSource for reads. With APP_COMMAND equal to Enums.Constant.DAL, the modes
        /// CMB_SINGLE, CMB_DOUBLE and C_P_STR_SELECT all call the same SelectData with the whole
        /// Hash, so the DAO has to tell them apart from the mode entry. In each case a non-empty
        /// ExcMessage turns Success into Error. The NHibernate single-row path runs only when that
        /// first comparison fails and APP_COMMAND equals "DAL".
        /// </summary>
        private void LoadDataFromDB(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                #region --Retrieve data from DataBase--
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_INDUSTRY");

                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_SINGLE)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Enums.Constant.ERROR_IN_PROCESS;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_DOUBLE)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Enums.Constant.ERROR_IN_PROCESS;
                            ResultType = Enums.Result.Error;
                        }
                    }

                    //--RETRIEVE A SINGLE ROW ON THE BASIS OF  IndustryPid

                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECT)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Enums.Constant.ERROR_IN_PROCESS;
                            ResultType = Enums.Result.Error;
                        }

                        return;
                    }
                }
                #endregion

                #region --Retrieve data from NHibernate--
                else if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == nameof(Enums.DataLayer.DAL))
                {
                    //select
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECT)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;

                        TblRcrIndustry objIndustry = new TblRcrIndustry();
                        try
                        {
                            // Load fills the given instance from the row keyed by
                            // P_INT_INDUSTRY_FID, and any failure lands in the catch as an Error.
                            // Evict then detaches the instance, so later edits to DataSource are
                            // not tracked by the session.
                            session.Load(objIndustry, ValueConverter.Int(Hash["P_INT_INDUSTRY_FID"]));
                            DataSource = objIndustry;
                            session.Evict(objIndustry);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Enums.Constant.ERROR_IN_PROCESS;
                            ExcMessage = ex.Message + AppManager.NewLine +
                                  (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        };
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// invokes delete operation on BAL
        /// </summary>
        /// <param name="c"></param>
        private void DeleteDataFromDB(object c)
        {
            // Delete runs only when APP_COMMAND equals Enums.Constant.DAL, and the mode entry is
            // forced to CRUDMode.Delete before the DAO sees Hash. A true result from
            // CheckRecordExist ends with an Alert and no delete.
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {
                    Hash[Enums.Constant.C_P_STR_MODE] = Enums.CRUDMode.Delete;
                    IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_INDUSTRY");

                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = "Record not exists in database. Delete not possible";
                        ExcMessage = "Record not exists in database. Delete not possible";
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int i = 0;
                    i = dao.DeleteData(Hash, out ExcMessage);

                    // Only a negative count counts as failure. For example, -1 gives Error, while
                    // 0 still reports DELETE_SUCCESS; ExcMessage is not tested here.
                    if (i < 0)
                    {
                        Message = Enums.Constant.ERROR_IN_PROCESS;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = Enums.Constant.DELETE_SUCCESS;
                    ResultType = Enums.Result.Success;
                }
            }
        }
    }
}
