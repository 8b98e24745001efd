/*
 * Handles payroll group requests from a HybridDictionary through a DAO created by ObjectFactory.
 * SaveOrUpdate dispatches four request kinds: three call InsertData and one calls UpdateData, and
 * some write audit entries under the Manage_Payroll_Group or Assign_Employee_To_Payroll_Group
 * types. Load returns SelectData results for five request kinds. Delete passes three kinds to
 * DeleteData and picks the audit type from another Hash value. Every path acts only when the
 * control key holds the expected value.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model;
using NHibernate;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_PayrollGroup : ModelBase, IModel
    {

        public M_PayrollGroup()
        {
        }
        #region Imodel Members
        void IModel.Save(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Update);
        }

        #region Private Section
        private object GetPayrollGroupObject(object c, bool IsForUpdate)
        {
            return c;
        }


        /// <summary>
        /// Save, Create and Update all arrive here, and the request kind in Hash, not the mode,
        /// picks the DAO call. The mode is passed on only to the audit entries.
        /// </summary>
        private void SaveOrUpdate(object c, Enums.CRUDMode SaveMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144354090));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144123321))
                    {
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        if (string.IsNullOrEmpty(ExcMessage))
                        {
                            ResultType = Enums.Result.Success;
                            // The audit id for an insert is DataSource, the InsertData result,
                            // converted to int; the two other audit fields come from Hash.
                            AuditController.WriteAudit(ValueConverter.Int(DataSource).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(144122891)]), ValueConverter.Str(Hash[StringTable.ResolveString(144122930)]), null, SaveMode, AuditController.AuditTypes.Manage_Payroll_Group);
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144122170))
                    {
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        if (string.IsNullOrEmpty(ExcMessage))
                        {
                            ResultType = Enums.Result.Success;
                            // For an update the audit id is read from Hash instead of from the DAO
                            // result.
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144123692)]), ValueConverter.Str(Hash[StringTable.ResolveString(144122891)]), ValueConverter.Str(Hash[StringTable.ResolveString(144122930)]), null, SaveMode, AuditController.AuditTypes.Manage_Payroll_Group);
                        }
                        else
                        {
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144123104))
                    {
                        // This kind sets Success without looking at ExcMessage and writes no audit
                        // entry.
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144122745))
                    {
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // The audit id is the InsertData result as a string. The description is a
                        // fixed resolved string, and the related id comes from Hash.
                        AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(146664468)]), StringTable.ResolveString(146664673), ValueConverter.Str(Hash[StringTable.ResolveString(144123692)]), SaveMode, AuditController.AuditTypes.Assign_Employee_To_Payroll_Group);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Any of five request kinds calls SelectData. The result is Success only when ExcMessage
        /// is null or empty, and Message is not set on error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144354090));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144136445) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144136331) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144123616) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144123153) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144123707))
                    {
                        this.DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = string.IsNullOrEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// The DAO is created before the control check, so it is built for every dictionary input.
        /// Three request kinds share DeleteData, and one Hash value selects which audit type is
        /// written.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144354090));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144121952) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144121881) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144125799))
                    {
                        this.DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                        // Success requires ExcMessage to equal string.Empty exactly; any other
                        // value gives an Error result with a generic message.
                        if (ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = StringTable.ResolveString(146574924);
                            this.ExcMessage = string.Empty;
                            // When this value matches, the entry is audited as a payroll group
                            // delete. Otherwise it is audited as an employee assignment delete,
                            // with the group key passed as the related id.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143380346))
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144121861)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Payroll_Group);
                            }
                            else
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144121987)]), string.Empty, string.Empty, ValueConverter.Str(Hash[StringTable.ResolveString(144121861)]), Enums.CRUDMode.Delete, AuditController.AuditTypes.Assign_Employee_To_Payroll_Group);
                            }
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = StringTable.ResolveString(143364489);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
