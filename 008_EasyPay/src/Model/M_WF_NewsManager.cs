/*
 * Handles news-manager requests passed as a HybridDictionary. Each operation checks the same gate
 * entry, then uses a selector entry or the CRUD mode to pick a DAO created through ObjectFactory
 * by a resolved name. Create and Update insert or update through one DAO and write an audit entry,
 * and Load returns SelectData results. Delete chooses among three deletion paths; one first calls
 * CheckRecordExist and stops with an alert when it returns true. Outcomes go into the inherited
 * DataSource, ResultType, Message and ExcMessage, and the ExcMessage filled by each DAO call's out
 * parameter decides between success and error.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPay.Core;
using System.Data;
using Conversion;


namespace EasyPay.Model

{
    public class M_WF_NewsManager : ModelBase, IModel
    {
        #region Constructor


        public M_WF_NewsManager()
        {

        }

        #endregion

        #region IModel Interface Members
        void IModel.Save(Object c)
        {
            InsertUpdateData(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(Object c)
        {

            InsertUpdateData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object c)
        {
            InsertUpdateData(c, Enums.CRUDMode.Update);
        }

        private object InsertUpdateData(Object c, bool isIns)
        {
            return c;
        }


        /// <summary>
        /// Save, Create and Update each arrive here with a different mode. mode == 0 matches
        /// whichever CRUDMode member has underlying value zero, and Update takes the second branch.
        /// Any other mode reaches the error check without a DAO call.
        /// </summary>
        private void InsertUpdateData(Object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                // The DAO is created before the gate check, so it is built even when the gate
                // entry does not match and nothing is written.
                IDao daoNewsManager = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944442));
                int iRes = 0;

                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    if (mode == 0)
                    {
                        // The value InsertData returns is kept in iRes and becomes the record
                        // identifier written to the audit log.
                        iRes = daoNewsManager.InsertData(this.Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146575280);
                        this.ResultType = Enums.Result.Success;
                        // The audit entry is written before ExcMessage is checked below, so it is
                        // recorded even when the insert reported an error.
                        AuditController.WriteAudit(iRes.ToString(),
                        this.Hash[StringTable.ResolveString(146734311)].Str(),
                        this.Hash[StringTable.ResolveString(146676927)].Str(),
                        null, mode, AuditController.AuditTypes.News_Manager);
                    }
                    else if (mode == Enums.CRUDMode.Update)
                    {
                        iRes = daoNewsManager.UpdateData(this.Hash, out ExcMessage);
                        this.Message = StringTable.ResolveString(146574911);
                        this.ResultType = Enums.Result.Success;
                        // For an update, the audited identifier comes from a request entry
                        // converted with Int. The DAO's return value is only stored in iRes.
                        AuditController.WriteAudit(this.Hash[StringTable.ResolveString(146459207)].Int().ToString(),
                        this.Hash[StringTable.ResolveString(146734311)].Str(),
                        this.Hash[StringTable.ResolveString(146676927)].Str(),
                        null, mode, AuditController.AuditTypes.News_Manager);
                    }


                    // Message and ExcMessage are both replaced with the same fixed text here, so
                    // the DAO's own error text is not passed on by this method.
                    if (ExcMessage != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = StringTable.ResolveString(143364489);
                    }
                }
            }
        }

        /// <summary>
        /// Six selector values return the DAO's SelectData result unchanged. Only one value adds a
        /// Boolean column defaulting to true and runs RecuseDelete. Unlike the matching path in
        /// M_WF_News, no row filter is set on that table.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    IDao nm = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944442));

                    if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146677194) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146731566) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146732182) ||
                        this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146676927))
                    {
                        this.DataSource = nm.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146720625))
                    {
                        this.DataSource = nm.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146731616))
                    {
                        DataTable dtNews = nm.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        DataColumn column;
                        column = new DataColumn(StringTable.ResolveString(145891158), typeof(System.Boolean));
                        column.DefaultValue = true;
                        dtNews.Columns.Add(column);
                        Utils.WorkFlow_Support.RecuseDelete(dtNews);
                        this.DataSource = dtNews;
                    }
                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146733112))
                    {

                        this.DataSource = nm.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // If no selector matched, no DAO call set ExcMessage during this call, so the
                    // check sees whatever value it already held.
                    if (!ExcMessage.IsEmpty())
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }


                }
            }
        }

        /// <summary>
        /// Each branch reassigns Hash and builds its own DAO. A request whose gate entry or
        /// selector matches nothing leaves every result member unchanged.
        /// </summary>
        void IModel.Delete(Object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (this.Hash[StringTable.ResolveString(143273004)].Str() == StringTable.ResolveString(143281673))
                {
                    if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(146733916))
                    {
                        this.Hash = (HybridDictionary)c;
                        IDao daoGroup = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944442));
                        // The success message is set before DeleteData, so it stays on success. On
                        // failure it is replaced, and the DAO's error text is kept in ExcMessage.
                        this.Message = StringTable.ResolveString(145944401);

                        daoGroup.DeleteData(this.Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;

                            // The audit record is written only after a delete with empty
                            // ExcMessage. It uses the identifier entry converted with Int.
                            AuditController.WriteAudit(this.Hash[StringTable.ResolveString(143333753)].Int().ToString(),
                            string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.News_Manager);

                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = StringTable.ResolveString(146627446);
                            this.ExcMessage = ExcMessage;

                        }
                    }
                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(145550210))
                    {

                        this.Hash = (HybridDictionary)c;
                        // This path uses a different DAO and stores DeleteData's return value in
                        // DataSource, where it is read back as a status code.
                        IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145891200));
                        this.DataSource = dao.DeleteData(this.Hash, out ExcMessage);

                        if (!ExcMessage.IsEmpty())
                        {
                            this.Message = StringTable.ResolveString(143364489);
                            this.ResultType = Enums.Result.Error;
                        }
                        else if (this.DataSource.Int() == -1)
                        {
                            // A status of -1 with no error text gets its own error message,
                            // separate from the DAO-error case above. Any other status counts as
                            // success.
                            this.Message = StringTable.ResolveString(145890915);
                            this.ResultType = Enums.Result.Error;

                        }
                        else
                        {
                            this.Message = StringTable.ResolveString(146574924);
                            this.ResultType = Enums.Result.Success;

                            // The category entry picks the audit type through four independent
                            // checks. A value that matches none of them writes no audit entry, and
                            // the result stays Success.
                            if (this.Hash[StringTable.ResolveString(145890907)].Str() == StringTable.ResolveString(143276996))
                            {
                                AuditController.WriteAudit(
                                    this.Hash[StringTable.ResolveString(143333753)].Int().ToString(),
                                    string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Documents_Categories);
                            }
                            if (this.Hash[StringTable.ResolveString(145890907)].Str() == StringTable.ResolveString(146560264))
                            {
                                AuditController.WriteAudit(
                                    this.Hash[StringTable.ResolveString(143333753)].Int().ToString(),
                                    string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.News_Categories);
                            }
                            if (this.Hash[StringTable.ResolveString(145890907)].Str() == StringTable.ResolveString(145890877))
                            {
                                AuditController.WriteAudit(
                                    this.Hash[StringTable.ResolveString(143333753)].Int().ToString(),
                                    string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.FAQ_Categories);
                            }
                            if (this.Hash[StringTable.ResolveString(145890907)].Str() == StringTable.ResolveString(145890823))
                            {
                                AuditController.WriteAudit(
                                    this.Hash[StringTable.ResolveString(143333753)].Int().ToString(),
                                    string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Announcement_Categories);
                            }

                        }
                    }
                    else if (this.Hash[StringTable.ResolveString(143289925)].Str() == StringTable.ResolveString(142992460))
                    {

                        this.Hash = (HybridDictionary)c;
                        IDao daoCheckRecordExist = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145944442));
                        // CheckRecordExist runs first on the news-manager DAO. When it returns
                        // true, the method stops with an Alert and the deleting DAO is never
                        // created.
                        if (daoCheckRecordExist.CheckRecordExist(this.Hash, out ExcMessage))
                        {
                            this.Message = StringTable.ResolveString(146633782);
                            this.ResultType = Enums.Result.Alert;
                            return;

                        }

                        // The delete goes through a separate DAO. Its out parameter overwrites
                        // whatever ExcMessage CheckRecordExist produced, so only the delete's
                        // error decides the result.
                        IDao daoGroup = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                        this.Message = StringTable.ResolveString(146627735);

                        daoGroup.DeleteData(this.Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;

                            // As in the first branch, the audit entry is written only after an
                            // error-free delete, with the identifier converted via Int.
                            AuditController.WriteAudit(
                                this.Hash[StringTable.ResolveString(143333753)].Int().ToString(),
                            string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.News_Manager);

                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = StringTable.ResolveString(146627446);
                            this.ExcMessage = ExcMessage;

                        }



                    }

                }
            }

        }

        #endregion

    }
}
