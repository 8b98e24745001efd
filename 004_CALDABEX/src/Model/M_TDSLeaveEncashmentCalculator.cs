/*
 * Routes leave encashment calculator requests to the DAO registered as
 * M_TDSLEAVEENCASHMENTCALCULATORDAO, with each request held in Hash as a HybridDictionary. Writes
 * from Save, Create and Update share the private save, which calls UpdateData for
 * UPDATELEAVEENCASHMENTDETAILS. Load calls SelectData for SELECT_DATA and SelectDataSet for
 * SELECTDATASET. Both paths need G_NAMEOFMODULE to be G_SYS and report only through DataSource,
 * Message and ResultType.
 */
#region NameSpaces

using System;
using System.Collections.Specialized;
using EasyPay;

#endregion

namespace CALDABEX.Model
{
    public class M_TDSLeaveEncashmentCalculator : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSLeaveEncashmentCalculator()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// All three write entry points share save, so each reaches the same UpdateData call for
        /// the same Hash.
        /// </summary>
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

                    // UPDATELEAVEENCASHMENTDETAILS is the only index value save acts on; anything
                    // else returns with the result fields unchanged.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATELEAVEENCASHMENTDETAILS")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSLEAVEENCASHMENTCALCULATORDAO); //'Dao
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        // Success needs ExcMessage to equal String.Empty exactly; a null value
                        // fails this test and is reported as G_UPDATEFAILED.
                        if (this.ExcMessage == System.String.Empty)
                        {
                            // Only the write path sets the G_SAVESUCCESSFULL message; a successful
                            // Load sets ResultType alone.
                            this.Message = Resource.G_SAVESUCCESSFULL;
                            this.ResultType = Enums.Result.Successfull;
                        }
                        else
                        {
                            this.Message = Resource.G_UPDATEFAILED;
                            this.ResultType = Enums.Result.Fail;

                            return;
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
                    EasyPay.Model.DAO.IDao dao = null;

                    // SELECT_DATA and SELECTDATASET each create a fresh DAO from the same key and
                    // differ only in the read method they call.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_DATA")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSLEAVEENCASHMENTCALCULATORDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECTDATASET")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSLEAVEENCASHMENTCALCULATORDAO);
                        this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    // Checked after both branches, so a message from either read replaces
                    // Successfull with Fail.
                    if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                    {
                        this.Message = Resource.G_UPDATEFAILED;
                        this.ResultType = Enums.Result.Fail;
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
