/*
 * Reads and changes employee qualification data. Each call passes a HybridDictionary whose "state"
 * entry picks the branch. SelectData and SelectDataSet build SQL text by joining fixed fragments,
 * request values and the current user's company, user and group values, then run it on the shared
 * MSDataTier instance. UpdateData and DeleteData build no SQL: they run the text the caller put
 * under "SQLString", unless "puRowStatus" is 1. InsertData does nothing and returns zero.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// DAO: EmployeeHRQualification
    /// </summary>
    public class EmployeeHRQualification : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object; every select, update and delete in this class
        /// runs through it.
        /// </summary>
        MSDataTier DataTier = new MSDataTier();

        public EmployeeHRQualification()
        {
        }

        /// <summary>
        /// A non-dictionary argument returns null. A state that matches no branch leaves Qry empty,
        /// and it is still passed to ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string Err)
        {
            Err = string.Empty;
            string Qry = string.Empty;

            if ((obj is HybridDictionary))
            {
                HybridDictionary Parameters = (HybridDictionary)obj;
                string lookupQry;

                // The "initial" state reads every qualification row of one employee. All three
                // joins (title setting, academic subject, country) are left joins, so rows without
                // a match still appear with null names. The title join is narrowed by the user's
                // company and a fixed parameter id.
                if (ValueConverter.Str(Parameters["state"]) == "initial")
                {
                    Qry = @"SELECT A.[ID], A.EmpQCentraIId, B.Title, A.QualificationLevel, A.QualificationLevelDesc, A.Rank, A.IsPassed, A.GPA, A.GPAScale, A.ResultDesc,
                            A.Score1, A.SubjectId, D.AcademicSubName, A.Board, A.InstituteName, A.CountryId, C.Name, A.ComingYear, A.PassingYear, A.PassingDuration, 
                            A.[Schedule], A.DurationType, A.OtherDetails, A.Achievements, A.IsAdmitCard, A.IsCertificate, A.ExpStartDate, A.ExpEndDate, A.CompanyName, 
                            A.CompanyWebUrl, A.Designation, A.Department, A.FunctionalResponsibilities, A.LocationAdd, A.IsMultimedia, A.MultimediaPath, 
                            A.IsVisibleToAll, A.RowStatus, A.CreateBy, A.CreateDate, A.LastUpdateBy, A.LastUpdateDate 
                            FROM HRM_Emp_Qualification_Centra A LEFT JOIN EasyPayAdmin.dbo.SettingSIITQualification B ON A.QualificationLevel=B.Value 
                            AND B.CompanyID=" + Users.CompanyID + " AND B.ParameterId=10000049 LEFT JOIN [HRM_ACADEMIC_SUBJECTS] D ON A.[SubjectId]=D.[AcademicSubID] LEFT JOIN CountryAdmin.dbo.Country C ON A.CountryId=C.CUntryId WHERE A.[EmpQCentraIId] = " + ValueConverter.Int(Parameters["EmpId"]);

                    // Only the exact string "True" triggers this. The query built above is then
                    // thrown away and replaced by one built from resolved fragments that embed the
                    // employee id, user id, company id and the current time.
                    if (ValueConverter.Str(Parameters["Search"]) == "True")
                    {
                        Qry = StringTable.ResolveString(144675480) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144674898) + Users.CompanyID + StringTable.ResolveString(144286589) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(143290360);

                        Qry += StringTable.ResolveString(144678743) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144626785) + Users.UserID + StringTable.ResolveString(144626755) + Users.UserID + StringTable.ResolveString(144678170) + Users.CompanyID;

                        Qry += StringTable.ResolveString(144677888) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144289026) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144625793) + Users.UserID + StringTable.ResolveString(144629613) + Users.UserID + StringTable.ResolveString(144629519) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(Parameters["state"]) == StringTable.ResolveString(144677583))
                {
                    // A nested flag inside this state chooses between a single query and a query
                    // plus a lookup. Both use the same integer parameter.
                    if (ValueConverter.Str(Parameters[StringTable.ResolveString(144301734)]) == StringTable.ResolveString(143279281))
                    {
                        Qry = StringTable.ResolveString(144677543) + ValueConverter.Int(Parameters[StringTable.ResolveString(144677336)]);
                    }
                    else
                    {
                        Qry = StringTable.ResolveString(144677306) + ValueConverter.Int(Parameters[StringTable.ResolveString(144677336)]);

                        // The lookup uses the same integer parameter as the main query, wrapped in
                        // two resolved fragments.
                        lookupQry = StringTable.ResolveString(144467836) + ValueConverter.Int(Parameters[StringTable.ResolveString(144677336)]) + StringTable.ResolveString(143290113);

                        // The lookup table is written back into the caller's dictionary, so the
                        // caller gets a second table through Parameters besides the returned one.
                        // Err set here is replaced by the final ExecuteDataTable call below.
                        Parameters[StringTable.ResolveString(144300916)] = DataTier.ExecuteDataTable(lookupQry, out Err);
                    }
                }
                else if (ValueConverter.Str(Parameters["state"]) == StringTable.ResolveString(143377370))
                {
                    Qry = StringTable.ResolveString(144467914) + Users.UserID + StringTable.ResolveString(144300938) + Users.UserID + StringTable.ResolveString(143332002);
                }
                else if (ValueConverter.Str(Parameters["state"]) == StringTable.ResolveString(144300584))
                {
                    // In this state the SQL text comes straight from a caller-supplied dictionary
                    // entry and is run unchanged.
                    Qry = ValueConverter.Str(Parameters[StringTable.ResolveString(143227048)]);
                }
                else if (ValueConverter.Str(Parameters["state"]) == StringTable.ResolveString(144467481))
                {
                    // This state builds its query in pieces: a fixed head, then a company filter,
                    // then an optional filter, then a tail built from two more integer parameters.
                    Qry = StringTable.ResolveString(143228316);

                    Qry += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                    // The optional filter is added only when its key exists and its value converts
                    // to more than zero. An absent key, zero or a negative value skips it.
                    if (Parameters.Contains(StringTable.ResolveString(143225897)) && ValueConverter.Int(Parameters[StringTable.ResolveString(143225897)]) > 0)
                    {
                        Qry += StringTable.ResolveString(143246078) + ValueConverter.Int(Parameters[StringTable.ResolveString(143225897)]) + StringTable.ResolveString(143331888);
                    }

                    Qry += StringTable.ResolveString(144467699) + ValueConverter.Int(Parameters[StringTable.ResolveString(143254422)]) + StringTable.ResolveString(144467294) + ValueConverter.Int(Parameters[StringTable.ResolveString(143254422)]) + StringTable.ResolveString(144652535) + ValueConverter.Int(Parameters[StringTable.ResolveString(143543671)]) + StringTable.ResolveString(144467070);
                }

                // Every branch that built a query ends at this single call, which also sets Err.
                return DataTier.ExecuteDataTable(Qry, out Err);
            }

            return null;
        }

        /// <summary>
        /// Only the "initial" state builds SQL. Any other state passes an empty Qry to
        /// ExecuteDataSet, and a non-dictionary argument returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string Err)
        {
            Err = string.Empty;
            string Qry = string.Empty;

            if ((obj is HybridDictionary))
            {
                HybridDictionary Parameters = (HybridDictionary)obj;

                if (ValueConverter.Str(Parameters["state"]) == "initial")
                {
                    // totalForDropping starts as the integer form of "Mandatory" and is forced to
                    // 0 when "Search" is exactly "False". It is then inlined into several
                    // fragments. Example: Mandatory=1 with Search="False" gives 0; Search="True"
                    // keeps 1.
                    int totalForDropping = ValueConverter.Int(Parameters["Mandatory"]);

                    if (ValueConverter.Str(Parameters["Search"]) == "False")
                    {
                        totalForDropping = 0;
                    }

                    string dateFilter, groupFilter;

                    // "Mandatory" is read here as a boolean, not an integer. When false, the query
                    // repeats the head and company filter of SelectData's last branch. It adds up
                    // to two optional filters, each only for a positive value, and ends with the
                    // employee id.
                    if (!ValueConverter.Bool(Parameters["Mandatory"]))
                    {
                        Qry = StringTable.ResolveString(143228316);

                        Qry += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);

                        if (Parameters.Contains(StringTable.ResolveString(143225897)) && ValueConverter.Int(Parameters[StringTable.ResolveString(143225897)]) > 0)
                        {
                            Qry += StringTable.ResolveString(143246078) + ValueConverter.Int(Parameters[StringTable.ResolveString(143225897)]) + StringTable.ResolveString(143331888);
                        }

                        if (Parameters.Contains(StringTable.ResolveString(143289972)) && ValueConverter.Int(Parameters[StringTable.ResolveString(143289972)]) > 0)
                        {
                            Qry += StringTable.ResolveString(143247473) + ValueConverter.Int(Parameters[StringTable.ResolveString(143289972)]) + StringTable.ResolveString(143331888);
                        }

                        Qry += StringTable.ResolveString(144467130) + ValueConverter.Int(Parameters["EmpId"]);
                    }
                    else if (ValueConverter.Bool(Parameters[StringTable.ResolveString(144287259)]))
                    {
                        // This branch runs when Mandatory is true and the resolved flag is also
                        // true. It appends many fragments mixing employee id, user id, company id,
                        // totalForDropping and the current time in a resolved format.
                        Qry = StringTable.ResolveString(144466679) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144466005) + Users.CompanyID + StringTable.ResolveString(144286589) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(143290360);

                        Qry += StringTable.ResolveString(144469833) + totalForDropping + StringTable.ResolveString(144469424) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144626785) + Users.UserID + StringTable.ResolveString(144626755) + Users.UserID + StringTable.ResolveString(144678170) + Users.CompanyID;

                        Qry += StringTable.ResolveString(144469111) + totalForDropping + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144289026) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144625793) + Users.UserID + StringTable.ResolveString(144629613) + Users.UserID + StringTable.ResolveString(144629519) + Users.CompanyID;

                        // dateFilter is built once and inserted into three later fragments, so
                        // those three share one timestamp and company. QueryConstants.sqlPlus and
                        // condPlus are spliced in as given.
                        dateFilter = StringTable.ResolveString(144288823) + QueryConstants.sqlPlus + StringTable.ResolveString(144288790) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144629638) + Users.CompanyID + QueryConstants.condPlus + StringTable.ResolveString(143288242);

                        Qry += StringTable.ResolveString(144468728) + dateFilter + StringTable.ResolveString(144628982) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144674898) + Users.CompanyID + StringTable.ResolveString(143290360);

                        Qry += StringTable.ResolveString(144467978) + totalForDropping + StringTable.ResolveString(144626785) + Users.UserID + StringTable.ResolveString(144471356) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144471079) + Users.CompanyID + StringTable.ResolveString(144471282) + dateFilter + StringTable.ResolveString(143290360);

                        Qry += StringTable.ResolveString(144471219) + totalForDropping + StringTable.ResolveString(144625793) + Users.UserID + StringTable.ResolveString(144614100) + ValueConverter.Int(Parameters["EmpId"]) + StringTable.ResolveString(144613758) + Users.CompanyID + StringTable.ResolveString(144613878) + dateFilter + StringTable.ResolveString(144642706);
                    }
                    else
                    {
                        // Otherwise groupFilter wraps the user's company group. The two parts
                        // built here are keyed by user id and group; neither uses EmpId.
                        groupFilter = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);

                        Qry = StringTable.ResolveString(144470467) + totalForDropping + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144293652) + Users.UserID + StringTable.ResolveString(144474003) + groupFilter + StringTable.ResolveString(144617208);

                        Qry += StringTable.ResolveString(144473680) + totalForDropping + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(144616280) + Users.UserID + StringTable.ResolveString(144616250) + groupFilter + StringTable.ResolveString(144616217);
                    }
                }

                return DataTier.ExecuteDataSet(Qry, out Err);
            }

            return null;
        }

        /// <summary>
        /// Ignores obj and always returns 0 with an empty Err.
        /// </summary>
        int IDao.InsertData(object obj, out string Err)
        {
            Err = string.Empty;
            int res = 0;

            return res;
        }

        /// <summary>
        /// Four states are accepted. "update" must match exactly; "delete" and the two resolved
        /// values are compared against the lowercased state. The DAO adds nothing to the caller's
        /// "SQLString".
        /// </summary>
        int IDao.UpdateData(object obj, out string Err)
        {
            Err = string.Empty;
            int res = 0;

            if ((obj is HybridDictionary))
            {
                HybridDictionary Parameters = (HybridDictionary)obj;

                if ((ValueConverter.Str(Parameters["state"]) == "update") || (ValueConverter.Str(Parameters["state"]).ToLower() == "delete") || (ValueConverter.Str(Parameters["state"]).ToLower() == StringTable.ResolveString(144616079)) || (ValueConverter.Str(Parameters["state"]).ToLower() == StringTable.ResolveString(143225781).ToLower()))
                {
                    // puRowStatus of 1 skips execution and returns 0. That is the same result as
                    // an unmatched state, with Err left empty.
                    if (ValueConverter.Int(Parameters["puRowStatus"]) == 1) { return 0; }

                    // Returns the count reported by UpdateDB; Err carries its error text.
                    res = DataTier.UpdateDB(ValueConverter.Str(Parameters["SQLString"]), out Err);
                }
            }

            return res;
        }

        int IDao.DeleteData(object obj, out string Err)
        {
            Err = string.Empty;
            int res = 0;

            if ((obj is HybridDictionary))
            {
                HybridDictionary Parameters = (HybridDictionary)obj;

                // Unlike UpdateData, the "delete" test here is case-sensitive. The puRowStatus
                // guard and the caller-supplied SQLString work the same way.
                if ((ValueConverter.Str(Parameters["state"]) == "delete") || (ValueConverter.Str(Parameters["state"]) == StringTable.ResolveString(144473299)))
                {
                    if (ValueConverter.Int(Parameters["puRowStatus"]) == 1) { return 0; }

                    res = DataTier.UpdateDB(ValueConverter.Str(Parameters["SQLString"]), out Err);
                }
            }

            return res;
        }
    }
}
