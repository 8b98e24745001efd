namespace IXTARIX.Model.Sql
{
    /// <summary>The module's "DAO" of its ObjectFactory: EasyPay.Model.StoredProcedureDao.</summary>
    public class DAO : EasyPay.Model.StoredProcedureDao
    {
    }
}
