/*
 * Loads the data for a month selection. Load takes a HybridDictionary, checks the gate entry, and
 * for one operation value puts a DAO's SelectData result into DataSource. Save, Create and Update
 * forward to manipulateTable, which has an empty body like Delete, so they change nothing. A
 * non-empty ExcMessage after the query marks the result as an error.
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
    public class M_RptSelectMonth : ModelBase, IModel
    {
        public M_RptSelectMonth()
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
                    // The DAO is created once the gate check passes, even though a single
                    // operation value uses it.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145906961));

                    // Any other operation value skips the query. DataSource and ResultType stay as
                    // they were, and only the error check below can act.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    // Turns the Success above into Error with the shared error message whenever
                    // the DAO reported something.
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
