/*
 * Fetches a company-scoped table for a HybridDictionary request through the data tier.
 * SelectObject builds a query filtered by EasyPay.Users.CompanyID and two integers from the
 * dictionary, then returns the resulting DataTable typed as object.
 */
namespace IXTARIX.Model.DAO.MsSql
{
    public class TDSEmployeesPANDetails : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {

        /// <summary>
        /// Each instance has its own data tier for the queries below.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSEmployeesPANDetails()
        {
        }

        /// <summary>
        /// Callers get a DataTable typed as object and must cast it back. Input that is not a
        /// dictionary, or a non-matching mode, yields null with an empty message.
        /// </summary>
        object EasyPay.Model.DAO.IDao.SelectObject(object e, out string strMessage)
        {
            strMessage = string.Empty;

            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                string strQuery = string.Empty;

                if (Conversion.C.Str(hy[a.j(-203141997)]) == a.j(-203112632))
                {
                    // The integers come from the keys a.j(-203143644) and a.j(-203141836), which
                    // the other DAOs here also use next to the company ID.
                    strQuery = a.j(-203076880) + EasyPay.Users.CompanyID + a.j(-203078740) + Conversion.C.Int(hy[a.j(-203143644)]) + a.j(-203078894) + Conversion.C.Int(hy[a.j(-203141836)]) + a.j(-203072302);
                    return dataTier.ExecuteDataTable(strQuery, out strMessage);
                }
            }
            return null;
        }

        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string strMessage)
        {
            strMessage = string.Empty;
            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
            }
            return null;
        }

        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object e, out string strMessage)
        {
            strMessage = string.Empty;

            if (e is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hy = (System.Collections.Specialized.HybridDictionary)e;
                string strQuery = string.Empty;

                return dataTier.ExecuteDataSet(strQuery, out strMessage);
            }
            return null;

        }
    }
}
