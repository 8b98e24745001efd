/*
 * Serves read-only searches for projection and payroll-register data by handing the caller's
 * HybridDictionary to one of two DAOs, chosen by the request's CommandType. The dictionary is
 * stored in the shared Hash field and the DAO result goes into DataSource; a non-empty ExcMessage
 * after the call turns the result into an error.
 */
using System;
using System.Web;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using static EasyPay.Enums;
using System.Data;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_TDSProjection : ModelBase, IModel
    {
        public M_TDSProjection()
        {
        }

        /// <summary>
        /// Only Command equal to Action.Search is handled; other commands or non-dictionary input
        /// leave the result fields untouched.
        /// </summary>
        void IModel.Load(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm = null;
                    // Each command type picks a DAO and a select method. SelectAll and WeekGetAll
                    // use SelectData on the projection DAO, ProjectionViewByEmployee uses
                    // SelectObject, and PayRegisterPrintSummary uses SelectDataSet, so the shape
                    // of DataSource depends on the command type.
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.SelectAll)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TTDSProjection");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.WeekGetAll)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TTDSProjection");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.ProjectionViewByEmployee)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_CommonLookup");
                        DataSource = objForm.SelectObject(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.PayRegisterPrintSummary)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_CommonLookup");
                        DataSource = objForm.SelectDataSet(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.PreProcessNothaveData)
                    {
                        objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_CommonLookup");
                        DataSource = objForm.SelectData(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    // ResultType is set to Success first and only overridden here. When no command
                    // type matched, this test reads the ExcMessage left from before.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ErrorMessages.RequestError;
                        ResultType = Result.Error;
                    }
                }
            }

        }
    }
}
