/*
 * Runs full-and-final settlement operations for the IModel interface from a request dictionary.
 * The dictionary is stored in Hash, and the outcome is reported through the inherited Message,
 * ExcMessage, ResultType and DataSource properties. Save, Create and Update all go to one private
 * Save, which acts only for a Create action from the A_Search source. That path hands the
 * dictionary to ProcessFnF.StartProcesing and then writes one audit entry per row of the
 * FinalEmployees table kept in session state. Load picks a DAO query by the Src value, and Delete
 * removes records through the DAO and audits the employee id.
 */
using System;
using System.Data;
using static EasyPay.Enums;
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPay.Model.DAO;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    public class M_Employee_FNF : ModelBase, IModel
    {
        public M_Employee_FNF()
        {

        }
        /// <summary>
        /// The three entry points differ only in the CRUD mode they pass (Save uses OverWrite,
        /// Create uses Save, Update uses Update), and in this class the mode reaches nothing but
        /// the audit entries.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, CRUDMode.Update);
        }

        private object EntityBuilder(object c, bool isCreate)
        {
            return c;         
        }
        /// <summary>
        /// Nothing happens unless c is a HybridDictionary whose Action is Create and whose Src is
        /// A_Search; any other input leaves the result properties exactly as they were.
        /// </summary>
        private void Save(object c, CRUDMode mode)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    string excMessage = string.Empty;
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.EmployeeFNF);

                    if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.A_Search)
                    {
                        // Settlement processing receives the whole request dictionary; the audit
                        // loop below takes its employee list from session state, not from this
                        // dictionary.
                        ProcessFnF.StartProcesing(Hash);

                        if (excMessage == string.Empty)
                        {
                            Message = MessageResource.Saved_Successfully;
                            ExcMessage = excMessage;
                            ResultType = Result.Success;

                            // The audited set is whatever table was last stored under
                            // FinalEmployees. When none is stored, no audit is written and the
                            // success result stays set. For example, rows for employees 12 and 15
                            // give two entries, "The Employee: 12 Has received FNF Payment" and
                            // the same for 15, each tagged with Hash[Key.UserName].
                            DataTable dtEmp = (DataTable)SessionValue.GetSessionValue(SessionAlias.FinalEmployees);
                            if (dtEmp != null)
                            {
                                for (int i = 0; i < dtEmp.Rows.Count; i++)
                                    AuditController.WriteAudit(ValueConverter.Str(dtEmp.Rows[i][ColumnAlias.EmployeeID]), ValueConverter.Str(Hash[Key.UserName]),
                                        "The Employee: " + ValueConverter.Int(dtEmp.Rows[i][ColumnAlias.EmployeeID]) + " Has received FNF Payment", null, mode, AuditController.AuditTypes.Full_and_Final_payment);
                                return;
                            }
                        }
                        else
                        {
                            Message = MessageResource.Error_Raised;
                            ExcMessage = excMessage;
                            ResultType = Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a Create action is served. Src List, A_Search and List2 use SelectData, Load uses
        /// SelectDataSet, and Split uses SelectObject. With any other Src, DataSource is left
        /// unchanged and the final check reacts only to whatever ExcMessage already held.
        /// </summary>
        void IModel.Load(object c)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.EmployeeFNF);

                    if(ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.List)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.A_Search)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ActionAlias.Load)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        // A missing data set returns at once, without setting ResultType and
                        // without the error check below.
                        if (DataSource == null)
                        {
                            return;
                        }
                        System.Data.DataSet dSet = (System.Data.DataSet)DataSource;
                        // The data set must hold at least two tables, or indexing throws. Naming
                        // them A_Search and B_Search lets callers find each table by name rather
                        // than by position.
                        dSet.Tables[0].TableName = ListAlias.A_Search;
                        dSet.Tables[1].TableName = ListAlias.B_Search;
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.List2)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.Split)
                    {
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }

                    if(!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// The DAO delete and its audit run only when Src is Delete, while the error check and the
        /// success message below run for every Create action.
        /// </summary>
        void IModel.Delete(object c)
        {
            if(c is HybridDictionary)
            {
                IDao dao = null;
                Hash = (HybridDictionary)c;

                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    if(ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.Delete)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.EmployeeFNF);
                        dao.DeleteData(Hash, out ExcMessage);

                        // This audit is written before ExcMessage is examined, so it is recorded
                        // whether or not the DAO reported an error; the employee id comes from
                        // Hash[ColumnAlias.EmployeeID].
                        AuditController.WriteAudit(ValueConverter.Str(Hash[ColumnAlias.EmployeeID]), StringTable.ResolveString(146613896),
                           "The Employee: " + ValueConverter.Int(Hash[ColumnAlias.EmployeeID]) + " Has received FNF Payment", null, CRUDMode.Delete, AuditController.AuditTypes.Full_and_Final_payment);
                    }

                    if(ExcMessage != string.Empty)
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                        return;
                    }
                        
                    Message = MessageResource.Deleted_Successfully;
                    ResultType = Result.Success;
                }
            }
        }
    }
    
}
