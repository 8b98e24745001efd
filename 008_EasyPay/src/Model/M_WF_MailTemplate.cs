/*
 * Saves and loads records through one DAO from ObjectFactory, taking each request as a
 * HybridDictionary stored in the shared Hash field. Writes pass a gate entry and are chosen by the
 * CRUDMode argument. A successful insert also clears a session value. Reads are chosen by a
 * dispatch entry, and the kind of DataSource returned depends on which group of values matched.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Utils;
using System.Data.SqlClient;
using System.Net.Mail;

namespace EasyPay.Model
{
    public class M_WF_MailTemplate : ModelBase, IModel
    {
        public M_WF_MailTemplate() { }

        #region IModel Implementation

        void IModel.Save(object c)
        {
            ProcessData(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            ProcessData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            ProcessData(c, Enums.CRUDMode.Update);
        }

        private object ControlProperties(object c, Boolean check)
        {
            return c;
        }

        /// <summary>
        /// Create passes Save and inserts, and Update updates. Save passes OverWrite, which matches
        /// neither, so only the final ExcMessage check runs.
        /// </summary>
        private void ProcessData(object c, Enums.CRUDMode process)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                // The DAO is created before the gate test, from the same factory key the mail-box
                // model uses for its object lookups.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146674148));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                    == StringTable.ResolveString(143281673))
                {
                    if (process == Enums.CRUDMode.Save)
                    {
                        dao.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575280);
                        ResultType = Enums.Result.Success;
                        // The session value under 145940637 is deleted only after an insert with a
                        // blank ExcMessage. A failed insert leaves it in place.
                        if (ValueConverter.IsBlank(ExcMessage))
                        {
                            SessionValue.DeleteSessionValue(StringTable.ResolveString(145940637));
                        }
                    }
                    else if (process == Enums.CRUDMode.Update)
                    {
                        dao.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574911);
                        ResultType = Enums.Result.Success;
                    }

                    // Errors here give an Alert carrying the raw ExcMessage, rather than the Error
                    // with fixed text used by Load.
                    if (ExcMessage != string.Empty)
                    {
                        ResultType = Enums.Result.Alert;
                        Message = ExcMessage;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                        == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146674148));
                    // Two dispatch values call SelectData, six call SelectObject and one calls
                    // SelectDataSet, so the shape of DataSource differs by group. Unmatched values
                    // leave DataSource and ResultType unchanged.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142714017) ||
                        ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146692452))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146678690) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146681558) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144644593) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146683646) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793869) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143793514))
                    {
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146669999))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete only stores the dictionary in Hash and leaves every result member unchanged.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

            }
        }
        #endregion
    }
}
