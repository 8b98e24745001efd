/*
 * Loads data for a year selection from a HybridDictionary passed as sender. After the gate check,
 * two operation values put a DAO's SelectData result straight into DataSource. A third value casts
 * that result to a DataTable and passes it through LeaveLedgerStore.GetDataTable2Display before
 * storing it. Save, Create and Update forward to manipulateTable, which has an empty body. A
 * non-empty ExcMessage after the query marks the result as an error.
 */
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_RptSelectYear : ModelBase, IModel
    {
        public M_RptSelectYear()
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
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907180));

                    // Either of two operation values returns the raw SelectData result.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143205448) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145458581))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143870725))
                    {
                        // The cast throws InvalidCastException for a non-table result, while null
                        // passes. GetDataTable2Display receives the table even when the DAO set
                        // ExcMessage, because the error check comes afterwards.
                        DataTable dt_ = (DataTable)dao.SelectData(Hash, out ExcMessage);
                        DataSource = LeaveLedgerStore.GetDataTable2Display(dt_);
                        ResultType = Enums.Result.Success;

                    }

                    // A DAO message turns the result into Error, but DataSource keeps whatever the
                    // branch stored.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489); ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
