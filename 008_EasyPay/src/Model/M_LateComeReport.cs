/*
 * Serves the late-come report and final-time writes through the DAO created under
 * "P_TimeEssentials", acting only when "#task" is "#ModelManager". Load returns the report rows
 * for "#lateComeReport". "#updateFinalTime" writes through InsertData or UpdateData depending on
 * the CRUD mode. A non-empty ExcMessage after either call turns the result into a generic Error.
 */
using System.Collections.Specialized;

using NHibernate;


namespace EasyPay.Model
{
    public class M_LateComeReport : ModelBase, IModel
    {

        public M_LateComeReport()
        { }

        #region IModel Members

        void IModel.Save(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.Update);
        }

        private object CTRL_M(object c, bool status)
        {
            return c;
        }

        private void CRUD_M(object c, Enums.CRUDMode mod)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_TimeEssentials");
                    // Create (Save mode) inserts and Update updates. Any other mode calls neither
                    // DAO method but still reaches the Success line below, with DataSource left as
                    // it was.
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#updateFinalTime")
                    {
                        if (mod == Enums.CRUDMode.Save)
                        {
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                        }
                        else if (mod == Enums.CRUDMode.Update)
                        {
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                        }
                        ResultType = Enums.Result.Success;
                    }
                    // ExcMessage is the inherited member; when no DAO call ran, this check sees
                    // whatever value it already held.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Error occured";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_TimeEssentials");
                    // Only "#lateComeReport" loads data; any other parameter sets no DataSource or
                    // ResultType here.
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#lateComeReport")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Error occured";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion
    }
}
