/*
 * Routes TDS gratuity calculator requests to a DAO that ObjectFactory creates, reading each
 * request from a HybridDictionary kept in Hash. Save, Create and Update share one private save
 * path that makes an UpdateData call. Load picks SelectData or SelectDataSet from the
 * G_INDEXPROCESS entry. Each path acts only when the G_NAMEOFMODULE entry equals G_SYS, and
 * reports back through DataSource, Message and ResultType rather than through a return value.
 */
#region NameSpaces

using System;
using System.Collections.Specialized;
using EasyPay;

#endregion

namespace CALDABEX.Model
{
    public class M_TDSGratuityCalculator : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSGratuityCalculator()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// Create and Update below take the same route, so all three write entry points end in the
        /// same UpdateData call.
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
            // A request that is not a HybridDictionary returns at once, leaving Hash, DataSource
            // and the result fields as they were.
            if (e is HybridDictionary)
            {
                this.Hash = (HybridDictionary)e;

                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SYS)
                {
                    EasyPay.Model.DAO.IDao dao = null;

                    // Only this exact, case-sensitive index value triggers a write; any other
                    // value leaves the result fields unchanged.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "TDSGRATUITYCALCULATOR")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSGRATUITYCALCULATORDAO); //'Dao
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        // This is an exact comparison with String.Empty, so a null ExcMessage goes
                        // to the failure branch along with any message text.
                        if (this.ExcMessage == System.String.Empty)
                        {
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

                    // At most one of the two branches runs; each sets Successfull first and leaves
                    // the failure check below to overturn it.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_DATA")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSGRATUITYCALCULATORDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECTDATASET")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSGRATUITYCALCULATORDAO);
                        this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    // Runs after either branch, so a DAO message turns Successfull into Fail; a
                    // failed read is also reported with the G_UPDATEFAILED text.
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
