/*
 * Stores and reads TDS certificate data through the DAO created from
 * du["IXTARIX.Model.DAO.TDSCertificatesStore"]. Save, Create and Update all go to the CRUDMode
 * overload of doUpdate, which calls InsertData for two certificate DataProc values and ignores the
 * mode. Load reads either a single object or a data set. Both paths require the PermissionType
 * entry to equal du["Read"].
 */
using System.Web;
using System.Collections.Specialized;
using System.IO;
using EasyPay;
using System.IO.Compression;
using Telerik.Web.UI;

namespace IXTARIX.Model
{
    public class M_TDSCertificates : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        private static readonly du du = new du();
        #region IModel Members
        void EasyPay.Model.IModel.Save(object o)
        {
            // An Enums.CRUDMode argument cannot convert to bool, so this resolves to the void
            // doUpdate overload, not the one that returns the object.
            doUpdate(o, Enums.CRUDMode.Save);
        }
        void EasyPay.Model.IModel.Create(object o)
        {
            doUpdate(o, Enums.CRUDMode.Create);
        }
        void EasyPay.Model.IModel.Update(object o)
        {
            doUpdate(o, Enums.CRUDMode.Update);
        }

        private object doUpdate(object ObjectToUpdate, bool PropogateFurther)
        {
            return ObjectToUpdate;
        }
        private void doUpdate(object o, Enums.CRUDMode eMode)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;

                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSCertificatesStore"]);
                    // Both DataProc values make the identical InsertData call, so the DataProc
                    // entry left in Hash is the only difference the DAO receives.
                    if (du.C.Str(Hash[du["DataProc"]]) == du["CertificateTablesDS"])
                    {
                        DataSource = objD.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["CertificateDS"])
                    {
                        DataSource = objD.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Unlike Load, a failed write shows the raw ExcMessage text as Message.
                    if (!du.C.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Warning;
                    }
                }
            }
        }

        void EasyPay.Model.IModel.Load(object oSearchCriteria)
        {
            if (oSearchCriteria is HybridDictionary)
            {
                Hash = (HybridDictionary)oSearchCriteria;
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSCertificatesStore"]);
                    // Record returns whatever SelectObject gives and List returns a DataSet. Any
                    // other DataProc leaves DataSource unchanged.
                    if (du.C.Str(Hash[du["DataProc"]]) == du["Record"])
                    {
                        DataSource = objD.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["List"])
                    {
                        DataSource = objD.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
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
