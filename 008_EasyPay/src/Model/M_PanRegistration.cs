/*
 * Creates, updates, loads and deletes Panregistration rows for the current company. It follows the
 * same pattern as the other models: a Hash request dictionary, a gate on one control value,
 * NHibernate session writes inside a transaction, and results reported through Message, ExcMessage
 * and ResultType. Save, Create and Update run SaveOrUpdate in OverWrite, Save and Update modes.
 * SaveOrUpdate copies Hash into a TblPanregistration, runs a duplicate check for Save and Update,
 * and commits. Load returns a DAO result set or one entity by key. Delete stops on a flag in Hash
 * or when CheckRecordExist returns true, and otherwise deletes by key. No audit entries are
 * written.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model;
using NHibernate;
using EasyPay.Model.DAO;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_PanRegistration : ModelBase, IModel
    {

        public M_PanRegistration()
        {
        }

        #region IModel Members

        /// <summary>
        /// OverWrite mode skips the duplicate check and lets NHibernate's SaveOrUpdate decide
        /// between insert and update.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Save mode: the duplicate check runs first, then the row is inserted.
        /// </summary>
        void IModel.Create(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update mode: the duplicate check runs first, then the row is updated by the key from
        /// Hash.
        /// </summary>
        void IModel.Update(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills the TblPanregistration passed in from Hash and returns it; other types come back
        /// unchanged. IsFirstPan is set to false on every write whatever Hash holds, and CompanyFid
        /// comes from the current user.
        /// </summary>
        private object ConvertToPanRegistrationObject(object c, bool IsForUpdate)
        {
            if (c is TblPanregistration)
            {
                TblPanregistration obj = (TblPanregistration)c;
                if (IsForUpdate)
                {
                    obj.PanregistrationPid = ValueConverter.Int(this.Hash[StringTable.ResolveString(144137650)]);
                }
                obj.CompanyFid = Users.CompanyID;
                obj.Panname = ValueConverter.Str(this.Hash[StringTable.ResolveString(144137670)]);
                obj.Panno = ValueConverter.Str(this.Hash[StringTable.ResolveString(144137498)]);
                obj.Address = ValueConverter.Str(this.Hash[StringTable.ResolveString(143183851)]);
                obj.Premise = ValueConverter.Str(this.Hash[StringTable.ResolveString(143383555)]);
                obj.Road = ValueConverter.Str(this.Hash[StringTable.ResolveString(143383783)]);
                obj.Country = ValueConverter.Str(this.Hash[StringTable.ResolveString(143383737)]);
                obj.Stdcode = ValueConverter.Str(this.Hash[StringTable.ResolveString(146664738)]);
                obj.State = ValueConverter.Str(this.Hash[StringTable.ResolveString(143383713)]);
                obj.Telephone = ValueConverter.Str(this.Hash[StringTable.ResolveString(145663467)]);
                obj.Fax = ValueConverter.Str(this.Hash[StringTable.ResolveString(145663483)]);
                obj.IsFirstPan = false;
                obj.Area = ValueConverter.Str(this.Hash[StringTable.ResolveString(143383805)]);
                obj.City = ValueConverter.Str(this.Hash[StringTable.ResolveString(143025955)]);
                obj.Pincode = ValueConverter.Str(this.Hash[StringTable.ResolveString(146664752)]);

            }
            return c;
        }

        #region Private Member Methods
        /// <summary>
        /// Shared write path. It acts only when the control key holds the expected value, and
        /// stores the mode in Hash before the DAO sees the dictionary.
        /// </summary>
        private void SaveOrUpdate(object c, Enums.CRUDMode SaveMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    this.Hash[StringTable.ResolveString(143011686)] = SaveMode;
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144137791));
                    // The entity is always built with IsForUpdate true, so the key from Hash is
                    // set on inserts as well.
                    TblPanregistration objPaymtgsheet = (TblPanregistration)(ConvertToPanRegistrationObject(new TblPanregistration(), true));
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tran = null;
                    try
                    {
                        tran = session.BeginTransaction();
                        // A match from CheckRecordExist sets an Alert result and returns before
                        // any write or commit.
                        if (SaveMode == Enums.CRUDMode.Save || SaveMode == Enums.CRUDMode.Update)
                        {
                            if (objDAO.CheckRecordExist(this.Hash, out ExcMessage) == true)
                            {
                                this.Message = StringTable.ResolveString(146664710);
                                this.ExcMessage = StringTable.ResolveString(146664710);
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (SaveMode == Enums.CRUDMode.Save)
                        {
                            session.Save(objPaymtgsheet);
                        }
                        else if (SaveMode == Enums.CRUDMode.Update)
                        {
                            session.Update(objPaymtgsheet, objPaymtgsheet.PanregistrationPid);
                        }

                        // OverWrite is tested separately, but the modes are distinct, so at most
                        // one write runs.
                        if (SaveMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objPaymtgsheet);
                        }

                        // Save gets its own message and the other modes share one. ExcMessage is
                        // cleared on success.
                        tran.Commit();
                        this.Message = (SaveMode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // The transaction is rolled back, and ExcMessage joins the exception text
                        // with any inner exception text.
                        tran.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? (ex.InnerException).Message : string.Empty);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The list branch compares the request kind with the same resolved string used to create
        /// the DAO. A non-empty ExcMessage then overrides Success with Error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144137791));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144137791))
                    {
                        this.DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144137791))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblPanregistration objPymtGroup = new TblPanregistration();
                    try
                    {
                        session.Load(objPymtGroup, ValueConverter.Int(Hash[StringTable.ResolveString(144137650)]));
                        this.DataSource = objPymtGroup;
                        session.Evict(objPymtGroup);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? (ex.InnerException).Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order. A true flag in Hash stops the delete with one Alert; a true
        /// CheckRecordExist stops it with another. Both returns happen before a transaction is
        /// opened.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144137791));
                    ITransaction tran = null;
                    try
                    {
                        if (ValueConverter.Bool(Hash[StringTable.ResolveString(146664953)]) == true)
                        {
                            this.Message = StringTable.ResolveString(146577163);
                            this.ExcMessage = StringTable.ResolveString(146577163);
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            if (objDAO.CheckRecordExist(this.Hash, out ExcMessage) == true)
                            {
                                this.Message = StringTable.ResolveString(146664904);
                                this.ExcMessage = StringTable.ResolveString(146664904);
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                            else
                            {
                                tran = session.BeginTransaction();
                                // Uses the query overload of ISession.Delete, built from a
                                // resolved prefix and the integer key. The key is read from a Hash
                                // entry different from the one Load and
                                // ConvertToPanRegistrationObject use.
                                session.Delete(StringTable.ResolveString(146664854) + ValueConverter.Int(Hash[StringTable.ResolveString(144137248)]));
                                tran.Commit();
                                this.Message = StringTable.ResolveString(146574924);
                                this.ExcMessage = string.Empty;
                                this.ResultType = Enums.Result.Success;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? (ex.InnerException).Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
