/*
 * Saves and loads monthly TDS information through one DAO key, M_TDSINFORMATIONMONTHLYDAO, with
 * the request held in Hash as a HybridDictionary. The private save, reached from Save, Create and
 * Update, handles two index values. INFORMATION MONTHLY inserts or updates depending on
 * G_ACTUALMODE, and UPDATE ENCASHMENT always updates. Load reads through SelectDataSet for
 * INFORMATION DETAILS. Every path needs G_NAMEOFMODULE to equal G_SYS and sets ResultType from
 * whether the DAO filled ExcMessage.
 */
#region NameSpaces

using System;
using System.Collections.Specialized;
using EasyPay;

#endregion

namespace CALDABEX.Model
{
    public class M_TDSInformationMonthly : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSInformationMonthly()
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
                    EasyPay.Model.DAO.IDao dao = null;

                    // The index values in this model contain spaces, so callers must send
                    // INFORMATION MONTHLY exactly as written, not with an underscore.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "INFORMATION MONTHLY")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINFORMATIONMONTHLYDAO); //'Dao
                        
                        // G_ACTUALMODE decides the DAO call: an empty mode string inserts a new
                        // record, and any other value updates through UpdateData.
                        if (Conversion.C.Str(this.Hash[Resource.G_ACTUALMODE]) == System.String.Empty)
                        {
                            this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        }
                        else
                        {
                            this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        }

                        // Save reports failure when the DAO returns a message in ExcMessage.
                        if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                        {
                            this.Message = Resource.G_UPDATEFAILED;
                            this.ResultType = Enums.Result.Fail;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Successfull;
                        }
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE ENCASHMENT")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINFORMATIONMONTHLYDAO); //'Dao
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                        {
                            this.Message = Resource.G_UPDATEFAILED;
                            this.ResultType = Enums.Result.Fail;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Successfull;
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
                    // The DAO is created before the index value is tested, so it is built even for
                    // a request that no branch handles.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINFORMATIONMONTHLYDAO);

                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "INFORMATION DETAILS")
                    {
                        // INFORMATION DETAILS is the only read here, and it goes through
                        // SelectDataSet rather than SelectData.
                        this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;                     
                    }

                    // A DAO message overrides the Successfull just set, and the return leaves Load
                    // with Fail and G_UPDATEFAILED.
                    if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                    {
                        this.Message = Resource.G_UPDATEFAILED;
                        this.ResultType = Enums.Result.Fail;
                        return;
                    }
                }
            }
        }

        void EasyPay.Model.IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                this.Hash = (HybridDictionary)e;
            }
        }
        #endregion
    }
}
