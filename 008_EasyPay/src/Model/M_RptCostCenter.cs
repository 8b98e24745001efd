/*
 * Serves cost center report data and one update operation, both driven by entries in a
 * HybridDictionary passed as sender. Save, Create and Update all funnel into manipulateTable.
 * After the same gate check as Load, it runs an update through a DAO and reports success only when
 * the returned count is positive. Load dispatches on the operation entry to one of five branches,
 * each of which puts a DAO result into DataSource. Both paths end with the same rule: a non-empty
 * ExcMessage marks the result as an error.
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
    public class M_RptCostCenter : ModelBase, IModel
    {

        public M_RptCostCenter()
            : base()
        {
            ;
        }

        #region IModel Members

        /// <summary>
        /// Each entry point only chooses the CRUD mode. The sender goes to manipulateTable
        /// unchanged.
        /// </summary>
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
        /// crudMode only affects the success text: Save picks one message, while OverWrite and
        /// Update share the other.
        /// </summary>
        private void manipulateTable(object sender, Enums.CRUDMode crudMode)
        {

            if (sender is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)sender;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    int Counter = 0;
                    // The DAO's message is held here and copied to ExcMessage only on the failure
                    // path.
                    string updateMessage = string.Empty;

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144903062))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907382));
                        Counter = dao.UpdateData(Hash, out updateMessage);

                        // Example: a count of 3 gives Success and clears ExcMessage. A count of 0
                        // gives Error and copies the DAO message, even when that message is empty.
                        if (Counter > 0)
                        {
                            ResultType = Enums.Result.Success;
                            Message = (crudMode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                            ExcMessage = string.Empty;
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143279899);
                            ExcMessage = updateMessage;
                        }
                    }

                    // Success has just cleared ExcMessage, so this fires after a zero count with a
                    // non-empty DAO message. It then replaces the failure text with the shared
                    // error message. It can also fire when no branch ran and ExcMessage already
                    // held text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489); ResultType = Enums.Result.Error;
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
                    // One DAO instance is created before dispatch and is used by whichever branch
                    // matches.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907382));

                    // Only this branch calls SelectDataSet. The four branches after it call
                    // SelectData and differ only in the operation value they test.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364))
                    {

                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143116073))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143858205))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144914494))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144901835))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Success was set before this check, so any DAO message turns the result into
                    // Error.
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
