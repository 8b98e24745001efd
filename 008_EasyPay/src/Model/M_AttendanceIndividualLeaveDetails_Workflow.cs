/*
 * Serves read requests through a DAO that ObjectFactory creates from one fixed name. Load stores
 * the HybridDictionary in Hash and requires the guard entry to match. It then calls SelectDataSet
 * or SelectData depending on the selector, and a non-empty ExcMessage turns the result into Error.
 * Save, Create and Update reach a SaveModel with an empty body, so they change nothing.
 */
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_AttendanceIndividualLeaveDetails_Workflow : ModelBase, IModel
    {
        public M_AttendanceIndividualLeaveDetails_Workflow()
        {
        }

        #region IModel Implementation

        void IModel.Save(object c)
        {
            SaveModel(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveModel(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveModel(c, Enums.CRUDMode.Update);
        }
        #endregion

        private void SaveModel(object c, Enums.CRUDMode CUD)
        { 
        
        }
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    // The DAO is built before the selector is checked, so it is created even when
                    // neither branch runs.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146576213));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143121820))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A selector that matches neither branch can still end in Error if ExcMessage
                    // already holds text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

    }
}
