/*
 * Saves and reads provision numbers through the DAO registered as M_TDSPROVISIONNODAO, taking each
 * request as a HybridDictionary held in Hash. Save, Create and Update all reach the private save,
 * which inserts for SAVE_PROVISION, and Load selects for ProvisionNo. Both paths act only when
 * G_NAMEOFMODULE equals G_SYS and report through DataSource, Message and ResultType.
 */
#region NameSpaces

using System.Collections.Specialized;
using EasyPay;

#endregion

namespace CALDABEX.Model
{
    public class M_TDSProvisionNo : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSProvisionNo()
        {
        }

        #endregion

        #region IModel Members

        void EasyPay.Model.IModel.Save(object e)
        {
            this.save(e, Enums.CRUDMode.SAVE);
        }

        void EasyPay.Model.IModel.Create(object e)
        {
            this.save(e, Enums.CRUDMode.CREATE);
        }

        void EasyPay.Model.IModel.Update(object e)
        {
            this.save(e, Enums.CRUDMode.UPDATE);
        }

        private object process(object e, bool o)
        {
            return e;
        }

        private void save(object e, Enums.CRUDMode o)
        {
            if (e is HybridDictionary)
            {
                this.Hash = (HybridDictionary)e;

                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SYS)
                {
                    // The DAO is created as soon as the module matches, before the index value is
                    // tested, so it is built even when SAVE_PROVISION is not requested.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSPROVISIONNODAO);

                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SAVE_PROVISION")
                    {
                        // SAVE_PROVISION reports success unless ExcMessage is filled.
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;

                        if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                        {
                            this.Message = Resource.G_UPDATEFAILED;
                            this.ResultType = Enums.Result.Fail;
                        }
                    }
                }
            }
        }
        
        void EasyPay.Model.IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                this.Hash = (HybridDictionary)e;

                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SYS)
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSPROVISIONNODAO);
                    
                    // The test is case-sensitive, so the mixed-case value ProvisionNo must match
                    // exactly; any other value reaches the check below without a DAO call.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "ProvisionNo")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    // A DAO message replaces the Successfull set above with Fail and the
                    // G_UPDATEFAILED text.
                    if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                    {
                        this.Message = Resource.G_UPDATEFAILED;
                        this.ResultType = Enums.Result.Fail;
                    }
                }
            }
        }
        #endregion
    }
}
