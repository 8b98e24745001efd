/*
 * Handles appraisal competency records through the DAO created under Key_M_AppraisalCompetencies,
 * acting only on Lookup requests held in a HybridDictionary. Create, Update and Save all reach
 * ReflectProcess, which inserts or updates according to the request's process type and writes an
 * audit entry on success. Load selects data for the load and edit process types. Delete removes a
 * record only when the DAO's CheckRecordExist returns false. Results are reported through
 * DataSource, Message and ResultType inherited from ModelBase.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Utils;
using NHibernate;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalCompetencies : ModelBase, IModel
    {
        #region "IModel Implementation Remaining"
        public M_PMS_AppraisalCompetencies()
        {
        }

        #region "Comment"
        /// <summary>
        /// Fills a TblCourse from course fields in Hash and stamps the logged-in user's company.
        /// Any other object type passes through unchanged.
        /// </summary>
        private Object GetPopulatedObject(Object TempObject, bool PKRequired)
        {
            if (TempObject is TblCourse)
            {
                TblCourse ObjT = (TblCourse)TempObject;
                if (PKRequired)
                {
                    ObjT.CoursePid = ValueConverter.Int(Hash[EnumsPropertyNames.Coursepid.ST()]);
                }
                ObjT.Coursecode = ValueConverter.Str(Hash[EnumsPropertyNames.Coursecode.ST()]);
                ObjT.Coursename = ValueConverter.Str(Hash[EnumsPropertyNames.Coursename.ST()]);
                ObjT.Coursedetails = ValueConverter.Str(Hash[EnumsPropertyNames.Coursedetails.ST()]);
                ObjT.CompanyFid = Users.CompanyID;
            }
            return TempObject;
        }
        #endregion

        /// <summary>
        /// The request's process type, not the CRUD mode, picks the operation: DataEntry_Save
        /// inserts and DataEntry_Edit updates. The mode is passed on only to the audit entry.
        /// </summary>
        private void ReflectProcess(Object c, Enums.CRUDMode type)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {
                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_AppraisalCompetencies);

                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Save.ST())
                    {
                        DataSource = Idao.InsertData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            // For an insert, the value InsertData returns, held in DataSource, is
                            // audited as the record key. The edit branch below uses the key from
                            // the request instead.
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[EnumsPropertyNames.Competencyno.ST()]), EnumsAudit.InsertData.ST() + ValueConverter.Str(Hash[EnumsPropertyNames.Competencyname.ST()]), null, type, AuditController.AuditTypes.Competencies);
                        }
                    }

                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Edit.ST())
                    {
                        DataSource = Idao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[PropertyConstants.Competencypid]), ValueConverter.Str(Hash[EnumsPropertyNames.Competencyno.ST()]), EnumsAudit.InsertData.ST() + ValueConverter.Str(Hash[EnumsPropertyNames.Competencyname.ST()]), null, type, AuditController.AuditTypes.Competencies);
                        }
                    }
                    // Every Lookup request ends here. An empty ExcMessage reports DataSaved with
                    // Success. Because the comparison is against string.Empty, a null ExcMessage
                    // is treated as an error.
                    if (ExcMessage == string.Empty)
                    {
                        this.Message = EnumsMsg.DataSaved.ST();
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }

        }
        void IModel.Save(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.Update);
        }

        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {
                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_AppraisalCompetencies);

                    // Both process types call SelectData the same way, and the DAO receives the
                    // whole request including the process type. A non-empty ExcMessage afterwards
                    // replaces Success with Error.
                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Load.ST())
                    {
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Edit.ST())
                    {
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {
                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_AppraisalCompetencies);

                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Delete.ST())
                    {
                        // A true result blocks the delete. The Dependency alert is set only when
                        // the check left ExcMessage empty, so a failing check leaves Message and
                        // ResultType unchanged.
                        if (!Idao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = Idao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                this.Message = EnumsMsg.DataDeleted.ST();
                                this.ResultType = Enums.Result.Success;
                                // The delete audit records only the competency key, with empty
                                // number and name.
                                AuditController.WriteAudit(ValueConverter.Str(Hash[PropertyConstants.Competencypid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Competencies);
                            }
                            else
                            {
                                this.Message = Notes.DatabaseGenericErrorMsg;
                                this.ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            if (ExcMessage == string.Empty)
                            {
                                this.Message = EnumsMsg.Dependency.ST();
                                this.ResultType = Enums.Result.Alert;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
