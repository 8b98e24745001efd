/*
 * Serves salary summary report data and one update operation. Both take a HybridDictionary as
 * sender and run only after the same gate check. Save, Create and Update reach manipulateTable,
 * which calls UpdateData for one operation value, marks success, and then switches to Error if the
 * DAO left a message. Load holds a long else-if chain over the operation entry. Most branches
 * query one DAO. Two use DAOs from other factory keys, one calls GetStringData and one calls
 * SelectDataSet. Every Load path ends with the shared ExcMessage check.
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
    public class M_RptSalarySummary : ModelBase, IModel
    {

        public M_RptSalarySummary()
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
        /// crudMode has no effect here. Only the operation entry selects the update.
        /// </summary>
        private void manipulateTable(object sender, Enums.CRUDMode crudMode)
        {

            if (sender is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)sender;
                // The DAO is created before the gate check, so an instance is made even when the
                // gate fails and nothing else runs.
                EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907000));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144957233))
                    {
                        // Success and its message are set right after the update without looking
                        // at the returned value. Only the ExcMessage check below turns a failed
                        // update into an error.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        Message = StringTable.ResolveString(146575280);
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        ResultType = Enums.Result.Error;
                        // This error text comes from a different key than the one Load uses on
                        // failure.
                        Message = StringTable.ResolveString(146624501);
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
                    // This DAO serves most branches. The two branches below replace it before
                    // querying, and the replacement lasts only for this call.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907000));

                    // The chain stops at the first match, and each test reads and converts the
                    // operation entry again. Either of two values selects this branch, and the
                    // same pairing is used in two later branches.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144057556) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144952022))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145590098) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145590210))
                    {
                        // Either of these two operation values is answered by a DAO from a
                        // different factory key.
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146651700));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144359149))
                    {
                        // A third factory key serves this single operation value.
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143362013));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144601333))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144902488))
                    {
                        // Calls GetStringData rather than SelectData, and DataSource takes that
                        // return value as it is.
                        DataSource = dao.GetStringData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144961306))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144961263))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954568))
                    {

                        // The only Load branch that calls SelectDataSet.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144953178) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144951661))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144951326))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954834))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954495))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954621))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }

                    // Applies to every branch. It replaces the Success set there whenever the DAO
                    // reported a message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489); ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object sender)
        {
        }

        #endregion

    }
}
