/*
 * Decides which rights rows apply to an employee and to the logged-in user by setting each row's
 * Checked column to 1 or 0, then turns those flags into module ID lists or employee flags.
 * ApplicabilityCheckMethod does the matching. It walks the rights table in order and compares
 * comma-wrapped ID lists on each row against the employee row's group, category, department,
 * branch and grade, and against the static Users members for user ID, module name and role ID. The
 * public overloads and the full-table, PMS and CSV helpers call it, or a separate
 * location-and-grade matcher, and then read the Checked flags back. The CSV helpers first load the
 * rights table and the employee row through DAO stored procedures. Flags are written into the
 * DataTables passed in, so callers see them through those same objects.
 */
using System;

using System.Collections.Generic;


using System.Collections;

using System.Data;


using System.Web;

using System.Web.Security;

using EasyPay.Model.DAO;

using System.Collections.Specialized;

using Conversion;



namespace EasyPay.Core

{
    /// <summary>
    /// Holds only static helpers plus an empty constructor, so it carries no state of its own; the
    /// shared inputs are the DataTables passed in and the static Users members.
    /// </summary>
    public class Security

    {

        /// <summary>
        /// Chooses what a rights row gets when nothing in it decides the matter, such as a row with
        /// Employee_ID of zero or less, or a row that passes every filter without a positive match.
        /// </summary>
        public enum CheckBehaviour

        {

            /// <summary>
            /// Such rows are granted: Checked is set to 1.
            /// </summary>
            AppllicableIfNoData = 0,

            /// <summary>
            /// Such rows are not granted: Checked stays 0, or is left untouched for rows that are
            /// skipped.
            /// </summary>
            NotApplicableIfNoData = 1

        }



        #region Methods



        public Security()

        {



        }



        #region Private Methods



        /// <summary>
        /// Sets Checked on every rights row it evaluates, top to bottom. Applicable lists act as
        /// AND filters: a row must match each non-empty list to go on, and a miss sets 0 and moves
        /// to the next row. An EmpGroup or Users match grants at once and skips the later filters.
        /// Filters that read drEmp are skipped when drEmp is null. Needs Checked, Employee_ID,
        /// every CSV column and every Exclude_* column on dtRights.
        /// </summary>
        private static void ApplicabilityCheckMethod(DataTable dtRights, DataRow drEmp, CheckBehaviour behaviour)

        {

            // Created fresh on each call and keyed by the rights row's Employee_ID as a string,
            // holding 1 or 0, so a later row with the same Employee_ID copies the earlier outcome
            // instead of being evaluated again.
            Hashtable htUpdatedRightsTemp = new Hashtable();

            string ApplicableTo_BranchCSV = string.Empty;

            string ApplicableTo_CategoryCSV = string.Empty;

            string ApplicableTo_DepartmentCSV = string.Empty;

            string ApplicableTo_GradeCSV = string.Empty;

            string ApplicableTo_UsersCSV = string.Empty;

            string ApplicableTo_RolesCSV = string.Empty;

            string Module_NameCSV = string.Empty;

            string ApplicableTo_EmpGroupCSV = String.Empty;

            string Excluding_BranchCSV = string.Empty;

            string Excluding_CategoryCSV = string.Empty;

            string Excluding_DepartmentCSV = string.Empty;

            string Excluding_GradeCSV = string.Empty;



            for (int i = 0; i < dtRights.Rows.Count; i++)

            {

                DataRow drRight = dtRights.Rows[i];

                // In NotApplicableIfNoData mode such rows are not touched at all, so their Checked
                // value stays whatever it was before the call.
                if (ValueConverter.Int(drRight["Employee_ID"]) <= 0) //for all employees

                {

                    if (behaviour == CheckBehaviour.AppllicableIfNoData) // if the chk is generic

                    {

                        drRight["Checked"] = 1;

                        htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])] = 1;

                    }

                }

                else

