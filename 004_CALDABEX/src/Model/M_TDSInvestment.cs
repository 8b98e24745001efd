/*
 * Handles TDS investment requests for deduction, rent, section C and exempted pension data, with
 * every request passed as a HybridDictionary kept in Hash. Save, Create and Update reach the
 * private save. It stops for the G_SAVE module and otherwise sends two deduction index values to
 * SelectData. Load matches the G_INDEXPROCESS value against a list of names and reads through a
 * DAO from one of two factory keys, or from TDSInvestmentStore. Both paths end with the same
 * check, which turns a filled ExcMessage into Fail with G_UPDATEFAILED.
 */
#region NameSpaces

using System.Collections.Specialized;
using EasyPay;
using CALDABEX.Model.DAO;


#endregion

namespace CALDABEX.Model
{
    public class M_TDSInvestment : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        #region Constructor

        public M_TDSInvestment()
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

                // A G_SAVE module value returns before any DAO is created, leaving DataSource and
                // ResultType as they were.
                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SAVE)
                {
                    return;
                }

                if (Conversion.C.Str(this.Hash[Resource.G_NAMEOFMODULE]) == Resource.G_SYS)
                {
                    // The DAO is built before the index value is tested, so it is created even
                    // when neither branch below matches.
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINVESTMENTDAO);

                    // Both deduction index values call SelectData with the whole Hash, so the DAO
                    // can tell them apart only by what Hash holds, such as its G_INDEXPROCESS
                    // entry.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "EDIT_ELIGIBLE_DEDUCTION")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE_ELIGIBLE_DEDUCTION")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    if (Conversion.C.IsEmpty(this.ExcMessage) != true)
                    {
                        this.Message = Resource.G_UPDATEFAILED;
                        this.ResultType = Enums.Result.Fail;
                        return;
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

                    // The first two tests are separate ifs, not part of the else-if chain that
                    // starts at SELECT_SECTION_C_FORMAT; because the index values all differ, at
                    // most one branch still runs.
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_RENT_FORMAT")
                    {
                        // Rent, section C and SELECT_DATA requests use the IDAO.TDSINVESTMENT_DAO
                        // key, while the pension and deduction requests use
                        // Resource.M_TDSINVESTMENTDAO; ObjectFactory resolves the two keys
                        // separately.
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(IDAO.TDSINVESTMENT_DAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE_RENT_FORMAT")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(IDAO.TDSINVESTMENT_DAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_SECTION_C_FORMAT")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(IDAO.TDSINVESTMENT_DAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_EXEMPTED_PENSION1")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINVESTMENTDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE_EXEMPTED_PENSION1")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINVESTMENTDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_EXEMPTED_PENSION2")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINVESTMENTDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "UPDATE_ELIGIBLE_DEDUCTION")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Resource.M_TDSINVESTMENTDAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "GetDATA_STORE")
                    {
                        this.DataSource = TDSInvestmentStore.GetDataStore(this.Hash);
                        this.ResultType = Enums.Result.Successfull;
                    }
                    else if (Conversion.C.Str(this.Hash[Resource.G_INDEXPROCESS]) == "SELECT_DATA")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(IDAO.TDSINVESTMENT_DAO);
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Successfull;
                    }

                    // Runs after whichever branch matched; a DAO message turns Successfull into
                    // Fail and ends Load with G_UPDATEFAILED.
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
