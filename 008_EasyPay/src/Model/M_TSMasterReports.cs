/*
 * Holds master-report data for the caller. Load checks a guard entry in the hash, then fetches
 * data through the D_TSMasterReports data-access object; the mode decides between a DataSet read
 * and a plain select. Save, Create, Update and Delete only take the passed HybridDictionary into
 * Hash. Any argument that is not a HybridDictionary leaves the model unchanged. Results go back
 * through the inherited DataSource, ResultType, Message and ExcMessage members.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TSMasterReports : ModelBase, IModel
    {
        public M_TSMasterReports()  
        {

        }

        #region IModel Members

        void IModel.Save(object c)
        {
            M_TSMasterReports_CRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            M_TSMasterReports_CRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            M_TSMasterReports_CRUD(c, Enums.CRUDMode.Update);
        }

        private Object M_TSMasterReports_Assign(Object c, bool getKey)
        {
            return c;
        }

        /// <summary>
        /// Stores the incoming hash as the model's state and writes nothing to storage.
        /// </summary>
        private void M_TSMasterReports_CRUD(Object c, Enums.CRUDMode p_CRUDMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
            }
        }

        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Work happens only when the entry under the first resolved key equals the second
                // resolved string; otherwise only Hash is replaced.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TSMasterReports");
                    // LoadInputs returns a DataSet and GetValidateRange uses the DAO's plain
                    // select; any other mode leaves DataSource and ResultType as they were.
                    if (ValueConverter.Str(Hash["Mode"]) == "LoadInputs")
                    {
                        DataSource = _dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "GetValidateRange")
                    {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs after either branch, so a DAO error message replaces the
                    // Success result that was just set.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error in Loading Data!!!";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
            }
        }
        #endregion
    }
}
