/*
 * Reads leave ledger data for "#ModelManager" requests, mapping each "#parameter" value to one DAO
 * call, mostly on the DAO created under "P_LeaveLedger". CRUD_M has an empty body, so Save, Create
 * and Update change nothing and set no result. "#getLeaveSummaryNew" names the returned tables and
 * either hands the DataSet back as it is or passes it to LeaveLedgerStore.GetDataTable2Display. As
 * in the other cases, a non-empty ExcMessage after the call replaces the result with a generic
 * Error.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using NHibernate;

using EasyPay;

using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_LeaveLedger : ModelBase, IModel
    {

        public M_LeaveLedger()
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

        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeaveLedger");
                    // "#getleave" and "#getLeaveSummaryMonthwise" return the whole DataSet. The
                    // mobile, opening and new-mobile summaries return only SelectData's result.
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#getleave")
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getLeaveSummaryNew")
                    {
                        // Result sets are named by position, so the DAO must return them in this
                        // order and at least eleven of them; with fewer, the Tables indexer
                        // throws. The names travel with the DataSet to GetDataTable2Display or to
                        // the caller.
                        System.Data.DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);
                        ds.Tables[0].TableName = "Leave_Packages";
                        ds.Tables[1].TableName = "LeaveBalanceUpTo";
                        ds.Tables[2].TableName = "BalanceBasedOnProcess";
                        ds.Tables[3].TableName = "BalanceTill";
                        ds.Tables[4].TableName = "opening_balance";
                        ds.Tables[5].TableName = "LeaveTaken";
                        ds.Tables[6].TableName = "onhold";
                        ds.Tables[7].TableName = "approval_in_progress";
                        ds.Tables[8].TableName = "Leave_Deduction";
                        ds.Tables[9].TableName = "Leave_Encashment";
                        ds.Tables[10].TableName = "ConsolidateBalance";


                        // If the "#gridDataSource" key is present, whatever its value, the named
                        // DataSet is returned; without it, the display form built by
                        // LeaveLedgerStore is returned.
                        if (Hash.Contains("#gridDataSource"))
                        {
                            DataSource = ds;
                        }
                        else
                        {
                            DataSource = LeaveLedgerStore.GetDataTable2Display(ds);
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getLeaveSummaryNewForMobile")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getLeaveSummaryOpening")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getLeaveSummaryNewMobile")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getLeaveSummaryMonthwise")
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getLeaveSummaryMonthwiseNew")
                    {
                        // This case swaps to the DAO created under "P_AttdSummaryPortal" but still
                        // passes the same dictionary.
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_AttdSummaryPortal");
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
