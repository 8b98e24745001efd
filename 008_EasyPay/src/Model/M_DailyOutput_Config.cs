/*
 * Saves, loads and deletes daily productivity configuration headers and detail rows, driven by a
 * HybridDictionary of request values. Each IModel entry point stores the dictionary in the shared
 * Hash field, then branches on the CRUD-mode and table keys it holds. Writes copy Hash into a
 * fresh NHibernate entity through _ModelMapping and run inside a session transaction. Lists and
 * some deletes go through a DAO created by ObjectFactory. Results come back through the inherited
 * Message, ExcMessage, ResultType and DataSource members rather than through return values.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using EasyPay.Core;
using EasyPay.Model.DAO;
using Enums = EasyPay.Enums;

using NHibernate;
using Conversion;

namespace EasyPay.Model
{
    /// <summary>
    /// Callers must pass a HybridDictionary, because Save, Create, Update, Load and Delete each do
    /// nothing for any other argument type.
    /// </summary>
    public class M_DailyOutput_Config : ModelBase, IModel
    {
        #region "CONSTRUCTOR REGION"

        /// <summary>
        /// Default Class Constructor
        /// Initializes a new instance of <see cref="M_DailyOutput_Config" />
        /// </summary>
        public M_DailyOutput_Config()
        {
        }

        #endregion

        #region "EXECUTE CRUD METHODS"
        /// <summary>
        /// Save runs in OverWrite mode, which ends in session.SaveOrUpdate; Create runs in Save
        /// mode as an insert, and Update runs in Update mode.
        /// </summary>
        void IModel.Save(object Model) { _ModelData(Model, Enums.CRUDMode.OverWrite); }
        void IModel.Create(object Model) { _ModelData(Model, Enums.CRUDMode.Save); }
        void IModel.Update(object Model) { _ModelData(Model, Enums.CRUDMode.Update); }
        #endregion

        #region "STATIC MODEL MAPPPING"
        /// <summary>
        /// Copies values from Hash onto a new header or detail entity and returns the same
        /// instance. isModelInit decides whether the primary key is also taken from Hash, and an
        /// object of any other type is returned untouched.
        /// </summary>
        private object _ModelMapping(object Model, bool isModelInit)
        {
            if (Model is EasyPayDomain.TblDailyproductivityConfig)
            {
                EasyPayDomain.TblDailyproductivityConfig o = (EasyPayDomain.TblDailyproductivityConfig)Model;

                if (isModelInit)
                {
                    // The header key comes from the Employee.Pid entry of Hash, which is the same
                    // entry Load and Delete use to find a header.
                    o.ProdcfgPid = ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]);
                }

                o.Prodcode = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.ProdcodeNo]);
                o.Prodname = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.PpdprodNo]);
                // The company is always taken from the signed-in user and never from Hash.
                o.CompanyFid = Users.CompanyID;

                o.ProdrightsFid = ValueConverter.Int(Hash[EasyPayKey.DailyOutputConfig.User]);
            }
            else if (Model is EasyPayDomain.TblDailyproductivityConfigdetail)
            {
                EasyPayDomain.TblDailyproductivityConfigdetail o = (EasyPayDomain.TblDailyproductivityConfigdetail)Model;
                if (isModelInit)
                {
                    // A detail row's own key comes from the PrcfgPid entry, while its link to the
                    // header comes from Employee.Pid further down.
                    o.ProdcfgdtlPid = ValueConverter.Int(Hash[EasyPayKey.DailyOutputConfig.PrcfgPid]);
                }
                o.Description = ValueConverter.Str(Hash[EasyPayKey.Gender.Name]);
                o.Type = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.Type]);
                o.Typedata = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.TypeData]);
                // Otherdefinition is read from the Employee.IsActive entry, which is the same
                // value GetColName switches on to pick a column name.
                o.Otherdefinition = ValueConverter.Str(Hash[EasyPayKey.Employee.IsActive]);
                o.ProdcfgFid = ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]);
                o.CompanyFid = Users.CompanyID;

                o.ColName = ValueConverter.Str(Hash[StringTable.ResolveString(144205592)]);
                // SortOrder is stored as a double, read from the Sequence entry.
                o.SortOrder = ValueConverter.Dbl(Hash[EasyPayKey.DailyOutputConfig.Sequence]);

                // An empty column name is replaced with a generated one and also written back into
                // Hash. This lets IDao.InsertData, which _ModelData calls after commit with the
                // same Hash, receive the generated name.
                if (o.ColName == string.Empty)
                {
                    Hash[StringTable.ResolveString(144205592)] = o.ColName = GetColName();
                }
                
            }
            return Model;
        }

        /// <summary>
        /// Chooses a column name for a detail row. The values "0", "1" and "2" of the
        /// Employee.IsActive entry select one of three fixed attribute column names, and any other
        /// value gets a numbered name built from a DAO count.
        /// </summary>
        private string GetColName()
        {

            if (Hash[EasyPayKey.Employee.IsActive].Str() == "0")
            {
                return "ColAttStr";
            }
            else if (Hash[EasyPayKey.Employee.IsActive].Str() == "1")
            {
                return "ColAttInt";
            }
            else if (Hash[EasyPayKey.Employee.IsActive].Str() == "2")
            {
                return "ColAttDbl";
            }
                      

            string ErrMssg = string.Empty;
            EasyPay.Model.DAO.IDao IDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfig);

            // SelectObject receives the current Hash and its result is converted to an int; the
            // error text it returns goes to a local that is not read afterwards.
            int countno = ValueConverter.Int(IDao.SelectObject(Hash, out ErrMssg));

            // The number is the count plus one, or 1 when the count is zero or negative. For
            // example, a count of 3 gives the suffix 4, and a count of 0 gives 1.
            countno = (countno > 0) ? countno + 1 : 1;
            return StringTable.ResolveString(146628199) + countno;
      

        }

        #endregion


        #region "PRIVATE METHODS"

        /// <summary>
        /// _s the model data.
        /// </summary>
        /// <param name="Model">The model.</param>
        private void _ModelData(object Model, Enums.CRUDMode _CRUDMode = Enums.CRUDMode.OverWrite)
        {

            // Any argument that is not a HybridDictionary is ignored, and Message and ResultType
            // keep their previous values.
            if (Model is HybridDictionary)
            {
                Hash = (HybridDictionary)Model;

                // For Insert and Update
                if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeDefault)
                {

                    // Records the chosen mode in Hash before the DAO is created; the same Hash is
                    // then passed to every DAO call below.
                    Hash[EasyPayKey.Model.KeyCRUDExecMode] = _CRUDMode;
                    DAO.IDao IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfig);
                  

                    // The table key picks the header path or the detail path; for any other value
                    // nothing is written and no result is set.
                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.DailyOutputConfig.TableConfig)
                    {
                        // The entity is mapped before the transaction begins, with its key taken
                        // from Hash.
                        EasyPayDomain.TblDailyproductivityConfig ent = (EasyPayDomain.TblDailyproductivityConfig)_ModelMapping(new EasyPayDomain.TblDailyproductivityConfig(), true);
                        var session = NHibernateHttpModule.CurrentSession;
                        NHibernate.ITransaction transation = null;

                        try
                        {
                            transation = session.BeginTransaction();

                            // For the header, only insert and update modes check for an existing
                            // record; OverWrite skips the check and leaves the choice to
                            // SaveOrUpdate.
                            if (_CRUDMode == Enums.CRUDMode.Save || _CRUDMode == Enums.CRUDMode.Update)
                            {

                                // When a matching record exists, the method returns an Alert with
                                // the same resolved text in both Message and ExcMessage, and no
                                // write is made.
                                if (IDao.CheckRecordExist(Hash, out this.ExcMessage))
                                {
                                    this.Message = StringTable.ResolveString(146628200);
                                    this.ExcMessage = StringTable.ResolveString(146628200);
                                    this.ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }

                            // Make Persistent
                            if (_CRUDMode == Enums.CRUDMode.Save)
                            {
                                session.Save(ent);
                            }
                            else if (_CRUDMode == Enums.CRUDMode.Update)
                            {
                                // Update is given the id explicitly, and that id is the key mapped
                                // from Hash onto the new instance.
                                session.Update(ent, ent.ProdcfgPid);
                            }
                            // OverWrite lets NHibernate choose between insert and update from the
                            // entity's id.
                            if (_CRUDMode == Enums.CRUDMode.OverWrite)
                            { session.SaveOrUpdate(ent); }


                            transation.Commit();
                            // Any mode other than Save reports the update message, so a successful
                            // OverWrite reads as an update.
                            this.Message = (_CRUDMode == Enums.CRUDMode.Save) ? EasyPayKey.Message.SaveMessage : EasyPayKey.Message.UpdateMessage;
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception Ex)
                        {
                            // On an exception the transaction is rolled back and Error is
                            // reported, with the exception message and inner exception message
                            // joined by AppManager.NewLine.
                            transation.Rollback();
                            ResultType = Enums.Result.Error;
                            this.Message = StringTable.ResolveString(143279899);
                            this.ExcMessage = Ex.Message + AppManager.NewLine + ((Ex.InnerException != null) ? Ex.InnerException.Message : string.Empty);
                        }

                    }
                    else if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.DailyOutputConfig.TableConfigDtl)
                    {

                        // Check if saved table has record is exist
                        if (IDao.CheckRecordExist(Hash, out this.ExcMessage))
                        {
                            // The alert names the duplicate using the Description entry of Hash,
                            // placed between two resolved text fragments. Unlike the header path,
                            // this check runs in every mode, including OverWrite.
                            this.Message = StringTable.ResolveString(146628188) + ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.Description]) + StringTable.ResolveString(146628126);
                            this.ExcMessage = this.Message;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        // Mapping happens after the existence check, so a column name generated by
                        // GetColName is not yet in Hash when CheckRecordExist runs.
                        EasyPayDomain.TblDailyproductivityConfigdetail ent = (EasyPayDomain.TblDailyproductivityConfigdetail)_ModelMapping(new EasyPayDomain.TblDailyproductivityConfigdetail(), true);


                        var session = NHibernateHttpModule.CurrentSession;
                        NHibernate.ITransaction transation = null;

                        try
                        {
                            transation = session.BeginTransaction();

                            // Make Persistent
                            if (_CRUDMode == Enums.CRUDMode.Save)
                            {
                                session.Save(ent);
                            }
                            else if (_CRUDMode == Enums.CRUDMode.Update)
                            {
                                // Detail updates use the key mapped from the PrcfgPid entry.
                                session.Update(ent, ent.ProdcfgdtlPid);
                            }
                            if (_CRUDMode == Enums.CRUDMode.OverWrite)
                            { session.SaveOrUpdate(ent); }


                            transation.Commit();
                            this.Message = (_CRUDMode == Enums.CRUDMode.Save) ? EasyPayKey.Message.SaveMessage : EasyPayKey.Message.UpdateMessage;
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;


                            // InsertData runs after Commit and after Success has been set. Its
                            // outcome is written to ExcMessage, and a non-empty value reports Error.
                            IDao.InsertData(Hash, out this.ExcMessage);
                            if (!ValueConverter.IsEmpty(this.ExcMessage))
                            {
                                // The detail row stays committed when InsertData reports an error;
                                // only the reported message and result change.
                                this.Message = EasyPayKey.Message.ErrorMessage;
                                this.ResultType = Enums.Result.Error;
                            }

                        }
                        catch (Exception Ex)
                        {
                            transation.Rollback();
                            ResultType = Enums.Result.Error;
                            this.Message = StringTable.ResolveString(143279899);
                            this.ExcMessage = Ex.Message + AppManager.NewLine + ((Ex.InnerException != null) ? Ex.InnerException.Message : string.Empty);
                        }

                    }

                }  // End CRUD Mode
            }
        }

        #endregion

        #region "EXECUTE LOAD METHODS"

        /// <summary>
        /// Loads Model with this instance.
        /// </summary>
        /// <param name="Model">Model that you want to load.</param>
        void IModel.Load(object Model)
        {
            // Load has two modes. OverWrite fills DataSource from a DAO query, and the default
            // mode fills it with one entity loaded and then detached.
            if (Model is HybridDictionary)
            {
                Hash = (HybridDictionary)Model;

                if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeOverWrite)
                {
                    DAO.IDao IDao = null;

                    IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfig);

                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.DSDailyOutputConfigSelectEntity)
                    {
                        // The three select keys make the same SelectData call; they differ only in
                        // the KeyDBTable value that travels to the DAO inside Hash.
                        this.DataSource = IDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.DSDailyOutputConfigSelectEntities)
                    {
                        this.DataSource = IDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.DSDailyOutputConfigSelectJoinEntity)
                    {
                        this.DataSource = IDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // Any error text from the DAO turns the Success set above into Error, while
                    // DataSource keeps whatever the DAO returned.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = EasyPayKey.Message.ErrorMessage;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeDefault)
                {

                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.DailyOutputConfig.TableConfig)
                    {

                        var session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblDailyproductivityConfig ent = new EasyPayDomain.TblDailyproductivityConfig();
                        try
                        {
                            // NHibernate's Load fills the supplied instance using the Employee.Pid
                            // entry as the id.
                            session.Load(ent, ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]));

                            this.DataSource = ent;

                            // Evicting detaches the entity from the session, so later changes made
                            // through DataSource are not tracked or flushed by it.
                            session.Evict(ent);
                            this.ResultType = Enums.Result.Success;

                        }
                        catch (Exception Ex)
                        {
                            this.Message = EasyPayKey.Message.ErrorMessage;
                            this.ExcMessage = Ex.Message + AppManager.NewLine + ((Ex.InnerException != null) ? Ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.DailyOutputConfig.TableConfigDtl)
                    {

                        var session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblDailyproductivityConfigdetail ent = new EasyPayDomain.TblDailyproductivityConfigdetail();
                        try
                        {
                            // The detail row is found by the PrcfgPid entry, not by Employee.Pid.
                            session.Load(ent, ValueConverter.Int(Hash[EasyPayKey.DailyOutputConfig.PrcfgPid]));

                            this.DataSource = ent;

                            session.Evict(ent);
                            this.ResultType = Enums.Result.Success;

                        }
                        catch (Exception Ex)
                        {
                            this.Message = EasyPayKey.Message.ErrorMessage;
                            this.ExcMessage = Ex.Message + AppManager.NewLine + ((Ex.InnerException != null) ? Ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                }
            }

        }
        #endregion

        #region "EXECUTE DELETE METHOD"
        /// <summary>
        /// Default mode deletes a header inside a transaction; other modes use DAO deletes chosen
        /// by the table key.
        /// </summary>
        void IModel.Delete(object Model)
        {
            if (Model is HybridDictionary)
            {
                Hash = (HybridDictionary)Model;

                if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeDefault)
                {
                    var session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transation = null;
                    try
                    {
                        transation = session.BeginTransaction();
                        if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.Entity)
                        {
                            // Deletes every header whose ProdcfgPid equals the Employee.Pid entry,
                            // using an HQL query built by string concatenation.
                            session.Delete("from TblDailyproductivityConfig  where ProdcfgPid = " + ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]));
                        }
                     
                        // When the table key is not Entity, this commits a transaction with
                        // nothing deleted and still reports the delete message.
                        transation.Commit();
                        this.Message = EasyPayKey.Message.DeleteMessage;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception Ex)
                    {
                        transation.Rollback();
                        this.Message = EasyPayKey.Message.ErrorMessage;
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ((Ex.InnerException != null) ? Ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }

                }
                else
                {

                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.EmpAppraisal)
                    {

                        DAO.IDao IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfig);

                        // If a record exists for this key, the delete is refused with CannotDelEmp
                        // as an Alert.
                        if (IDao.CheckRecordExist(Hash, out this.ExcMessage))
                        {
                            this.Message = EasyPayKey.Message.CannotDelEmp;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        // The delete itself runs through the master-file DAO, not the daily output
                        // DAO used for the check.
                        IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSMasterFile);
                        IDao.DeleteData(Hash, out this.ExcMessage);

                        // Success is reported only when the DAO leaves ExcMessage exactly empty.
                        if (this.ExcMessage != string.Empty)
                        {
                            this.Message = EasyPayKey.Message.ErrorMessage;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                        this.Message = StringTable.ResolveString(146574387);
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == StringTable.ResolveString(144205242))
                    {
                        
                        // This key deletes through the daily output DAO with no existence check;
                        // on failure the DAO's text stays in ExcMessage.
                        DAO.IDao IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfig);
                        IDao.DeleteData(Hash, out this.ExcMessage);

                        if (this.ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = EasyPayKey.Message.DeleteMessage;
                            this.ExcMessage = string.Empty;
                            return;
                        }
                        this.ResultType = Enums.Result.Error;
                        this.Message = EasyPayKey.Message.ErrorMessage;

                    }
                }
            }
        }
        #endregion
    }
}
