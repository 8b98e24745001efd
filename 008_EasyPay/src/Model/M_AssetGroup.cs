/*
 * Maintains asset group records for the current company, including optional links to recovery and
 * damage salary heads. Create, Update and Save go through the private Save, which works in three
 * steps. Populate copies dictionary values into a new TblAssetgroup. DaoAssetGrpMast checks for
 * duplicates. The entity is then written through the NHibernate session inside a transaction. Load
 * reads group lists through the same data object or loads one group by key, and Delete removes one
 * by key. Every path needs DATMODE equal to Modes.Views and reports through Message, ExcMessage,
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
    public class M_AssetGroup : ModelBase, IModel
    {
        #region IModel Members

        public M_AssetGroup() { }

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
        /// Copies Hash values onto the entity: LOVTYP into the code, LOVVAL into the name and
        /// EmpCode into the details. The group key is copied only when IsSave is true. An argument
        /// of any other type is returned unchanged.
        /// </summary>
        private object Populate(object aid, bool IsSave)
        {
            if (aid is EasyPayDomain.TblAssetgroup)
            {
                EasyPayDomain.TblAssetgroup objAssetGroup = (EasyPayDomain.TblAssetgroup)aid;

                if (IsSave)
                {
                    objAssetGroup.AssetgroupPid = ValueConverter.Int(this.Hash[Keys.GrpPK.ToString()]);
                }

                objAssetGroup.Assetgroupcode = ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]);
                objAssetGroup.Assetgroupname = ValueConverter.Str(this.Hash[Keys.LOVVAL.ToString()]);
                objAssetGroup.Assetgroupdetails = ValueConverter.Str(this.Hash[Keys.EmpCode.ToString()]);
                objAssetGroup.CompanyFid = Users.CompanyID;

                // A positive RecvCompType sets the key on the existing RecoverySalaryHead object.
                // Zero or less replaces that object with null, so no recovery head is linked. For
                // example, 5 links head 5 and 0 clears the link. DamageCompType is handled the
                // same way for DamageSalaryHead.
                if (ValueConverter.Int(this.Hash[Keys.RecvCompType.ToString()]) > 0)
                    objAssetGroup.RecoverySalaryHead.SalaryheadPid = ValueConverter.Int(this.Hash[Keys.RecvCompType.ToString()]);
                else
                    objAssetGroup.RecoverySalaryHead = null;

                if (ValueConverter.Int(this.Hash[Keys.DamageCompType.ToString()]) > 0)
                    objAssetGroup.DamageSalaryHead.SalaryheadPid = ValueConverter.Int(this.Hash[Keys.DamageCompType.ToString()]);
                else
                    objAssetGroup.DamageSalaryHead = null;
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

                    IDao DaoObjectAssetGroup = (IDao)ObjectFactory.CreateObject("DaoAssetGrpMast");

                    EasyPayDomain.TblAssetgroup objAssetGroup = (EasyPayDomain.TblAssetgroup)Populate(new EasyPayDomain.TblAssetgroup(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // Only Save and Update are checked for duplicates; OverWrite skips the
                            // check. When a duplicate is found, the method returns with Alert and
                            // RECORD_EXIST_GRP in both messages, before anything is written or
                            // committed.
                            if (DaoObjectAssetGroup.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = MessageManager.RECORD_EXIST_GRP;
                                this.ExcMessage = MessageManager.RECORD_EXIST_GRP;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // Save inserts and Update updates by AssetgroupPid. OverWrite uses
                        // SaveOrUpdate, where NHibernate picks insert or update from the
                        // identifier.
                        if (mode == Enums.CRUDMode.Save)
                            session.Save(objAssetGroup);
                        else if (mode == Enums.CRUDMode.Update)
                            session.Update(objAssetGroup, objAssetGroup.AssetgroupPid);
                        if (mode == Enums.CRUDMode.OverWrite)
                            session.SaveOrUpdate(objAssetGroup);

                        transaction.Commit();

                        this.Message = (mode == Enums.CRUDMode.Save ? MessageManager.NEW_SAVE_SUCCUSS : MessageManager.UPDATE_SUCCUSS);
                        this.ExcMessage = string.Empty; this.ResultType = Enums.Result.Success;

                        // The audit entry is written after the commit, with the group key, code
                        // and name and a null fourth value.
                        AuditController.WriteAudit(objAssetGroup.AssetgroupPid.ToString(), objAssetGroup.Assetgroupcode, objAssetGroup.Assetgroupname
                                                    ,null, mode,AuditController.AuditTypes.Asset_Group);

                    }
                    catch (Exception ex)
                    {
                        // Any exception rolls the transaction back. ExcMessage then joins the
                        // outer message and, when present, the inner one with AppManager.NewLine.
                        transaction.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = MessageManager.FAILURE_MSG;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);


                    }
                }
            }

        }

        void IModel.Load(object aid)
        {
            if (aid is HybridDictionary)
            {
                this.Hash = (HybridDictionary)aid;

                // DaoAssetGrpMast is created for every LOVTYP except SearchForAssGrp. AllAssetGrp
                // and AllAssetGrp4Loookup make the same SelectData call and differ only in the
                // LOVTYP value the Hash carries into it. Any other type runs no query.
                if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()) && !ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("SearchForAssGrp"))
                {
                    IDao DataObject = (IDao)ObjectFactory.CreateObject("DaoAssetGrpMast");

                    if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("AllAssetGrp"))
                    {
                        this.DataSource = DataObject.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("AllAssetGrp4Loookup"))
                    {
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
                else if (ValueConverter.Str(this.Hash[Keys.DATMODE.ToString()]).Equals(Modes.Views.ToString()) && ValueConverter.Str(this.Hash[Keys.LOVTYP.ToString()]).Equals("SearchForAssGrp"))
                {
                    NHibernate.ISession session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblAssetgroup objAssetGroup = new EasyPayDomain.TblAssetgroup();

                    try
                    {
                        // Load fills the given instance for the GrpPK key, and errors land in the
                        // catch. Evict then detaches the object, so the session does not track
                        // changes made to the returned DataSource.
                        session.Load(objAssetGroup, ValueConverter.Int(this.Hash[Keys.GrpPK.ToString()]));
                        this.DataSource = objAssetGroup;
                        session.Evict(objAssetGroup);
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
                        // The integer key is appended to the HQL text. For example, GrpPK "3"
                        // gives "from TblAssetgroup where AssetgroupPid=3". The audit after the
                        // commit records the raw GrpPK string with a blank code and name.
                        session.Delete("from TblAssetgroup where AssetgroupPid=" + ValueConverter.Int(this.Hash[Keys.GrpPK.ToString()]));
                        transaction.Commit();

                        this.Message = MessageManager.DELETE_SUCCUSS;
                        this.ExcMessage = string.Empty; this.ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash[Keys.GrpPK.ToString()]),
                                                    string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Asset_Group);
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
