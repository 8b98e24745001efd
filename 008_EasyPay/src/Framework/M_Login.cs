using System.Collections.Specialized;
using System.Data;
using Conversion;
using EasyPay.Model.DAO;
using LoginKeys = EasyPay.Utils.Controls.C;

namespace EasyPay.Model
{
    /// <summary>
    /// The sign-in model of the login pages (and of the mobile services). The pages name the step
    /// and the values in one of three forms, all read here:
    /// APP_PROCESS with USR, PWD, MOD, CompID (CALDABEX); Switch with UserName, UserPassword,
    /// Module, CompanyCode (IXTARIX); Type with LoginName, LoginPassword, ModuleName, CompanyCode
    /// (EasyPayMobile). The steps: sign in (the user, the company, the pages, resources and the
    /// employee of the user: DataSource is the DataSet the pages put into Users; the mobile
    /// services get the user's row), the company list, the database list, and the query of the
    /// mobile services (Sql). After a sign-in the step key says so ("signed in" value of its form:
    /// APP_PROCESS_LOGIN_SUBMIT, Login, FetchMenu), which the page's RenderView reads.
    /// A wrong user name or password is an Error with the message its page tests for.
    /// </summary>
    public class M_Login : ModelBase, IModel
    {
        public const string InvalidLogin = "Invalid user name or password.";
        // The messages the two login pages test for a refused sign-in (CALDABEX, IXTARIX).
        public const string NoDataReturned = "No data returned";
        public const string InvalidCredentials = "Invalid Login credentials";

        void IModel.Load(object obj)
        {
            if (!(obj is HybridDictionary)) return;
            Hash = (HybridDictionary)obj;
            IDao dao = new DAO_Login();

            if (!ValueConverter.IsBlank(Hash["Sql"]))
            {
                DataSource = new DAL.MSDataTier().ExecuteDataSet(ValueConverter.Str(Hash["Sql"]), out ExcMessage);
                ResultType = ExcMessage.Length == 0 ? Enums.Result.Success : Enums.Result.Error;
                return;
            }

            string step = Step();
            if (step == LoginKeys.APP_PROCESS_LIST_COMPCODE || step == "CompanyList")
            {
                DataSource = dao.SelectData(Request("CompanyList"), out ExcMessage);
                ResultType = DataSource != null ? Enums.Result.Success : Enums.Result.Error;
            }
            else if (step == LoginKeys.APP_PROCESS_LIST_DB || step == "DatabaseList")
            {
                HybridDictionary request = Request("DatabaseList");
                request["Key"] = First("DB", "ID", "Key");
                DataSource = dao.SelectData(request, out ExcMessage);
                ResultType = DataSource != null ? Enums.Result.Success : Enums.Result.Error;
            }
            else
            {
                SignIn(dao);
            }
        }

        private string Step()
        {
            if (Hash.Contains(LoginKeys.APP_PROCESS)) return ValueConverter.Str(Hash[LoginKeys.APP_PROCESS]);
            if (Hash.Contains("Switch")) return ValueConverter.Str(Hash["Switch"]);
            return ValueConverter.Str(Hash["Type"]);
        }

        private string First(params string[] keys)
        {
            foreach (string key in keys)
                if (!ValueConverter.IsBlank(Hash[key])) return ValueConverter.Str(Hash[key]);
            return string.Empty;
        }

        private HybridDictionary Request(string query)
        {
            HybridDictionary request = new HybridDictionary();
            request["Query"] = query;
            return request;
        }

        private void SignIn(IDao dao)
        {
            string login = First(LoginKeys.USR, "UserName", "LoginName");
            string password = First(LoginKeys.PWD, "UserPassword", "LoginPassword");
            HybridDictionary request = Request("User");
            request["Login"] = login;
            request["Password"] = Users.EncryptPassword(password);
            request["Company"] = First("CompID", LoginKeys.COMP_ID, "CompanyCode");

            DataTable user = dao.SelectData(request, out ExcMessage);
            if (user == null || user.Rows.Count == 0)
            {
                ResultType = Enums.Result.Error;
                Message = ExcMessage.Length > 0 ? ExcMessage
                    : Hash.Contains(LoginKeys.APP_PROCESS) ? NoDataReturned
                    : Hash.Contains("Switch") ? InvalidCredentials : InvalidLogin;
                ExcMessage = Message;
                return;
            }

            DataRow row = user.Rows[0];
            Users.Fill(row);
            Users.LoginUsername = login;
            Users.LoginPassword = password;
            string module = First("MOD", "Module", "ModuleName");
            if (module.Length > 0) Users.ModuleName = module;

            if (ValueConverter.Bool(Hash["FromMobileApp"]))
            {
                DataSource = user;
            }
            else
            {
                request = Request("Session");
                request["Company"] = Users.CompanyID;
                request["Employee"] = Users.LoginEmployeeId;
                request["Module"] = Users.ModuleName;
                DataSet data = dao.SelectDataSet(request, out ExcMessage);
                if (data == null)
                {
                    ResultType = Enums.Result.Error;
                    Message = ExcMessage;
                    return;
                }
                if (data.Tables[3].Rows.Count > 0) Users.Fill(data.Tables[3].Rows[0]);
                DataSource = data;
            }

            if (Hash.Contains(LoginKeys.APP_PROCESS)) Hash[LoginKeys.APP_PROCESS] = LoginKeys.APP_PROCESS_LOGIN_SUBMIT;
            else if (Hash.Contains("Switch")) Hash["Switch"] = "Login";
            else Hash["Type"] = "FetchMenu";
            Message = string.Empty;
            ExcMessage = string.Empty;
            ResultType = Enums.Result.Success;
        }
    }
}
