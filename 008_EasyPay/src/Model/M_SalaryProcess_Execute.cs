/*
 * Starts salary processing and reads or updates process data, driven by entries of a
 * HybridDictionary passed to the IModel methods. One PerformCUD branch walks rows returned by the
 * DAO. For each row it loads the month and attendance fields of the static SalaryData, then calls
 * ProcessSalary.BeginProcess, so each call runs with the fields set just before it. Afterward it
 * marks SalaryData as not busy and publishes a completed progress entry. Every method is gated on
 * the same Hash entry, and DAO errors are reported through ExcMessage.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Results are reported through the inherited DataSource, Message, ExcMessage and ResultType
    /// members.
    /// </summary>
    [Serializable]
    public class M_SalaryProcess_Execute : ModelBase, IModel
    {
        #region<"Private methods">

        #region <"AssignValues">

        /// <summary>
        /// Copies values from Hash onto a TblRegion. The key is set only in create mode, the
        /// company always comes from the current user, and other objects are returned unchanged.
        /// </summary>
        private object AssignValues(object o, bool isCreateMode)
        {
            if (o is EasyPayDomain.TblRegion)
            {
                EasyPayDomain.TblRegion region = (EasyPayDomain.TblRegion)o;
                if (isCreateMode)
                {
                    region.RegionPid = ValueConverter.Int(Hash[StringTable.ResolveString(143041649)]);
                }
                region.Regioncode = ValueConverter.Str(Hash[StringTable.ResolveString(145652655)]);
                region.Regionname = ValueConverter.Str(Hash[StringTable.ResolveString(145652700)]);
                region.CompanyFid = Users.CompanyID;
            }
            return o;
        }
        #endregion

        #region <"PerformCUD">
        /// <summary>
        /// Shared body of Save, Create and Update. crudMode is not read in this method.
        /// </summary>
        private void PerformCUD(object o, Enums.CRUDMode crudMode)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    // The first branch runs a DAO update and sets success. The shared check at the
                    // end can still turn it into an error.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144777426))
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905762));
                        Dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145905734))
                    {
                        // The second branch starts processing directly, without setting any
                        // SalaryData fields.
                        ProcessSalary.BeginProcess(StringTable.ResolveString(146650023));
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144788358))
                    {
                        // The third branch's behavior depends on SalaryData.SalType. A value
                        // matching neither string does nothing.
                        if (SalaryData.SalType == StringTable.ResolveString(143162871))
                        {
                            IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905762));
                            // Each returned row describes one period to process. With zero rows no
                            // processing starts, but progress is still completed below.
                            DataTable BasedMonths = Dao.SelectData(Hash, out ExcMessage);
                            for (int i = 0; i < BasedMonths.Rows.Count; i++)
                            {
                                DataRow Dr = BasedMonths.Rows[i];
                                // Each row overwrites the shared static fields left by the
                                // previous row.
                                SalaryData.BaseMonthID = ValueConverter.Int(Dr[StringTable.ResolveString(143263059)]);
                                DateTime StartDateTime = ValueConverter.Date(Dr[StringTable.ResolveString(143316760)]);
                                SalaryData.BaseMonthStartDate = StartDateTime.ToString(AppManager.DbDateFormat);
                                SalaryData.BaseMonthEndDate = ValueConverter.Date(Dr[StringTable.ResolveString(143316976)]).ToString(AppManager.DbDateFormat);
                                // The attendance range is always set equal to the month range.
                                SalaryData.BaseAttendanceStartDate = SalaryData.BaseMonthStartDate;
                                SalaryData.BaseAttendanceEndDate = SalaryData.BaseMonthEndDate;
                                SalaryData.BaseMonthValPartNo = ValueConverter.Str(Dr[StringTable.ResolveString(143263024)]);
                                SalaryData.BaseMonthValSortNo = ValueConverter.Int(Dr[StringTable.ResolveString(143316341)]);
                                SalaryData.BaseMonthValYear = ValueConverter.Int(Dr[StringTable.ResolveString(143326818)]);
                                SalaryData.BaseMonthVal = ValueConverter.Int(Dr[StringTable.ResolveString(143263011)]);

                                // Started once per row, after all of that row's fields are set.
                                ProcessSalary.BeginProcess(StringTable.ResolveString(146650023));
                            }
                            // A new progress object is used for the final status. If its Count is
                            // still zero, both count and position become 1, so the entry under
                            // SalaryData.ProgressKey() reads as complete.
                            EntityProgStatus progress = new EntityProgStatus();
                            // The busy flag is cleared after the loop, even when no rows were
                            // processed.
                            SalaryData.IsBusy = false;
                            progress.Status = 100;
                            progress.CurrentPosition = progress.Count;
                            if (progress.Count == 0)
                            {
                                progress.CurrentPosition = progress.Count = 1;
                            }
                            // Published under SalaryData.ProgressKey(), the same key used for
                            // progress elsewhere.
                            ProgressInfo.SetEntityStatus(SalaryData.ProgressKey(), progress);
                        }
                        else if (SalaryData.SalType == StringTable.ResolveString(144721204))
                        {
                            ProcessSalary.BeginProcess(StringTable.ResolveString(146650023));
                        }
                    }
                    // ExcMessage keeps any value from earlier calls, since it is not cleared here.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #endregion

        #region<"Constructor">
        public M_SalaryProcess_Execute()
        {

        }
        #endregion

        #region <"Save method">
        /// <summary>
        /// Save maps to CRUDMode.OverWrite, Create to Save and Update to Update. PerformCUD does
        /// not read the mode.
        /// </summary>
        void IModel.Save(object o)
        {
            PerformCUD(o, Enums.CRUDMode.OverWrite);
        }
        #endregion

        #region <"Create method">
        void IModel.Create(object o)
        {
            PerformCUD(o, Enums.CRUDMode.Save);
        }
        #endregion

        #region <"Update method">
        void IModel.Update(object o)
        {
            PerformCUD(o, Enums.CRUDMode.Update);
        }
        #endregion

        #region <"Load method">
        /// <summary>
        /// One branch returns an empty string as DataSource, and another returns a DAO selection.
        /// With no match, DataSource and ResultType are left unchanged.
        /// </summary>
        void IModel.Load(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143282830))
                    {
                        DataSource = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144788908))
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905762));
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any ExcMessage text, including text left from an earlier call, turns the
                    // result into an error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #region <"Delete method">
        /// <summary>
        /// The matching branch calls UpdateData rather than DeleteData, then clears the SalaryData
        /// cache.
        /// </summary>
        void IModel.Delete(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    bool CheckBox = ValueConverter.Bool(Hash[StringTable.ResolveString(146620507)]);
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144782562))
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145905762));
                        Dao.UpdateData(Hash, out ExcMessage);
                        // The cache is cleared even when the update reported an error.
                        SalaryData.ClearCache();
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
