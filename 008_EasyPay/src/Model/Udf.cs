/*
 * Persists and reads user-defined field definitions and their stored values through the IModel
 * interface, in three model classes that follow one pattern. Each class takes a HybridDictionary
 * of request fields, keeps it in the inherited Hash, and reports through Message, ExcMessage,
 * ResultType and DataSource. Save, Create and Update route into Add_Udf with OverWrite, Save or
 * Update mode. With the ADD action, Add_Udf builds an entity through DynamicSetValue and writes it
 * in one NHibernate transaction, while EDIT actions hand the Hash to a DAO created by name. Load
 * and Delete branch the same way on the ACTION and SELECTTYPE entries.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Summary			: Methods operating on Udf table
    /// </summary>
    public class M_Udf : ModelBase, IModel
    {
        #region constructor
        /// <summary>
        /// defalt constructor 
        /// </summary>
        public M_Udf()
        {
        }
        #endregion
        #region implemantation of IModel
        /// <summary>
        /// OverWrite ends in SaveOrUpdate, which leaves NHibernate to choose insert or update from
        /// UdfPid. Unlike the unit model, the existence check still runs in this mode.
        /// </summary>
        void IModel.Save(object c)
        {
            Add_Udf(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Add_Udf(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Add_Udf(c, Enums.CRUDMode.Update);
        }
        #endregion
        #region helper
        /// <summary>
        /// Copies request fields from Hash onto a TblUdf and returns the same object; other types
        /// pass through unchanged. With b true the key comes from PID, and the only caller passes
        /// true.
        /// </summary>
        private object DynamicSetValue(object c, bool b)
        {

            if (c is TblUdf)
            {
                TblUdf sourceObject;
                sourceObject = (TblUdf)c;

                if (b)
                {
                    sourceObject.UdfPid = ValueConverter.Int(Hash[Constants.PID]);
                }
                sourceObject.Udfcode = ValueConverter.Str(Hash[Constants.CODE]);
                sourceObject.Udfname = ValueConverter.Str(Hash[Constants.NAME]);
                // The deactivated flag is read under a key resolved from the string table, not
                // under a Constants entry.
                sourceObject.Udfdeactivated = ValueConverter.Bool(Hash[StringTable.ResolveString(145887990)]);
                // Field type and entity definition are set by writing ids into the objects the
                // entity already references, not by assigning new references.
                sourceObject.FieldtypeFid.FieldtypePid = ValueConverter.Str(Hash[Constants.FIELDTYPE]);
                sourceObject.Combolistitem = ValueConverter.Str(Hash[Constants.COMBOLISTITEM]);
                sourceObject.ApplicabletoentitydefinitionFid.EntitydefinitionPid = ValueConverter.Int(Hash[Constants.APPLICABLETOENTITYDEFINITION]);
                // Company always comes from the current user, never from the request.
                sourceObject.CompanyFid = Users.CompanyID;

            }
            return c;

        }
        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="o">Object as input parameter</param>
        private void Add_Udf(Object o, Enums.CRUDMode isNew)
        {
            // Only a HybridDictionary whose action is ADD leads to any work; every other input
            // leaves the result members as they were.
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    //To check if record exist or not
                    Hash[Constants.MODE] = isNew;
                    // The mode stored in Hash just above reaches DaoUdf together with the rest of
                    // the dictionary when the existence check runs.
                    DAO.IDao IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdf");

                    TblUdf udf = (TblUdf)DynamicSetValue(new TblUdf(), true);

                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        ts = ss.BeginTransaction();

                        // The check runs for every mode, OverWrite included. A clash returns an
                        // Alert carrying ERROR_RECORD_EXISTS before anything is written.
                        if (IdaoObj.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.ERROR_RECORD_EXISTS;
                            ExcMessage = Constants.ERROR_RECORD_EXISTS;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // Exactly one write runs. Save inserts, Update updates using the key taken
                        // from PID, and OverWrite calls SaveOrUpdate.
                        if (isNew == Enums.CRUDMode.Save)
                        {
                            ss.Save(udf);
                        }
                        else if (isNew == Enums.CRUDMode.Update)
                        {
                            ss.Update(udf, udf.UdfPid);
                        }
                        if (isNew == Enums.CRUDMode.OverWrite)
                        {
                            ss.SaveOrUpdate(udf);
                        }

                        ts.Commit();
                        Message = isNew == Enums.CRUDMode.Save ? Constants.SUCCESS_LOAD_SAVE : Constants.SUCCESS_LOAD_UPDATE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit detail is the name, then SEMICOLON, then the raw DEACTIVATED
                        // request value, then ADDED for Save mode or UPDATED for the other modes.
                        // The entity definition id is passed as a separate argument.
                        AuditController.WriteAudit(udf.UdfPid.ToString(), udf.Udfcode, udf.Udfname + Constants.SEMICOLON + ValueConverter.Str(Hash[Constants.DEACTIVATED]) + (isNew == Enums.CRUDMode.Save ? Constants.ADDED : Constants.UPDATED), udf.ApplicabletoentitydefinitionFid.EntitydefinitionPid.ToString(), isNew, AuditController.AuditTypes.Attached_UDF_field_Master);

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Constants.ERROR_LOAD_GENERIC;
                        // The error text is the exception message plus, on a new line, the inner
                        // exception's message when present.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        #endregion
        #region Load
        /// <summary>
        /// Load writes its result to DataSource. A request that matches no branch leaves DataSource
        /// and ResultType untouched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // EDIT serves lookups. One select type resolved from the string table goes to
                // DaoUdf, while another resolved type and LISTNEW go to the dynamic query builder;
                // all of them receive the whole Hash.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    DAO.IDao IdaoObj = null;
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(146429124))
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdf");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(143682597))
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DynamicBuilder");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;


                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.LISTNEW)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DynamicBuilder");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // DAO error text turns the Success just set into an Error and stops.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD
                    && ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(145887489))
                {
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    TblUdf udf = new TblUdf();
                    try
                    {
                        // Loads the definition keyed by PID into a fresh TblUdf, then evicts it so
                        // that edits made through DataSource are not flushed by the session.
                        ss.Load(udf, ValueConverter.Int(Hash[Constants.PID]));
                        DataSource = udf;

                        ss.Evict(udf);

                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes records from database&nbsp;
        /// </summary>
        /// <param name="c">Object as input parameter</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Deletion runs under the ADD action, inside its own transaction.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        ts = ss.BeginTransaction();
                        // The argument is query text with the integer PID appended. NHibernate's
                        // string overload of Delete removes every object that query returns, and
                        // the commit below makes the removal permanent.
                        ss.Delete(Constants.DELETEUDF + ValueConverter.Int(Hash[Constants.PID]));
                        ts.Commit();
                        Message = Constants.SUCCESS_MASTER_GENERIC;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written only after the commit, keyed by the raw PID
                        // value, with empty code and name.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[Constants.PID]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Attached_UDF_field_Master);

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

    }


    /// <summary>
    /// Summary			: Methods operating on Udfstore table
    /// </summary>
    public class M_UdfScore : ModelBase, IModel
    {
        #region constructor
        /// <summary>
        /// defalt constructor 
        /// </summary>
        public M_UdfScore()
        {
        }
        #endregion
        #region implemantation of IModel
        /// <summary>
        /// Same routing as the definition model, but for stored values: no existence check runs in
        /// any mode and nothing is audited.
        /// </summary>
        void IModel.Save(object c)
        {
            Add_Udf(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Add_Udf(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Add_Udf(c, Enums.CRUDMode.Update);
        }
        #endregion
        #region helper
        /// <summary>
        /// Fills a TblUdfstore from Hash. It takes the key from a string-table key when b is true
        /// (the only caller passes true), the referenced field's id from UDF, the value text from
        /// VALUE, and the owning entity's id from ENTITY.
        /// </summary>
        private object DynamicSetValue(object c, bool b)
        {

            if (c is TblUdfstore)
            {
                TblUdfstore sourceObject;
                sourceObject = (TblUdfstore)c;

                if (b)
                {
                    sourceObject.UdfstorePid = ValueConverter.Int(Hash[StringTable.ResolveString(145887511)]);
                }
                sourceObject.CompanyFid = Users.CompanyID;
                sourceObject.UdfFid.UdfPid = ValueConverter.Int(Hash[Constants.UDF]);
                sourceObject.Udfvalue = ValueConverter.Str(Hash[Constants.VALUE]);
                sourceObject.EntityFid = ValueConverter.Int(Hash[Constants.ENTITY]);

            }
            return c;

        }
        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="o">Object as input parameter</param>
        private void Add_Udf(Object o, Enums.CRUDMode isNew)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;

                // ADD writes a single value row. EDIT with the IMPORT select type instead passes
                // the whole Hash to the Excel import DAO, whose return becomes DataSource.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    TblUdfstore udf = (TblUdfstore)DynamicSetValue(new TblUdfstore(), true);
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        ts = ss.BeginTransaction();

                        if (isNew == Enums.CRUDMode.Save)
                        {
                            ss.Save(udf);
                        }
                        else if (isNew == Enums.CRUDMode.Update)
                        {
                            // Update uses UdfstorePid, read from the string-table key in
                            // DynamicSetValue, as the identifier of the row to update.
                            ss.Update(udf, udf.UdfstorePid);
                        }
                        if (isNew == Enums.CRUDMode.OverWrite)
                        {
                            ss.SaveOrUpdate(udf);
                        }

                        ts.Commit();
                        // Example: Create (Save mode) gives SUCCESS_LOAD_SAVE, while Update and
                        // OverWrite give SUCCESS_LOAD_UPDATE.
                        Message = isNew == Enums.CRUDMode.Save ? Constants.SUCCESS_LOAD_SAVE : Constants.SUCCESS_LOAD_UPDATE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Constants.ERROR_LOAD_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.IMPORT)
                    {
                        DAO.IDao IdaoObj = null;
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoImportExcel");
                        // InsertData is called once with the whole dictionary, and any error text
                        // comes back through ExcMessage for the check below.
                        DataSource = IdaoObj.InsertData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;

                    }
                    // An error from the import replaces the Success with an Error carrying the
                    // generic master message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
        #region Load
        /// <summary>
        /// Only EDIT with one string-table select type does any work here: the import DAO returns a
        /// data set into DataSource.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(146428828))
                    {
                        DAO.IDao IdaoObj = null;
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoImportExcel");
                        DataSource = IdaoObj.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes records from database&nbsp;
        /// </summary>
        /// <param name="c">Object as input parameter</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Under ADD, the stored value keyed by PID1 is removed by appending that id to the
                // DELETEUDFSTORE query text, inside a transaction.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        ts = ss.BeginTransaction();
                        ss.Delete(Constants.DELETEUDFSTORE + ValueConverter.Int(Hash[Constants.PID1]));

                        ts.Commit();
                        Message = Constants.SUCCESS_MASTER_GENERIC;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }

                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    // EDIT with the DELETE select type calls DaoUdfValues.SelectData with the full
                    // Hash, DELETE select type included. Success is reported and ExcMessage is
                    // reset right after the call, so on this path the check below sees an empty
                    // message.
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.DELETE)
                    {
                        DAO.IDao IdaoObj = null;
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        Message = Constants.SUCCESS_MASTER_GENERIC;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }
        #endregion

    }



    /// <summary>
    /// Summary			: Methods operating on Udfstore table
    /// </summary>
    public class M_UdfValues : ModelBase, IModel
    {
        #region constructor
        /// <summary>
        /// defalt constructor 
        /// </summary>
        public M_UdfValues()
        {
        }
        #endregion
        #region implemantation of IModel
        /// <summary>
        /// Routing matches the score model: OverWrite, Save and Update modes go into Add_Udf, with
        /// no existence check and no audit.
        /// </summary>
        void IModel.Save(object c)
        {
            Add_Udf(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Add_Udf(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Add_Udf(c, Enums.CRUDMode.Update);
        }
        #endregion
        #region helper
        /// <summary>
        /// Same field mapping as the score model's helper, onto a TblUdfstore; the key comes from
        /// the string-table key when b is true.
        /// </summary>
        private object DynamicSetValue(object c, bool b)
        {

            if (c is TblUdfstore)
            {
                TblUdfstore sourceObject;
                sourceObject = (TblUdfstore)c;

                if (b)
                {
                    sourceObject.UdfstorePid = ValueConverter.Int(Hash[StringTable.ResolveString(145887511)]);
                }
                sourceObject.CompanyFid = Users.CompanyID;
                sourceObject.UdfFid.UdfPid = ValueConverter.Int(Hash[Constants.UDF]);
                sourceObject.Udfvalue = ValueConverter.Str(Hash[Constants.VALUE]);
                sourceObject.EntityFid = ValueConverter.Int(Hash[Constants.ENTITY]);

            }
            return c;

        }
        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="o">Object as input parameter</param>
        private void Add_Udf(Object o, Enums.CRUDMode isNew)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;

                // ADD writes one value row in a transaction. EDIT with the UPDATE or OVERWRITE
                // select type hands the whole Hash to DaoUdfValues instead, without using the
                // session here.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    TblUdfstore udf = (TblUdfstore)DynamicSetValue(new TblUdfstore(), true);
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        // The single transaction covers exactly one of Save, Update or
                        // SaveOrUpdate, chosen by the mode passed in from the IModel entry point.
                        ts = ss.BeginTransaction();

                        if (isNew == Enums.CRUDMode.Save)
                        {
                            ss.Save(udf);
                        }
                        else if (isNew == Enums.CRUDMode.Update)
                        {
                            ss.Update(udf, udf.UdfstorePid);
                        }
                        if (isNew == Enums.CRUDMode.OverWrite)
                        {
                            ss.SaveOrUpdate(udf);
                        }

                        ts.Commit();
                        Message = isNew == Enums.CRUDMode.Save ? Constants.SUCCESS_LOAD_SAVE : Constants.SUCCESS_LOAD_UPDATE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Constants.ERROR_LOAD_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.UPDATE || ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.OVERWRITE)
                    {
                        DAO.IDao IdaoObj = null;
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        // Message follows the mode even on this path: a call through Create gives
                        // SUCCESS_LOAD_SAVE, and a call through Update or Save gives
                        // SUCCESS_LOAD_UPDATE.
                        Message = isNew == Enums.CRUDMode.Save ? Constants.SUCCESS_LOAD_SAVE : Constants.SUCCESS_LOAD_UPDATE;
                        ResultType = Enums.Result.Success;

                    }
                    // ExcMessage is not reset on this path, so DAO error text turns the result
                    // into an Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
        #region Load
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    DAO.IDao IdaoObj = null;
                    // LIST goes to the dynamic query builder. The string-table type,
                    // TABLEOBFILEDLIST, ASSIGNUDFVALUEMASTER and UDFX all call
                    // DaoUdfValues.SelectData with the same Hash, so the select type inside the
                    // dictionary is the only thing that differs between those calls.
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.LIST)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DynamicBuilder");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(146428828))
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.TABLEOBFILEDLIST)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.ASSIGNUDFVALUEMASTER)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.UDFX)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    // DAO error text from any of these branches turns the result into an Error and
                    // stops.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD
                    && ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(143307364))
                {
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    // This branch loads a TblEmployeeappraisal keyed by PID1 rather than a value
                    // row, and evicts it before it is handed back through DataSource.
                    EasyPayDomain.TblEmployeeappraisal udf = new EasyPayDomain.TblEmployeeappraisal();
                    try
                    {
                        ss.Load(udf, ValueConverter.Int(Hash[Constants.PID1]));
                        DataSource = udf;

                        ss.Evict(udf);

                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes records from database&nbsp;
        /// </summary>
        /// <param name="c">Object as input parameter</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Same delete paths as the score model: ADD removes the row keyed by PID1 through
                // query text in a transaction, and EDIT with DELETE passes the Hash to
                // DaoUdfValues.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        ts = ss.BeginTransaction();
                        ss.Delete(Constants.DELETEUDFSTORE + ValueConverter.Int(Hash[Constants.PID1]));

                        ts.Commit();
                        Message = Constants.SUCCESS_MASTER_GENERIC;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }

                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.DELETE)
                    {
                        DAO.IDao IdaoObj = null;
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUdfValues");
                        // As in the score model, ExcMessage is reset right after this call, so the
                        // check below sees an empty message on this path.
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        Message = Constants.SUCCESS_MASTER_GENERIC;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        #endregion
    }
}
