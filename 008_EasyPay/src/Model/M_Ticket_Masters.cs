/*
 * Handles one master table through a single DAO resolved by name, for requests given as a
 * HybridDictionary in DAO mode. Save chooses between a direct update, a guarded update, a guarded
 * insert and a fallback that inserts or updates. Each guarded path first calls CheckRecordExist
 * and returns an Alert instead of writing when a matching record already exists. Load serves five
 * select actions, and Delete offers a direct delete and one that first reads a flag from the
 * record's first row. Every write judges success by ExcMessage being exactly string.Empty.
 */
using System.Collections.Specialized;
using System.Data;

using NHibernate;
using NHibernate.Criterion;

using EasyPay.Core;
using EasyPay.Model.DAO;
namespace EasyPay.Model
{
    public class M_Ticket_Masters : ModelBase, IModel
    {
        #region "Constructor"

        public M_Ticket_Masters()
        {
        }

        #endregion

        #region [IModel interface implementation. Note that none of the methods other than CrudLoad return a useful data]

        void IModel.Save(object c)
        {
            // All three IModel write entry points share the private Save; the mode argument is not
            // read there.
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
                    // One DAO instance serves every branch below, whichever action matches.
                    IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146666325));
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // This action updates with no existence check. Success requires ExcMessage to
                    // be exactly string.Empty, so a null value is reported as an Error.
                    if (action == StringTable.ResolveString(144357276))
                    {
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (action == StringTable.ResolveString(145213014))
                    {
                        // A true result from CheckRecordExist blocks the update and returns an
                        // Alert. Otherwise UpdateData overwrites the ExcMessage left by the check,
                        // so only the update's outcome decides the result.
                        if (!Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                             DataSource = Dao.UpdateData(Hash, out ExcMessage);
                             if (ExcMessage == string.Empty)
                             {
                                 Message = StringTable.ResolveString(146574816);
                                 ResultType = Enums.Result.Success;
                             }
                             else
                             {
                                 Message = StringTable.ResolveString(143364489);
                                 ResultType = Enums.Result.Error;
                             }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145887039);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (action == StringTable.ResolveString(145226198))
                    {
                        // The same guard runs before inserting; a duplicate yields the same Alert
                        // message as the guarded update.
                        if (!Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = Dao.InsertData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145887039);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else
                    {
                        // Fallback for every other action. It checks for a duplicate first, then
                        // inserts or updates depending on two further action values, and a
                        // duplicate here gets its own alert message.
                        if (!Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145226297))
                            {
                                DataSource = Dao.InsertData(Hash, out ExcMessage);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145225759))
                            {
                                DataSource = Dao.UpdateData(Hash, out ExcMessage);
                            }
                            // If the action matched neither write, no DAO write runs and the
                            // result depends on the ExcMessage left by CheckRecordExist.
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145887201);
                            ResultType = Enums.Result.Alert;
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
                    IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146666325));
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    // Any of the five actions sends the same request to SelectData. An unmatched
                    // action still goes through the error check below.
                    if (action == StringTable.ResolveString(145224934)
                        || action == StringTable.ResolveString(145224235)
                        || action == StringTable.ResolveString(145224163)
                        || action == StringTable.ResolveString(145224015)
                        || action == StringTable.ResolveString(143793514))
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage turns the result into Error with a generic message.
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

                if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146666325));
                    // Direct delete with no precondition; success again requires ExcMessage to be
                    // exactly empty.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145212650))
                    {
                        DataSource = Dao.DeleteData(Hash, out ExcMessage);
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
                    // This is a separate if rather than an else-if, so it is tested even after the
                    // branch above has run.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145224065))
                    {
                        string sEx = string.Empty;
                        bool isDeletable = false;
                        // The select's error text goes into the local sEx and does not affect
                        // ExcMessage or ResultType.
                        DataTable Dtable = Dao.SelectData(Hash, out sEx);
                        // Only the first row's flag column is read. A null table or no rows leaves
                        // isDeletable false, so the delete goes ahead.
                        if (Dtable != null && Dtable.Rows.Count > 0)
                        {
                            isDeletable = ValueConverter.Bool(Dtable.Rows[0][StringTable.ResolveString(145887179)]);
                        }
                        // A true flag refuses the delete and returns an Alert; a false flag lets
                        // DeleteData run.
                        if (!isDeletable)
                        {
                            DataSource = Dao.DeleteData(Hash, out ExcMessage);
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
                        else
                        {
                            Message = StringTable.ResolveString(145887137);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }
        #endregion

    }
}
