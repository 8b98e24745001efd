/*
 * Maintains asset master records for the current company. Create, Update and Save go through the
 * private Save, which works in three steps. Populate copies request values from the
 * HybridDictionary into a new TblAsset. The DaoAssetMaster data object checks for duplicates. The
 * entity is then written through the NHibernate session inside a transaction. Load either reads
 * lists through data objects or loads one TblAsset by key, and Delete removes one asset by key.
 * Every path needs DATMODE equal to Modes.Views and reports through Message, ExcMessage,
 * ResultType and DataSource.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Asset : ModelBase, IModel
    {
        #region IModel Members

        public M_Asset() { }

        void IModel.Save(object aid)
        {
            this.Save(aid, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object aid)
        {
            this.Save(aid, Enums.CRUDMode.Save);
        }

        void IModel.Update(object aid)
        {
            this.Save(aid, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies Hash values onto the entity: LOVTYP into Assetcode, LOVVAL into Assetname,
        /// EmpCode into Assetdetails, AssetVal into the value and GrpPK into the group key. The
        /// primary key is copied only when IsSave is true. Setting AssetgroupPid needs
        /// AssetgroupFid to be non-null on the object passed in. An argument that is not a TblAsset
        /// is returned unchanged.
        /// </summary>
        private object Populate(object aid, bool IsSave)
        {
            if (aid is EasyPayDomain.TblAsset)
            {
                EasyPayDomain.TblAsset objAsset = (EasyPayDomain.TblAsset)aid;

                if (IsSave)
                {
                    objAsset.AssetPid = ValueConverter.Int(this.Hash[Keys.AssetPk.ToString()]);
                }

                objAsset.Assetcode = ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]);
                objAsset.Assetname = ValueConverter.Str(this.Hash[Keys.LOVVAL.ToString()]);
                objAsset.Assetdetails = ValueConverter.Str(this.Hash[Keys.EmpCode.ToString()]);
                objAsset.Approxassetvalue = ValueConverter.Dbl(this.Hash[Keys.AssetVal.ToString()]);
                objAsset.AssetgroupFid.AssetgroupPid = ValueConverter.Int(this.Hash[Keys.GrpPK.ToString()]);
                objAsset.CompanyFid = Users.CompanyID;
            }
            return aid;
        }

        private void Save(object aid, Enums.CRUDMode mode)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {

                    // The mode is stored in Hash before the duplicate check, so CheckRecordExist
                    // receives it together with the field values.
                    this.Hash[Keys.CrudMode.ToString()] = mode;

                    IDao DaoObjectAsset = (IDao)ObjectFactory.CreateObject("DaoAssetMaster");

                    EasyPayDomain.TblAsset objAsset = (EasyPayDomain.TblAsset)Populate(new EasyPayDomain.TblAsset(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // Only Save and Update are checked for duplicates; OverWrite skips the
                            // check. When a duplicate is found, the method returns with Alert and
                            // RECORD_EXIST in both messages, before any session write or commit.
                            if (DaoObjectAsset.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = MessageManager.RECORD_EXIST;
                                this.ExcMessage = MessageManager.RECORD_EXIST;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // Save inserts and Update updates using AssetPid as the identifier.
                        // OverWrite falls to SaveOrUpdate, where NHibernate picks insert or update
                        // from the entity's identifier.
                        if (mode == Enums.CRUDMode.Save)
                            session.Save(objAsset);
                        else if (mode == Enums.CRUDMode.Update)
                            session.Update(objAsset, objAsset.AssetPid);
                        if (mode == Enums.CRUDMode.OverWrite)
                            session.SaveOrUpdate(objAsset);

                        transaction.Commit();

                        this.Message = (mode == Enums.CRUDMode.Save ? MessageManager.NEW_SAVE_SUCCUSS : MessageManager.UPDATE_SUCCUSS);
                        this.ExcMessage = string.Empty; this.ResultType = Enums.Result.Success;

                        // The audit entry is written only after the commit succeeds. It records
                        // the asset key, code, name and group key under the mode that was used.
                        AuditController.WriteAudit(objAsset.AssetPid.ToString(), objAsset.Assetcode, objAsset.Assetname, objAsset.AssetgroupFid.AssetgroupPid.ToString(), mode,
                                                    AuditController.AuditTypes.Asset);

                    }
                    catch (Exception ex)
                    {
                        // Any exception in the try block rolls the transaction back. ExcMessage
                        // then joins the outer message and, when present, the inner one with
                        // AppManager.NewLine.
                        transaction.Rollback();

                        this.ResultType = Enums.Result.Error;
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);

                    }
                }
            }

        }

        /// <summary>
        /// There are three read routes. SingleAsset reads through DaoAssetMaster. AllAssets reads
        /// through DaoAssetEmpGroup. SearchForAsset loads one entity by AssetPk. Any other LOVTYP
        /// runs no query and goes straight to the ExcMessage check.
        /// </summary>
        void IModel.Load(object aid)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()) && !ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("SearchForAsset"))
                {
                    IDao DataObject = null;

                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("SingleAsset"))
                    {
                        DataObject = (IDao)ObjectFactory.CreateObject("DaoAssetMaster");
                        this.DataSource = DataObject.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("AllAssets"))
                    {
                        DataObject = (IDao)ObjectFactory.CreateObject("DaoAssetEmpGroup");
                        this.DataSource = DataObject.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!this.ExcMessage.IsEmpty())
                    {
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()) && ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("SearchForAsset"))
                {
                    NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblAsset objAsset = new EasyPayDomain.TblAsset();

                    try
                    {
                        // Load fills the given instance for the key, and any error it raises is
                        // handled by the catch below. Evict then detaches the object from the
                        // session. Later changes to DataSource are therefore not tracked or
                        // flushed by the session.
                        session.Load(objAsset, ValueConverter.Int(this.Hash[Keys.AssetPk.ToString()]));
                        this.DataSource = objAsset;
                        session.Evict(objAsset);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }

        }

        void IModel.Delete(object aid)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()))
                {
                    NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();
                        // The key is converted to an integer and appended to the HQL text. For
                        // example, AssetPk "12" gives "from TblAsset where AssetPid=12". After the
                        // commit, the audit uses the raw AssetPk string, with blank code and name.
                        session.Delete("from TblAsset where AssetPid=" + ValueConverter.Int(this.Hash[Keys.AssetPk.ToString()]));
                        transaction.Commit();

                        this.Message = MessageManager.DELETE_SUCCUSS;
                        this.ExcMessage = string.Empty; this.ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash[Keys.AssetPk.ToString()]),
                                                    string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Asset);
                    }
                    catch (Exception ex)
                    {
                        // The transaction is rolled back, and the error text is built the same way
                        // as in Save.
                        transaction.Rollback();
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }

        }

        #endregion
    }
}
