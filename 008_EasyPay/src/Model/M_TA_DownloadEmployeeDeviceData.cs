using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPay;

namespace EasyPay.Model
{
    ///
    /// <summary>
    /// <para>
    /// *****************************************
    /// For developer reference
    /// Project: EasyPay
    /// Function: M_TA_DownloadEmployeeDeviceData
    /// Comment:  Model for TA Download Employee Device Data
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_TA_DownloadEmployeeDeviceData : ModelBase, IModel
    {
        public M_TA_DownloadEmployeeDeviceData() : base() { }

        /// <summary>
        /// Save, Create, Update and Delete do nothing in this model. Only Load reads data.
        /// </summary>
        void IModel.Save(object c) { SaveData(c, EasyPay.Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Save); }
        void IModel.Update(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Update); }
        private object BindControl(object c, bool bindChildren){return null;}
        private void SaveData(object c, Enums.CRUDMode mode)
        {}
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                
                // No selector entry is checked here. A DAO error in ExcMessage sets ResultType
                // to Error.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893663));
                
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145120756))
                {
                    DataSource = dao.SelectData(Hash, out ExcMessage);
                    ResultType = ValueConverter.IsEmpty(ExcMessage) ? EasyPay.Enums.Result.Success : EasyPay.Enums.Result.Error;
                }
            }
        }
        void IModel.Delete(object c)
        {}
    }
}
