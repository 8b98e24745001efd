/*
 * Builds SQL for company user logins and runs it through its own MSDataTier, following the same
 * IDao pattern as the other DAOs. Each method requires a HybridDictionary argument and picks a
 * statement from the mode under Variables.key_ModeCRUD. In SelectData, the caller-supplied
 * UserRoleName sets the scope: "superadmin" uses the SelectedCompanyID parameter, while other
 * roles mostly use the logged-in Users.CompanyID. InsertData creates logins in bulk from a list of
 * employee IDs, choosing each initial password per Users.DefaultPasswordBasedOn and encrypting it
 * with Users.EncryptPassword. The "UpdateTransferUser" and "TransferAndDelelte" mode literals are
 * shared with UpdateData and CheckRecordExist, so they must keep exactly matching spelling across
 * those methods.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;

using EasyPay;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao is implemented explicitly, so these members are reachable only through an IDao
    /// reference.
    /// </summary>
    public class CompanyManageUsers : BaseDao, IDao
    {

        // Create Data Tier object
        private DAL.MSDataTier oDataTier = new DAL.MSDataTier();


        public CompanyManageUsers()
            : base()
        {
        }


        /// <summary>
        /// Walks an else-if chain of modes, so only the first matching mode appends a statement. A
        /// non-dictionary argument returns null.
        /// </summary>
        DataTable IDao.SelectData(object arg_oParamObject, out string arg_sErrDesc)
        {
            StringBuilder SB = new StringBuilder();
            arg_sErrDesc = string.Empty;


            if (arg_oParamObject is HybridDictionary)
            {

                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                // This first mode is matched against a resolved string rather than a Variables
                // constant.
                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144359351))
                {

                    SB.Append(StringTable.ResolveString(144392565));

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectAll)
                {

                    // UserRoleName comes from the caller, not from the session, and it decides
                    // which company's users are listed.
                    string user_RoleName = ValueConverter.Str(odic_params["UserRoleName"]);

                    // The comparison is made on the lowered name, so any casing of "superadmin"
                    // matches. That caller then reads the company named by SelectedCompanyID
                    // instead of the logged-in company.
                    if (user_RoleName.ToLower() == "superadmin")
                    {

                        SB.Append(StringTable.ResolveString(144392450) + ValueConverter.Int(odic_params["SelectedCompanyID"]) + StringTable.ResolveString(144392671));

                    }
                    else if (user_RoleName == Constants.DigiPAY)
                    {

                        // Here the role name must equal Constants.DigiPAY exactly, including case.
                        // The name is quoted through StrDBSafe, and the logged-in company is
                        // appended.
                        SB.Append(StringTable.ResolveString(144392634) + ValueConverter.StrDBSafe(user_RoleName) +
                                  StringTable.ResolveString(144392285) + Users.CompanyID +
                                  StringTable.ResolveString(144392241));


                    }
                    else
                    {
                        // Any other role name also filters on the logged-in company, but through
                        // different resolved fragments.
                        SB.Append(StringTable.ResolveString(144392431) + ValueConverter.StrDBSafe(user_RoleName) +
                                  StringTable.ResolveString(144402757) + Users.CompanyID);
                    }

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144392337))
                {
                    // This mode appends an integer read under a resolved key, plus the current
                    // server date formatted with a resolved pattern. The same call can therefore
                    // return different rows on different days.
                    string user_RoleName = ValueConverter.Str(odic_params["UserRoleName"]);

                    if (user_RoleName == Constants.DigiPAY)
                    {
                        SB.Append(StringTable.ResolveString(144392634) + ValueConverter.StrDBSafe(user_RoleName) +
                                  StringTable.ResolveString(144392285) + Users.CompanyID +
                                  StringTable.ResolveString(144396136) + ValueConverter.Int(odic_params[StringTable.ResolveString(144396077)]) +
                                  StringTable.ResolveString(144396089) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                  StringTable.ResolveString(144396247));
                    }
                    else
                    {
                        // The non-DigiPAY variant keeps the same integer, date and order of
                        // values, wrapped in different resolved fragments.
                        SB.Append(StringTable.ResolveString(144396208) + ValueConverter.StrDBSafe(user_RoleName) +
                                  StringTable.ResolveString(144402757) + Users.CompanyID +
                                  StringTable.ResolveString(144395855) + ValueConverter.Int(odic_params[StringTable.ResolveString(144396077)]) +
                                  StringTable.ResolveString(144396089) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                  StringTable.ResolveString(144396247));
                    }

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144395811))
                {
                    // The role name is upper-cased for two comparisons and lower-cased for
                    // "superadmin". When none of the three branches match, nothing is appended for
                    // this mode.
                    string user_RoleName = ValueConverter.Str(odic_params["UserRoleName"]);

                    if (user_RoleName.ToUpper() == StringTable.ResolveString(143278662))
                    {
                        // All three branches share one resolved fragment, with a Replace applied
                        // before appending. QueryConstants.condPlus joins the company-scoped part
                        // to the UserName_LinkButton filter.
                        SB.Append(StringTable.ResolveString(144395827) +
                                  StringTable.ResolveString(144321114).Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144395720)) +
                                  StringTable.ResolveString(144395741) + Users.CompanyID +
                                  QueryConstants.condPlus +
                                  StringTable.ResolveString(144395669) + ValueConverter.StrDBSafe(odic_params["UserName_LinkButton"]));
                    }
                    else if (user_RoleName.ToUpper() == Constants.DigiPAY || user_RoleName.ToLower() == "superadmin")
                    {
                        // DigiPAY, in any casing, or "superadmin" scope the query by the caller's
                        // SelectedCompanyID rather than the session company.
                        SB.Append(StringTable.ResolveString(144395387) +
                                  StringTable.ResolveString(144321114).Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144395720)) +
                                  StringTable.ResolveString(144395158) + ValueConverter.Int(odic_params["SelectedCompanyID"]) +
                                  QueryConstants.condPlus +
                                  StringTable.ResolveString(144395006) + ValueConverter.StrDBSafe(odic_params["UserName_LinkButton"]) +
                                  StringTable.ResolveString(144394972));
                    }
                    else if (user_RoleName.ToUpper() == StringTable.ResolveString(143278664))
                    {
                        // This role is scoped to the logged-in company, like the first branch, but
                        // ends with the same closing fragment as the DigiPAY branch.
                        SB.Append(StringTable.ResolveString(144394571) +
                                  StringTable.ResolveString(144321114).Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(144395720)) +
                                  StringTable.ResolveString(144394424) + Users.CompanyID +
                                  QueryConstants.condPlus +
                                  StringTable.ResolveString(144398330) + ValueConverter.StrDBSafe(odic_params["UserName_LinkButton"]) +
                                  StringTable.ResolveString(144394972));
                    }

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectAllWithoutSuperAdmin)
                {
                    // This uses QueryConstants.ModuleCondition, while the role DAO's matching mode
                    // uses ModuleCondition_NoMSS.
                    SB.Append(StringTable.ResolveString(144350112) + QueryConstants.ModuleCondition);

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144398299))
                {
                    // UserId goes through ValueConverter.Int, so only a number is appended.
                    SB.Append(StringTable.ResolveString(144398248) + ValueConverter.Int(odic_params["UserId"]));

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144358014))
                {
                    SB.Append(StringTable.ResolveString(144402783) + Users.CompanyID);

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144398238))
                {
                    string user_RoleName = ValueConverter.Str(odic_params["UserRoleName"]);

                    // The role name, the session company and an integer read under a resolved key
                    // are spliced in that order, then a resolved closing fragment is added.
                    SB.Append(StringTable.ResolveString(144392431) + ValueConverter.StrDBSafe(user_RoleName) +
                              StringTable.ResolveString(144402757) + Users.CompanyID +
                              StringTable.ResolveString(144397939) + ValueConverter.Int(odic_params[StringTable.ResolveString(144397906)]) +
                              StringTable.ResolveString(143290113));

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == "TransferAndDelelte" &&
                         ValueConverter.Str(odic_params[StringTable.ResolveString(144397824)]) == StringTable.ResolveString(144397840))
                {
                    // This branch needs two conditions: the literal "TransferAndDelelte" mode and
                    // a second parameter equal to a resolved value. Its text parameter is quoted
                    // through StrDBSafe and followed by the session company.
                    SB.Append(StringTable.ResolveString(144398061) + ValueConverter.StrDBSafe(odic_params[StringTable.ResolveString(144397985)]) +
                              StringTable.ResolveString(144398006) + Users.CompanyID);

                }

                // Every mode shares this single call to ExecuteDataTable.
                return oDataTier.ExecuteDataTable(SB.ToString(), out arg_sErrDesc);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates login rows for many employees in one batch and returns UpdateDB's result. A
        /// non-dictionary argument returns 0.
        /// </summary>
        int IDao.InsertData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            StringBuilder SB = new StringBuilder();

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {

                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;


                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_AddMultiple)
                {

                    // EmpIDS is expected to be a comma-separated list of employee IDs.
                    string sIDS = ValueConverter.Str(odic_params["EmpIDS"]);

                    // Leading and trailing commas and spaces are cut before splitting; for
                    // example, ", 12, 7," becomes "12, 7".
                    sIDS = sIDS.Trim(',', ' ');

                    // RemoveEmptyEntries drops gaps such as ",,", so no empty item reaches the
                    // loop.
                    string[] aIDS = sIDS.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < aIDS.Length; i++)
                    {
                        // Each item passes through ValueConverter.Int, so the rebuilt list holds
                        // only integers; "12, 7" becomes "12,7".
                        aIDS[i] = ValueConverter.Int(aIDS[i].Trim()).ToString();
                    }
                    sIDS = string.Join(",", aIDS);

                    // An input made only of commas and spaces ends up empty here, so the method
                    // returns 0 before running any query.
                    if (sIDS == string.Empty) return 0;

                    DataTable Table = new DataTable();
                    // The cleaned ID list and the session company are spliced between resolved
                    // fragments to fetch the employee rows.
                    string sQuery = StringTable.ResolveString(144397978) + sIDS + StringTable.ResolveString(143064134) + Users.CompanyID;
                    Table = oDataTier.ExecuteDataTable(sQuery, out arg_sErrDesc);

                    if (Table != null)
                    {
                        string sEmployeeID = string.Empty;
                        int iRoleID = 0;
                        // The password rule is read once and applied to every returned row.
                        string str_sector = Users.DefaultPasswordBasedOn;

                        string sEncPassword=string.Empty;

                        // Each returned employee row appends one insert statement to SB, and the
                        // whole batch runs at the end.
                        for (int count = 0; count < Table.Rows.Count; count++)
                        {

                            sEmployeeID = ValueConverter.Str(Table.Rows[count]["EmployeeNoOnline"]);
                            iRoleID = ValueConverter.Int(Table.Rows[count][StringTable.ResolveString(143284824)]);

                            // Apostrophes are removed from the stored birth date before
                            // ValueConverter.Date parses it.
                            DateTime date1 = ValueConverter.Date(ValueConverter.Str(Table.Rows[count]["DateOfBirth"]).Replace("'", string.Empty));

                            // For example, 5 March 1990 becomes "05031990". The formatted value
                            // always has eight characters, so it is never empty.
                            string date = date1.ToString("ddMMyyyy");
                            string sEmail = ValueConverter.Str(Table.Rows[count]["EmailAddress"]);

                            // The password source falls back in order. With "EmailAddress" and a
                            // non-empty email, the email is used; with "DOB", the ddMMyyyy date is
                            // used; otherwise the employee number is used. So "EmailAddress" with
                            // a blank email gives the employee number.
                            if (str_sector == "EmailAddress" && sEmail != string.Empty)
                            {
                                sEncPassword = sEmail;
                                
                            }
                            else if (str_sector == "DOB" && date != string.Empty)
                            {
                                sEncPassword = date;
                            }
                            else
                            {
                                sEncPassword = sEmployeeID;
                            }

                            

                            // Each statement writes the company, the quoted employee number as the
                            // login, the encrypted password, the role ID from the row, and
                            // UserName_LinkButton converted to an integer.
                            SB.Append(StringTable.ResolveString(144397580) +
                                        Users.CompanyID + "," +
                                        "'" + sEmployeeID + "'," +
                                        "'" + Users.EncryptPassword(sEncPassword) + "'," +
                                        "" + iRoleID + "," +
                                        "" + ValueConverter.Int(odic_params["UserName_LinkButton"]) +
                                        StringTable.ResolveString(144397418));



                        }
                    }




                }

                

                // All the statements built above go to UpdateDB in a single call.
                return oDataTier.UpdateDB(SB.ToString(), out arg_sErrDesc);


            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Applies either a transfer update to one user or a transfer-and-delete statement,
        /// returning UpdateDB's result. A non-dictionary argument returns 0.
        /// </summary>
        int IDao.UpdateData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            StringBuilder SB = new StringBuilder();

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {

                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;


                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == "UpdateTransferUser")
                {

                    // IsAdmin is read first because it decides whether an extra clause is inserted
                    // before the statement is closed.
                    bool isadmin = ValueConverter.Bool(odic_params["IsAdmin"]);

                    // The login ID is quoted, and the password is encrypted before it is written.
                    // Other values are read under resolved keys, as integers or quoted text.
                    SB.Append(StringTable.ResolveString(144397350) + ValueConverter.StrDBSafe(odic_params["LoginID"]) +
                              StringTable.ResolveString(144397551) + Users.EncryptPassword(odic_params["Password"]) +
                              StringTable.ResolveString(144397504) + ValueConverter.Int(odic_params[StringTable.ResolveString(143186572)]) +
                              StringTable.ResolveString(144397477) + ValueConverter.StrDBSafe(odic_params[StringTable.ResolveString(143184007)]) +
                              StringTable.ResolveString(144397503) + ValueConverter.StrDBSafe(odic_params[StringTable.ResolveString(144405518)]) +
                              StringTable.ResolveString(144397460) + ValueConverter.Int(odic_params[StringTable.ResolveString(144405529)]));


                    // The admin clause must go in before the UserId part is appended, because that
                    // part finishes the statement.
                    if (isadmin)
                    {
                        SB.Append(StringTable.ResolveString(144397175) + ValueConverter.Int(odic_params[StringTable.ResolveString(144397135)]));
                    }

                    // UserId is converted to an integer and comes last, followed by the closing
                    // fragment.
                    SB.Append(StringTable.ResolveString(144397151) + ValueConverter.Int(odic_params["UserId"]) + StringTable.ResolveString(143290841));


                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == "TransferAndDelelte")
                {
                    // An integer and a quoted text value, both read under resolved keys, are
                    // spliced into one statement; the text key is the same one used by the
                    // SelectData branch with this mode.
                    SB.Append(StringTable.ResolveString(144397108) + ValueConverter.Int(odic_params[StringTable.ResolveString(144397080)]) +
                              StringTable.ResolveString(144397300) + ValueConverter.StrDBSafe(odic_params[StringTable.ResolveString(144397985)]) +
                              StringTable.ResolveString(143141830));

                }
                // Both modes share this single UpdateDB call.
                return oDataTier.UpdateDB(SB.ToString(), out arg_sErrDesc);

            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Deletes one user by integer UserId, but only when the mode equals a resolved string.
        /// Otherwise, or for a non-dictionary argument, it returns 0.
        /// </summary>
        int IDao.DeleteData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {

                //Construct Query based on the mode
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == StringTable.ResolveString(144397257))
                {
                    // Construct Delete Sql Query

                    string sDeleteQuery = StringTable.ResolveString(144404571) + ValueConverter.Int(odic_params["UserId"]);

                    return oDataTier.UpdateDB(sDeleteQuery, out arg_sErrDesc);
                }



            }

            return 0;
        }

        /// <summary>
        /// Builds a query only for Update mode combined with "UpdateTransferUser", then passes the
        /// text to checkloginexist. key_Mode is unboxed directly to Enums.CRUDMode, so a missing
        /// entry throws NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            if (arg_oParamObject is HybridDictionary)
            {
                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                string sqlLoginAvailability = string.Empty;

                if ((Enums.CRUDMode)odic_params[Variables.key_Mode] == Enums.CRUDMode.Update && ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == "UpdateTransferUser")
                {
                    // The query is built in two parts. The role name, LoginID and UserId are
                    // spliced into two condition groups, each scoped by the session company, and
                    // the given UserId is excluded each time so the user being edited does not
                    // match itself.
                    sqlLoginAvailability = StringTable.ResolveString(144397275) + Users.CompanyID + StringTable.ResolveString(143551122);

                    sqlLoginAvailability += StringTable.ResolveString(144396881) + Users.CompanyID +
                        StringTable.ResolveString(144396972) + ValueConverter.StrDBSafe(odic_params["UserRoleName"]) +
                        StringTable.ResolveString(144396645) + ValueConverter.StrDBSafe(odic_params["LoginID"]) +
                        StringTable.ResolveString(144408481) + ValueConverter.Int(odic_params["UserId"]) +
                        StringTable.ResolveString(144396613) + Users.CompanyID +
                        StringTable.ResolveString(144408361) + ValueConverter.StrDBSafe(odic_params["LoginID"]) +
                        StringTable.ResolveString(144408481) + ValueConverter.Int(odic_params["UserId"]) +
                        StringTable.ResolveString(143290841);


                }

                // The built text goes straight to checkloginexist, which decides the bool
                // returned.
                return oDataTier.checkloginexist(sqlLoginAvailability, out arg_sErrDesc);


            }
            else
            {
                return false;
            }
        }



    }



}
