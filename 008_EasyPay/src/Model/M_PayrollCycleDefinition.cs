/*
 * Handles create, update, load and delete requests for one record type entirely through a DAO
 * created by ObjectFactory, with no entity mapping or session use of its own. Save, Create and
 * Update all go through SaveOrUpdate. SaveOrUpdate chooses InsertData or UpdateData from a
 * request-kind value in Hash and writes only when CheckRecordExist returns false. Load returns DAO
 * result sets for two request kinds, and Delete passes Hash to DeleteData. On the write and delete
 * paths, error text from ExcMessage is shown directly as Message.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Model;
using NHibernate;
using EasyPayDomain;


namespace EasyPay.Model
{
    public class M_PayrollCycleDefinition : ModelBase, IModel
    {

        public M_PayrollCycleDefinition()
        {
        }

        #region IModel Members
        void IModel.Save(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Update);
        }

        #region Private Section
        private object GetPaymentCycle(object c, bool IsForUpdate)
        {
            return c;

        }


        /// <summary>
        /// The branch is chosen by the request-kind value in Hash, and nothing happens unless the
        /// control key holds the expected value.
        /// </summary>
        private void SaveOrUpdate(object c, Enums.CRUDMode SaveMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664522));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144137152))
                    {

                        // CheckRecordExist also writes ExcMessage, so an error from the check
                        // alone is caught by the final test even when no insert runs.
                        if (objDAO.CheckRecordExist(this.Hash, out ExcMessage) == false)
                        {
                            DataSource = objDAO.InsertData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574911);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // An existing match leaves the data untouched and reports an Alert.
                            Message = StringTable.ResolveString(146664489);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144136745))
                    {
                        // Update uses the same existence check before writing.
                        if (objDAO.CheckRecordExist(this.Hash, out ExcMessage) == false)
                        {
                            DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574870);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146664489);
                            ResultType = Enums.Result.Alert;
                        }
                    }

                    // Runs after either branch and replaces the success or alert message with the
                    // raw error text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Both request kinds call SelectData with the same Hash; any difference in results comes
        /// from the DAO. A non-empty ExcMessage turns the result into Error with a generic message.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664522));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144137272))
                    {
                        this.DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144137381))
                    {
                        this.DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }

        }
        /// <summary>
        /// Success requires ExcMessage to equal string.Empty exactly; any other value, null
        /// included, becomes Message with an Error result.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146664522));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144137047))
                    {
                        DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }

                    }

                }
            }
        }
    }
    #endregion


}
