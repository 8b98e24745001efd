/*
 * Builds the MySQL connection string from the application settings held in AppManager. Both
 * methods choose among the same three forms: integrated security, server plus user and password,
 * or a whole alternate string. They differ only in where the database name comes from. The fixed
 * pieces of the string are resolved from StringTable by numeric key.
 */
using EasyPay;

namespace DAL
{
    public class DBConnStrings
    {
        public DBConnStrings()
        {
        }

        public static string GetConnStr()
        {
            string database = string.Empty;
            // With MultiDatabase set, the database currently selected in AppManager is used
            // instead of the single configured name.
            if (AppManager.MultiDatabase)
            {
                database = AppManager.CurrentDatabase;
            }
            else
            {
                database = AppManager.DatabaseName;
            }

            string connStr = string.Empty;
            // Integrated security takes precedence over everything else: no user or password is
            // added, and AltConnString is ignored.
            if (AppManager.IntegratedSecurity)
            {
                connStr = string.Concat(
                    StringTable.ResolveString(143290314),
                    AppManager.ServerName,
                    StringTable.ResolveString(143290328),
                    database,
                    StringTable.ResolveString(143290283));
            }
            else if (AppManager.AltConnString == string.Empty)
            {
                connStr = string.Concat(new string[]
                {
                    StringTable.ResolveString(143290314),
                    AppManager.ServerName,
                    StringTable.ResolveString(143290328),
                    database,
                    StringTable.ResolveString(143290248),
                    AppManager.DbUser,
                    StringTable.ResolveString(143290268),
                    AppManager.DbPass
                });
            }
            else
            {
                connStr = AppManager.AltConnString;
            }
            return connStr;
        }

        public static string GetTimeLogConnStr(string dbpath)
        {
            // The caller supplies the database name, which is trimmed here; a null dbpath throws
            // at this point.
            string database = dbpath.Trim();
            string connStr = string.Empty;
            if (AppManager.IntegratedSecurity)
            {
                connStr = string.Concat(
                    StringTable.ResolveString(143290314),
                    AppManager.ServerName,
                    StringTable.ResolveString(143290328),
                    database,
                    StringTable.ResolveString(143290283));
            }
            else if (AppManager.AltConnString == string.Empty)
            {
                connStr = string.Concat(new string[]
                {
                    StringTable.ResolveString(143290314),
                    AppManager.ServerName,
                    StringTable.ResolveString(143290328),
                    database,
                    StringTable.ResolveString(143290248),
                    AppManager.DbUser,
                    StringTable.ResolveString(143290268),
                    AppManager.DbPass
                });
            }
            else
            {
                connStr = AppManager.AltConnString;
            }
            return connStr;
        }
    }
}
