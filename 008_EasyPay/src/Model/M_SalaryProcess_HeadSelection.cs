/*
 * Handles head-selection requests by turning a HybridDictionary of values into DAO calls and
 * reporting the outcome through ResultType, Message and ExcMessage. Each entry point acts only
 * when given a HybridDictionary whose gate key holds the expected resolved value. Each one creates
 * its DAO by the same resolved name. DoCRUD chooses InsertData or UpdateData by the mode key and
 * writes an audit record after one update mode succeeds. Load selects data and can insert three
 * summary rows. Delete calls DeleteData. GetObject copies Hash values into a TblGrade entity.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPayDomain;

namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly. Create, Save and Update differ only in the CRUD mode passed
    /// on, which reaches nothing except the audit record.
    /// </summary>
    public class M_SalaryProcess_HeadSelection : ModelBase, IModel
    {
        public M_SalaryProcess_HeadSelection()
        {

        }

        #region ModelBase

        void IModel.Save(object c)
        {
            DoCRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            DoCRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            DoCRUD(c, Enums.CRUDMode.Update);
        }
       
        /// <summary>
        /// Only a TblGrade is filled; anything else is returned unchanged. The grade id is copied
        /// only when p is true. The company always comes from Users.CompanyID rather than from
        /// Hash.
        /// </summary>
        private object GetObject(object c, bool p)
        {
            if (c is TblGrade)
            {
                TblGrade grd = (TblGrade)c;
                if (p)
                {
                    grd.GradePid = ValueConverter.Int(Hash[StringTable.ResolveString(143182331)]);
                }

                grd.Gradecode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                grd.Gradename = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                grd.GradeotRatePerhour = ValueConverter.Dbl(Hash[StringTable.ResolveString(143340120)]);
                grd.PayrollcalcbaseFid = ValueConverter.Str(Hash[StringTable.ResolveString(146604353)]);
                grd.CompanyFid = Users.CompanyID;
            }
            return c;
        }

        /// <summary>
        /// The CRUD mode p is used only when writing the audit record.
        /// </summary>
        void DoCRUD(Object c, Enums.CRUDMode p)
        {

            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                string excMsg = string.Empty;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905917));
                    // The mode key selects the DAO call: one value inserts, and four others
                    // update. A mode matching none of them leaves excMsg empty, so the success
                    // message below is still set.
                    if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144760879))
                    {
                        dao.InsertData(this.Hash, out excMsg);
                    }
                    else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144764349))
                    {
                        dao.UpdateData(this.Hash, out excMsg);
                    }
                    else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144760966) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144764500) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144764284))
                    {
                        dao.UpdateData(this.Hash, out excMsg);
                        // The audit record is written only for the third of the grouped update
                        // modes, and only when UpdateData returned an empty message.
                        if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144764284) && excMsg == string.Empty)
                        {
                            // A frame key chooses between two resolved labels and audit types.
                            // Both paths pass the head code as the record id and as the new value,
                            // with an empty old value.
                            if (ValueConverter.Str(this.Hash[StringTable.ResolveString(144056828)]) == StringTable.ResolveString(144721363))//Statutory Frame
                            {
                                int P_HeadCode = ValueConverter.Int(this.Hash[StringTable.ResolveString(143140736)]);
                                AuditController.WriteAudit(P_HeadCode.ToString(), StringTable.ResolveString(145905887), string.Empty, ValueConverter.Int(this.Hash[StringTable.ResolveString(143140736)]).ToString(), p, AuditController.AuditTypes.Configure_Statutory_Heads);
                            }
                            else
                            {
                                int P_HeadCode = ValueConverter.Int(this.Hash[StringTable.ResolveString(143140736)]);
                                AuditController.WriteAudit(P_HeadCode.ToString(), StringTable.ResolveString(145905842), string.Empty, ValueConverter.Int(this.Hash[StringTable.ResolveString(143140736)]).ToString(), p, AuditController.AuditTypes.Configure_Calculation_Heads);
                            }
                        }
                    }
                    // The outcome depends only on excMsg. It is compared with string.Empty rather
                    // than checked through ValueConverter.IsEmpty.
                    if (excMsg != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = excMsg;
                    }
                    else
                    {
                        this.Message = StringTable.ResolveString(146578743);
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }

      
        /// <summary>
        /// Seven mode values go through SelectData, with optional summary rows added. One further
        /// value returns SelectData unchanged. Any other mode leaves DataSource and ResultType
        /// untouched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao p = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905917));
                    if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144339165) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144762327) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144762062) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144761690) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144761841) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144761376) || ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144761518))
                    {
                        DataTable ds = p.SelectData(Hash, out ExcMessage);
                        // DataSource is cleared before the null check, so a failed select leaves
                        // null rather than an earlier result. The return skips setting ResultType
                        // and the error check.
                        DataSource = null;
                        if (ds == null)
                        {
                            return;
                        }
                        // Summary rows are added only when this key equals the tested value.
                        if (ValueConverter.Str(this.Hash[StringTable.ResolveString(144709922)]) == StringTable.ResolveString(144709942))
                        {
                            int k = 0;
                            int j = 0;
                            bool i = false;
                            bool l = false;
                            // Records the first index of a row whose type column holds the first
                            // value (k) and the first index holding the second value (j). The bool
                            // flags stop later matches from moving them. If neither type is found,
                            // both stay 0.
                            for (int m = 0; m < ds.Rows.Count; m++)
                            {
                                if (ValueConverter.Str(ds.Rows[m][StringTable.ResolveString(143282133)]) == StringTable.ResolveString(143281673) && i == false)
                                {
                                    k = m;
                                    i = true;
                                }
                                if (ValueConverter.Str(ds.Rows[m][StringTable.ResolveString(143282133)]) == StringTable.ResolveString(143281850) && l == false)
                                {
                                    j = m;
                                    l = true;
                                }
                            }
                            // All three summary rows get id 0, fixed names and texts, and the
                            // second type value, so they sort with the rows found for j.
                            DataRow dRowTotalEarnings = ds.NewRow();
                            dRowTotalEarnings[StringTable.ResolveString(143285830)] = 0;
                            dRowTotalEarnings[StringTable.ResolveString(143282021)] = StringTable.ResolveString(143374599);
                            dRowTotalEarnings[StringTable.ResolveString(143278121)] = StringTable.ResolveString(143361142);
                            dRowTotalEarnings[StringTable.ResolveString(143282133)] = StringTable.ResolveString(143281850);
                            dRowTotalEarnings[StringTable.ResolveString(143612564)] = StringTable.ResolveString(145905811);
                            dRowTotalEarnings[StringTable.ResolveString(143147598)] = StringTable.ResolveString(143266753);
                            dRowTotalEarnings[StringTable.ResolveString(145906559)] = StringTable.ResolveString(143174694);
                            dRowTotalEarnings[StringTable.ResolveString(143281501)] = StringTable.ResolveString(143281427);
                            dRowTotalEarnings[StringTable.ResolveString(143612257)] = StringTable.ResolveString(145893217);
                            // Inserting here shifts every later row by one. For rows [A, A, B, B],
                            // k is 0 and j is 2, and this gives [T, A, A, B, B].
                            ds.Rows.InsertAt(dRowTotalEarnings, k);

                            DataRow dRowTotalDeductions = ds.NewRow();
                            dRowTotalDeductions[StringTable.ResolveString(143285830)] = 0;
                            dRowTotalDeductions[StringTable.ResolveString(143282021)] = StringTable.ResolveString(143361112);
                            dRowTotalDeductions[StringTable.ResolveString(143278121)] = StringTable.ResolveString(143361091);
                            dRowTotalDeductions[StringTable.ResolveString(143282133)] = StringTable.ResolveString(143281850);
                            dRowTotalDeductions[StringTable.ResolveString(143612564)] = StringTable.ResolveString(145905811);
                            dRowTotalDeductions[StringTable.ResolveString(143147598)] = StringTable.ResolveString(143266753);
                            dRowTotalDeductions[StringTable.ResolveString(145906559)] = StringTable.ResolveString(143174694);
                            dRowTotalDeductions[StringTable.ResolveString(143281501)] = StringTable.ResolveString(143281427);
                            dRowTotalDeductions[StringTable.ResolveString(143612257)] = StringTable.ResolveString(145893217);
                            // Because of the earlier insert, j + 1 is now the first B row's
                            // position. In the example this gives [T, A, A, D, B, B].
                            ds.Rows.InsertAt(dRowTotalDeductions, j + 1);

                            DataRow dRownetpay = ds.NewRow();
                            dRownetpay[StringTable.ResolveString(143285830)] = 0;
                            dRownetpay[StringTable.ResolveString(143282021)] = StringTable.ResolveString(143326766);
                            dRownetpay[StringTable.ResolveString(143278121)] = StringTable.ResolveString(143361078);
                            dRownetpay[StringTable.ResolveString(143282133)] = StringTable.ResolveString(143281850);
                            dRownetpay[StringTable.ResolveString(143612564)] = StringTable.ResolveString(145905811);
                            dRownetpay[StringTable.ResolveString(143147598)] = StringTable.ResolveString(143266753);
                            dRownetpay[StringTable.ResolveString(145906559)] = StringTable.ResolveString(143174694);
                            dRownetpay[StringTable.ResolveString(143281501)] = StringTable.ResolveString(143281427);
                            dRownetpay[StringTable.ResolveString(143612257)] = StringTable.ResolveString(145893217);
                            // In the same example, net pay lands at index 4, giving [T, A, A, D,
                            // N, B, B].
                            ds.Rows.InsertAt(dRownetpay, j + 2);
                        }
                        this.DataSource = ds;
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144761286))
                    {
                        // Returns the selected table with no summary rows.
                        this.DataSource = p.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from either select makes the result an error. On
                    // success no Message is set.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// The DAO is created before the gate check. Only one mode value calls DeleteData, and any
        /// other mode with the gate passed reports the success message without deleting anything.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                string excMsg = string.Empty;
                DAO.IDao p = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905917)); 
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144763919))
                    {
                        p.DeleteData(Hash, out excMsg);
                    }
                    if (excMsg != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = excMsg;
                    }
                    else
                    {
                        // Success sets a delete-specific message and clears ExcMessage so that no
                        // earlier error text remains.
                        this.Message = StringTable.ResolveString(146574924);
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion
    }
}
