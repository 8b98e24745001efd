/*
 * Runs the sign-in queries against the MySQL application database. SelectData picks one query by
 * the "Query" value in the request's HybridDictionary. SelectDataSet runs three queries in turn
 * and assembles them, with three empty tables, into a DataSet named "Session". Both go through
 * Query, which opens its own connection for each call, binds alternating name/value parameters,
 * and reports a failure as null with the exception's message in the out string.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Conversion;
using MySql.Data.MySqlClient;

namespace EasyPay.Model.DAO
{
    /// <summary>
    /// The queries of the sign-in (M_Login), on the application database (MariaDB/MySQL through
    /// DBConnStrings), each with its values as parameters. The tables it reads:
    /// app_company (company_id, company_code, company_name), app_user (user_id, company_id,
    /// login_name, login_password: Users.EncryptPassword of the password, role_code, role_id,
    /// employee_id, active), app_page (page_id, page_name, page_url, module_name), app_resource
    /// (res_id, company_id, code, name), app_employee (employee_id, company_id, employee_code,
    /// first_name, last_name and the profile the mobile application reads), app_database_key
    /// (key_code, database_list).
    /// SelectData: Query = User | CompanyList | DatabaseList; SelectDataSet: Query = Session gives
    /// the tables the login pages put into Users: pages, resources, custom data, employee, web
    /// parts and the user's query sets (the last four without rows where the schema has none).
    /// </summary>
    public class DAO_Login : BaseDao, IDao
    {
        /// <summary>
        /// The password is compared as stored, so the caller must pass it in its stored form. An
        /// empty company matches every company, so a login name present in several companies can
        /// give more than one row. The employee and company ids are each returned under two
        /// aliases.
        /// </summary>
        private const string UserSql =
            "SELECT u.user_id AS UserID, u.company_id AS CompanyID, c.company_code AS CompanyCode, c.company_name AS CompanyName, " +
            "u.role_code AS UserRoleCode, u.role_id AS UserRoleID, u.employee_id AS LoginEmployeeId, " +
            "u.employee_id AS employee_pid, u.company_id AS company_fid " +
            "FROM app_user u JOIN app_company c ON c.company_id = u.company_id " +
            "WHERE u.login_name = @login AND u.login_password = @password AND u.active = 1 AND (@company = '' OR c.company_code = @company)";

        /// <summary>
        /// Code and name are each returned under several aliases, with one combined "code - name"
        /// column, ordered by name.
        /// </summary>
        private const string CompanySql =
            "SELECT company_code AS CompanyCode, company_name AS CompanyName, company_code AS Company_Code, company_name AS Company_Name, " +
            "CONCAT(company_code, ' - ', company_name) AS COMPANYCODE_AND_COMPANYNAME FROM app_company ORDER BY company_name";

        private const string DatabaseSql = "SELECT database_list AS DatabaseList FROM app_database_key WHERE key_code = @key";

        /// <summary>
        /// Pages with a null or empty module are returned for every module, alongside the pages of
        /// the requested module.
        /// </summary>
        private const string PageSql =
            "SELECT page_id, page_id AS PageID, page_id AS ID, page_name, page_url, module_name FROM app_page " +
            "WHERE module_name IS NULL OR module_name = '' OR module_name = @module ORDER BY page_id";

        private const string ResourceSql =
            "SELECT res_id AS res_pid, res_id AS ID, code AS Code, name FROM app_resource WHERE company_id = @company ORDER BY res_id";

        private const string EmployeeSql =
            "SELECT employee_id, employee_code AS LoginEmployeeCode, first_name AS LoginEmployeeFName, last_name AS LoginEmployeeLName, " +
            "CONCAT(first_name, ' ', last_name) AS LoginEmployeeFullName, employee_code AS employeecode, title, gender, " +
            "first_name AS fname, middle_name AS mname, last_name AS lname, date_of_birth AS dateofbirth, date_of_joining AS dateofjoining, " +
            "pan, email, mobile, branch_id AS branch_fid, branch_name AS branchname, department_name AS departmentname, grade_id AS grade_fid, " +
            "grade_name AS gradename, designation_name AS designationname, unit_name AS unitname, " +
            "employee_category_name AS employeecategoryname, project_name AS projectname, division_name AS divisionname " +
            "FROM app_employee WHERE employee_id = @employee AND company_id = @company";

        /// <summary>
        /// An unknown or missing Query gives null with an empty result; a failed query gives null
        /// with the database message.
        /// </summary>
        DataTable IDao.SelectData(object o, out string result)
        {
            HybridDictionary values = (HybridDictionary)o;
            switch (ValueConverter.Str(values["Query"]))
            {
                case "User":
                    return Query(UserSql, out result, "@login", ValueConverter.Str(values["Login"]),
                        "@password", ValueConverter.Str(values["Password"]), "@company", ValueConverter.Str(values["Company"]));
                case "CompanyList":
                    return Query(CompanySql, out result);
                case "DatabaseList":
                    return Query(DatabaseSql, out result, "@key", ValueConverter.Str(values["Key"]));
            }
            result = string.Empty;
            return null;
        }

        DataSet IDao.SelectDataSet(object o, out string result)
        {
            HybridDictionary values = (HybridDictionary)o;
            DataSet data = new DataSet("Session");
            // Each query stops the build on failure, so result holds the message of the first
            // query that failed, or is empty when all three succeed.
            DataTable pages = Query(PageSql, out result, "@module", ValueConverter.Str(values["Module"]));
            if (pages == null) return null;
            // Company is bound here as an integer id, whereas UserSql matches a company code
            // string.
            DataTable resources = Query(ResourceSql, out result, "@company", ValueConverter.Int(values["Company"]));
            if (resources == null) return null;
            DataTable employee = Query(EmployeeSql, out result, "@employee", ValueConverter.Int(values["Employee"]), "@company", ValueConverter.Int(values["Company"]));
            if (employee == null) return null;
            pages.TableName = "Pages";
            resources.TableName = "Resources";
            employee.TableName = "Employee";
            data.Tables.Add(pages);
            data.Tables.Add(resources);
            // CustomData, WebParts and UserQueries have no columns or rows. They are added so the
            // set always holds six tables, in this order.
            data.Tables.Add(new DataTable("CustomData"));
            data.Tables.Add(employee);
            data.Tables.Add(new DataTable("WebParts"));
            data.Tables.Add(new DataTable("UserQueries"));
            return data;
        }

        private static DataTable Query(string sql, out string error, params object[] parameters)
        {
            error = string.Empty;
            try
            {
                // A new connection is created for each query and disposed by the using block. Fill
                // opens and closes it itself, so there is no explicit Open call.
                using (MySqlConnection connection = new MySqlConnection(DAL.DBConnStrings.GetConnStr()))
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    for (int i = 0; i + 1 < parameters.Length; i += 2)
                        command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                    DataTable table = new DataTable();
                    new MySqlDataAdapter(command).Fill(table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a connection or syntax error, is caught here and
                // reported only through the message and a null table.
                error = ex.Message;
                return null;
            }
        }
    }
}
