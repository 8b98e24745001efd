/*
 * Bookmark-manager model that turns a HybridDictionary request into bookmark DAO calls and reports
 * the outcome through the inherited Message, ExcMessage, ResultType and DataSource members. Each
 * IModel entry point first checks that the argument is a HybridDictionary whose
 * REQUESTFORCONTROLLER entry names the bookmark manager. It then creates the bookmark DAO through
 * ObjectFactory and picks the DAO call from the SAVEMODE entry. Save, Create and Update differ
 * only in the CRUD mode they hand to DoWork, and that mode is used solely in the audit record.
 * Inserts, updates and plain deletes are audited only when the DAO leaves ExcMessage equal to
 * string.Empty.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPay.Core;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_BookmarkManager : ModelBase, IModel
    {
        #region IModel Members

        public M_BookmarkManager()
        {

        }

        void IModel.Save(object c)
        {
            DoWork(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            DoWork(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            DoWork(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns c unchanged; primaryRequired is not read.
        /// </summary>
        private object Initialize(object c, bool primaryRequired)
        {
            return c;
        }

        /// <summary>
        /// The DAO call depends on SAVEMODE, not on mode. For example, IModel.Save with SAVEMODE
        /// INSERT still runs InsertData and is audited as OverWrite. With any other SAVEMODE no DAO
        /// call is made, and the closing check reads ExcMessage as it already stood.
        /// </summary>
        void DoWork(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                // Reading the data
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BOOKMARKMANAGER)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(EDAOList.BOOKMARKMANAGER_DAO);

                    if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.INSERT)
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // Success is set before the error check below, which turns it into Error
                        // when the DAO reported a message.
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            // The value InsertData returned, converted to a string, is recorded as
                            // the audited id, with business table and form name taken from the
                            // request.
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[EBookmarkManager.BUSINESSTABLE]), ValueConverter.Str(Hash[EBookmarkManager.BOOKMARKFORMNAME]), null, mode, AuditController.AuditTypes.Bookmark_Manager);
                        }


                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.UPDATE)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        if (ExcMessage == string.Empty)
                        {
                            // An update audits the id already present in the request under
                            // BOOKMARKMANAGERID, not anything UpdateData returned.
                            AuditController.WriteAudit(ValueConverter.Str(Hash[EBookmarkManager.BOOKMARKMANAGERID]), ValueConverter.Str(Hash[EBookmarkManager.BUSINESSTABLE]), ValueConverter.Str(Hash[EBookmarkManager.BOOKMARKFORMNAME]), null, mode, AuditController.AuditTypes.Bookmark_Manager);
                        }


                    }
                    // Any DAO message turns the result into Error with the generic ERROR text,
                    // while ExcMessage keeps the DAO's detail for the caller.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ERROR;
                        ResultType = Enums.Result.Error;
                    }
                }

            }
        }

        /// <summary>
        /// Four SAVEMODE values all end in the same SelectData call with the whole dictionary. Any
        /// difference between them can therefore only come from what SelectData reads from Hash. An
        /// unlisted SAVEMODE leaves DataSource untouched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                // Reading the data
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BOOKMARKMANAGER)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(EDAOList.BOOKMARKMANAGER_DAO);

                    if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADLISTFORGRID)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }


                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == StringTable.ResolveString(144319777))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }


                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADBULLATEMANAGERCONTENT)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADBULLATENAAMESBYKEYVALUE)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ERROR;
                        ResultType = Enums.Result.Error;
                    }


                }


            }

        }

        /// <summary>
        /// DELETE removes the record, judges success by count alone and audits the
        /// BOOKMARKMANAGERID with blank table and form names. COPYDATASTRUCTURE first calls
        /// CheckRecordExist and deletes only when it returns false. Otherwise it gives an Alert
        /// with a string-table message and writes no audit.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                // Reading the data
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BOOKMARKMANAGER)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(EDAOList.BOOKMARKMANAGER_DAO);





                    Hash = (HybridDictionary)c;


                    if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BOOKMARKMANAGER)
                    {
                        int count = 0;

                        if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.DELETE)
                        {
                            count = dao.DeleteData(Hash, out ExcMessage);
                            // A negative count means failure; 0 rows deleted still counts as
                            // Success.
                            if (count < 0)
                            {
                                Message = ERROR;
                                ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                Message =EModelMSgForDeleteOK;
                                ResultType = Enums.Result.Success;
                            }
                            // Auditing follows ExcMessage alone, independent of count.
                            if (ExcMessage == string.Empty)
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[EBookmarkManager.BOOKMARKMANAGERID]),string.Empty, string.Empty, null,  Enums.CRUDMode.Delete, AuditController.AuditTypes.Bookmark_Manager);
                            }
                        }
                        else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.COPYDATASTRUCTURE)
                        {
                            if (!dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                count = dao.DeleteData(Hash, out ExcMessage);
                                if (count < 0)
                                {
                                    Message = ERROR;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = EModelMSgForDeleteOK;
                                    ResultType = Enums.Result.Success;
                                }
                            }
                            else
                            {
                                Message = StringTable.ResolveString(146635147);
                                ResultType = Enums.Result.Alert;
                            }

                        }

                    }
                }
            }

        }

        #endregion
    }

}
