/*
 * Loads loan report data from a HybridDictionary passed as sender. After the gate check, either of
 * two operation values puts a DAO's SelectData result into DataSource. Save, Create and Update
 * reach manipulateTable, which has an empty body, and Delete is empty too. A non-empty ExcMessage
 * afterwards marks the result as an error.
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
    public class M_RptLoans : ModelBase, IModel
    {
        public M_RptLoans()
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
                    // Uses the same factory key and the same two operation values as
                    // M_RptEmployeeRecon, so this Load follows the same path as that class.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145907330));

                    // The else-if stops at the first match. Any other operation value runs no
                    // query, so only the error check below can act.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684537))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                    {

                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    // Overrides the Success set in the branches whenever the DAO reported a
                    // message.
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
