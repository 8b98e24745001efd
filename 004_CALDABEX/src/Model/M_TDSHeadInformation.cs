/*
 * Stores and reads TDS head information through a DAO obtained from ObjectFactory, taking each
 * request as a HybridDictionary kept in Hash. Save, Create and Update all call the private save,
 * which inserts when G_INDEXPROCESS is HEAD_INFORMATION. Load selects when it is
 * SELECT_HEAD_INFORMATION. Both paths act only for the G_SYS module and report through DataSource,
 * Message and ResultType.
 */
#region NameSpaces

using System.Collections.Specialized;
using EasyPay;

#endregion

namespace CALDABEX.Model
{
    public class M_TDSHeadInformation : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSHeadInformation()
        {
        }

        #endregion

        #region IModel Members

        void EasyPay.Model.IModel.Save(object e)
        {
            // All three write entry points reach save, so the insert below is the only DAO write
            // this model makes.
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

                // Requests for any module other than G_SYS return with no DAO call and no change
                // to the result fields.
                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SYS)
                {
                    EasyPay.Model.DAO.IDao dao = null;

                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "HEAD_INFORMATION")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSHEADINFORMATIONDAO); //'Dao
                        // InsertData is used for every write, whether the caller came in through
                        // Save, Create or Update.
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        // Success is set first and replaced with failure when ExcMessage is not
                        // empty.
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
                    EasyPay.Model.DAO.IDao dao = null;
                    
                    // SELECT_HEAD_INFORMATION is the only read this model handles; the DAO result
                    // goes straight into DataSource.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_HEAD_INFORMATION")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSHEADINFORMATIONDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    // The check sits outside the branch, so it runs for any G_SYS request,
                    // including one whose index value matched nothing.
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
