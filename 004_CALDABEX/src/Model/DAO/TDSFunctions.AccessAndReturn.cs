/*
 * Decides whether the current user may act on a given employee, caches a TDS query result in
 * session, and reshapes TDS DataSets into the tables a return and its salary annexure need.
 * checkIfAllowed asks the HR database when QueryConstants.condPlus holds an extra condition.
 * Otherwise it falls back to rules on the user's module, role and own employee ID.
 * ManipulateSalaryDetails builds one wide row per employee, with a pair of amount columns per
 * salary head, and drops rows according to flags in Hash. ManipulateFinalData numbers employees,
 * sorts and filters the tax rows, and appends a salary-details table passed in. ClearSesssion and
 * TDSInvestmentStore work through session entries that other code reads under the same keys.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay;
using EasyPay.Utils;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;

namespace CALDABEX.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Removes the session entry whose key is the string stored in Hash under TDSSessionValue.
        /// M_Print.Load reads its settings hash from session under a key taken the same way, so
        /// after this call that lookup finds null.
        /// </summary>
        public static void ClearSesssion(HybridDictionary Hash)
        {
            HttpContext.Current.Session.Remove(Conversion.Str(Hash[TDSConstants.TDSSessionValue]));
        }
        /// <summary>
        /// Returns whether the logged-in user may act on the employee whose PayCode is empID. With
        /// a non-empty condPlus the answer comes from the database; otherwise it comes from module
        /// and role rules, and any case not matched below ends at the final return false.
        /// </summary>
        public static bool checkIfAllowed(object empID)
        {
            String CondPlus = QueryConstants.condPlus.Trim();
            // Subquery giving the LoginCompany values of Users rows for the current CompanyID. The
            // untrimmed condPlus is appended to it below, so that text must be a valid
            // continuation of this WHERE clause.
            String CC_Where = "SELECT LoginCompany 'CC_Where' FROM [Users] WHERE CompanyID=" + Users.CompanyID + "";
            String empRights = string.Empty;
            if (CondPlus.Length > 0)
            {
                // Looks for the employee's Comp_PayCode row whose PCNEntityID falls in that
                // company set; sqlPlus is placed between the table name and WHERE.
                empRights = "SELECT PCNEntityID 'CC_Where' FROM Comp_PayCode " + QueryConstants.sqlPlus + " WHERE PayCode=" + Conversion.Int(empID) + " AND PCNEntityID IN (" + CC_Where + QueryConstants.condPlus + ")";
                IDao dao = (IDao)ObjectFactory.CreateObject(DataBases.HR);
                HybridDictionary hash = new HybridDictionary();
                hash[QueryConstants.ManipulationType] = ManipulationType.Select;
                hash[QueryConstants.SQLQuery] = empRights;
                string ExcMessage;
                DataTable dT = dao.SelectData(hash,out ExcMessage);
                // Any matching row grants access; an empty result denies it.
                if (dT.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // For ESS, WorkForce and EasyPrintManager, EasyPrintManager users and roles B, E
                // and F are allowed outright. Other roles are allowed only when
                // Users.SQLQueryRights is empty; otherwise they fall through to false.
                if (Users.ModuleName == ApplicationModules.ESS || Users.ModuleName == ApplicationModules.WorkForce || Users.ModuleName == ApplicationModules.EasyPrintManager)
                {
                    if (Users.ModuleName != ApplicationModules.EasyPrintManager && Users.UserRoleCode != "B" && Users.UserRoleCode != "E" && Users.UserRoleCode != "F") //To Allow the Logged In HR(Backoffice) To Call SelfDeclarationForm
                    {
                        if (Users.SQLQueryRights.Length == 0)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (Users.ModuleName == ApplicationModules.ESSManager)
                {
                    // Under the ESSManager module every path ends at false: roles B and E return
                    // it here, and other roles fall through to the final return.
                    if (Users.UserRoleCode == "B" || Users.UserRoleCode == "E")
                    {
                        return false;
                    }
                }
                else if (Users.ESSManager)
                {
                    // Reached only when the module is none of those above. With the ESSManager
                    // flag set, roles B and E may act only on their own employee ID, and other
                    // roles get false. This branch is tested before AttOnLine, so an AttOnLine
                    // user with the flag set is handled here.
                    if (Users.UserRoleCode == "B" || Users.UserRoleCode == "E")
                    {
                        return Users.LoginEmployeeId == Conversion.Int(empID);
                    }
                }
                else if (Users.ModuleName == ApplicationModules.AttOnLine)
                {
                    // AttOnLine users may act only on themselves: the result is whether empID
                    // converts to the login employee ID.
                    return Users.LoginEmployeeId == Conversion.Int(empID);
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Caches one investment DataTable per session under a fixed session key.
    /// </summary>
    public  class TDSInvestmentStore
    {
        public TDSInvestmentStore() { }
        /// <summary>
        /// Returns the table already in session if one is present; otherwise it runs the query in
        /// hash and stores the result. Once a table is stored, later calls return it whatever hash
        /// now holds, until the session entry is removed or replaced.
        /// </summary>
        public static DataTable GetDataStore(HybridDictionary hash)
        {
            if (HttpContext.Current.Session["TDSInvestmentDataSet2021"] != null)
            {
                return (DataTable)HttpContext.Current.Session["TDSInvestmentDataSet2021"];
            }
            else
            {
                return GetData(hash);
            }
        }

        /// <summary>
        /// Runs hash as a select against the TDS database and stores the result in session before
        /// returning it. The result is stored whatever ExcMessage holds. A null result leaves the
        /// session check failing, so GetDataStore runs the query again on the next call.
        /// </summary>
        private static DataTable GetData(HybridDictionary hash)
        {
            string ExcMessage;
                IDao dao = (IDao)ObjectFactory.CreateObject(DataBases.TDS);
            DataTable dt = dao.SelectData(hash, out ExcMessage);
            HttpContext.Current.Session["TDSInvestmentDataSet2021"] = dt;
            return dt;
        }
    }

    /// <summary>
    /// Reshapes TDS DataSets into the employee, salary and TAN-setting tables of a return; the
    /// nested structs hold the column names used for challan and deductee rows.
    /// </summary>
    public class TDSReturn
    {
        public TDSReturn()
        {
        }

        /// <summary>
        /// Requires ds to hold dtEmp, dtEmpTax and dtEmpChalan, with CurrentEmpID, Seq, SrNo,
        /// IsTotal and PAN columns in dtEmpTax. When dtEmp is empty it returns false and leaves ds
        /// untouched. Otherwise it replaces dtEmpTax with a filtered, sorted copy named dtEmployee,
        /// adds dtSalaryDetails if that table has columns, renames and accepts the DataSet, and
        /// returns true.
        /// </summary>
        public static bool ManipulateFinalData(ref DataSet ds, DataTable dtSalaryDetails)
        {
            // Local map from sequential employee number to PayCode; later code uses only its row
            // count, to gate the SrNo lookup.
            DataTable dtCurrent = new DataTable();
            dtCurrent.Columns.Add("CurrentEmpID", typeof(int));
            dtCurrent.Columns.Add("PayCode", typeof(int));

            DataTable dtEmp = ds.Tables["dtEmp"];
            if (dtEmp.Rows.Count > 0)
            {
                for (int emp = 0; emp < dtEmp.Rows.Count; emp++)
                {
                    int payCode = Conversion.Int(dtEmp.Rows[emp]["PayCode"]);
                    // Employees are numbered 1, 2, 3 and so on in dtEmp row order; for example,
                    // the third dtEmp row gets CurrentEmpID 3. That number is written to the first
                    // dtEmp row with the same PayCode and to every dtEmpTax row with that PayCode.
                    int currentEmpID = emp + 1;
                    DataRow drCurrent = dtCurrent.NewRow();
                    drCurrent["CurrentEmpID"] = currentEmpID;
                    drCurrent["PayCode"] = payCode;
                    dtCurrent.Rows.Add(drCurrent);
                    ds.Tables["dtEmp"].Select("PayCode=" + payCode)[0]["CurrentEmpID"] = currentEmpID;
                    if (ds.Tables["dtEmpTax"].Select("PayCode=" + payCode).Length > 0)
                    {
                        for (int EmpTax = 0; EmpTax < ds.Tables["dtEmpTax"].Select("PayCode=" + payCode).Length; EmpTax++)
                        {
                            ds.Tables["dtEmpTax"].Select("PayCode=" + payCode)[EmpTax]["CurrentEmpID"] = currentEmpID;
                        }
                    }
                }

                // Sorting by CurrentEmpID then Seq groups each employee's tax rows in dtEmp order.
                // ToTable copies them in that order, so the changes below touch the copy and not
                // ds.Tables["dtEmpTax"].
                ds.Tables["dtEmpTax"].DefaultView.Sort = "CurrentEmpID,Seq";
                DataTable dtEmpTax = ds.Tables["dtEmpTax"].DefaultView.ToTable();

                DataTable dtEmpChalan = ds.Tables["dtEmpChalan"];
                DataView drEmpChalan = dtEmpChalan.DefaultView;
                // Sorted on PayCode so that FindRows can look up an employee's challan rows below.
                drEmpChalan.Sort = "PayCode";

                // Working columns. InvestmentMode ends up in dtEmployee; RemoveRow drives the
                // filter below and also stays in the output table.
                dtEmpTax.Columns.Add("InvestmentMode", typeof(bool));
                dtEmpTax.Columns.Add("RemoveRow", typeof(bool));
                int SrNo = 0;
                
                if (dtEmpTax != null && dtCurrent.Rows.Count > 0)
                {
                    // Takes SrNo from the last Seq 0 row in the sorted copy, which is the one
                    // belonging to the highest CurrentEmpID. If there is no such row, SrNo stays 0
                    // and no row is renumbered.
                    DataRow[] drTempTanRegistration = dtEmpTax.Select("Seq='0'");
                    if (drTempTanRegistration != null && drTempTanRegistration.Length > 0) {
                        SrNo = Conversion.Int(drTempTanRegistration[(drTempTanRegistration.Length) - 1]["SrNo"]);
                    }
                }

                for (int i = 0; i < dtEmpTax.Rows.Count; i++)
                {
                    dtEmpTax.Rows[i]["InvestmentMode"] = false;
                    // Only rows with Seq 999999 and IsTotal 0 receive the shared SrNo, and only
                    // these can be dropped, which happens when checkpan rejects their PAN. For
                    // example, with SrNo 4 found above, every such row gets SrNo 4. All other rows
                    // are kept.
                    if (Conversion.Int(dtEmpTax.Rows[i]["Seq"]) == 999999 && Conversion.Int(dtEmpTax.Rows[i]["IsTotal"]) == 0)
                    {
                        // SrNo numbering separately for two different entities
                        //   - Employee Details(one time)
                        //   - Employee Detail as per Section(Challan Details)
                        if (SrNo > 0) {
                            dtEmpTax.Rows[i]["SrNo"] = SrNo;
                        }
                        dtEmpTax.Rows[i]["RemoveRow"] = !TDSFunctions.checkpan(Conversion.Str(dtEmpTax.Rows[i]["PAN"]));
                    }
                    else
                    {
                        dtEmpTax.Rows[i]["RemoveRow"] = false;
                    }

                    // Rows whose PAN fails checkpan take InvestmentMode from the first dtEmpChalan
                    // row with the same PayCode. Rows whose PAN passes, or that have no challan
                    // row, keep false.
                    if (!TDSFunctions.checkpan(Conversion.Str(dtEmpTax.Rows[i]["PAN"])))
                    {
                        DataRowView [] drrView = drEmpChalan.FindRows(Conversion.Str(dtEmpTax.Rows[i]["PayCode"]));
                        if (drrView.Length > 0)
                        {
                            dtEmpTax.Rows[i]["InvestmentMode"] = Conversion.Bool(drrView[0]["InvestmentMode"]);
                        }
                    }
                }
                // Keeps only rows not marked for removal, copies them out and swaps the copy in
                // under the name dtEmployee. Adding before removing works because the two table
                // names differ.
                dtEmpTax.DefaultView.RowFilter = "RemoveRow=false";
                dtEmpTax = dtEmpTax.DefaultView.ToTable();
                dtEmpTax.TableName = "dtEmployee";
                ds.Tables.Add(dtEmpTax);
                ds.Tables.Remove("dtEmpTax");

                if (dtSalaryDetails.Columns.Count > 0)
                {
                    ds.Tables.Add(dtSalaryDetails);
                }
                // The DataSet name is the TDS schema constant followed by the current assessment
                // year; AcceptChanges then marks every row unchanged.
                ds.DataSetName = TDSConstants.TDSSchema + AppManager.AssessmentYear;
                ds.AcceptChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds into dt one row per dtTDSSalParticulars row, widened with a _1/_2 column pair per
        /// salary head, then drops rows according to the exclusion flags in Hash. Requires ds to
        /// hold dtEmpSalaryHead, dtTDSSalParticulars, dtFormulae and OtherTDSSalParticulars;
        /// dtTdsInformation supplies InvestmentMode. It also changes ds itself: it adds a relation
        /// and six columns and rewrites HeadName in dtFormulae. Always returns true.
        /// </summary>
        public static bool ManipulateSalaryDetails(DataSet ds, ref DataTable dt, HybridDictionary Hash, DataTable dtTdsInformation)
        {
            // Because constraints are created by default, this relation needs unique PayCode
            // values in dtEmpSalaryHead and a parent row for each particulars PayCode. A second
            // call on the same ds throws, because the relation name already exists.
            DataRelation rltn = new DataRelation("rltnSalParticularsEmpSalaryHead", ds.Tables["dtEmpSalaryHead"].Columns["PayCode"], ds.Tables["dtTDSSalParticulars"].Columns["PayCode"]);
            ds.Relations.Add(rltn);
            // Each of the six columns is added to the particulars table with the parent column's
            // name and type. The first is added with an empty expression and the rest with the
            // expression "0". Each add throws if the particulars table already has a column of
            // that name.
            DataColumn col1 = ds.Tables["dtTDSSalParticulars"].ParentRelations["rltnSalParticularsEmpSalaryHead"].ParentTable.Columns["EmpFmlyName"];
            ds.Tables["dtTDSSalParticulars"].Columns.Add(col1.ColumnName, col1.DataType, "");
            DataColumn col2 = ds.Tables["dtTDSSalParticulars"].ParentRelations["rltnSalParticularsEmpSalaryHead"].ParentTable.Columns["EmpFirstName"];
            ds.Tables["dtTDSSalParticulars"].Columns.Add(col2.ColumnName, col2.DataType, "0");
            DataColumn col3 = ds.Tables["dtTDSSalParticulars"].ParentRelations["rltnSalParticularsEmpSalaryHead"].ParentTable.Columns["EmpMidName"];
            ds.Tables["dtTDSSalParticulars"].Columns.Add(col3.ColumnName, col3.DataType, "0");
            DataColumn col4 = ds.Tables["dtTDSSalParticulars"].ParentRelations["rltnSalParticularsEmpSalaryHead"].ParentTable.Columns["PAN"];
            ds.Tables["dtTDSSalParticulars"].Columns.Add(col4.ColumnName, col4.DataType, "0");
            DataColumn col5 = ds.Tables["dtTDSSalParticulars"].ParentRelations["rltnSalParticularsEmpSalaryHead"].ParentTable.Columns["CompanyID"];
            ds.Tables["dtTDSSalParticulars"].Columns.Add(col5.ColumnName, col5.DataType, "0");
            DataColumn col6 = ds.Tables["dtTDSSalParticulars"].ParentRelations["rltnSalParticularsEmpSalaryHead"].ParentTable.Columns["EmpFatherName"];
            ds.Tables["dtTDSSalParticulars"].Columns.Add(col6.ColumnName, col6.DataType, "0");

            // dt is a fresh copy, so the columns and rows added or removed below do not change ds.
            dt = ds.Tables["dtTDSSalParticulars"].DefaultView.ToTable();
            DataTable dtFormulae = ds.Tables["dtFormulae"];
            DataTable dtOtherSal = ds.Tables["OtherTDSSalParticulars"];

            dt.Columns.Add("Age", typeof(string));
            dt.Columns.Add("InvestmentMode", typeof(bool));
            dt.Columns.Add("RemoveRow", typeof(bool));

            // With no particulars rows or no formula rows, dt keeps all its rows and only loses
            // the three columns removed at the end.
            if (dt.Rows.Count > 0 && dtFormulae.Rows.Count > 0)
            {
                bool ExcludeExcessExemptionAllowance = Conversion.Bool(Hash["ExcludeExcessExemptionAllowance"]);
                bool ExcludeUnderSection89 = Conversion.Bool(Hash["ExcludeUnderSection89"]);
                bool ExcludeIfInterestDoesNotExists = Conversion.Bool(Hash["ExcludeIfInterestDoesNotExists"]);
                bool ExcludeIfPerquisitesIsNotAvailable = Conversion.Bool(Hash["ExcludeIfPerquisitesIsNotAvailable"]);
                bool ExcludeStandardDeduction = Conversion.Bool(Hash["ExcludeStandardDeduction"]);

                for (int y = 0; y < dtFormulae.Rows.Count; y++)
                {
                    // Normalises head names once, in dtFormulae itself: hyphens are dropped and
                    // '(' becomes '_'. For example, "Basic-Pay(A)" becomes "BasicPay_A)", which
                    // then names the columns BasicPay_A)_1 and BasicPay_A)_2.
                    string HeadNameBl = Conversion.Str(dtFormulae.Rows[y]["HeadName"]).Replace("-", string.Empty).Replace('(', '_');
                    dtFormulae.Rows[y]["HeadName"] = HeadNameBl;
                }
                DataView dvFormulae = dtFormulae.DefaultView;
                dvFormulae.Sort = "PayCode";

                DataView dvTdsInformation = dtTdsInformation.DefaultView;
                dvTdsInformation.Sort = "PayCode";
                for (int emp = 0; emp < dt.Rows.Count; emp++)
                {
                    int PCode = Conversion.Int(dt.Rows[emp]["PayCode"]);
                    bool PanExists = TDSFunctions.checkpan(dt.Rows[emp]["PAN"].ToString());

                    DataRowView[] drrFormulae = dvFormulae.FindRows(PCode);
                    DataTable dtEmpFormulae = new DataTable();
                    dtEmpFormulae = dtFormulae.Clone();
                    foreach (DataRowView view in drrFormulae)
                    {
                        dtEmpFormulae.ImportRow(view.Row);
                    }

                    DataRowView[] drrTdsInformation = dvTdsInformation.FindRows(PCode);
                    dt.Rows[emp]["InvestmentMode"] = false;
                    // InvestmentMode comes from the first dtTdsInformation row for this PayCode,
                    // and only when checkpan rejects the PAN; otherwise it stays false.
                    if (drrTdsInformation.Length > 0 && !PanExists)
                    {
                        dt.Rows[emp]["InvestmentMode"] = Conversion.Bool(drrTdsInformation[0]["InvestmentMode"]);
                    }

                    DataTable dtCurrentFormulae = dtEmpFormulae;
                    if (dtCurrentFormulae.Rows.Count > 0)
                    {
                        // Each employee adds the columns of any head not seen before, including
                        // the made-up ExemptAllw head added below.
                        {
                            for (int j = 0; j < dtCurrentFormulae.Rows.Count; j++)
                            {
                                string HeadName = Conversion.Str(dtCurrentFormulae.Rows[j]["HeadName"]).Replace("-", string.Empty).Replace("-", string.Empty).Replace('(', '_');
                                // Rows processed before a head first appears, and employees whose
                                // formulae lack that head, keep DBNull in its pair of columns.
                                if (!dt.Columns.Contains(HeadName + "_1"))
                                {
                                    dt.Columns.Add(HeadName + "_1", typeof(double));
                                    dt.Columns.Add(HeadName + "_2", typeof(double));
                                }
                            }
                            if (!dt.Columns.Contains("ExemptAllw_1"))
                            {
                                dt.Columns.Add("ExemptAllw_1", typeof(double));
                                dt.Columns.Add("ExemptAllw_2", typeof(double));
                            }
                        }

                        // Totals over all OtherTDSSalParticulars rows for this PayCode. With no
                        // matching rows, Compute returns DBNull, which is then passed to
                        // Conversion.Dbl.
                        double PayableAmt = Conversion.Dbl(dtOtherSal.Compute("Sum(NetAmt)", "PayCode=" + PCode));
                        double ExemptAllowance = Conversion.Dbl(dtOtherSal.Compute("Sum(ExemptAmt)", "PayCode=" + PCode));
                        
                        //New Code For Showing Salary Particulars Head Name 
                        DataRow drNewRow = dtCurrentFormulae.NewRow();
                        drNewRow["HeadName"] = "ExemptAllw";
                        drNewRow["NetAmt"] = PayableAmt;
                        drNewRow["ExemptAmt"] = ExemptAllowance;
                        // Adds a made-up ExemptAllw head holding the totals from
                        // OtherTDSSalParticulars. Its _1/_2 columns are created above.
                        dtCurrentFormulae.Rows.Add(drNewRow);

                        for (int j = 0; j < dtCurrentFormulae.Rows.Count; j++)
                        {
                            string HeadName = Conversion.Str(dtCurrentFormulae.Rows[j]["HeadName"]).Replace("-", string.Empty).Replace("-", string.Empty).Replace('(', '_');
                            // Writes each head's amounts into this employee's row of dt. The call
                            // passes the formula table as the third argument and dt by reference
                            // as the fourth.
                            AddSalaryrecord(HeadName, emp, dtCurrentFormulae, ref dt);
                        }

                        // The Age code starts from Gender ("0" gives O, "1" gives W). A non-empty
                        // DOB then overrides it with S when ChkSuperSeniorCitizen holds, or else R
                        // when ChkSeniorCitizen holds. Employees with no formula rows skip all of
                        // this and keep a null Age.
                        if (Conversion.Str(dt.Rows[emp]["Gender"]) == "0")
                        {
                            dt.Rows[emp]["Age"] = "O";
                        }
                        else if (Conversion.Str(dt.Rows[emp]["Gender"]) == "1")
                        {
                            dt.Rows[emp]["Age"] = "W";
                        }

                        if (Conversion.Str(dt.Rows[emp]["DOB"]) != string.Empty)
                        {
                            DateTime dob = Conversion.Date(dt.Rows[emp]["DOB"]);
                            if (TDSFunctions.ChkSuperSeniorCitizen(dob))
                            {
                                dt.Rows[emp]["Age"] = "S";
                            }
                            else if (TDSFunctions.ChkSeniorCitizen(dob))
                            {
                                dt.Rows[emp]["Age"] = "R";
                            }
                        }
                    }

                    {
                        bool UncheckExemptionExceedingInvestment = false;
                        bool UncheckUnderSection89 = false;
                        bool UncheckIfInterestDoesNotExists = false;
                        bool UncheckIfPerquisitesIsNotAvailable = false;
                        // When the matching flag is set, these lookups need dt to have columns
                        // named exactly "Exemption Exceeding Investment", "Under Section 89.(A)",
                        // "Interest" and "Standard Deduction"; a missing column throws.
                        if (ExcludeExcessExemptionAllowance)
                        {
                            double iExemptionExceeding = Conversion.Dbl(dt.Rows[emp]["Exemption Exceeding Investment"]);
                            if (iExemptionExceeding > 0)
                            {
                                UncheckExemptionExceedingInvestment = true;
                            }
                        }
                        if (ExcludeUnderSection89)
                        {
                            double iUnderSection89 = Conversion.Dbl(dt.Rows[emp]["Under Section 89.(A)"]);
                            // Fires only above 200000; a value of exactly 200000 does not set the
                            // flag.
                            if (iUnderSection89 > 200000)
                            {
                                UncheckUnderSection89 = true;
                            }
                        }
                        if (ExcludeIfInterestDoesNotExists)
                        {
                            double iInterest = Conversion.Dbl(dt.Rows[emp]["Interest"]);
                            if (iInterest > 0)
                            {
                                UncheckIfInterestDoesNotExists = true;
                            }
                        }

                        if (ExcludeIfPerquisitesIsNotAvailable)
                        {
                            // The perquisites check reads the "Standard Deduction" column and
                            // fires when that value is zero or below.
                            double iPerquisites = Conversion.Dbl(dt.Rows[emp]["Standard Deduction"]);
                            if (iPerquisites <= 0)
                            {
                                UncheckIfPerquisitesIsNotAvailable = true;
                            }
                        }

                        dt.Rows[emp]["RemoveRow"] = false;
                        // A row is kept only when one of the three amount checks fired or
                        // ExcludeStandardDeduction is set; for example, with every Hash flag
                        // false, every row is marked for removal. A kept row is still removed when
                        // the perquisites check fired, checkpan rejects the PAN and the exemption
                        // check did not fire.
                        if (!UncheckExemptionExceedingInvestment && !UncheckUnderSection89 && !UncheckIfInterestDoesNotExists && !ExcludeStandardDeduction)
                        {
                            dt.Rows[emp]["RemoveRow"] = true;
                        }
                        else if (UncheckIfPerquisitesIsNotAvailable && !PanExists)
                        {
                            if (ExcludeIfPerquisitesIsNotAvailable && !UncheckExemptionExceedingInvestment)
                            {
                                dt.Rows[emp]["RemoveRow"] = true;
                            }
                        }
                    }
                }

                // Walks backwards so that RemoveAt does not shift rows not yet visited.
                for (int emp = dt.Rows.Count - 1; emp >= 0; emp--)
                {
                    if (Conversion.Bool(dt.Rows[emp]["RemoveRow"]))
                    {
                        dt.Rows.RemoveAt(emp);
                    }
                }
            }
            // dt must have CompanyID, Gender and RemoveRow columns at this point. RemoveRow exists
            // on the early path too, because it was added before the row check.
            dt.Columns.Remove("CompanyID");
            dt.Columns.Remove("Gender");
            dt.Columns.Remove("RemoveRow");
            return true;
        }

        /// <summary>
        /// Despite the parameter names, dt is the employee's formula table and dtCurrentFormulae is
        /// the output table. It filters the formula table on HeadName equal to the given name, then
        /// writes the first match's NetAmt into HeadName_1 and its ExemptAmt into HeadName_2 of
        /// output row emp. With no match, both columns get 0. The filter stays set on the formula
        /// table's DefaultView.
        /// </summary>
        private static void AddSalaryrecord(string HeadName, int emp, DataTable dt, ref DataTable dtCurrentFormulae)
        {
            double IncomeCharges = 0;
            double Perquisites = 0;
            string ColPerquisites = HeadName + "_1";
            string ColIncomeCharges = HeadName + "_2";
            string strCompute = "HeadName='" + HeadName + "'";
            dt.DefaultView.RowFilter = strCompute;
            DataTable dtEmpExemption = dt.DefaultView.ToTable();
            if (dtEmpExemption.Rows.Count > 0)
            {
                IncomeCharges = Conversion.Dbl(dtEmpExemption.Rows[0]["NetAmt"]);
                Perquisites = Conversion.Dbl(dtEmpExemption.Rows[0]["ExemptAmt"]);
            }
            dtCurrentFormulae.Rows[emp][ColPerquisites] = IncomeCharges;
            dtCurrentFormulae.Rows[emp][ColIncomeCharges] = Perquisites;
        }

        /// <summary>
        /// Turns the first row of dtData into a name/value list. Each column becomes one row,
        /// numbered from 1 and named after the column with every "hs" removed; for example, column
        /// "hsTAN" holding "X" gives SrNo 1, SettingName "TAN", SettingValue "X", IsModule 0. Only
        /// row 0 is read, and an empty dtData gives the four columns with no rows.
        /// </summary>
        public static DataTable ManipulateTanRegistration(DataTable dtData)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SrNo", typeof(int));
            dt.Columns.Add("SettingName", typeof(string));
            dt.Columns.Add("SettingValue", typeof(string));
            dt.Columns.Add("IsModule", typeof(int));

            if (dtData.Rows.Count > 0)
            {
                for (int i = 0; i < dtData.Columns.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    string data = dtData.Columns[i].ColumnName.Replace("hs", String.Empty);
                    string Validate = Conversion.Str(dtData.Rows[0][i]);
                    int IsModule = 0;
                    // A value containing "Change Setting" is blanked and flagged with IsModule 1.
                    if (Validate.Contains("Change Setting"))
                    {
                        Validate = string.Empty;
                        IsModule = 1;
                    }
                    dr["SrNo"] = i + 1;
                    dr["SettingName"] = data;
                    dr["SettingValue"] = Validate;
                    dr["IsModule"] = IsModule;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Column-name constants for challan rows; each value equals its field name.
        /// </summary>
        public  struct ChallanDetails
        {
            public const string ChallanRowID = "ChallanRowID";
            public const string SectionCode = "SectionCode";
            public const string ChallanTDS = "ChallanTDS";
            public const string ChallanSurcharge = "ChallanSurcharge";
            public const string ChallanEducationCess = "ChallanEducationCess";
            public const string ChallanInterest = "ChallanInterest";
            public const string ChallanOthers = "ChallanOthers";
            public const string ChallanTotalTaxDeposited = "ChallanTotalTaxDeposited";
            public const string ChequeOrDD = "ChequeOrDD";
            public const string BSRCode = "BSRCode";
            public const string DateTaxDeposited = "DateTaxDeposited";
            public const string ChallanSerialNo = "ChallanSerialNo";
            public const string TDSDepositedByBookEntry = "TDSDepositedByBookEntry";
        }

        /// <summary>
        /// Column-name constants for deductee rows; each value equals its field name.
        /// </summary>
        public struct Deductee
        {
            public const string ChallanRowID = "ChallanRowID";
            public const string SectionCode = "SectionCode";
            public const string DeducteeCode = "DeducteeCode";
            public const string PAN = "PAN";
            public const string NameOfEmployee = "NameOfEmployee";
            public const string DateOfPayment = "DateOfPayment";
            public const string AmountPaid = "AmountPaid";
            public const string PaidByBookEntry = "PaidByBookEntry";
            public const string GrossingUpIndicator = "GrossingUpIndicator";
            public const string TDS = "TDS";
            public const string Surcharge = "Surcharge";
            public const string EducationCess = "EducationCess";
            public const string TotalTaxDeducted = "TotalTaxDeducted";
            public const string DateOfDeduction = "DateOfDeduction";
            public const string RateTaxDeucted = "RateTaxDeucted";
            public const string Reason = "Reason";
            public const string TotalTaxDeposited = "TotalTaxDeposited";
            public const string DateOfFurnishing = "DateOfFurnishing";
            public const string PurchaseValue = "PurchaseValue";
            public const string CertificateNumber = "CertificateNumber";
            public const string AddressOfParty = "AddressOfParty";
            public const string EmployeeSrNo = "EmployeeSrNo";
        }
    }
}
