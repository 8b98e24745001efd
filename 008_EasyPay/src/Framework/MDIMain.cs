using System;
using System.Data;
using EasyPayDomain;

namespace EasyPay.View
{
    /// <summary>
    /// The members of the main page that its notifications code calls: the menu right check, the
    /// clean-up of a notification table and the birthday check of the signed-in employee.
    /// </summary>
    public partial class MDIMain
    {
        /// <summary>Whether the signed-in user may open the page menuActionId: it is one of the user's pages.</summary>
        private static bool IsValidMenuItem(int menuActionId)
        {
            DataTable pages = Users.dtPages;
            return pages != null && pages.Rows.Find(menuActionId) != null;
        }

        /// <summary>
        /// Drops from dt the rows that repeat an earlier row of dt (similar) and the rows that dtMain
        /// holds, compared on the columns the two tables share (deleted, already seen).
        /// </summary>
        private static void CheckSimilarAndDeletedNotifications(DataTable dt, DataTable dtMain)
        {
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dt.Rows[i];
                bool drop = false;
                for (int j = 0; j < i && !drop; j++)
                {
                    drop = SameValues(row, dt.Rows[j], dt.Columns);
                }
                if (!drop && dtMain != null && dtMain != dt)
                {
                    foreach (DataRow mainRow in dtMain.Rows)
                    {
                        if (SameSharedValues(row, mainRow))
                        {
                            drop = true;
                            break;
                        }
                    }
                }
                if (drop)
                {
                    dt.Rows.RemoveAt(i);
                }
            }
        }

        private static bool SameValues(DataRow a, DataRow b, DataColumnCollection columns)
        {
            foreach (DataColumn column in columns)
            {
                if (!Equals(a[column], b[column])) return false;
            }
            return true;
        }

        private static bool SameSharedValues(DataRow row, DataRow mainRow)
        {
            bool any = false;
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!mainRow.Table.Columns.Contains(column.ColumnName)) continue;
                any = true;
                if (!Equals(ValueConverter.Str(row[column]), ValueConverter.Str(mainRow[column.ColumnName]))) return false;
            }
            return any;
        }

        /// <summary>The "yes" answer when today is the birthday of employee empID of company companyID, else empty.</summary>
        private string LoadEmployeeBirthDay(string empID, string companyID)
        {
            TblEmployee employee = NHibernateHttpModule.CurrentSession.Get<TblEmployee>(ValueConverter.Int(empID));
            if (employee != null && employee.CompanyFid == ValueConverter.Int(companyID) && employee.Dateofbirth.HasValue
                && employee.Dateofbirth.Value.Month == DateTime.Today.Month && employee.Dateofbirth.Value.Day == DateTime.Today.Day)
            {
                return StringTable.ResolveString(143284452);
            }
            return string.Empty;
        }
    }
}
