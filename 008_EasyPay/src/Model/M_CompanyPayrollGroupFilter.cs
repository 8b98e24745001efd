/*
 * Filters payroll groups for a company. Of the IModel members, only Load does any work here: it
 * passes a request with a matching model method and function mode to the DAO's SelectData. Create,
 * Update and Save route into a CrudMethods that has no body.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_CompanyPayrollGroupFilter : ModelBase, IModel
    {
        public M_CompanyPayrollGroupFilter()
            : base()
        {
        }

        void IModel.Save(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Update);
        }

        private Object validate(Object C, bool Server)
        {
            return C;
        }

        private void CrudMethods(Object C, Enums.CRUDMode crudMode)
        {
        }

        void IModel.Load(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyPayrollGroupFilter");
                    // A failure from SelectData still leaves ResultType as Success, because
                    // ExcMessage is not checked here.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144400280))
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        void IModel.Delete(Object C)
        {
        }
    }
}
