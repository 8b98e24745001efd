/*
 * Routes the generic model calls for one record type to a single DAO, taking the request as a
 * HybridDictionary. Each entry point stores that dictionary in the inherited Hash field and checks
 * a gate entry against a fixed value. It then creates the DAO through ObjectFactory and compares
 * one dispatch entry against resolved strings to pick a DAO call. Results go back through the
 * inherited DataSource, Message, ExcMessage and ResultType members. Whether ExcMessage comes back
 * empty from the DAO decides between the success and the error text. Save, Create and Update share
 * ProcessData, while Load and Delete each do their own dispatch.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Utils;
using System.Data.SqlClient;
using System.Net.Mail;

namespace EasyPay.Model
{
    public class M_WF_LAReason : ModelBase, IModel
    {
        public M_WF_LAReason() { }

        #region IModel Implementation

        /// <summary>
        /// Save, Create and Update each route into ProcessData and differ only in the CRUDMode
        /// passed. ProcessData picks its action from the dispatch entry in the dictionary.
        /// </summary>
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
        /// A non-dictionary argument, or a dictionary whose gate entry does not match, leaves every
        /// result member exactly as it was before the call.
        /// </summary>
        private void ProcessData(object c, Enums.CRUDMode process)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                        == StringTable.ResolveString(143281673))
                {
                    // The DAO is created only after the gate passes, from the factory key resolved
                    // from 146614014. Load and Delete below build the same DAO type.
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614014));
                    // The first two dispatch values write straight away. The two after them run a
                    // duplicate check before writing.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146379251))
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146378960))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146379167))
                    {
                        // The Save or Update mode is stored in the dictionary under the key
                        // resolved from 143011686 before CheckRecordExist reads that same
                        // dictionary, so the check receives the mode together with the record
                        // data.
                        Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Save;
                        bool checkRecord = dao.CheckRecordExist(Hash, out ExcMessage);
                        // When a matching record is found, the same alert text goes into both
                        // Message and ExcMessage. The early return skips the write and the
                        // success/error block below, leaving ResultType as Alert.
                        if (checkRecord == true)
                        {
                            this.Message = StringTable.ResolveString(145940920);
                            ExcMessage = StringTable.ResolveString(145940920);
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146382662))
                    {
                        Hash[StringTable.ResolveString(143011686)] = Enums.CRUDMode.Update;
                        bool checkRecord = dao.CheckRecordExist(Hash, out ExcMessage);
                        if (checkRecord == true)
                        {
                            this.Message = StringTable.ResolveString(145940920);
                            ExcMessage = StringTable.ResolveString(145940920);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }

                    // If the dispatch value matches none of the four branches, no DAO call happens
                    // and ExcMessage keeps whatever it already held. That value alone then decides
                    // success or error.
                    if (ExcMessage == string.Empty)
                    {
                        this.Message = StringTable.ResolveString(146574816);
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Three dispatch values share one SelectData call. Success is set right after the query
        /// and is replaced by Error when ExcMessage is non-empty. Any other value leaves DataSource
        /// unchanged.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                        == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614014));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146379548) ||
                        ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146379281) ||
                        ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146379069))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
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
        /// Delete acts on a single dispatch value and reports a different success text from the one
        /// used by ProcessData.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)])
                    == StringTable.ResolveString(143281673))
                {
                    IDao dao =
                    (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614014));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)])
                        == StringTable.ResolveString(146382815))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
