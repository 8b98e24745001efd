/*
 * Reads and writes company administrator accounts and their role links, choosing the work from the
 * "DataRequest" value of a HybridDictionary passed to each IDao method. Each method builds SQL
 * text by concatenation. Numbers go through ValueConverter.Int and text through StrDBSafe, and the
 * current company comes from Users.CompanyID. The text then goes to the one MSDataTier field.
 * Selects return its DataTable, the insert returns its scalar as an int, and updates and deletes
 * return UpdateDB's int. An argument that is not a HybridDictionary, or a request key that matches
 * no branch, gives null or 0, and err stays empty.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class CompanyAdministrator: BaseDao, IDao
    {
        /// <summary>
        /// Every method of this instance runs its SQL through this object, and each call sets the
        /// caller's err out value.
        /// </summary>
        private DAL.MSDataTier accDac = new DAL.MSDataTier();

        public CompanyAdministrator(): base()
        {
            
        }

        #region IDao Members

        /// <summary>
        /// Returns null when o is not a HybridDictionary or no request key matches. Otherwise the
        /// table and err come straight from ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object o, out string err)
        {
            err = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary dt = (HybridDictionary)o;
                if (ValueConverter.Str(dt["DataRequest"]) == "CompanyAdministrators_SelectAll")
                {
                    string SelectSql = string.Empty;
                    // A lower-cased match on the looked-up value selects a fixed query with no
                    // Users.CompanyID appended. Any other value builds a query scoped to the
                    // current company.
                    if (ValueConverter.Str(dt[StringTable.ResolveString(143283903)]).ToLower() == StringTable.ResolveString(144403601)) SelectSql = StringTable.ResolveString(144403300);
                    else
                    {
                        string strSQLWHere = string.Empty;
                        // The same dictionary value is both tested and embedded. An exact match
                        // ends the clause with one closing fragment; any other value ends it with
                        // a single quote.
                        if (ValueConverter.Str(dt[StringTable.ResolveString(143283903)]) == StringTable.ResolveString(143292646)) strSQLWHere = StringTable.ResolveString(144403436) + ValueConverter.StrDBSafe(dt[StringTable.ResolveString(143283903)]) + StringTable.ResolveString(144403394);
                        else strSQLWHere = StringTable.ResolveString(144403436) + ValueConverter.StrDBSafe(dt[StringTable.ResolveString(143283903)]) + "'";
                        // The company ID sits between the fixed prefix and the where fragment, so
                        // the fragment must come directly after it.
                        SelectSql = StringTable.ResolveString(144403371) + Users.CompanyID + strSQLWHere;
                    }

                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == "CompanyAdministrators_SelectByID")
                {
                    // SecurityRoles has non-breaking-space entities removed and line-break tags
                    // turned into spaces, so callers get plain text from the stored markup.
                    string SelectSql = "SELECT [AdminID],[AdminType],[AdminLogin],[Surname],[GivenName],[MiddleInitial],[Designation],[CompanyAdminType],REPLACE(REPLACE([SecurityRoles],'&nbsp;',''),'<br />',' ') AS SecurityRoles,[CompanyGroup],[Section] ";
                    SelectSql += "FROM [dbo].AdminRegistry ";
                    // The AdminID is converted to an int before it is joined in, so only a number
                    // reaches the where clause.
                    SelectSql += "WHERE [AdminID] = " + ValueConverter.Int(dt["AdminID"]);
                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == StringTable.ResolveString(144349728))
                {
                    // Filters on one escaped text value from the dictionary plus the current
                    // company.
                    string SelectSql = StringTable.ResolveString(144403157) + ValueConverter.StrDBSafe(dt[StringTable.ResolveString(143283903)]) + StringTable.ResolveString(144402757) + Users.CompanyID;
                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == StringTable.ResolveString(144358014))
                {
                    string SelectSql = StringTable.ResolveString(144402783) + Users.CompanyID;
                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == StringTable.ResolveString(144402704))
                {
                    // No company filter is added here; a single integer from the dictionary
                    // chooses the rows.
                    string SelectSql = StringTable.ResolveString(144402927) + ValueConverter.Int(dt[StringTable.ResolveString(144356047)]);
                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == StringTable.ResolveString(144402597))
                {
                    string SelectSql = StringTable.ResolveString(144402623) + Users.CompanyID;
                    // When the user has a company group, a further fragment adds that group and
                    // repeats the company ID. Otherwise only the company-scoped base query runs.
                    if (!ValueConverter.IsBlank(Users.CompanyGroup))
                    {
                        SelectSql = SelectSql + StringTable.ResolveString(144406338) + Users.CompanyGroup + StringTable.ResolveString(144350199) + Users.CompanyID;
                    }
                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == StringTable.ResolveString(144406505))
                {
                    // One integer from the dictionary, placed between two fixed fragments.
                    string SelectSql = StringTable.ResolveString(144406467) + ValueConverter.Int(dt[StringTable.ResolveString(144406117)]) + StringTable.ResolveString(144406120);
                    return accDac.ExecuteDataTable(SelectSql, out err);
                }
            }
            // Reached when o is not a HybridDictionary or its DataRequest matched none of the
            // branches.
            return null;
        }

        /// <summary>
        /// Sends one statement string that adds the administrator and then any role rows. It
        /// returns the scalar from GetExecuteScalar converted by ValueConverter.Int, or 0 when the
        /// request is not recognised.
        /// </summary>
        int IDao.InsertData(object o, out string err)
        {
            err = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary dt = (HybridDictionary)o;
                if (ValueConverter.Str(dt["DataRequest"]) == "CompanyAdministrators")
                {
                    int company = 0, administrator = 0;
                    // The same lower-cased test used in SelectData picks the scope. A match gives
                    // company = 0 and administrator = 1; any other value gives the current company
                    // ID and 0. Both numbers are joined into the insert text below.
                    if (ValueConverter.Str(dt[StringTable.ResolveString(143283903)]).ToLower() == StringTable.ResolveString(144403601)) { company = 0; administrator = 1; } else { company = Users.CompanyID; }
                    string InsertSql = string.Empty;
                    InsertSql += StringTable.ResolveString(144406077);
                    // The same test chooses the next fragment: either a fixed one, or one followed
                    // by an integer from the dictionary.
                    if (ValueConverter.Str(dt[StringTable.ResolveString(143283903)]).ToLower() == StringTable.ResolveString(144403601)) InsertSql += StringTable.ResolveString(144406252);
                    else InsertSql = InsertSql + StringTable.ResolveString(144406160) + ValueConverter.Int(dt[StringTable.ResolveString(144349546)]);

                    // The password goes through Users.EncryptPassword before it is joined in. A
                    // blank MiddleInitial is replaced by a fixed fragment rather than a quoted
                    // empty string.
                    InsertSql = InsertSql + StringTable.ResolveString(144405870) + company +
                        StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dt["AdminLogin"]) +
                        StringTable.ResolveString(144319451) + Users.EncryptPassword(dt["Password"]) +
                        StringTable.ResolveString(144405602) + ValueConverter.Int(dt["UserRegistryID"]) +
                        StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(dt["Surname"]) +
                        StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dt["GivenName"]) +
                        StringTable.ResolveString(144405545) + (ValueConverter.IsBlank(dt["MiddleInitial"]) ? StringTable.ResolveString(143288085) : "'" + ValueConverter.StrDBSafe(dt["MiddleInitial"]) + "'") +
                        StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dt["Designation"]) +
                        StringTable.ResolveString(143282923) + ValueConverter.Int(dt["Section"]) +
                        StringTable.ResolveString(143331851) + administrator +
                        StringTable.ResolveString(143290113);
                    // Added after the main insert and before any role fragments, so role rows
                    // always follow it in the same string.
                    InsertSql += StringTable.ResolveString(144405745);
                    if (!ValueConverter.IsBlank(dt["SecurityRoles"]))
                    {
                        // Commas are trimmed from both ends, then blank entries are skipped. For
                        // example, "3,,5," becomes ["3","","5"] and adds role fragments for 3 and
                        // 5 only.
                        string[] SecurityRoles = ValueConverter.Str(dt["SecurityRoles"]).Trim(',').Split(',');
                        for (int i = 0; i < SecurityRoles.Length; i++)
                        {
                            if (!ValueConverter.IsBlank(SecurityRoles[i]))
                            {
                                InsertSql = InsertSql + StringTable.ResolveString(144405678) + ValueConverter.Int(SecurityRoles[i]) + StringTable.ResolveString(144405362);
                            }
                        }
                    }
                    // The closing fragment is added whether or not any role rows were added.
                    InsertSql += StringTable.ResolveString(144405325);
                    return ValueConverter.Int(accDac.GetExecuteScalar(InsertSql, out err));
                }
            }
            return 0; 
        }

        /// <summary>
        /// Handles two requests: a full edit of one administrator, with optional role replacement,
        /// and a keyed request that loops over a list of IDs. Returns UpdateDB's int, or 0 if
        /// nothing matched.
        /// </summary>
        int IDao.UpdateData(object o, out string err)
        {
            err = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary dt = (HybridDictionary)o;
                if (ValueConverter.Str(dt["DataRequest"]) == "CompanyAdministrators")
                {
                    string UpdateSQL;
                    // ChangePassword decides the password part. When it is true, the newly
                    // encrypted password is quoted in; when it is false, a fixed fragment takes
                    // its place.
                    UpdateSQL = StringTable.ResolveString(144405336) + ValueConverter.StrDBSafe(dt["AdminLogin"]) +
                        StringTable.ResolveString(144405261) + (ValueConverter.Bool(dt["ChangePassword"]) ? "'" + Users.EncryptPassword(dt["Password"]) + "'" : StringTable.ResolveString(143284356)) +
                        StringTable.ResolveString(144405493) + ValueConverter.Int(dt["UserRegistryID"]) +
                        StringTable.ResolveString(144405442) + ValueConverter.StrDBSafe(dt["Surname"]) +
                        StringTable.ResolveString(144405467) + ValueConverter.Int(dt[StringTable.ResolveString(144349546)]) +
                        StringTable.ResolveString(144405430) + ValueConverter.StrDBSafe(dt["GivenName"]) +
                        StringTable.ResolveString(144405387) + ValueConverter.StrDBSafe(dt["MiddleInitial"]) +
                        StringTable.ResolveString(144405103) + ValueConverter.StrDBSafe(dt["Designation"]) +
                        StringTable.ResolveString(144405061) + ValueConverter.Int(dt["Section"]) +
                        StringTable.ResolveString(144405082) + ValueConverter.Int(dt["AdminID"]);

                    // A second statement for the same AdminID repeats MiddleInitial and GivenName.
                    UpdateSQL = UpdateSQL + StringTable.ResolveString(144405043) + ValueConverter.StrDBSafe(dt["MiddleInitial"]) + StringTable.ResolveString(144405225) + ValueConverter.StrDBSafe(dt["GivenName"]) + StringTable.ResolveString(144405191) + ValueConverter.Int(dt["AdminID"]);

                    // Roles are rewritten only when the key is present. Contains is true even for
                    // an empty value. In that case only the AdminID fragment is added, because the
                    // single blank entry is skipped.
                    if (dt.Contains("SecurityRoles"))
                    {
                        UpdateSQL = UpdateSQL + StringTable.ResolveString(144405215) + ValueConverter.Int(dt["AdminID"]);
                        string[] SecurityRoles = ValueConverter.Str(dt["SecurityRoles"]).Trim(',').Split(',');
                        for (int i = 0; i < SecurityRoles.Length; i++)
                        {
                            if (!ValueConverter.IsBlank(SecurityRoles[i]))
                            {
                                // Each non-blank role ID adds one fragment holding that role and
                                // the AdminID, after the AdminID-only fragment above.
                                UpdateSQL = UpdateSQL + StringTable.ResolveString(144405678) + ValueConverter.Int(SecurityRoles[i]) + StringTable.ResolveString(143288297) + ValueConverter.Int(dt["AdminID"]) + StringTable.ResolveString(143335266);
                            }
                        }
                       
                    }
					
                    return accDac.UpdateDB(UpdateSQL,out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == StringTable.ResolveString(144405138))
                {
                    string UpdateSQL = string.Empty;
                    // The list is split without trimming, and entries that ValueConverter.Int
                    // turns into 0 are skipped. For example, "4,0,9" adds statement groups for 4
                    // and 9.
                    string[] IDs = ValueConverter.Str(dt[StringTable.ResolveString(144404852)]).Split(',');
                    UpdateSQL += StringTable.ResolveString(144404807);
                    for (int i = 0; i < IDs.Length; i++)
                    {
                        if (ValueConverter.Int(IDs[i]) != 0)
                        {
                            // Each accepted ID adds four fragments, two of which carry the AdminID
                            // and that ID. All of them go to the database in one UpdateDB call.
                            UpdateSQL = UpdateSQL + StringTable.ResolveString(144404827) + ValueConverter.Int(dt["AdminID"]) + StringTable.ResolveString(144404978) + ValueConverter.Int(IDs[i]) + StringTable.ResolveString(144363714);
                            UpdateSQL += StringTable.ResolveString(144404944);
                            UpdateSQL = UpdateSQL + StringTable.ResolveString(144404918) + ValueConverter.Int(dt["AdminID"]) + StringTable.ResolveString(143288297) + ValueConverter.Int(IDs[i]) + StringTable.ResolveString(143290113);
                            UpdateSQL += StringTable.ResolveString(143333946);
                        }
                    }
                    return accDac.UpdateDB(UpdateSQL, out err);
                }
            }
            return 0;
        }

        int IDao.DeleteData(object o, out string err)
        {
            err = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary dt = (HybridDictionary)o;
                if (ValueConverter.Str(dt["DataRequest"]) == "CompanyAdministrators_DeleteSingle")
                {
                    // The single delete takes its ID from a looked-up key. The multiple delete
                    // below combines AdminID with an integer-only list.
                    string DELETESql = "DELETE FROM AdminRegistry WHERE AdminID = " + ValueConverter.Int(dt[StringTable.ResolveString(144404492)]);
                    return accDac.UpdateDB(DELETESql, out err);
                }
                else if (ValueConverter.Str(dt["DataRequest"]) == "CompanyAdministrators_DeleteMultiple")
                {
                    // IntList rewrites the comma list as integers before it is placed in the
                    // statement.
                    string DELETESql = StringTable.ResolveString(144404714) + ValueConverter.Int(dt["AdminID"]) + StringTable.ResolveString(144404643) + IntList(dt[StringTable.ResolveString(144404611)]) + StringTable.ResolveString(143290113);
                    return accDac.UpdateDB(DELETESql, out err);
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks whether AdminLogin is already used in the current company. Create mode counts any
        /// match; Update mode ignores the row with the same AdminID, so an administrator can keep
        /// their own login. Mode must hold a CRUDMode value, or the unboxing cast throws. Any other
        /// mode passes an empty CheckSql on.
        /// </summary>
        bool IDao.CheckRecordExist(object o, out string err)
        {
            err = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary dt = (HybridDictionary)o;
                string CheckSql = string.Empty;
                if ((Enums.CRUDMode)dt["Mode"] == Enums.CRUDMode.Create)
                { CheckSql = StringTable.ResolveString(144404624) + Users.CompanyID + " AND [AdminLogin] = '" + ValueConverter.StrDBSafe(dt["AdminLogin"]) + @"' "; } 
                else if ( (Enums.CRUDMode)dt["Mode"] == Enums.CRUDMode.Update )
                { CheckSql = StringTable.ResolveString(144408332) + Users.CompanyID + " AND [AdminLogin] = '" + ValueConverter.StrDBSafe(dt["AdminLogin"]) + @"' AND [AdminID] <> " + ValueConverter.Int(dt["AdminID"]) + " "; }
                return accDac.checkloginexist(CheckSql, out err);
            }
            return false;
        }

        /// <summary>
        /// Trims commas from both ends, converts each part with ValueConverter.Int and rejoins the
        /// parts with commas. For example, "7,12," becomes "7,12".
        /// </summary>
        private static string IntList(object value)
        {
            string[] parts = ValueConverter.Str(value).Trim(',').Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = ValueConverter.Int(parts[i]).ToString();
            }
            return string.Join(",", parts);
        }

        #endregion
    }
}