                {

                    // With no employee row, a Chairman or Administrator user bypasses every
                    // filter; other users fall through and are checked only on the user, module
                    // and role lists.
                    if (drEmp == null)

                    {

                        if (Users.UserRoleCode == "Chairman" || Users.UserRoleCode == "Administrator") // if the logged in user is "super admin"

                        {



                            // In NotApplicableIfNoData mode the row is skipped with its Checked
                            // value unchanged and nothing recorded in the hashtable.
                            if (behaviour != CheckBehaviour.AppllicableIfNoData) // if the chk is generic

                            { continue; } // control will go to the next record

                            else

                            {

                                drRight["Checked"] = 1;

                                htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])] = 1;

                                continue;// control will go to the next record



                            }

                        }

                    }



                    if (htUpdatedRightsTemp.ContainsKey(ValueConverter.Str(drRight["Employee_ID"]))) // if the same rec. is already Chked from other EmpID

                    {

                        drRight["Checked"] = ValueConverter.Int(htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])]);

                    }

                    else

                    {

                        // Assumes a refusal first and records 0, so any continue below leaves the
                        // row and its Employee_ID key denied unless a later step sets 1.
                        drRight["Checked"] = 0;

                        htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])] = 0;



                        // Trimming strips stray commas and spaces from both ends, so " ,3,5, "
                        // becomes "3,5"; a list that trims to empty means that filter is skipped.
                        ApplicableTo_BranchCSV = ValueConverter.Str(drRight["Applicable_To_Branch_CSV"]).Trim(new char[] { ',', ' ' });

                        ApplicableTo_CategoryCSV = ValueConverter.Str(drRight["Applicable_To_Category_CSV"]).Trim(new char[] { ',', ' ' });

                        ApplicableTo_GradeCSV = ValueConverter.Str(drRight["Applicable_To_Grade_CSV"]).Trim(new char[] { ',', ' ' });

                        ApplicableTo_EmpGroupCSV = ValueConverter.Str(drRight["Applicable_To_EmpGroup_CSV"]).Trim(new char[] { ',', ' ' });

                        ApplicableTo_DepartmentCSV = ValueConverter.Str(drRight["Applicable_To_Department_CSV"]).Trim(new char[] { ',', ' ' });

                        ApplicableTo_RolesCSV = ValueConverter.Str(drRight["Applicable_To_Roles_CSV"]).Trim(new char[] { ',', ' ' });

                        ApplicableTo_UsersCSV = ValueConverter.Str(drRight["Applicable_To_Users_CSV"]).Trim(new char[] { ',', ' ' });

                        Module_NameCSV = ValueConverter.Str(drRight["Module_Name_CSV"]).Trim(new char[] { ',', ' ' });



                        Excluding_BranchCSV = ValueConverter.Str(drRight["Excluding_Branch_CSV"]).Trim(new char[] { ',', ' ' });

                        Excluding_CategoryCSV = ValueConverter.Str(drRight["Excluding_Category_CSV"]).Trim(new char[] { ',', ' ' });

                        Excluding_DepartmentCSV = ValueConverter.Str(drRight["Excluding_Department_CSV"]).Trim(new char[] { ',', ' ' });

                        Excluding_GradeCSV = ValueConverter.Str(drRight["Excluding_Grade_CSV"]).Trim(new char[] { ',', ' ' });



                        // Checked before the other lists: a listed group with Exclude_EmpGroup 0
                        // grants the row outright and bypasses every later filter.
                        if (ApplicableTo_EmpGroupCSV != string.Empty && drEmp != null)

                        {

                            // Wrapping in commas makes Contains match whole IDs only: ",3,15,"
                            // contains ",15," but not ",5,".
                            ApplicableTo_EmpGroupCSV = "," + ApplicableTo_EmpGroupCSV + ",";



                            // With Exclude_EmpGroup 0 and no match, nothing is set here and the
                            // row goes on to the next filters.
                            if (ValueConverter.Int(drRight["Exclude_EmpGroup"]) == 0 && ApplicableTo_EmpGroupCSV.Contains("," + ValueConverter.Str(drEmp["EmpGroupID"]) + ","))

                            {

                                drRight["Checked"] = 1;

                                htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])] = 1;

                                continue;



                            }

                            else if (ValueConverter.Int(drRight["Exclude_EmpGroup"]) == 1 && ApplicableTo_EmpGroupCSV.Contains("," + ValueConverter.Str(drEmp["EmpGroupID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;



                            }

                        }

                        // Compares Users.UserID, not the employee row, so this filter also runs
                        // when drEmp is null; a match with Exclude_Users 0 grants the row and
                        // skips the rest.
                        if (ApplicableTo_UsersCSV != string.Empty)

                        {

                            ApplicableTo_UsersCSV = "," + ApplicableTo_UsersCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Users"]) == 0 && ApplicableTo_UsersCSV.Contains("," + Users.UserID + ","))

                            {

                                drRight["Checked"] = 1;

                                htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])] = 1;

                                continue;



                            }

                            else if (ValueConverter.Int(drRight["Exclude_Users"]) == 1 && ApplicableTo_UsersCSV.Contains("," + Users.UserID + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;





                            }



                        }



                        // The module list uses the Exclude_Roles flag, the same flag that drives
                        // the role list below.
                        if (Module_NameCSV != string.Empty)

                        {

                            Module_NameCSV = "," + Module_NameCSV + ",";

                            if (Users.ModuleName == "CostReports") // special permission defined for CostReports only

                            {

                                // Under CostReports the row also needs ",351," in its list; a miss
                                // denies it here, and a hit still goes on to the general
                                // module-name test below.
                                if (ValueConverter.Int(drRight["Exclude_Roles"]) == 0 && Module_NameCSV.Contains(",351,"))

                                {

                                    drRight["Checked"] = 1;

                                }

                                else if (ValueConverter.Int(drRight["Exclude_Roles"]) == 0 && !Module_NameCSV.Contains(",351,")) // here user is not Aithorized for CostRports

                                {

                                    drRight["Checked"] = 0;

                                    continue;

                                }

                                if (ValueConverter.Int(drRight["Exclude_Roles"]) == 1 && Module_NameCSV.Contains(",351,"))

                                {

                                    drRight["Checked"] = 0;

                                    continue;



                                }



                            }



                            // A row is granted here only if its list holds the current
                            // Users.ModuleName; otherwise with flag 0 it is denied and the loop
                            // moves on.
                            if (ValueConverter.Int(drRight["Exclude_Roles"]) == 0 && Module_NameCSV.Contains("," + Users.ModuleName + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Roles"]) == 0 && !Module_NameCSV.Contains("," + Users.ModuleName + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;



                            }

                            // With the flag at 1, a listed module refuses the row, and an unlisted
                            // one leaves Checked as it was.
                            if (ValueConverter.Int(drRight["Exclude_Roles"]) == 1 && Module_NameCSV.Contains("," + Users.ModuleName + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;



                            }

                        }



                        // The exclude flag for roles is read from a column whose name comes from
                        // StringTable at run time.
                        if (ApplicableTo_RolesCSV != string.Empty)

                        {

                            ApplicableTo_RolesCSV = "," + ApplicableTo_RolesCSV + ",";

                            // Matches the role ID held on Users against the list; like the module
                            // test, a match sets 1 and lets the row go on to the employee filters.
                            if (ValueConverter.Int(drRight[StringTable.ResolveString(143184438)]) == 0 && ApplicableTo_RolesCSV.Contains("," + Users.UserRoleID + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight[StringTable.ResolveString(143184438)]) == 0 && !ApplicableTo_RolesCSV.Contains("," + Users.UserRoleID + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }

                            if (ValueConverter.Int(drRight[StringTable.ResolveString(143184438)]) == 1 && ApplicableTo_RolesCSV.Contains("," + Users.UserRoleID + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }

                        }



                        // Category, department, branch and grade each follow one pattern: flag 0
                        // and a match sets 1 and continues down, flag 0 and no match denies, and
                        // flag 1 and a match denies.
                        if (ApplicableTo_CategoryCSV != string.Empty && drEmp != null)

                        {

                            ApplicableTo_CategoryCSV = "," + ApplicableTo_CategoryCSV + ",";



                            if (ValueConverter.Int(drRight["Exclude_Category"]) == 0 && ApplicableTo_CategoryCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Category_ID"]) + ","))

                            {
                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Category"]) == 0 && !ApplicableTo_CategoryCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Category_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Category"]) == 1 && ApplicableTo_CategoryCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Category_ID"]) + ","))
                            {
                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        if (ApplicableTo_DepartmentCSV != string.Empty && drEmp != null)

                        {

                            ApplicableTo_DepartmentCSV = "," + ApplicableTo_DepartmentCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Department"]) == 0 && ApplicableTo_DepartmentCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Department_ID"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Department"]) == 0 && !ApplicableTo_DepartmentCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Department_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Department"]) == 1 && ApplicableTo_DepartmentCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Department_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        // Branch is matched against the employee's Grand_Parent_Department_Id, not
                        // a separate branch column.
                        if (ApplicableTo_BranchCSV != string.Empty && drEmp != null)

                        {

                            ApplicableTo_BranchCSV = "," + ApplicableTo_BranchCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Branch"]) == 0 && ApplicableTo_BranchCSV.Contains("," + ValueConverter.Int(drEmp["Grand_Parent_Department_Id"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Branch"]) == 0 && !ApplicableTo_BranchCSV.Contains("," + ValueConverter.Int(drEmp["Grand_Parent_Department_Id"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Branch"]) == 1 && ApplicableTo_BranchCSV.Contains("," + ValueConverter.Int(drEmp["Grand_Parent_Department_Id"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        if (ApplicableTo_GradeCSV != string.Empty && drEmp != null)

                        {

                            ApplicableTo_GradeCSV = "," + ApplicableTo_GradeCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Grade"]) == 0 && ApplicableTo_GradeCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Grade_ID"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Grade"]) == 0 && !ApplicableTo_GradeCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Grade_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Grade"]) == 1 && ApplicableTo_GradeCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Grade_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }

                        }



                        // An Excluding list refuses the employees it lists. With its Exclude_* flag at
                        // 0, an employee it does not list is granted, as on an Applicable match.
                        if (Excluding_BranchCSV != string.Empty && drEmp != null)

                        {

                            Excluding_BranchCSV = "," + Excluding_BranchCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Branch"]) == 0 && !Excluding_BranchCSV.Contains("," + ValueConverter.Int(drEmp["Grand_Parent_Department_Id"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Branch"]) == 0 && Excluding_BranchCSV.Contains("," + ValueConverter.Int(drEmp["Grand_Parent_Department_Id"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            // With Exclude_Branch 1, only a listed branch refuses the row; an
                            // unlisted one leaves Checked unchanged, so the Excluding list by
                            // itself grants nothing.
                            if (ValueConverter.Int(drRight["Exclude_Branch"]) == 1 && Excluding_BranchCSV.Contains("," + ValueConverter.Int(drEmp["Grand_Parent_Department_Id"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        if (Excluding_CategoryCSV != string.Empty && drEmp != null)

                        {

                            Excluding_CategoryCSV = "," + Excluding_CategoryCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Category"]) == 0 && !Excluding_CategoryCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Category_ID"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Category"]) == 0 && Excluding_CategoryCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Category_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Category"]) == 1 && Excluding_CategoryCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Category_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        if (Excluding_DepartmentCSV != string.Empty && drEmp != null)

                        {

                            Excluding_DepartmentCSV = "," + Excluding_DepartmentCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Department"]) == 0 && !Excluding_DepartmentCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Department_ID"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Department"]) == 0 && Excluding_DepartmentCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Department_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Department"]) == 1 && Excluding_DepartmentCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Department_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        if (Excluding_GradeCSV != string.Empty && drEmp != null)

                        {

                            Excluding_GradeCSV = "," + Excluding_GradeCSV + ",";

                            if (ValueConverter.Int(drRight["Exclude_Grade"]) == 0 && !Excluding_GradeCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Grade_ID"]) + ","))

                            {

                                drRight["Checked"] = 1;

                            }

                            else if (ValueConverter.Int(drRight["Exclude_Grade"]) == 0 && Excluding_GradeCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Grade_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                            if (ValueConverter.Int(drRight["Exclude_Grade"]) == 1 && Excluding_GradeCSV.Contains("," + ValueConverter.Int(drEmp["Employee_Grade_ID"]) + ","))

                            {

                                drRight["Checked"] = 0;

                                continue;

                            }



                        }



                        // In generic mode any row that reaches here is granted, even if no list
                        // matched; in NotApplicableIfNoData mode it keeps 1 only if some
                        // Applicable or Excluding test set it.
                        if (behaviour == CheckBehaviour.AppllicableIfNoData) // if the chk is generic

                        {

                            drRight["Checked"] = 1;

                        }



                        // Records a grant so later rows with the same Employee_ID copy 1; a
                        // refusal needs no write because 0 was recorded before the filters ran.
                        if (ValueConverter.Bool(drRight["Checked"]))

                        {

                            htUpdatedRightsTemp[ValueConverter.Str(drRight["Employee_ID"])] = 1;

                        }



                    }





                }//end of else  SINGLE EMP BLOCK



            }//end of Loop

        }



        /// <summary>
        /// Evaluates the rights table once for each employee row and reads back only the first
        /// rights row's flag. dtRights must have at least one row, and each employee row needs a
        /// Checked column.
        /// </summary>
        public static void CheckApplicability_ByRightsFid_ForFullEmployeeTable(DataTable dtRights, DataTable dtEmployee, CheckBehaviour behaviour)

        {

            for (int i = 0; i < dtEmployee.Rows.Count; i++)

            {

                DataRow drEmp = dtEmployee.Rows[i];

                // Cleared before each run because in NotApplicableIfNoData mode a row can be
                // skipped untouched, and it would then keep the previous employee's result.
                dtRights.Rows[0]["Checked"] = 0;

                ApplicabilityCheckMethod(dtRights, drEmp, behaviour);

                // Employees who fail are not set to 0, so their Checked keeps whatever value the
                // caller gave it.
                if (ValueConverter.Int(dtRights.Rows[0]["Checked"]) != 0)

                {

                    drEmp["Checked"] = 1;

                }



            }



        }



        /// <summary>
        /// Passes the chosen behaviour straight through; drEmp may be null, and then only the user,
        /// module and role lists are tested.
        /// </summary>
        public static void CheckApplicability(DataTable dtRights, System.Data.DataRow drEmp, CheckBehaviour behaviour)

        {

            ApplicabilityCheckMethod(dtRights, drEmp, behaviour);

        }



        /// <summary>
        /// Uses the generic AppllicableIfNoData behaviour, so a rights row that no filter refuses
        /// ends up granted.
        /// </summary>
        public static void CheckApplicability(DataTable dtRights, DataRow drEmp)

        {

            ApplicabilityCheckMethod(dtRights, drEmp, CheckBehaviour.AppllicableIfNoData);

        }



        /// <summary>
        /// Matches each rights row against dtApplicable by location, and sometimes grade, instead
        /// of the CSV lists. It sets Checked to 1 or 0 per row, but leaves rows that fail the
        /// entity condition untouched.
        /// </summary>
        public static void CheckApplicability(DataTable dtRights, DataTable dtApplicable, string FilterColumn, DataRow drEmp)

        {

            // The employee's location and grade are read once and reused for every rights row.
            int empLocationID = ValueConverter.Int(drEmp["Employee_Location_ID"]);

            int empGradeID = ValueConverter.Int(drEmp["Employee_Grade_ID"]);

            int chk = 0;



            // Carries only the employee ID to the entity lookup below.
            HybridDictionary dict = new HybridDictionary();

            dict["Employee_ID"] = ValueConverter.Int(drEmp["Employee_ID"]);



            DataTable dtEntities = new DataTable();

            // Entity values are loaded only when the rights table has the column named by
            // StringTable, and then once for all rows.
            if (dtRights.Columns.Contains(StringTable.ResolveString(143295259)))

            {

                dtEntities = EntityConditionForLeavePolicy.GetEntityValuesForEmps(dict);



            }



            for (int i = 0; i < dtRights.Rows.Count; i++)

            {

                if (dtRights.Columns.Contains(StringTable.ResolveString(143295259)))
                {
                    // A row that fails its entity condition is skipped before chk is reset, so its
                    // Checked value is not written by this call.
                    bool validEntityCondition = EntityConditionForLeavePolicy.CheckEntityConditions(dtRights.Rows[i], drEmp, dtEntities);
                    if (!validEntityCondition)
                    {
                        continue;
                    }
                }

                // FilterColumn names the key prefix: with FilterColumn "Rule", a row with Rule_ID
                // 12 filters dtApplicable to "Rule_ID=12".
                int id = ValueConverter.Int(dtRights.Rows[i][FilterColumn + "_ID"]);

                chk = 0;

                // Sets the filter on the shared DefaultView, so after the loop dtApplicable's
                // default view stays filtered to the last row's ID.
                dtApplicable.DefaultView.RowFilter = FilterColumn + "_ID=" + id;



                // With Exclude_IDs 1 a location match alone sets chk to 1; otherwise a single
                // filtered row must match both grade and location.
                if (ValueConverter.Int(dtRights.Rows[i]["Exclude_IDs"]) == 1)// if search excluded ids

                {

                    for (int j = 0; j < dtApplicable.DefaultView.Count; j++)

                    {

                        if (ValueConverter.Int(dtApplicable.DefaultView[j]["Location_ID"]) == empLocationID)

                        {

                            chk = 1;

                            break;

                        }

                    }

                }

                else

                {

                    for (int j = 0; j < dtApplicable.DefaultView.Count; j++)

                    {

                        if (ValueConverter.Int(dtApplicable.DefaultView[j]["Grade_ID"]) == empGradeID && ValueConverter.Int(dtApplicable.DefaultView[j]["Location_ID"]) == empLocationID)

                        {

                            chk = 1;

                            break;

                        }

                    }

                }



                // chk was reset to 0 for this row, so a row with no matching filtered entry is
                // written as 0.
                dtRights.Rows[i]["Checked"] = chk;







            }





        }



        /// <summary>
        /// Flags EmployeeList rows in ds and copies manager appraisal values onto them, changing ds
        /// in place and returning the same object. dtRights must not already have a Checked column,
        /// because Add throws on a duplicate name.
        /// </summary>
        public static DataSet GetPMSRightsId(DataSet ds, DataTable dtRights, DataTable dtManagerRights, bool IsGoalSheet)

        {

            // EmployeeList rows must carry Employee_ID, EmpGroupID, Checked and the three
            // appraisal columns written below.
            DataTable dtBeans = ds.Tables["EmployeeList"];



            dtRights.Columns.Add("Checked", typeof(int));



            Dictionary<int, string> dictionary = new Dictionary<int, string>();

            for (int j = 0; j < dtBeans.Rows.Count; j++)

            {

                if (!IsGoalSheet)

                {

                    // On a non-goal sheet, employees with no group (EmpGroupID zero or less) are
                    // flagged at once without running the rights check.
                    if (ValueConverter.Int(dtBeans.Rows[j]["EmpGroupID"]) <= 0)

                    {

                        dtBeans.Rows[j]["Checked"] = 1;

                        continue;

                    }

                    else

                    {

                        string filter = string.Empty;

                        if (dictionary.ContainsKey(ValueConverter.Int(dtBeans.Rows[j]["Employee_ID"])))

                        {

                            filter = dictionary[ValueConverter.Int(dtBeans.Rows[j]["Employee_ID"])];

                        }

                        else

                        {

                            // Runs the generic check for this employee; in dtRights, Employee_ID
                            // holds the values compared with EmpGroupID below.
                            Security.CheckApplicability(dtRights, dtBeans.Rows[j]);



                            for (int k = 0; k < dtRights.Rows.Count; k++)

                            {

                                if (ValueConverter.Bool(dtRights.Rows[k]["Checked"]))

                                {

                                    // Builds a comma-wrapped list: granted rows 4 and 9 give
                                    // ",4,,9,", and an EmpGroupID of 9 then matches ",9,".
                                    filter += "," + ValueConverter.Int(dtRights.Rows[k]["Employee_ID"]) + ",";

                                    // Clears each flag after reading it, so this employee's grants
                                    // are not left in dtRights when the next employee is checked.
                                    dtRights.Rows[k]["Checked"] = 0;

                                }

                            }



                        }



                        // Employees whose group is not in the list keep their existing Checked
                        // value.
                        if (filter.Contains("," + ValueConverter.Int(dtBeans.Rows[j]["EmpGroupID"]) + ","))

                        {

                            dtBeans.Rows[j]["Checked"] = 1;

                        }





                    }

                }

                else

                {

                    // On a goal sheet every employee row is flagged and the rights table is never
                    // consulted.
                    dtBeans.Rows[j]["Checked"] = 1;

                }





            }



            for (int j = 0; j < dtBeans.Rows.Count; j++)

            {

                // Looks up manager rights by the pair of employee ID and group ID; only the first
                // matching row is copied, and rows with no match are left as they are.
                DataRow[] dataRows = dtManagerRights.Select("Employee_ID=" + ValueConverter.Int(dtBeans.Rows[j]["Employee_ID"]) + " and EmpGroupID=" + ValueConverter.Int(dtBeans.Rows[j]["EmpGroupID"]));

                if (dataRows.Length > 0)

                {

                    dtBeans.Rows[j]["AchievedKPAWeightage"] = ValueConverter.Dbl(dataRows[0]["AchievedKPAWeightage"]);

                    dtBeans.Rows[j]["AppraisalRemarks"] = ValueConverter.Str(dataRows[0]["AppraisalRemarks"]);

                    dtBeans.Rows[j]["AchievedKPIWeightage"] = ValueConverter.Dbl(dataRows[0]["AchievedKPIWeightage"]);

                }



            }



            return ds;

        }



        /// <summary>
        /// Returns the Module_ID values of the rights rows granted to empID for the given module
        /// name as a comma list, or an empty string when no employee row comes back.
        /// </summary>
        public static string GetCSVRightsID(string rightsType, int empID)

        {

            string str = string.Empty;

            // The DAO is created by name through ObjectFactory and runs the stored procedure named
            // in the dictionary.
            IDao dao = (IDao)ObjectFactory.CreateObject("DaoSQLDB");

            HybridDictionary dict = new HybridDictionary();

            dict["ProcedureName"] = "OrgInformation_Select";

            dict["Module_Name"] = rightsType;

            dict["Employee_ID"] = empID;

            string tableName;

            DataSet ds = dao.SelectDataSet(dict, out tableName);

            // Table 0 is taken as the rights list and the first row of table 1 as the employee;
            // table 1 must exist whenever ds is not null.
            if (ds != null && ds.Tables[1].Rows.Count > 0)

            {

                // Uses the generic behaviour, so rights rows that no filter refuses count as
                // granted.
                Security.CheckApplicability(ds.Tables[0], ds.Tables[1].Rows[0]);

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)

                {

                    if (ValueConverter.Bool(ds.Tables[0].Rows[i]["Checked"]))

                    {

                        // Module IDs 3 and 8 build "3,8,", and the trim below turns it into "3,8".
                        str += ValueConverter.Int(ds.Tables[0].Rows[i]["Module_ID"]) + ",";

                    }

                }

            }

            // Trims commas and spaces from both ends, so an empty result stays an empty string.
            return str.Trim(new char[2] { ' ', ',' });

        }



        /// <summary>
        /// Works like GetCSVRightsID with the reports procedure, but returns the Module_IDs of rows
        /// that are not granted.
        /// </summary>
        public static string GetCSVRightsID_Reports(string rightsType, int empID)

        {

            string temp = string.Empty;

            IDao dao = (IDao)ObjectFactory.CreateObject("DaoSQLDB");

            HybridDictionary dict = new HybridDictionary();

            dict["ProcedureName"] = "OrgInformation_Reports_Select";

            dict["Module_Name"] = rightsType;

            dict["Employee_ID"] = empID;



            string tableName;



            DataSet ds = dao.SelectDataSet(dict, out tableName);



            // Goes ahead when rights rows exist even if no employee row came back; drEmp then
            // stays null and only the user, module and role lists are tested.
            if (ds != null && ds.Tables[0].Rows.Count > 0)

            {

                DataRow drEmp = null;

                if (ds.Tables[1].Rows.Count > 0)

                {

                    drEmp = ds.Tables[1].Rows[0];

                }

                // NotApplicableIfNoData means a row is granted only by a positive match, so rows
                // with no deciding data end up in the returned list.
                Security.CheckApplicability(ds.Tables[0], drEmp, CheckBehaviour.NotApplicableIfNoData);



                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)

                {

                    // Collects rows whose Checked is false, so the result lists the modules to
                    // withhold: unchecked IDs 2 and 7 give "2,7".
                    if (!ValueConverter.Bool(ds.Tables[0].Rows[i]["Checked"]))// for reversal

                    {

                        temp += ValueConverter.Int(ds.Tables[0].Rows[i]["Module_ID"]) + ",";

                    }

                }

            }



            return temp.Trim(new char[2] { ' ', ',' });

        }



        #endregion



        #endregion



    }



}
