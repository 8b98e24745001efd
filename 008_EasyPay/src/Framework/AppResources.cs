using System.Data;
using Conversion;

namespace EasyPay.Core
{
    /// <summary>
    /// The application resources (features) of the signed-in user's company: the login puts the
    /// company's resources into Users.DtAppResources (Code, name); a resource is applicable when
    /// its row's Checked column holds 1 (the rights checks set it; a row starts applicable).
    /// </summary>
    public static class AppResources
    {
        private const string Checked = "Checked";

        /// <summary>Gives the resource table its Checked column (all applicable) where it has none.</summary>
        public static void CheckApplicability(DataTable resources)
        {
            if (resources == null || resources.Columns.Contains(Checked)) return;
            resources.Columns.Add(Checked, typeof(int));
            foreach (DataRow row in resources.Rows) row[Checked] = 1;
        }

        /// <summary>Marks not applicable the resources kept for other companies: a row whose CompanyCodes column lists codes without the user's company code.</summary>
        public static void CheckCompanyCodes()
        {
            DataTable resources = Users.DtAppResources;
            if (resources == null || !resources.Columns.Contains("CompanyCodes")) return;
            CheckApplicability(resources);
            foreach (DataRow row in resources.Rows)
            {
                string codes = ValueConverter.Str(row["CompanyCodes"]);
                if (codes.Length > 0 && System.Array.IndexOf(codes.Split(','), Users.CompanyCode) < 0) row[Checked] = 0;
            }
        }

        public static bool IsapplicableResource(string code)
        {
            DataTable resources = Users.DtAppResources;
            if (resources == null || !resources.Columns.Contains("Code")) return false;
            foreach (DataRow row in resources.Rows)
                if (ValueConverter.Str(row["Code"]) == code)
                    return !resources.Columns.Contains(Checked) || ValueConverter.Int(row[Checked]) == 1;
            return false;
        }

        /// <summary>Whether the salary head kept in the named table is an applicable resource.</summary>
        public static bool IsApplicableSalaryHead(string tableName)
        {
            return IsapplicableResource(tableName);
        }
    }
}
