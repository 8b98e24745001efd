/*
 * Fetches attachment rows (EmployeeNumber, Filename and FileData) for one number. It reads
 * EMP_ATTACHMENT when the sIDX entry equals the employee label constant and COMPANY_ATTACHMENT
 * when it equals the company label constant, and it filters both tables on their EmployeeNumber
 * column.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class ShowAttachment : BaseDao, IDao
    {
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public ShowAttachment()
        {
        }

        DataTable IDao.SelectData(object obj, out string errmsg)
        {
            errmsg = string.Empty;
            string SQL = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary htObj = (HybridDictionary)obj;
                if (ValueConverter.Str(htObj[Cons.RecChangeType]) == Cons.RecSelectAttach)
                {
                    if (ValueConverter.Str(htObj[Cons.sIDX]) == EasyPay.Model.Helper.Crud.CONST_CP_LBLEMPLOYEE)
                    {
                        // The number passes through ValueConverter.Int and is compared unquoted,
                        // so it is matched as a number; the company table is filtered on the same
                        // EmployeeNumber column name.
                        SQL = @"Select EmployeeNumber,Filename,FileData from EMP_ATTACHMENT Where EmployeeNumber=" + ValueConverter.Int(htObj[Cons.EmployeeNumber]) + " ";
                    }
                    else if (ValueConverter.Str(htObj[Cons.sIDX]) == EasyPay.Model.Helper.Crud.CONST_CP_LBLCOMPANY)
                    {
                        SQL = @"Select EmployeeNumber,Filename,FileData from COMPANY_ATTACHMENT Where EmployeeNumber=" + ValueConverter.Int(htObj[Cons.EmployeeNumber]) + " ";
                    }

                }
            }
            return dataTier.ExecuteDataTable(SQL, out errmsg);
        }
    }
}
