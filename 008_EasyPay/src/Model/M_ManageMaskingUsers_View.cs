/*
 * Handles requests for the masking-users view, passing each HybridDictionary request to one DAO
 * resolved by type name. It reports back through the inherited DataSource, Message, ExcMessage and
 * ResultType fields. Create, Save and Update all call a private Save that inserts for any of four
 * save modes. Load returns a DataSet for LOAD_RECORD_SELECTED and a single SelectData result for
 * every other mode, while Delete acts only on DELETE_BUTTON. Requests not in component mode leave
 * the fields unchanged.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_ManageMaskingUsers_View : ModelBase, IModel
    {
        public M_ManageMaskingUsers_View()
        {

        }
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }

        private object Load(object c, bool a)
        {
            return c;
        }
        private void Save(object c, Enums.CRUDMode a)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_ManageMaskingUsers_View_DALC");
                    // SAVE_RECORD and SAVE_RECORD_AUTO are separate if statements and the last two
                    // modes form an else-if pair; all compare the same mode string, so at most one
                    // insert runs, each through the same InsertData call.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SAVE_RECORD")
                    {
                        this.DataSource = dao.InsertData(Hash, out ExcMessage);
                        // Success sets no message text; only a DAO error adds one, through the
                        // check below.
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SAVE_RECORD_AUTO")
                    {
                        this.DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SAVE_RECORDALLOW_AUTO")
                    {
                        this.DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    } else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "SAVE_RECORD_ALLOW")
                    {
                        this.DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A failed insert keeps its error text in ExcMessage, while Message gets the
                    // generic wording.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        this.Message = "Query Execution Failed";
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
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_ManageMaskingUsers_View_DALC");
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "LOAD_RECORD_SELECTED")
                    {
                        // This mode returns before the error check, so a failed SelectDataSet
                        // still reports Success and the caller must read ExcMessage itself.
                        this.DataSource = dao.SelectDataSet(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    // Any error text from SelectData replaces the result with a generic failure.
                    this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        this.Message = "Query Execution Failed";
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                // Unlike in Save and Load, the DAO is created before the component-mode check, so
                // it is built even for requests that are then ignored.
                IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_ManageMaskingUsers_View_DALC");
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "DELETE_BUTTON")
                    {
                        this.DataSource = dao.DeleteData(this.Hash, out ExcMessage);
                        // Only an empty string counts as success; a null ExcMessage fails this
                        // test and falls through to the failure result.
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = "Record Deleted Successfully";
                            ResultType = Enums.Result.Success;
                            return;
                        }
                        this.Message = "Query Execution Failed";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
