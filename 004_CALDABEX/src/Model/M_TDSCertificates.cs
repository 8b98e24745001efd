/*
 * Saves and loads TDS certificate data through the DAO that ObjectFactory creates under the name
 * "TDSS2021.Model.TDSS2021160002". Save, Create and Update all go to KernelCUD, which acts only
 * for ModelName "TDSS2021.Model" with CRUD "Insert" or "InsertYear", both calling InsertData. Load
 * maps "Select" to SelectObject and "SelectData" to SelectDataSet. In each path the DAO result
 * becomes DataSource, and a non-empty ExcMessage turns the result into an Error with message
 * "Err_01".
 */
using System.Collections.Specialized;
using System.Web;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace CALDABEX.Model
{
    public class M_TDSCertificates : ModelBase, IModel
    {
        public M_TDSCertificates() { }

        #region SaveModel Fns.....

        void IModel.Save(object o)
        {
            KernelCUD(o, Enums.CRUDMode.Save);
        }

        void IModel.Create(object o)
        {
            KernelCUD(o, Enums.CRUDMode.Create);
        }

        void IModel.Update(object o)
        {
            KernelCUD(o, Enums.CRUDMode.Update);
        }

        #endregion SaveModel Fns...

        #region Kernel....

        private object KernelFunction(object o, bool bo)
        {
            return o;
        }

        #region Published Fn

        /// <summary>
        /// Create Update Insert Fn....
        /// </summary>
        /// <param name="o"></param>
        /// <param name="cm"></param>
        private void KernelCUD(object o, Enums.CRUDMode cm)
        {

            // The action is chosen from Hash["CRUD"], so Save, Create and Update act the same for
            // the same Hash.
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)o;

                if (Conversion.Str(Hash["ModelName"]) == "TDSS2021.Model")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSS2021.Model.TDSS2021160002");

                    #region Hash Is Set...

                    if (Conversion.Str(Hash["CRUD"]) == "Insert")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // Success is set here and replaced by Error below when ExcMessage is
                        // not empty.
                        ResultType = Enums.Result.Success;
                    }

                    // InsertYear runs the same InsertData call, with Hash and its CRUD value
                    // passed unchanged to the DAO.
                    if (Conversion.Str(Hash["CRUD"]) == "InsertYear")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs for any CRUD value, including ones that called no DAO
                    // method.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = "Err_01";
                        ResultType = Enums.Result.Error;
                    }


                    #endregion Hash Is Set...
                }
            }
        }

        #endregion Published Fn

        #endregion Kernel....

        void IModel.Load(object o)
        {
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)o;

                if (Conversion.Str(Hash["ModelName"]) == "TDSS2021.Model")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSS2021.Model.TDSS2021160002");

                    // Any CRUD other than "Select" or "SelectData" leaves DataSource and
                    // ResultType unchanged.
                    if (Conversion.Str(Hash["CRUD"]) == "Select")
                    {
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash["CRUD"]) == "SelectData")
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = "Err_01";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
