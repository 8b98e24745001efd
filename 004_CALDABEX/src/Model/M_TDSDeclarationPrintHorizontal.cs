/*
 * Gathers data for printing TDS declarations in a horizontal layout. Load first asks the
 * "TDSDeclarationPrintHorizontal_Sp" DAO for the declaration types to print and turns their codes
 * into a quoted list. It then uses that list to fetch the matching amounts and returns both tables
 * in one DataSet. Save, Create and Update share a routine that sends two print operations to
 * SelectData on the "TDSDeclarationPrintHorizontal" DAO. Delete only stores the dictionary.
 */
using EasyPay.Model;
using EasyPay.Model.DAO;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using Conversion;

namespace CALDABEX.Model
{
    public class M_TDSDeclarationPrintHorizontal : EasyPay.Model.ModelBase, IModel
    {
        public M_TDSDeclarationPrintHorizontal() { }

        void IModel.Save(object e)
        {
            SetModelData(e, Enums.CRUDMode.Save);
        }

        void IModel.Create(object e)
        {
            SetModelData(e, Enums.CRUDMode.Create);
        }

        void IModel.Update(object e)
        {
            SetModelData(e, Enums.CRUDMode.Update);
        }

        private object SetModelDataInformation(object e, bool isValid)
        {
            return e;
        }

        private void SetModelData(object e, Enums.CRUDMode p_mode)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                // Requests that come from the view return at once without touching the result
                // members.
                if (C.Str(Hash["DATAFROM"]) == "VIEW") { return; }
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    // Both print operations make the same SelectData call, and the DAO reads
                    // OPERATION from the Hash.
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationPrintHorizontal");
                    if (C.Str(Hash["OPERATION"]) == "GETDATAFORTDSPRINTING")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (C.Str(Hash["OPERATION"]) == "GETDATAFORTDSPRINTINGHORIZONTAL")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        void IModel.Load(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
                if (C.Str(Hash["DATAFROM"]) == "MODEL")
                {
                    IDao dao = null;
                    if (C.Str(Hash["OPERATION"]) == "GETDATAFORTDSPRINTING")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSDeclarationPrintHorizontal_Sp");
                        // OPERATION is switched for the first query and set back before the
                        // second, so the caller's dictionary ends with its original operation name
                        // and a new TYPECODE entry.
                        Hash["OPERATION"] = "CHECKPRINTSFORTDS";
                        DataTable hashTDSSetting = dao.SelectData(Hash, out ExcMessage);
                        StringBuilder sbDeclarationType = new StringBuilder();
                        // Each type code is added twice, once as stored and once with hyphens
                        // replaced by underscores. For example, a code "A-1" adds "'A-1','A_1',".
                        for (int i = 0; i < hashTDSSetting.Rows.Count; i++)
                        {
                            sbDeclarationType.Append("'" + C.Str(hashTDSSetting.Rows[i][Database.m_colAPPTDSTYPECODE]) + "',");
                            sbDeclarationType.Append("'" + C.Str(hashTDSSetting.Rows[i][Database.m_colAPPTDSTYPECODE]).Replace("-", "_") + "',");
                        }
                        // The trailing comma is dropped. With no rows the builder stays empty, and
                        // TYPECODE becomes an empty string.
                        if (sbDeclarationType.Length > 0)
                        {
                            sbDeclarationType = sbDeclarationType.Remove(sbDeclarationType.Length - 1, 1);
                        }
                        Hash["TYPECODE"] = sbDeclarationType.ToString();
                        Hash["OPERATION"] = "GETDATAFORTDSPRINTING";
                        // This call overwrites the ExcMessage from the first query, so the check
                        // after the branch sees only this query's message.
                        DataTable dtTDSSchedules = dao.SelectData(Hash, out ExcMessage);
                        DataSet dsTDSHorizontalData = new DataSet();
                        // The type table becomes table 0 and the amounts table 1, and both are
                        // named by the Database constants so consumers can look them up by name.
                        dsTDSHorizontalData.Tables.Add(hashTDSSetting);
                        dsTDSHorizontalData.Tables[0].TableName = Database.m_tableAPPTDS;
                        dsTDSHorizontalData.Tables.Add(dtTDSSchedules);
                        dsTDSHorizontalData.Tables[1].TableName = Database.m_tableAPPTDSAMOUNT;
                        DataSource = dsTDSHorizontalData;
                        ResultType = Enums.Result.Success;
                    }
                    if (!C.IsEmpty(ExcMessage))
                    {
                        Message = Messages.m_stringOperationFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Delete(object e)
        {
            if (e is HybridDictionary)
            {
                Hash = (HybridDictionary)e;
            }
        }
    }
}
