/*
 * Produces the data for a horizontal declaration print as a two-table DataSet, and also serves
 * plain reads. Load asks the data-access object created under DAO.IXTARIX.Nri for rows of table
 * names and builds one SQL text of UNION ALL selects from them. It stores that text in the STR
 * entry of the request, reads again, and then packages both results. Execute serves SelectData and
 * SelectData4 through the object created under DAO.IXTARIX.TDSDeclarationPrintHorizontal. The
 * request dictionary is shared through the inherited Hash field and is changed in place.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using EasyPay.Model;

namespace IXTARIX.Model
{
    public class M_TDSDeclarationPrintHorizontal : ModelBase, IModel
    {
        public M_TDSDeclarationPrintHorizontal()
        {
        }

        void IModel.Save(Object Entity)
        {
            Execute(Entity, Enums.CRUDMode.Save);
        }

        void IModel.Create(Object Entity)
        {
            Execute(Entity, Enums.CRUDMode.Create);
        }

        void IModel.Update(Object Entity)
        {
            Execute(Entity, Enums.CRUDMode.Update);
        }

        private Object FindWithPrimaryKey(Object Entity,Boolean pIncludeRemoved)
        {
            return Entity;
        }

        private void Execute(Object Entity, Enums.CRUDMode pMode)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                // A COMPANY request returns before any data-access object is created or any result
                // field is set.
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "COMPANY")
                {
                    return;
                }

                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.TDSDeclarationPrintHorizontal");
                    // "SelectData" returns early, while "SelectData4" falls through; either path
                    // turns a data-access message into an Error result, as Load does.
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData")
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            this.Message = "A ExcMessageor Occoured while Searching Data";
                            ResultType = Enums.Result.Error;
                        }
                        return;
                    }
                    else if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData4")
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            this.Message = "A ExcMessageor Occoured while Searching Data";
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
                if (Conversion.C.Str(Hash["SYSTEMFILE"]) == "OPLIB")
                {
                    EasyPay.Model.DAO.IDao iDao = null;
                    if (Conversion.C.Str(Hash["DAOACTION"]) == "SelectData")
                    {
                        iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.IXTARIX.Nri");
                        // DAOACTION is rewritten in the caller's dictionary, so this first
                        // SelectData call is made under SelectData16. The rows it returns must
                        // carry a TABLENAME column, which the loop reads. The entry is set back to
                        // SelectData before the second read.
                        Hash["DAOACTION"] = "SelectData16";
                        System.Data.DataTable dt1 = iDao.SelectData(Hash, out ExcMessage);
                        System.Text.StringBuilder workerDetails = new StringBuilder();
                        for (int m = 0; m < dt1.Rows.Count; m++)
                        {
                            // Single quotes in each name are doubled so the name can sit inside a
                            // quoted SQL literal, and every AC_ is removed for the CASHFLOWTYPE
                            // match. For example, a TABLENAME of AC_RENT gives a LEDDESC of
                            // 'AC_RENT' and a filter of CASHFLOWTYPE='RENT'.
                            workerDetails.Append("SELECT '" + Conversion.C.Str(dt1.Rows[m]["TABLENAME"]).Replace("'", "''") + "' LEDDESC,SUM(NVL(GRID.GROSSAMOUNT,0)) AMT FROM GRID,TRANSMAST WHERE GRID.TRANSID=TRANSMAST.TRANSID AND CASHFLOWTYPE='" + Conversion.C.Str(dt1.Rows[m]["TABLENAME"]).Replace("AC_", "").Replace("'", "''") + "' UNION ALL ");
                            workerDetails.Append("SELECT '" + Conversion.C.Str(dt1.Rows[m]["TABLENAME"]).Replace("'", "''") + "' LEDDESC,SUM(NVL(GRID.GROSSAMOUNT,0)) AMT FROM GRID,TRANSMAST WHERE GRID.TRANSID=TRANSMAST.TRANSID AND CASHFLOWTYPE='" + Conversion.C.Str(dt1.Rows[m]["TABLENAME"]).Replace("AC_", "").Replace("'", "''") + "' UNION ALL ");
                        }
                        // When the first read returns no rows, the builder stays empty and STR is
                        // set to an empty string.
                        if (workerDetails.Length > 0)
                        {
                            // This removes the trailing " UNION ALL " of the last SELECT, so the
                            // text ends with a complete query.
                            workerDetails = workerDetails.Remove(workerDetails.Length - " UNION ALL ".Length, " UNION ALL ".Length);
                        }

                        // STR and the restored DAOACTION remain in the caller's dictionary after
                        // Load returns.
                        Hash["STR"]= workerDetails.ToString();
                        Hash["DAOACTION"] = "SelectData";
                        System.Data.DataTable dt2 = iDao.SelectData(Hash, out ExcMessage);
                        DataSet ds = new DataSet();
                        // Table names are assigned by position after each table is added. Index 0,
                        // the table-name read, becomes CompanyDetails, and index 1, the second
                        // read, becomes CompanyAddress.
                        ds.Tables.Add(dt1);
                        ds.Tables[0].TableName = "CompanyDetails";

                        ds.Tables.Add(dt2);
                        ds.Tables[1].TableName = "CompanyAddress";
                        DataSource = ds;
                        ResultType = Enums.Result.Success;
                    }
                    // This check runs after both reads. It also runs for any other DAOACTION, in
                    // which case DataSource is not touched.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        this.Message = "A ExcMessageor Occoured while Searching Data";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object Entity)
        {
            if (Entity is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)Entity;
            }
        }
    }
}
