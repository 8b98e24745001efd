/*
 * Handles employee reporting records: each IModel method accepts a HybridDictionary, checks the
 * same gate entry, creates one DAO by name and dispatches on the action value. Results of
 * UpdateData, InsertData, SelectData or SelectDataSet go to DataSource. After dispatch, any
 * non-empty ExcMessage replaces the outcome with Error and a fixed message. The insert path also
 * writes an audit entry built from two extra string lookups on the same DAO.
 */
namespace EasyPay.Model
{
   public class M_Employee_Reporting : ModelBase, IModel
    {
         public M_Employee_Reporting() { }

        void IModel.Save(object data)
        {
            SaveData(data, Enums.CRUDMode.OverWrite);
        }		//  save
        void IModel.Create(object data)
        {
            SaveData(data, Enums.CRUDMode.Save);
        }	// Create
        void IModel.Update(object data)
        {
            SaveData(data, Enums.CRUDMode.Update);
        }	// updates

        /// <summary>
        /// Two action values call UpdateData and one calls InsertData; any other action makes no
        /// DAO call.
        /// </summary>
        private void SaveData(object data, Enums.CRUDMode mode)
        {
           if (data is System.Collections.Specialized.HybridDictionary)
           {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                string error = string.Empty;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614447));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144612825))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144664251))
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        // The action entry is rewritten twice so the same DAO answers two string
                        // queries; their errors go to the local error variable, so they never
                        // trigger the Error branch below.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143330664);
                        string newValue = StringTable.ResolveString(143288234) + dao.GetStringData(Hash, out error);
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144667576);
                        string description = dao.GetStringData(Hash, out error);

                        // The audit records an empty old value and the prefixed new value, using
                        // the same id as both record key and reference.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), string.Empty, newValue, ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), mode, EasyPay.Core.AuditController.AuditTypes.Employee_Reporting, description);

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144611829))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // ExcMessage is a member, so for an unmatched action whatever it held from an
                    // earlier call is what gets tested here.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Two actions return a DataSet and one returns the plain select result; other actions
        /// leave DataSource unchanged.
        /// </summary>
        void IModel.Load(object data)
        {
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614447));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144612970))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144612658))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144664891))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }	//selects

        /// <summary>
        /// The one recognised delete action is carried out through UpdateData, not DeleteData.
        /// </summary>
        void IModel.Delete(object data)
        {
           if (data is System.Collections.Specialized.HybridDictionary)
           {
                Hash = (System.Collections.Specialized.HybridDictionary)data;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146614447));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144612250))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }

        }

}
}
