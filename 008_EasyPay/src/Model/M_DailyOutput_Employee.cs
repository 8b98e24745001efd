/*
 * Handles the employee side of daily productivity configuration. It records per-user settings
 * through a DAO update, loads configuration lists and an employee dataset filtered by rights, and
 * deletes headers, detail rows or user assignments. Each IModel entry point stores its
 * HybridDictionary argument in the shared Hash field and branches on the CRUD-mode and table keys
 * held there. Entity reads and HQL deletes use the current NHibernate session, while lists,
 * updates and user deletes use DAOs created by ObjectFactory. Results come back through Message,
 * ExcMessage, ResultType and DataSource.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using EasyPay.Core;
using EasyPay.Model.DAO;
using Enums = EasyPay.Enums;

using NHibernate;
using Conversion;

namespace EasyPay.Model
{
    /// <summary>
    /// Only HybridDictionary arguments are handled; anything else leaves the model's result members
    /// untouched.
    /// </summary>
    public class M_DailyOutput_Employee : ModelBase, IModel
    {
        #region "CONSTRUCTOR REGION"

        /// <summary>
        /// Default Class Constructor
        /// Initializes a new instance of <see cref="M_DailyOutput_Employee" />
        /// </summary>
        public M_DailyOutput_Employee()
        {
        }

        #endregion

        #region "EXECUTE CRUD METHODS"
        /// <summary>
        /// Create, Save and Update all perform the same DAO update; the mode only chooses which
        /// message is shown on success.
        /// </summary>
        void IModel.Save(object Model) { _ModelData(Model, Enums.CRUDMode.OverWrite); }
        void IModel.Create(object Model) { _ModelData(Model, Enums.CRUDMode.Save); }
        void IModel.Update(object Model) { _ModelData(Model, Enums.CRUDMode.Update); }
        #endregion

        #region "STATIC MODEL MAPPPING"
        /// <summary>
        /// Maps Hash onto a header or detail entity like the configuration model does, except that
        /// no rights field, column name or sort order is set here.
        /// </summary>
        private object _ModelMapping(object Model, bool isModelInit)
        {
            if (Model is EasyPayDomain.TblDailyproductivityConfig)
            {
                EasyPayDomain.TblDailyproductivityConfig o = (EasyPayDomain.TblDailyproductivityConfig)Model;

                if (isModelInit)
                {
                    o.ProdcfgPid = ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]);
                }

                o.Prodcode = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.ProdcodeNo]);
                o.Prodname = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.PpdprodNo]);
                o.CompanyFid = Users.CompanyID;
            }
            else if (Model is EasyPayDomain.TblDailyproductivityConfigdetail)
            {
                EasyPayDomain.TblDailyproductivityConfigdetail o = (EasyPayDomain.TblDailyproductivityConfigdetail)Model;
                if (isModelInit)
                {
                    o.ProdcfgdtlPid = ValueConverter.Int(Hash[EasyPayKey.DailyOutputConfig.PrcfgPid]);
                }
                o.Description = ValueConverter.Str(Hash[EasyPayKey.Gender.Name]);
                o.Type = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.Type]);
                o.Typedata = ValueConverter.Str(Hash[EasyPayKey.DailyOutputConfig.TypeData]);
                o.Otherdefinition = ValueConverter.Str(Hash[EasyPayKey.Employee.IsActive]);
                o.ProdcfgFid = ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]);
                o.CompanyFid = Users.CompanyID;
            }
            return Model;
        }


        #endregion


        #region "PRIVATE METHODS"

        /// <summary>
        /// _s the model data.
        /// </summary>
        /// <param name="Model">The model.</param>
        private void _ModelData(object Model, Enums.CRUDMode _CRUDMode = Enums.CRUDMode.OverWrite)
        {
            // A local ExcMessage first receives the DAO error and is copied to the field only on
            // failure.
            string ExcMessage = string.Empty;

            if (Model is HybridDictionary)
            {
                Hash = (HybridDictionary)Model;

                // For Insert and Update
                if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeDefault)
                {

                    // Default mode only records the requested mode in Hash and returns; nothing is
                    // saved, and Message and ResultType are left unchanged.
                    Hash[EasyPayKey.Model.KeyCRUDExecMode] = _CRUDMode;
                    return;
                }

                if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeOverWrite)
                {

                    // OverWrite mode passes the whole Hash to the employee DAO's UpdateData, and
                    // the affected-row count it returns decides the result.
                    DAO.IDao IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfigEmp);
                   
                  
                    var EffCount=IDao.UpdateData(Hash, out ExcMessage);
                    // Zero rows counts as failure even when the DAO gave no error text; for
                    // example, a count of 0 with empty text still gives Error with an empty
                    // ExcMessage.
                    if (EffCount > 0)
                    {
                        this.ResultType = Enums.Result.Success;
                        // Only Create, which runs in Save mode, shows the save message; Save and
                        // Update show the update message.
                        this.Message = (_CRUDMode == Enums.CRUDMode.Save) ? EasyPayKey.Message.SaveMessage : EasyPayKey.Message.UpdateMessage;
                        this.ExcMessage = string.Empty;

                        return;
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = ExcMessage;
                    }
                   
                    
                    }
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
            if (Model is HybridDictionary)
            {
                Hash = (HybridDictionary)Model;

                if (Hash[EasyPayKey.Model.KeyCRUDMode].Str() == EasyPayKey.Model.CRUDModeOverWrite)
                {
                    DAO.IDao IDao = null;

                    // The single-entity select uses the configuration DAO, while every other
                    // OverWrite key below uses the employee DAO.
                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.DSDailyOutputConfigSelectEntity)
                    {
                        IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfig);
                        this.DataSource = IDao.SelectData(Hash, out this.ExcMessage); this.ResultType = Enums.Result.Success;
                    }

                     
                    else

                        if (Hash[EasyPayKey.Model.KeyDBTable].Str() == StringTable.ResolveString(144204507))
                    {
                        IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfigEmp);
                        System.Data.DataTable D = IDao.SelectData(Hash, out this.ExcMessage);
                       
                        this.DataSource = D; this.ResultType = Enums.Result.Success;
                    }

                    else

                        if (Hash[EasyPayKey.Model.KeyDBTable].Str() == StringTable.ResolveString(143084122))
                    {
                        IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfigEmp);
                        this.DataSource = IDao.SelectData(Hash, out this.ExcMessage); this.ResultType = Enums.Result.Success;
                    } else


                    if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.DSEmployeeSelectEntities)
                    {
                        IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfigEmp);
                        // Tables are renamed by position, so the DAO result needs at least two
                        // tables in this order: employee entities, then the IncAndDedSched table.
                        System.Data.DataSet Ds = IDao.SelectDataSet(Hash, out this.ExcMessage);

                        Ds.Tables[0].TableName = EasyPayKey.Model.EmployeeEntitiesTable;
                        Ds.Tables[1].TableName = EasyPayKey.Model.IncAndDedSched;

                        this.DataSource = Ds;
                        this.ResultType = Enums.Result.Success;
                    }

                    else

                        if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.DailyOutConfigEmp)
                    {
                        IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfigEmp);
                        // This branch renames three tables by position: employee entities, then
                        // user rights, then IncAndDedSched.
                        System.Data.DataSet Ds = IDao.SelectDataSet(Hash, out this.ExcMessage);

                        Ds.Tables[0].TableName  = EasyPayKey.Model.EmployeeEntitiesTable;
                        Ds.Tables[1].TableName  = EasyPayKey.Model.StrUserRightsTab;
                        Ds.Tables[2].TableName  = EasyPayKey.Model.IncAndDedSched;



                        System.Data.DataTable D1 = Ds.Tables[0];
                        System.Data.DataTable D2 = Ds.Tables[1];

                        

                         // Without a rights row the branch stops with Error and a fixed message,
                         // and DataSource is not set.
                         if (D2.Rows.Count<=0)
                        {
                         
                            Message = "No Rights has assigned for this group.";
                            ResultType = Enums.Result.Error;
                            return;
                        }

                        

                        // CheckApplicability is called with the entity table and the first rights
                        // row before the Status filter below reads D1's Status column.
                        EasyPay.Core.UtilityRights.CheckApplicability(D1, D2.Rows[0]);

                        D1.DefaultView.RowFilter = "Status = 1";
                        System.Data.DataView dv = D1.DefaultView;

                        if (dv.Count <= 0)
                        {

                            Message = "No Rights to view the page.";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        
                        // The first visible row after the Status filter supplies the configuration
                        // id, which is also stored in Hash under Employee.Pid.
                        int _ProdcfgPid = ValueConverter.Int(dv[0]["ProdCfgPid"]);
                        Hash[EasyPayKey.Employee.Pid] = _ProdcfgPid;

                        // This filter replaces Status = 1 rather than adding to it. For example,
                        // if the first active row has ProdCfgPid 7, D1 becomes a copy of every row
                        // whose User is 7, whatever its Status.
                        D1.DefaultView.RowFilter = "User = " + _ProdcfgPid;
                        dv = D1.DefaultView;
                        D1 = dv.ToTable();
                        

                        // The filtered copy takes over the original table's name. Because Remove
                        // is followed by Add, it is placed last, and the other tables each move
                        // down one position.
                        Ds.Tables.Remove(EasyPayKey.Model.EmployeeEntitiesTable);
                        D1.TableName= EasyPayKey.Model.EmployeeEntitiesTable;
                        Ds.Tables.Add(D1);

                        this.DataSource = Ds;
                        this.ResultType = Enums.Result.Success;
                    }

                    // Error text from any DAO select overrides the Success set by its branch; the
                    // early returns above skip this check.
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
                            session.Load(ent, ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]));
                            this.DataSource = ent;
                            // Evict detaches the entity so the session does not track or flush
                            // changes made through DataSource.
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
                            // The detail row is loaded by the PrcfgPid entry.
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
                        // Header and detail deletes share one transaction, and only the branch
                        // matching the table key runs. Any other key commits with nothing deleted
                        // but still reports the delete message.
                        if (Hash[EasyPayKey.Model.KeyDBTable].Str() == EasyPayKey.Model.Entity)
                        {
                            session.Delete("from TblDailyproductivityConfig  where ProdcfgPid = " + ValueConverter.Int(Hash[EasyPayKey.Employee.Pid]));

                        }
                        else if (Hash[EasyPayKey.Model.KeyDBTable].Str() == StringTable.ResolveString(144205242))
                        {
                            // Deletes every detail row whose ProdcfgdtlPid equals the PrcfgPid
                            // entry.
                            session.Delete("from TblDailyproductivityConfigdetail  where ProdcfgdtlPid = " + ValueConverter.Int(Hash[EasyPayKey.DailyOutputConfig.PrcfgPid]));

                        }
                        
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
                else if (Hash[EasyPayKey.Model.KeyDBTable].Str()== EasyPayKey.DailyOutputConfig.DelPayroutUsr)
                {

                    // Outside default mode, only the DelPayroutUsr table key is handled, through
                    // the employee DAO's DeleteData; any other key leaves the result unchanged.
                    DAO.IDao IDao = (DAO.IDao)ObjectFactory.CreateObject(EasyPayKey.Model.DSDailyOutputConfigEmp);
                    


                    IDao.DeleteData(Hash, out this.ExcMessage);
                    
                    // Success requires ExcMessage to be exactly empty after the DAO call;
                    // otherwise Error is reported and the DAO's text is kept.
                    if (this.ExcMessage != string.Empty)
                    {
                        this.Message = EasyPayKey.Message.ErrorMessage;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    this.Message = StringTable.ResolveString(146627891);
                    this.ResultType = Enums.Result.Success;

                    
                }
            }
        }
        #endregion
    }
}
