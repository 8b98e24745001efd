/*
 * Handles the all-companies salary register: writes, reads and deletes, each driven by a
 * HybridDictionary passed as sender and gated on the same entry. Save, Create and Update go
 * through manipulateTable, which inserts or updates only after the DAO reports that no matching
 * record exists. When a record exists, or the operation value is not recognised, the result is an
 * Alert. Load fills DataSource through SelectDataSet or SelectData, and Delete calls DeleteData.
 * The write and delete paths decide success by comparing ExcMessage with string.Empty, while Load
 * uses ValueConverter.IsEmpty.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_RptSalaryRegister_AllCompanies : ModelBase, IModel
    {
        public M_RptSalaryRegister_AllCompanies()
            : base()
        {
            ;
        }

        #region IModel Members

        void IModel.Save(object sender)
        {
            manipulateTable(sender, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object sender)
        {
            manipulateTable(sender, Enums.CRUDMode.Save);
        }

        void IModel.Update(object sender)
        {
            manipulateTable(sender, Enums.CRUDMode.Update);
        }

        #endregion


        #region Private Methods

        private object viewAndPersistModelObjects(object sender, bool replace)
        {
            return sender;
        }

        /// <summary>
        /// crudMode does not change the outcome. The operation entry alone chooses insert or
        /// update.
        /// </summary>
        private void manipulateTable(object sender, Enums.CRUDMode crudMode)
        {

            if (sender is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)sender;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // One DAO instance serves the existence check and the insert or update that
                    // follows it.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907048));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904875))
                    {

                        // ValueConverter.Bool converts the existence result. Only a false value
                        // lets the insert run, so an existing record gets an Alert rather than a
                        // second insert.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // The insert call overwrites the message left by the existence check,
                            // so only the insert's message decides the outcome.
                            DataSource = dao.InsertData(Hash, out ExcMessage);



                            // A null ExcMessage does not equal string.Empty, so it takes the error
                            // path. Only an exactly empty string counts as success.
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
                            // ExcMessage still holds whatever the existence check reported. This
                            // Alert path does not look at it.
                            Message = StringTable.ResolveString(145907031); ResultType = Enums.Result.Alert;
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144905114))
                    {

                        // Update also requires that no record exists. When one does, this branch
                        // yields the same Alert as insert.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // UpdateData's return value goes into DataSource, just as InsertData's
                            // does in the insert branch.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);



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
                            Message = StringTable.ResolveString(145907031); ResultType = Enums.Result.Alert;
                        }
                    }
                    else
                    {
                        // Any other operation value gets the same Alert and message as an existing
                        // record.
                        Message = StringTable.ResolveString(145907031); ResultType = Enums.Result.Alert;
                    }
                }
            }
        }


        void IModel.Load(object sender)
        {
            if (sender is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)sender;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // A new DAO is created from the same factory key as the write path.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907048));

                    // This operation returns a DataSet-style result through SelectDataSet. Either
                    // of the two values in the next branch uses SelectData.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144959394))
                    {

                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904467) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904257))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    // Unlike the write path, this check uses ValueConverter.IsEmpty and sets Error
                    // with the shared error message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489); ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object sender)
        {

            if (sender is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)sender;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907048));
                    // Only this operation value calls DeleteData. Any other value leaves Message,
                    // ResultType and DataSource unchanged.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144958674))
                    {

                        DataSource = dao.DeleteData(Hash, out ExcMessage);



                        // As in the write path, success requires ExcMessage to equal string.Empty
                        // exactly.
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
