/*
 * Serves TDS employee filter requests that arrive as a HybridDictionary. Load, given the select
 * action code, either runs SelectObject on the DAO named in the dictionary, or, for the print
 * action type, fetches a DataSet from the TDS DAO and names its first seven tables. Save, Create
 * and Update pass through ProcessCRUD, which acts only for the get-value action type and returns
 * GetStringData output. A message reported by the DAO turns the result into INVALID with the
 * invalid message code.
 */
namespace IXTARIX.Model
{
    using EasyPay.Model;
    using EasyPay.Model.DAO;
    using System.Collections.Specialized;
    using System.Data;
    using IXTARIX.Model.DAO;

    public class M_EmployeeFilter : ModelBase, IModel
    {
        void IModel.Save(object obj) =>
            this.ProcessCRUD(obj, Enums.CRUDMode.SAVE);

        void IModel.Create(object obj) =>
            this.ProcessCRUD(obj, Enums.CRUDMode.NEW);

        void IModel.Update(object obj) =>
            this.ProcessCRUD(obj, Enums.CRUDMode.UPDATE);

        private object FilterLoad(object objParam, bool isCollection)
        {
            return objParam;
        }

        private void ProcessCRUD(object obj, Enums.CRUDMode crudMode)
        {
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)obj;
                // Only the get-value action type does any work; for any other dictionary, the only
                // effect is that it is stored in Hash.
                if (Conversion.C.Str(Hash[TDSFields.ActionType.C]) == TDSFields.GetTDSValue.C)
                {
                    IDao dao;
                    dao = (IDao)ObjectFactory.CreateObject(TDSFields.TDSDAO.C);
                    // ResultType is set to SUCCESS first and then lowered when GetStringData
                    // reports a message.
                    this.DataSource = dao.GetStringData(Hash, out ExcMessage);
                    this.ResultType = Enums.Result.SUCCESS;
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = EasyPayFields.InvalidMessageCode.C;
                        this.ResultType = Enums.Result.INVALID;
                    }
                }
            }
        }

        void IModel.Load(object obj)
        {
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)obj;
                if (Conversion.C.Str(this.Hash[EasyPayFields.ActionCode.C]) == EasyPayFields.SelectCode.C)
                {
                    IDao dao = null;
                    if (Conversion.C.Str(this.Hash[TDSFields.ActionType.C]) == TDSFields.TDSDAO.C)
                    {
                        // The DAO class comes from the dictionary's DAOName entry, so the caller
                        // decides which DAO runs the select.
                        dao = (IDao)ObjectFactory.CreateObject(Conversion.C.Str(this.Hash[TDSFields.DAOName.C]));
                        this.DataSource = dao.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.SUCCESS;
                    }
                    else if (Conversion.C.Str(this.Hash[TDSFields.ActionType.C]) == TDSFields.GetPrint.C)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(TDSFields.TDSDAO.C);
                        DataSet ds = dao.SelectDataSet(this.Hash, out this.ExcMessage);

                        // A non-null DataSet must have at least seven tables, or the indexing
                        // throws. Positions 4 to 6 receive the Table5, Table6 and Table7 names.
                        if (ds != null)
                        {
                            ds.Tables[0].TableName = TDSFields.Table0.C;
                            ds.Tables[1].TableName = TDSFields.Table1.C;
                            ds.Tables[2].TableName = TDSFields.Table2.C;
                            ds.Tables[3].TableName = TDSFields.Table3.C;
                            ds.Tables[4].TableName = TDSFields.Table5.C;
                            ds.Tables[5].TableName = TDSFields.Table6.C;
                            ds.Tables[6].TableName = TDSFields.Table7.C;
                        }

                        this.DataSource = ds;
                        this.ResultType = Enums.Result.SUCCESS;
                    }

                    // This check runs after either branch and lowers SUCCESS to INVALID whenever a
                    // message is present.
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = EasyPayFields.InvalidMessageCode.C;
                        this.ResultType = Enums.Result.INVALID;
                    }
                }
            }
        }

        void IModel.Delete(object obj)
        {
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                // Delete only stores the dictionary.
                this.Hash = (System.Collections.Specialized.HybridDictionary)obj;
            }
        }
    }
}
