/*
 * Handles create, update, overwrite, load and delete requests for job title records passed in as a
 * HybridDictionary, and reports through the inherited Hash, DataSource, Message, ExcMessage and
 * ResultType fields. ProcessModel has two write paths. When APP_COMMAND is "DAL", it maps Hash
 * onto a TblRcrJobtitle and writes it through the current NHibernate session in a transaction.
 * When APP_COMMAND instead equals Enums.Constant.DAL, it hands Hash to the DA_RCR_AVAIL_JOBTITLE
 * DAO, running separate title and code duplicate checks first for some modes. LoadDataFromDB picks
 * among several DAO keys by the mode entry, and DeleteDataFromDB checks and then deletes through
 * the DA_RCR_AVAIL_JOBTITLE DAO.
 */
#region --Reference--
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
#endregion

namespace EasyPay.Model
{
    public class M_RCR_JobTitles : ModelBase, IModel
    {
        public M_RCR_JobTitles() { }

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

        //Maps values of the controls to data source
        private object MapControlToObject(object obj, bool isAddnewRec)
        {
            // Only a TblRcrJobtitle is filled. The key is set from P_INT_JOB_TITLE_FID only when
            // isAddnewRec is true, and ProcessModel always passes true, so updates also target
            // that key. CompanyFid comes from Users.CompanyID, not from Hash.
            if (obj is EasyPayDomain.TblRcrJobtitle)
            {
                EasyPayDomain.TblRcrJobtitle objRecruitment = ((EasyPayDomain.TblRcrJobtitle)obj);
                if (isAddnewRec)
                {
                    objRecruitment.JobtitlePid = ValueConverter.Int(Hash["P_INT_JOB_TITLE_FID"]);
                }
                objRecruitment.Jobcode = ValueConverter.Str(Hash["P_STR_JOB_CODE"]);
                objRecruitment.Jobtitle = ValueConverter.Str(Hash["P_STR_JOB_TITLE"]);
                objRecruitment.CompanyFid = Users.CompanyID;               
            }
            return obj;
        }

        /// <summary>
        /// Nothing happens unless c is a HybridDictionary and APP_COMMAND matches one of the two
        /// data-layer values tested below.
        /// </summary>
        private void ProcessModel(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                //--HQL Processing
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == nameof(Enums.DataLayer.DAL))
                {
                    // Storing the mode in Hash passes it to CheckRecordExist together with the
                    // rest of the request parameters.
                    Hash[Enums.Constant.C_P_STR_MODE] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction trans = null;
                    // Mapping runs before the try block, so an exception while reading Hash
                    // reaches the caller instead of the catch below.
                    TblRcrJobtitle objRecruitment = (TblRcrJobtitle) MapControlToObject(new TblRcrJobtitle(),true);

                    try
                    {
                        trans = session.BeginTransaction();
                        //--CHECK DUPLICATE RECORD
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // Save and Update must pass the duplicate check, while OverWrite goes
                            // straight to SaveOrUpdate. A match returns with an Alert before any
                            // write or commit.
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
                            session.Update(objRecruitment, objRecruitment.JobtitlePid);
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objRecruitment);
                        }

                        trans.Commit();
                        // Only Save reports SAVE_SUCCESS; Update and OverWrite both report
                        // UPDATE_SUCCESS.
                        Message = mode == Enums.CRUDMode.Save ? Enums.Constant.SAVE_SUCCESS :
                        Enums.Constant.UPDATE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch(Exception ex)
                    {
                        trans.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Enums.Constant.ERROR_IN_PROCESS;
                        // ExcMessage receives the exception message, then AppManager.NewLine, then
                        // the inner exception's message if there is one.
                        ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    } 
                }
                else
                {
                    //--SQL PROCESSING
                    if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                        // The CRUDMode value is written into Hash and then compared in its string
                        // form against the mode constants. Which branch runs therefore depends on
                        // how ValueConverter.Str renders that enum value.
                        Hash[Enums.Constant.C_P_STR_MODE] = mode;

                        // This mode and C_P_S_BO_U check the row twice, first under
                        // C_P_STR_JOBTITLE and then under C_P_STR_JOBCODE, and either match
                        // returns with an Alert. Each check overwrites the mode entry, so Hash
                        // still holds C_P_STR_JOBCODE when it reaches InsertData.
                        if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_I)
                        {

                            //--CHECK DUPLICATE RECORD
                            Hash[Enums.Constant.C_P_STR_MODE] = Enums.Constant.C_P_STR_JOBTITLE;
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate record already exists in database";
                                ExcMessage = "Duplicate record already exists in database";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                            Hash[Enums.Constant.C_P_STR_MODE] = Enums.Constant.C_P_STR_JOBCODE;
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate record already exists in database";
                                ExcMessage = "Duplicate record already exists in database";
                                ResultType = Enums.Result.Alert;
                                return;
                            }

                            //--INSERT RECORD
                            dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                            // A fresh DAO instance is fetched for the insert, and whatever
                            // InsertData returns becomes DataSource.
                            DataSource = dao.InsertData(Hash, out ExcMessage);

