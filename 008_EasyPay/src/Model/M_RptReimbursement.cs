/*
 * Loads reimbursement report data. Load takes a HybridDictionary, checks the gate entry, then maps
 * four operation values onto a single DAO. Three of them call SelectData and one calls
 * SelectDataSet, and each puts the result into DataSource. Save, Create and Update forward to
 * manipulateTable, which has an empty body like Delete. A non-empty ExcMessage after the query
 * switches the result to Error.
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
    public class M_RptReimbursement : ModelBase, IModel
    {
        public M_RptReimbursement()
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

        private void manipulateTable(object sender, Enums.CRUDMode crudMode)
        {
        }

        void IModel.Load(object sender)
        {
            if (sender is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)sender;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // One DAO instance serves all three branches.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907347));

                    // Either of two operation values leads to the same SelectData call.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145569417) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144905703))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144905378))
                    {

                        // This operation alone uses SelectDataSet. DataSource takes whatever that
                        // call returns.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144905269))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Applies after any branch. When no branch matched, ExcMessage is not set here
                    // and keeps its earlier value.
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
