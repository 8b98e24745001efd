/*
 * Builds one long SQL batch from three dictionary values and Users.CompanyID, and returns all its
 * results as a DataSet through ExecuteDataSet. Only the command SLTRPTWEEKWISEATTENDANCE in entry
 * 12000 builds the batch; any other command sends an empty string. A non-dictionary argument
 * returns null.
 */
using System.Web;
using System.Data;
using System.Collections.Specialized;
using EasyPay;

namespace EasyPay.Model.DAO.MsSql
{
    public class RptweekWiseAttendance : BaseDao, IDao
    {
        private DAL.MSDataTier MSD = new DAL.MSDataTier();

        public RptweekWiseAttendance()
        {
        }
        #region IDao Members

        DataSet IDao.SelectDataSet(object tblObj, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (tblObj is HybridDictionary)
            {
                HybridDictionary dc = (HybridDictionary)tblObj;

                string qry = string.Empty;

                if (ValueConverter.Str(dc[12000]) == "SLTRPTWEEKWISEATTENDANCE")
                {
                    // firstValue and secondValue are converted with ValueConverter.Str. rawValue
                    // is kept as the object itself, so concatenation uses its ToString result, and
                    // a null entry contributes an empty string.
                    string firstValue = ValueConverter.Str(dc[StringTable.ResolveString(143263528)]);
                    string secondValue = ValueConverter.Str(dc[StringTable.ResolveString(143263511)]);
                    object rawValue = dc[StringTable.ResolveString(143278046)];

                    // The same firstValue, secondValue sequence recurs in every block, with
                    // rawValue and Users.CompanyID once per block. Any change to how these values
                    // are read therefore affects every block at once.
                    qry = StringTable.ResolveString(144956360) + firstValue + StringTable.ResolveString(144955981) + firstValue +
                          StringTable.ResolveString(144956139) + firstValue + StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956114) + firstValue + StringTable.ResolveString(144956139) + firstValue +
                          StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956057) + rawValue + StringTable.ResolveString(144955781) + firstValue +
                          StringTable.ResolveString(144955494) + secondValue + StringTable.ResolveString(144955456) + Users.CompanyID +
                          StringTable.ResolveString(144955618) + firstValue + StringTable.ResolveString(144955522) + firstValue +
                          StringTable.ResolveString(144956139) + firstValue + StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956114) + firstValue + StringTable.ResolveString(144956139) + firstValue +
                          StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144942887) + firstValue + StringTable.ResolveString(144943027) + firstValue +
                          StringTable.ResolveString(144956139) + firstValue + StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956114) + firstValue + StringTable.ResolveString(144956139) + firstValue +
                          StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144942686) + rawValue + StringTable.ResolveString(144955781) + firstValue +
                          StringTable.ResolveString(144955494) + secondValue + StringTable.ResolveString(144942459) + Users.CompanyID +
                          StringTable.ResolveString(144942352) + firstValue + StringTable.ResolveString(144955522) + firstValue +
                          StringTable.ResolveString(144956139) + firstValue + StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956114) + firstValue + StringTable.ResolveString(144956139) + firstValue +
                          StringTable.ResolveString(144212230) + secondValue + StringTable.ResolveString(144942504);
                    // A resolved separator fragment is appended between the first group of blocks
                    // and the block added next.
                    qry += StringTable.ResolveString(143073165);

                    // This block follows the earlier pattern with different leading fragments,
                    // again using rawValue, firstValue, secondValue and Users.CompanyID.
                    qry = qry + StringTable.ResolveString(144942523) + firstValue + StringTable.ResolveString(144943027) + firstValue +
                          StringTable.ResolveString(144956139) + firstValue + StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956114) + firstValue + StringTable.ResolveString(144956139) + firstValue +
                          StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144942134) + rawValue + StringTable.ResolveString(144955781) + firstValue +
                          StringTable.ResolveString(144955494) + secondValue + StringTable.ResolveString(144941859) + Users.CompanyID +
                          StringTable.ResolveString(144942073) + firstValue + StringTable.ResolveString(144955522) + firstValue +
                          StringTable.ResolveString(144956139) + firstValue + StringTable.ResolveString(144212230) + secondValue +
                          StringTable.ResolveString(144956114) + firstValue + StringTable.ResolveString(144956139) + firstValue +
                          StringTable.ResolveString(144212230) + secondValue + StringTable.ResolveString(144942504);

                    // The trailing statements add rawValue once and Users.CompanyID twice, and the
                    // text is complete only after all three appends, in this order.
                    qry = qry + StringTable.ResolveString(144941968) + rawValue + StringTable.ResolveString(143290360);
                    qry = qry + StringTable.ResolveString(143041722) + Users.CompanyID;
                    qry = qry + StringTable.ResolveString(144941731) + Users.CompanyID;
                }

                // This line is also reached when the command does not match, and then qry is still
                // the empty string from its declaration.
                return MSD.ExecuteDataSet(qry, out errorMsg);

            }
            return null;
        }
        #endregion
    }
}
