using System.Data;
using Conversion;

namespace TDS1718.Mst
{
    /// <summary>The amount checks of the 2017-18 rules: the 2016-17 CommonFunctions under this year's name.</summary>
    public class CommonFunctions : TDS1617.Mst.CommonFunctions
    {
    }
}

namespace TDS1718.Utils
{
    /// <summary>The months of the financial year: the 2016-17 DateInfo under this year's name.</summary>
    public class DateInfo : TDS1617.Utils.DateInfo
    {
    }
}

namespace TDS1718.Model.DAO
{
    /// <summary>
    /// The reads of the employee's tables that the 2017-18 head rules (TDSFunctions.SalaryHeads.cs) call:
    /// the names they pass are column names (PersonalDetail: CityCategory, RentableDaysCategory;
    /// ExemptIncome and HouseRentPaid: ActualRentPaid, AddRentPaid, Gratuity, ... per TaidN), and
    /// month rows carry Month 1 to 12 for April to March, as the pay details do.
    /// </summary>
    public partial class TDSFunctions
    {
        private static object GetPersonalDetail(DataTable dtPersonalDetail, string column)
        {
            return dtPersonalDetail.Rows.Count > 0 ? dtPersonalDetail.Rows[0][column] : null;
        }

        private static double GetExemptIncome(DataTable dtExemptIncome, string column, string taidN)
        {
            foreach (DataRow row in dtExemptIncome.Rows)
            {
                if (C.Str(row["TaidN"]) == taidN) return C.Dbl(row[column]);
            }
            return 0;
        }

        private static void FillHousePaid(DataTable dtHouseRentPaid, string column, string[] months)
        {
            foreach (DataRow row in dtHouseRentPaid.Rows)
            {
                int month = C.Int(row["Month"]);
                if (month >= 1 && month <= 12) months[month - 1] = C.Str(row[column]);
            }
        }

        private static void FillMonthlyRent(DataTable dtHouseRentPaid, string column, string taidN, double[] months)
        {
            foreach (DataRow row in dtHouseRentPaid.Rows)
            {
                int month = C.Int(row["Month"]);
                if (C.Str(row["TaidN"]) == taidN && month >= 1 && month <= 12) months[month - 1] = C.Dbl(row[column]);
            }
        }

        /// <summary>The salary structure's amount of the head for the month column (PayApr to PayMar); 0 when the head has none.</summary>
        private static double PopulateMonthlyBasicData(string monthColumn, DataTable dtSalaryStruc, DataRow drHeadList)
        {
            DataRow[] rows = dtSalaryStruc.Select("HeadCode = '" + C.Str(drHeadList["HeadCode"]).Replace("'", "''") + "'");
            return rows.Length > 0 ? C.Dbl(rows[0][monthColumn]) : 0;
        }
    }
}
