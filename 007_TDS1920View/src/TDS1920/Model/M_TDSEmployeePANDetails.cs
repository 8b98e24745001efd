using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace TDS1920.Model
{
    /// <summary>
    /// Model of the 2019-20 PAN details and bulk setting pages. Load with OPER "CSV" reads the
    /// company's employees for the TAN and year of the Hash through the PAN details DAO of the TDS
    /// module: ACTION "Select" one table (the PAN details page), ACTION "Upload" a DataSet of the
    /// employees and their uploaded monthly tax lines (the bulk setting page). A load that brings
    /// no data is reported as failed.
    /// </summary>
    public class M_TDSEmployeePANDetails : ModelBase, IModel
    {
        void IModel.Load(object obj)
        {
            Hash = obj as HybridDictionary;
            if (Hash == null || Conversion.C.Str(Hash["OPER"]) != "CSV") return;
            IDao dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.MsSql.TDSDeclarationEmployeePAN");
            if (Conversion.C.Str(Hash["ACTION"]) == "Upload")
                DataSource = dao.SelectDataSet(Hash, out ExcMessage);
            else
                DataSource = dao.SelectData(Hash, out ExcMessage);
            ResultType = Enums.Result.Success;
            if (DataSource == null || !Conversion.C.IsEmpty(ExcMessage))
            {
                Message = Messages.m_stringOperationFailed;
                ResultType = Enums.Result.Error;
            }
        }
    }
}
