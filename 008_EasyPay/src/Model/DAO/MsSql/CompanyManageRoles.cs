/*
 * Builds SQL text for role records and runs it through its own MSDataTier, as one of the IDao data
 * objects. Each method acts only when its argument is a HybridDictionary. For most methods, a mode
 * string stored under Variables.key_ModeCRUD picks the statement to build. CheckRecordExist
 * instead unboxes an Enums.CRUDMode stored under Variables.key_Mode. Every statement is scoped by
 * Users.CompanyID. Numeric values pass through ValueConverter.Int and text values through
 * ValueConverter.StrDBSafe before they are joined into the query. Errors come back through the
 * arg_sErrDesc out parameter, filled by the data tier.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao is implemented explicitly, so these methods can only be called through an IDao
    /// reference, not through a CompanyManageRoles variable.
    /// </summary>
    public class CompanyManageRoles : BaseDao, IDao
    {
        // Create Data Tier object
        private DAL.MSDataTier oDataTier = new DAL.MSDataTier();


        public CompanyManageRoles()
        {
        }

        /// <summary>
        /// Returns the rows for one of three modes, or null when the argument is not a
        /// HybridDictionary.
        /// </summary>
        DataTable IDao.SelectData(object arg_oParamObject, out string arg_sErrDesc)
        {
            StringBuilder SB = new StringBuilder();
            // An out parameter must be assigned on every path, so it is cleared first; the
            // non-dictionary path then returns null with an empty error text.
            arg_sErrDesc = string.Empty;

            if (arg_oParamObject is HybridDictionary)
            {
                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                // SelectAll starts from a company-scoped base fragment. The module filter then
                // depends on the logged-in module: DigiPAY gets the fixed ModuleCondition_NoMSS
                // text, and any other module has its name spliced between two resolved fragments.
                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectAll)
                {

                    SB.Append(StringTable.ResolveString(144406791) + Users.CompanyID);
                    if (Users.ModuleName == Constants.DigiPAY)
                        SB.Append(QueryConstants.ModuleCondition_NoMSS);
                    else
                        SB.Append(StringTable.ResolveString(144406777) + Users.ModuleName + StringTable.ResolveString(143274813));

                    SB.Append(StringTable.ResolveString(144406751));
                    // ORDER BY is appended after every condition so it closes the statement; its
                    // leading space keeps it apart from the previous fragment.
                    SB.Append(" ORDER BY RoleID ");


                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectByID)
                {

                    // The table name carries the company ID; for example, CompanyID 12 gives
                    // EP12_T50_ROLES.
                    SB.Append("SELECT * FROM EP" + Users.CompanyID + "_T50_ROLES");
                    // RoleID goes through ValueConverter.Int, so only a number is written into the
                    // WHERE clause; the trailing "" adds nothing.
                    SB.Append(" WHERE RoleID = " + ValueConverter.Int(odic_params["RoleID"]) + "");

                }
                else if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_SelectAllWithoutSuperAdmin)
                {

                    // This mode uses its own resolved base plus ModuleCondition_NoMSS and appends
                    // no company ID here.
                    SB.Append(StringTable.ResolveString(144350112) + QueryConstants.ModuleCondition_NoMSS);

                }

                // One execution point serves every mode; the data tier fills arg_sErrDesc.
                return oDataTier.ExecuteDataTable(SB.ToString(), out arg_sErrDesc);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Inserts one role and returns the identity value read back in the same batch, or 0 when
        /// the argument is not a HybridDictionary.
        /// </summary>
        int IDao.InsertData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            StringBuilder SB = new StringBuilder();

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {

                //Construct Query based on the mode
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                // Values go in this order: company ID, quoted RoleCode, quoted RoleName,
                // AccessLevel, TotalSupervisors, quoted CreatedBy, then ModuleCode. ModuleCode's
                // opening quote is written here, and the rest of the statement comes from the
                // resolved fragment after it.
                SB.Append(StringTable.ResolveString(144393640) +
                            Users.CompanyID + "," +
                            "'" + ValueConverter.StrDBSafe(odic_params["RoleCode"]) + "'," +
                            "'" + ValueConverter.StrDBSafe(odic_params["RoleName"]) + "'," +
                            ValueConverter.Int(odic_params["AccessLevel"]) + "," +
                            ValueConverter.Int(odic_params["TotalSupervisors"]) + "," +
                            "'" + ValueConverter.StrDBSafe(odic_params["CreatedBy"]) + "'," +
                            "'" + ValueConverter.StrDBSafe(odic_params["ModuleCode"]) +
                            StringTable.ResolveString(144393397));

                // The identity query is sent in the same command text as the insert, so a single
                // scalar call does both steps.
                SB.Append("SELECT @@IDENTITY");

                // The scalar is converted with ValueConverter.Int; for example, a returned
                // identity of 57 makes this method return 57.
                return ValueConverter.Int(oDataTier.GetExecuteScalar(SB.ToString(), out arg_sErrDesc));


            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Rewrites one role, found by RoleID, and returns UpdateDB's result, or 0 when the
        /// argument is not a HybridDictionary.
        /// </summary>
        int IDao.UpdateData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            StringBuilder SB = new StringBuilder();

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {

                //Construct Query based on the mode
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                // The company written into the row defaults to the logged-in company.
                int logged_CompanyID = Users.CompanyID;

                // The name is lowered before comparing, so "SuperAdmin" or "SUPERADMIN" also
                // matches; a role with that name is saved with company ID 0 instead of
                // Users.CompanyID.
                if (ValueConverter.Str(odic_params["RoleName"]).ToLower() == "superadmin")
                    logged_CompanyID = 0;

                // Each value sits between two resolved fragments in this fixed order: company,
                // code, name, access level, supervisors, created-by, module code. RoleID is the
                // last value spliced in.
                SB.Append(StringTable.ResolveString(144393363) +
                            logged_CompanyID + StringTable.ResolveString(144392998) +
                            ValueConverter.StrDBSafe(odic_params["RoleCode"]) + StringTable.ResolveString(144393017) +
                            ValueConverter.StrDBSafe(odic_params["RoleName"]) + StringTable.ResolveString(144392979) +
                            ValueConverter.Int(odic_params["AccessLevel"]) + StringTable.ResolveString(144393205) +
                            ValueConverter.Int(odic_params["TotalSupervisors"]) + StringTable.ResolveString(144393161) +
                            ValueConverter.StrDBSafe(odic_params["CreatedBy"]) + StringTable.ResolveString(144393124) +
                            ValueConverter.StrDBSafe(odic_params["ModuleCode"]) + StringTable.ResolveString(144393146) +
                            ValueConverter.Int(odic_params["RoleID"]) + StringTable.ResolveString(143290841));

                return oDataTier.UpdateDB(SB.ToString(), out arg_sErrDesc);


            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Builds a duplicate-lookup query for Add or Update mode and lets checkloginexist turn it
        /// into a bool. The key_Mode entry is unboxed directly to Enums.CRUDMode, so a missing
        /// entry throws NullReferenceException and a value of another type throws
        /// InvalidCastException.
        /// </summary>
        bool IDao.CheckRecordExist(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            if (arg_oParamObject is HybridDictionary)
            {
                // Convert Object to HybridDictionary
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                string sqlLoginAvailability = string.Empty;

                if ((Enums.CRUDMode)odic_params[Variables.key_Mode] == Enums.CRUDMode.Add)
                {
                    // For an Add, a duplicate is any row in this company's roles table with the
                    // same RoleName, RoleCode and ModuleCode.
                    sqlLoginAvailability = "Select RoleName FROM EP" + Users.CompanyID + "_T50_ROLES WHERE RoleName='" + ValueConverter.StrDBSafe(odic_params["RoleName"]) + "' AND RoleCode='" + ValueConverter.StrDBSafe(odic_params["RoleCode"]) + "' AND ModuleCode='" + ValueConverter.StrDBSafe(odic_params["ModuleCode"]) + "'";
                }
                else if ((Enums.CRUDMode)odic_params[Variables.key_Mode] == Enums.CRUDMode.Update)
                {
                    // For an Update, the same match applies, but RoleID <> the edited ID stops the
                    // row being saved from counting as its own duplicate. For example, saving role
                    // 5 with unchanged values finds only row 5, which is excluded.
                    sqlLoginAvailability = "Select RoleName FROM EP" + Users.CompanyID + "_T50_ROLES WHERE RoleName='" + ValueConverter.StrDBSafe(odic_params["RoleName"]) + "' AND RoleCode='" + ValueConverter.StrDBSafe(odic_params["RoleCode"]) + "' "
                                                                    + " AND RoleID <> " + ValueConverter.Int(odic_params["RoleID"]) + " AND ModuleCode='" + ValueConverter.StrDBSafe(odic_params["ModuleCode"]) + "'";

                }

                // The query text built above is passed straight to checkloginexist, which decides
                // the bool result.
                return oDataTier.checkloginexist(sqlLoginAvailability, out arg_sErrDesc);


            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes one role by RoleID, but only when the mode equals Variables.mode_Delete.
        /// </summary>
        int IDao.DeleteData(object arg_oParamObject, out string arg_sErrDesc)
        {
            arg_sErrDesc = string.Empty;

            // Cast Input Object to appropriate type
            if (arg_oParamObject is HybridDictionary)
            {

                //Construct Query based on the mode
                HybridDictionary odic_params = (HybridDictionary)arg_oParamObject;

                if (ValueConverter.Str(odic_params[Variables.key_ModeCRUD]) == Variables.mode_Delete)
                {
                    // Construct Delete Sql Query

                    string sDeleteQuery = StringTable.ResolveString(144392888) + ValueConverter.Int(odic_params["RoleID"]);

                    // RoleID is converted with ValueConverter.Int and appended to the resolved
                    // delete fragment; UpdateDB's result is returned as is.
                    return oDataTier.UpdateDB(sDeleteQuery, out arg_sErrDesc);
                }



            }

            // Both a non-dictionary argument and any other mode end here and return 0, the same
            // value as a delete that changed nothing.
            return 0;
        }
    }
}
