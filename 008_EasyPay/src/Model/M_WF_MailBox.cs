/*
 * Stores and queries records through DAOs created by ObjectFactory, with the request passed as a
 * HybridDictionary that each entry point keeps in the shared Hash field. Writes are gated on a
 * fixed dictionary entry and chosen by the CRUDMode argument. Reads are chosen by a dispatch entry
 * and may go through a second DAO. Outcomes are reported through DataSource, Message, ExcMessage
 * and ResultType.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using System.Data.SqlClient;
using System.Net.Mail;

namespace EasyPay.Model
{
    public class M_WF_MailBox : ModelBase, IModel
    {
        public M_WF_MailBox() { }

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
        /// Insert or update is picked from the CRUDMode argument, not from a dictionary entry.
        /// Create passes Save and reaches InsertData, and Update reaches UpdateData. Save passes
        /// OverWrite, which matches neither branch, so no DAO call happens and only the ExcMessage
        /// check runs.
        /// </summary>
        private void ProcessData(object c, Enums.CRUDMode process)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                // The DAO is created before the gate test, so it is built even when the gate does
                // not match.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145940692));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                    == StringTable.ResolveString(143281673))
                {
                    if (process == Enums.CRUDMode.Save)
                    {
                        // The insert and update return values are not kept, so DataSource is not
                        // set by a write.
                        dao.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146575280);
                        ResultType = Enums.Result.Success;
                    }
                    else if (process == Enums.CRUDMode.Update)
                    {
                        dao.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(145940647);
                        ResultType = Enums.Result.Success;
                    }

                    // On error, both Message and ExcMessage are replaced with the generic error
                    // text, so the DAO's own message does not survive in ExcMessage.
                    if (ExcMessage != string.Empty)
                    {
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = StringTable.ResolveString(143364489);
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145940692));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146690223))
                    {
                        // Only this branch passes the SelectData result through
                        // WFConstants.ManipulateForDisplay before storing it. The other branches
                        // store the raw result.
                        DataSource = WFConstants.ManipulateForDisplay(dao.SelectData(Hash, out ExcMessage));
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146692452) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146692474))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146692585))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146679830) ||
                            ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                            == StringTable.ResolveString(146683681))
                    {
                        // These two values switch to a DAO from 146674148, the same factory key
                        // the template model uses, and call SelectObject instead of SelectData.
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146674148));
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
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
