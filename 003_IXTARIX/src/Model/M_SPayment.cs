/*
 * Loads payment data as a DataTable through a DAO created from du["SPayment"], the same entry that
 * DataProc must match. It does so only when PermissionType equals du["Read"].
 */
using System.Web;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using EasyPay;

namespace IXTARIX.Model
{
    public class M_SPayment : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        private static readonly du du = new du();
        #region IModel Members
        void EasyPay.Model.IModel.Save(object o)
        {
        }
        void EasyPay.Model.IModel.Create(object o)
        {
        }
        void EasyPay.Model.IModel.Update(object o)
        {
        }
        void EasyPay.Model.IModel.Load(object oSearchCriteria)
        {
            if (oSearchCriteria is HybridDictionary)
            {
                Hash = (HybridDictionary)oSearchCriteria;
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    EasyPay.Model.DAO.IDao objD = null;

                    // Only this DataProc loads anything. For other values, DataSource and
                    // ResultType stay unchanged unless ExcMessage already holds text.
                    if (du.C.Str(Hash[du["DataProc"]]) == du["SPayment"])
                    {
                        objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["SPayment"]);
                        DataSource = objD.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    // A non-empty ExcMessage turns the result into Warning with the RetrieveFailed
                    // message.
                    if (!du.C.IsEmpty(ExcMessage))
                    {
                        Message = du["RetrieveFailed"];
                        ResultType = Enums.Result.Warning;
                    }
                }
            }
        }
        #endregion
    }
}
