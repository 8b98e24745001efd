/*
 * Maps a request dictionary onto asset issue and asset return records, and stores, reads or
 * deletes them through the current NHibernate session. Each IModel entry point stores the passed
 * HybridDictionary in the shared Hash and then branches on its MODE and ACTION strings. Save,
 * Create and Update all go through AssignHashToXML with a different CRUD mode; that method builds
 * the entity through AssignXMLDetails and writes it in a transaction. Session failures inside the
 * try blocks are caught and reported through the inherited Message, ExcMessage, ResultType and
 * DataSource members. Each successful write or delete is followed by an audit entry.
 */
using EasyPay.Model.DAO;
using System;
using System.Collections.Specialized;
using NHibernate;
using EasyPayDomain;

namespace EasyPay.Model
{
    /// <summary>
    /// Model for two record kinds, chosen on each call by ACTION EMPLOYEEASSETISSUE or ASSETRETURN.
    /// Results live in ModelBase members. A value set by one call stays until a later call
    /// overwrites it, so callers should read those members right after each call.
    /// </summary>
    public class M_EmployeeAsset : ModelBase, IModel
    {
        public M_EmployeeAsset()
            : base()
        {
        }

        /// <summary>
        /// IModel.Save maps to OverWrite, which reaches SaveOrUpdate below, so the session decides
        /// between insert and update for the entity.
        /// </summary>
        void IModel.Save(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to CRUDMode.Save, which is the only mode that gives the SavedSuccessfully
        /// message.
        /// </summary>
        void IModel.Create(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.Save);
        }

        void IModel.Update(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies Hash values onto the given entity when it is one of the two known types, and
        /// returns that same instance; any other object comes back untouched. Both callers in this
        /// class pass true for isPIDNeeded, so the key is always read from Hash here.
        /// </summary>
        private object AssignXMLDetails(object objXML, bool isPIDNeeded)
        {
            if (objXML is TblAssetissue)
            {
                var xml = (TblAssetissue)objXML;
                if (isPIDNeeded)
                {
                    xml.AssetissuePid = ValueConverter.Int(Hash["AssetissuePID"]);
                }
                // CompanyFid comes from Users.CompanyID, not from Hash, so any company value in
                // the request has no effect on the record.
                xml.CompanyFid = Users.CompanyID;
                // Only the key inside the referenced employee and asset objects is set; the
                // references are not replaced, so on a new TblAssetissue they must already be
                // non-null or this line throws NullReferenceException.
                xml.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["EmployeeFID"]);
                xml.AssetFid.AssetPid = ValueConverter.Int(Hash["AssetFID"]);
                // These are unboxing casts: a stored null gives null, a boxed DateTime passes, and
                // any other type, such as a date string, throws InvalidCastException. The throw
                // happens before the caller's try block, so it reaches the caller of Save, Create
                // or Update.
                xml.Dateofissue =(DateTime?)Hash["Dateofissue"];
                // The issued quantity is converted with Dbl, while the returned quantity below
                // goes through Int.
                xml.Assetquantityissued = ValueConverter.Dbl(Hash["Assetquantityissued"]);
                xml.Assetshouldbereturned = ValueConverter.Bool(Hash["Assetshouldbereturned"]);
                xml.Dateofassetdue =(DateTime?)Hash["Dateofassetdue"];
                xml.Assetissueremarks = ValueConverter.Str(Hash["Assetissueremarks"]);
                xml.Assetentity_Fid = ValueConverter.Int(Hash["Assetentity_Fid"]);
                xml.AssetentityName = ValueConverter.Str(Hash["AssetentityName"]);
            }
            else if (objXML is TblAssetreturned)
            {
                var xml = (TblAssetreturned)objXML;
                if (isPIDNeeded)
                {
                    xml.AssetreturnedPid = ValueConverter.Int(Hash["AssetreturnedPid"]);
                }
                xml.CompanyFid = Users.CompanyID;
                // Links the return to its issue record by setting the key on the existing
                // AssetissueFid reference. The key is read from Hash key AssetissueFid, which is
                // spelled differently from the AssetissuePID key used for the issue itself.
                xml.AssetissueFid.AssetissuePid = ValueConverter.Int(Hash["AssetissueFid"]);
                xml.Dateofreturning = (DateTime?)Hash["Dateofreturning"];
                xml.Assetquantityreturned = ValueConverter.Int(Hash["Assetquantityreturned"]);
                xml.Assetreturnedremarks = ValueConverter.Str(Hash["Assetreturnedremarks"]);
                xml.TotalDamagesWorth = ValueConverter.Dbl(Hash["TotalDamagesWorth"]);
            }
            return objXML;
        }

