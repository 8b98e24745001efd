/*
 * Serves one model's requests given as a HybridDictionary. In DAO mode, Save either inserts a
 * record and writes an audit entry or runs a select, while Load runs SelectData through one of two
 * DAOs. In NHibernate mode, Delete removes a record by id in a transaction and audits it only
 * after the commit. The three IModel write entry points share the private Save and differ only in
 * the CRUDMode they pass, which reaches the audit record. Results come back through the inherited
 * Hash, DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

using NHibernate;
using NHibernate.Criterion;

using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;


namespace EasyPay.Model
{
    public class M_TDSYearMaster : ModelBase, IModel
    {
        #region [IModel interface implementation. Note that none of the methods other than CrudLoad return a useful data]

        public M_TDSYearMaster()
        {
        }

        void IModel.Save(object c)
        {
            // OverWrite, Save and Update all reach the same private Save; the mode only changes
            // what is written to the audit log on insert.
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }

        #endregion


        #region "Save(CRUD+) Methods"

        /// <summary>
        /// Returns obj unchanged; the flag is not read.
        /// </summary>
        private object CreateObject(object obj, bool iCrElSv)
        {
            return obj;
        }

        /// <summary>
        /// Used to Save(CrElSv), Create(Cr only), Update(El only)
        /// </summary>
        private void Save(object c, Enums.CRUDMode pMode)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                // Only the DAO mode is handled. Any other mode value, or any input that is not a
                // HybridDictionary, leaves the result state as it was.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = null;
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    if (action == StringTable.ResolveString(145165277))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145165796));
                        // InsertData's return value becomes DataSource, and the audit call below
                        // converts it to a string to use as the record key.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // The audit gets the caller's pMode, so the same insert is logged as
                        // OverWrite, Save or Update depending on the IModel entry point used. Its
                        // condition string is a string-table prefix plus the integer form of the
                        // year value, and it is written without checking ExcMessage.
                        AuditController.WriteAuditWithFromCondn(ValueConverter.Str(DataSource), StringTable.ResolveString(143032063), StringTable.ResolveString(145883391), ValueConverter.Str(Hash[StringTable.ResolveString(145164641)]), pMode, AuditController.AuditTypes.TDS_Year, string.Empty, StringTable.ResolveString(145883350) + ValueConverter.Int(Hash[StringTable.ResolveString(145164641)]));
                    }
                    else if (action == StringTable.ResolveString(145883279))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145165796));
                        // This second action reaches Save but only runs SelectData, and no audit
                        // is written for it.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #endregion

        #region "Load Methods"

        /// <summary>
        /// Used to GetList, View (CrUmDe)
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = null;
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // The first action is compared with the same string-table entry that also
                    // names the DAO it creates.
                    if (action == StringTable.ResolveString(145165796))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145165796));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143686267))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // An ExcMessage from either select turns ResultType into Error with a generic
                    // message; if no action matched, no DAO is called before this check.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #region "Delete Methods"

        /// <summary>
        /// Used to Delete Delete Alt records from the database
        /// </summary>
        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    // The delete query is a string-table prefix followed by the integer id from
                    // Hash. Begin, delete and commit share one try block, so any failure is rolled
                    // back.
                    try
                    {
                        transaction = session.BeginTransaction();
                        session.Delete(StringTable.ResolveString(145883294) + ValueConverter.Int(Hash[StringTable.ResolveString(145883395)]));
                        transaction.Commit();

                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                        // The audit is written only after a successful commit, because an
                        // exception jumps past it to the catch block. It logs the raw string form
                        // of the id and the Delete mode.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145883395)]), string.Empty, string.Empty, string.Empty, Enums.CRUDMode.Delete, AuditController.AuditTypes.TDS_Year);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back and reports the outer and inner exception messages, joined by
                        // AppManager.NewLine.
                        transaction.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

    }
}
