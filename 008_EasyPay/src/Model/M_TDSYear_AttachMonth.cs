/*
 * Manages the link between a year record and a set of months through a single DAO, for requests
 * given as a HybridDictionary. Save runs UpdateData for one action and, on success, writes one
 * audit entry for each month in a comma-separated month list taken from Hash. Load serves two
 * select actions through the same DAO. Delete also calls the DAO's UpdateData; it normalises
 * ExcMessage and audits the whole month list once on success. All outcomes are reported through
 * the inherited DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_TDSYear_AttachMonth : ModelBase, IModel
    {
        #region [IModel interface implementation. Note that none of the methods other than CrudLoad return a useful data]

        public M_TDSYear_AttachMonth()
        {
        }

        void IModel.Save(object c)
        {
            // All three IModel write entry points share the private Save; the mode argument is not
            // read there, because each month audit is logged with the Save mode.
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

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = null;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145166194))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145883190));
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // A non-empty ExcMessage replaces the Success set above with Error and a
                        // generic message.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                        // Audits only when ExcMessage is exactly string.Empty. A null ExcMessage
                        // fails this test and skips auditing.
                        if (ExcMessage == string.Empty)
                        {
                            // Leading and trailing commas are trimmed before splitting. For
                            // example, ",3,,4," becomes "3,,4" and splits into "3", "" and "4";
                            // the empty middle entry is dropped by the check below.
                            string[] Mnths = ValueConverter.Str(Hash[StringTable.ResolveString(143282541)]).Trim(',').Split(',');
                            for (int i = 0; i < Mnths.Length; i++)
                            {
                                // Skips empty entries and one excluded value from the string
                                // table. Each remaining month writes its own audit record with the
                                // Save mode and a condition string that ends in the integer form
                                // of that month.
                                if ((Mnths[i] != StringTable.ResolveString(143288186)) && (Mnths[i] != string.Empty))
                                    AuditController.WriteAuditWithFromCondn(Mnths[i], StringTable.ResolveString(146577259), StringTable.ResolveString(145883144) + ValueConverter.Str(Hash[StringTable.ResolveString(145883361)]), ValueConverter.Str(Hash[StringTable.ResolveString(144221794)]), Enums.CRUDMode.Save, AuditController.AuditTypes.Show_Attached_Months, string.Empty, StringTable.ResolveString(146577223) + ValueConverter.Int(Mnths[i]));
                            }
                        }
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
                    // Both actions send the same request to the same DAO's SelectData. An
                    // unmatched action calls no DAO but still goes through the error check below.
                    if (action == StringTable.ResolveString(145163159))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145883190));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(145162829))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145883190));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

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

                IDao dao = null;
                if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)))
                {
                    dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145883190));
                    // Deleting goes through the DAO's UpdateData, so the DAO decides from Hash
                    // what is detached.
                    DataSource = dao.UpdateData(Hash, out ExcMessage);
                    Message = StringTable.ResolveString(146625608);
                    // Turns a null ExcMessage into an empty string so that the comparison below
                    // treats null as success.
                    ExcMessage = ExcMessage ?? string.Empty;
                    ResultType = Enums.Result.Success;

                    if (ExcMessage != string.Empty)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        // One audit entry is written for the whole raw month list string, using
                        // the Delete mode and a null last detail.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143282541)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Show_Attached_Months);
                    }
                }
            }
        }
        #endregion

    }
}