                            ResultType = Enums.Result.Success;
                            Message = Enums.Constant.SAVE_SUCCESS;
                        }
                        else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_INSERT)
                        {
                            //--INSERT RECORD
                            dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                            // C_P_STR_INSERT inserts directly, with neither of the duplicate
                            // checks that C_P_I runs.
                            DataSource = dao.InsertData(Hash, out ExcMessage);

                            ResultType = Enums.Result.Success;
                            Message = Enums.Constant.SAVE_SUCCESS;
                        }
                        else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_S_BO_U)
                        {
                            //--CHECK DUPLICATE RECORD
                            Hash[Enums.Constant.C_P_STR_MODE] = Enums.Constant.C_P_STR_JOBTITLE;
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate record already exists in database";
                                ExcMessage = "Duplicate record already exists in database";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                            Hash[Enums.Constant.C_P_STR_MODE] = Enums.Constant.C_P_STR_JOBCODE;
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate record already exists in database";
                                ExcMessage = "Duplicate record already exists in database";
                                ResultType = Enums.Result.Alert;
                                return;
                            }


                            //--UPDATE RECORD
                            dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                            // As with the checked insert, Hash arrives at UpdateData with its mode
                            // entry left at C_P_STR_JOBCODE by the second check.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);

                            ResultType = Enums.Result.Success;
                            Message = Enums.Constant.UPDATE_SUCCESS;
                        }
                        else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_UPDATE)
                        {
                            //--UPDATE RECORD
                            dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                            // C_P_STR_UPDATE updates without either duplicate check.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);

                            ResultType = Enums.Result.Success;
                            Message = Enums.Constant.UPDATE_SUCCESS;
                        };

                        // Every branch sets Success first; a non-empty ExcMessage left by a DAO
                        // call downgrades the result to Error here.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Enums.Constant.ERROR_IN_PROCESS;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills DataSource from a DAO chosen by the mode entry. CMB_SINGLE and CMB_DOUBLE use
        /// DA_RCR_JOBTITLE, CMB_JOBTITLE_BY_JOBCODE uses DA_RCR_JOBTITLE_BY_JOBCODE, and the other
        /// modes use DA_RCR_AVAIL_JOBTITLE. The first three tests are separate ifs, while the rest
        /// form one else-if chain that starts at CMB_PK. A final test turns a non-empty ExcMessage
        /// into Error.
        /// </summary>
        private void LoadDataFromDB(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.DROPDOWN_LIST)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    //--CALL SELECT SINGLE
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_SINGLE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_JOBTITLE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    //--CALL SELECT DOUBLE
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_DOUBLE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_JOBTITLE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    //--CALL SELECT PK
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_PK)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECT)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECTDS)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");
                        // SelectDataSet must return at least two tables or the indexing below
                        // throws. The first table is renamed JOBTITLE and the second JOBCODE so
                        // that callers can look them up by name.
                        DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);

                        ds.Tables[0].TableName = "JOBTITLE";
                        ds.Tables[1].TableName = "JOBCODE";
                        DataSource = ds;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.CMB_JOBTITLE_BY_JOBCODE)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_JOBTITLE_BY_JOBCODE");

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    //--SHOW MESSAGE IN CASE ANY ERROR OCCURS WHILE RUNNING ABOVE TRANSACTION ON DATABASE
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Enums.Constant.ERROR_IN_PROCESS;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else
                                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == nameof(Enums.DataLayer.DAL))
                {
                    //select
                    if (ValueConverter.Str(Hash[Enums.Constant.C_P_STR_MODE]) == Enums.Constant.C_P_STR_SELECT)
                    {
                        // Reached only when APP_COMMAND is not Enums.Constant.DAL but is "DAL"; on
                        // this path only C_P_STR_SELECT is handled.
                        try
                        {
                            ISession session = NHibernateHttpModule.CurrentSession;

                            TblRcrJobtitle objTblRcrJobtitle = new TblRcrJobtitle();
                            // Load fills the new instance from the row keyed by
                            // P_INT_JOB_TITLE_FID, and any failure is turned into an Error result
                            // by the catch. Evict detaches the instance so edits to DataSource are
                            // not tracked by the session.
                            session.Load(objTblRcrJobtitle, ValueConverter.Int(Hash["P_INT_JOB_TITLE_FID"]));
                            DataSource = objTblRcrJobtitle;
                            session.Evict(objTblRcrJobtitle);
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
            }
        }
        /// <summary>
        /// invokes delete operation on BAL
        /// </summary>
        /// <param name="c"></param>
        private void DeleteDataFromDB(object c)
        {
            // Runs only when APP_COMMAND equals Enums.Constant.DAL. The mode entry is forced to
            // CRUDMode.Delete before the DAO sees Hash.
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.Constant.APP_COMMAND]) == Enums.Constant.DAL)
                {
                    Hash[Enums.Constant.C_P_STR_MODE] = Enums.CRUDMode.Delete;
                    IDao dao = (IDao)ObjectFactory.CreateObject("DA_RCR_AVAIL_JOBTITLE");

                    // A true result from CheckRecordExist ends with an Alert, and no delete is
                    // attempted.
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = "Record not exists in database. Delete not possible";
                        ExcMessage = "Record not exists in database. Delete not possible";
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int i = 0;
                    i = dao.DeleteData(Hash, out ExcMessage);

                    // Only a negative count from DeleteData is treated as failure, so zero or more
                    // rows reports DELETE_SUCCESS. This check does not look at ExcMessage.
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