        /// <summary>
        /// Shared write path for Save, Create and Update. It does its work only when objHash is a
        /// HybridDictionary whose MODE is SAVE and whose ACTION is one of the two asset actions;
        /// otherwise it returns without touching Message or ResultType.
        /// </summary>
        private void AssignHashToXML(object objHash, Enums.CRUDMode enumCRUDMode)
        {
            if (objHash is HybridDictionary)
            {
                // Hash must be assigned before AssignXMLDetails runs, because that method reads
                // every field value from it.
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    // Uses the session exposed by NHibernateHttpModule.CurrentSession rather than
                    // opening one, so the entity joins whatever that session already tracks.
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction objTransaction = null;
                    if (ValueConverter.Str(Hash["ACTION"]) == "EMPLOYEEASSETISSUE")
                    {
                        // The entity is built outside the try block, so conversion or cast errors
                        // in AssignXMLDetails are not turned into an Error result.
                        var xml = (TblAssetissue)AssignXMLDetails(new TblAssetissue(), true);
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            // The mode chooses the session call: Save inserts, Update attaches
                            // using the key from Hash, and OverWrite lets SaveOrUpdate pick. For
                            // example, IModel.Update with AssetissuePID 15 calls Update(xml, 15).
                            if (enumCRUDMode == Enums.CRUDMode.Save)
                            {
                                objSession.Save(xml);
                            }
                            else if (enumCRUDMode == Enums.CRUDMode.Update)
                            {
                                objSession.Update(xml, xml.AssetissuePid);
                            }
                            if (enumCRUDMode == Enums.CRUDMode.OverWrite)
                            {
                                objSession.SaveOrUpdate(xml);
                            }
                            objTransaction.Commit();
                            // Create reports SavedSuccessfully; Update and OverWrite both report
                            // UpdatedSuccessfully.
                            Message = (enumCRUDMode == Enums.CRUDMode.Save ? Resources.Messages.SavedSuccessfully : Resources.Messages.UpdatedSuccessfully);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            
                            // ExcMessage was cleared just above, so an audit is written after each
                            // commit that gets this far. It records the issue key as it stands
                            // after the write, the asset key from Hash, and the employee key in
                            // its description.
                            if (ExcMessage == string.Empty)
                            {
                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(xml.AssetissuePid), string.Empty, string.Empty, ValueConverter.Str(Hash["AssetFID"]), enumCRUDMode, EasyPay.Core.AuditController.AuditTypes.Employee_Assets_Issue, string.Empty, "Assets issued to Employee ID " + ValueConverter.Str(Hash["EmployeeFID"]));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rolls back and turns the exception into an Error result; ExcMessage
                            // joins the exception message and any inner message with
                            // AppManager.NewLine.
                            objTransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = Resources.Messages.TransactionFailed;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }
                    }
                    else if (ValueConverter.Str(Hash["ACTION"]) == "ASSETRETURN")
                    {
                        // Same flow as the issue branch, for TblAssetreturned keyed by
                        // AssetreturnedPid.
                        var xml = (TblAssetreturned)AssignXMLDetails(new TblAssetreturned(), true);
                        try
                        {
                            objTransaction = objSession.BeginTransaction();

                            if (enumCRUDMode == Enums.CRUDMode.Save)
                            {
                                objSession.Save(xml);
                            }
                            else if (enumCRUDMode == Enums.CRUDMode.Update)
                            {
                                objSession.Update(xml, xml.AssetreturnedPid);
                            }
                            if (enumCRUDMode == Enums.CRUDMode.OverWrite)
                            {
                                objSession.SaveOrUpdate(xml);
                            }
                            objTransaction.Commit();
                            Message = (enumCRUDMode == Enums.CRUDMode.Save ? Resources.Messages.SavedSuccessfully : Resources.Messages.UpdatedSuccessfully);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            if (ExcMessage == string.Empty)
                            {
                                // The return audit passes no asset key. Its description embeds the
                                // employee key, the issue key and the company id.
                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(xml.AssetreturnedPid), string.Empty, string.Empty, string.Empty, enumCRUDMode, EasyPay.Core.AuditController.AuditTypes.Employee_Assets_Return, string.Empty, "Return Asset ID " + ValueConverter.Str(Hash["EmployeeFID"]) + " with Asset Issued ID " + ValueConverter.Str(Hash["AssetissueFid"])+" In company :"+Users.CompanyID);
                            }
                        
                        }
                        catch (Exception ex)
                        {
                            objTransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = Resources.Messages.TransactionFailed;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// Read path. With MODE LOAD, each listed ACTION calls SelectData on the same
        /// BLMEmployeeAsset DAO, which receives the whole Hash including ACTION. With MODE SAVE, a
        /// single entity is loaded by key.
        /// </summary>
        void IModel.Load(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "LOAD")
                {
                    DAO.IDao objIMtrEmpPer = null;

                    // This branch does not return, so the ExcMessage check at the end applies to
                    // it. The branches after it return before that check, which leaves ResultType
                    // at Success whatever ExcMessage holds.
                    if (ValueConverter.Str(Hash["ACTION"]) == "EMPLOYEEASSETISSUE")
                    {
                        objIMtrEmpPer = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeAsset");
                        DataSource = objIMtrEmpPer.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["ACTION"]) == "GRID")
                    {
                        objIMtrEmpPer = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeAsset");
                        DataSource = objIMtrEmpPer.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash["ACTION"]) == "ASSETRETURN")
                    {
                        objIMtrEmpPer = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeAsset");
                        DataSource = objIMtrEmpPer.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash["ACTION"]) == "ASSETRETURNGRID")
                    {
                        objIMtrEmpPer = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeAsset");
                        DataSource = objIMtrEmpPer.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash["ACTION"]) == "EXPIREDANDRETURNGRID")
                    {
                        objIMtrEmpPer = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeAsset");
                        DataSource = objIMtrEmpPer.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    if (ValueConverter.Str(Hash["ACTION"]) == "EMPLOYEEASSETREPORT")
                    {
                        objIMtrEmpPer = (DAO.IDao)ObjectFactory.CreateObject("BLMEmployeeAsset");
                        DataSource = objIMtrEmpPer.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    // Reached after EMPLOYEEASSETISSUE or when no ACTION matched; with no match,
                    // ExcMessage still holds whatever it had before this call.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Messages.LoadDataError;
                        ResultType = Enums.Result.Error ;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    // MODE SAVE on the read path loads one stored record by its key instead of
                    // querying a list.
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    if (ValueConverter.Str(Hash["ACTION"]) == "EMPLOYEEASSETISSUE")
                    {
                        TblAssetissue xml;
                        xml = new TblAssetissue();
                        try
                        {
                            // ISession.Load fills the given instance from the stored row; an
                            // exception from the read, such as one for a key with no row, is
                            // caught below and reported as LoadDataError.
                            objSession.Load(xml, ValueConverter.Int(Hash["AssetissuePID"]));
                            DataSource = xml;
                            // Evict detaches the entity after it is handed out as DataSource, so
                            // later changes to it are not tracked or flushed by the session.
                            objSession.Evict(xml);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Resources.Messages.LoadDataError;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error ;
                        }
                    }
                    else if (ValueConverter.Str(Hash["ACTION"]) == "ASSETRETURN")
                    {
                        TblAssetreturned xml;
                        xml = new TblAssetreturned();
                        try
                        {
                            objSession.Load(xml, ValueConverter.Int(Hash["AssetreturnedPid"]));
                            DataSource = xml;
                            objSession.Evict(xml);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Resources.Messages.LoadDataError;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error ;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Deletes one record by key inside a transaction, again only for MODE SAVE and one of the
        /// two asset actions.
        /// </summary>
        void IModel.Delete(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    var objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction objTransaction = null;
                    if (ValueConverter.Str(Hash["ACTION"]) == "EMPLOYEEASSETISSUE")
                    {
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            // This is an HQL delete by key. ValueConverter.Int turns the Hash
                            // value into an integer before it is concatenated, so AssetissuePID 15
                            // gives from TblAssetissue where AssetissuePid = 15, and every entity
                            // that query returns is deleted.
                            objSession.Delete("from TblAssetissue where AssetissuePid = " + ValueConverter.Int(Hash["AssetissuePID"]));
                            objTransaction.Commit();
                            Message = Resources.Messages.DeleteSuccessfully;
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success ;
                            if (ExcMessage == string.Empty)
                            {
                                // The audit uses the key as received in Hash, since no entity is
                                // loaded on this path.
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["AssetissuePID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Employee_Assets_Issue);

                            }
                        }
                        catch (Exception ex)
                        {
                            objTransaction.Rollback();
                            // Delete failures report LoadDataError, not the TransactionFailed
                            // message that the write path uses.
                            Message = Resources.Messages.LoadDataError;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error ;
                        }
                    }
                    else if (ValueConverter.Str(Hash["ACTION"]) == "ASSETRETURN")
                    {
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            // Same HQL delete pattern as above, keyed by AssetreturnedPid.
                            objSession.Delete("from TblAssetreturned where AssetreturnedPid = " + ValueConverter.Int(Hash["AssetreturnedPid"]));
                            objTransaction.Commit();
                            Message = Resources.Messages.DeleteSuccessfully;
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success ;
                            if (ExcMessage == string.Empty)
                            {
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["AssetreturnedPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Employee_Assets_Return);
                            
                            }
                        }
                        catch (Exception ex)
                        {
                            objTransaction.Rollback();
                            Message = Resources.Messages.LoadDataError;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error ;
                        }
                    }
                }
            }
        }

        private bool ValidateXepXML(System.Collections.Specialized.HybridDictionary xmlhash)
        {
            return true;
        }

    }
}
