/*
 * Builds and runs SQL for employee pay records on the MS SQL data tier through the IDao contract.
 * Each method reads a HybridDictionary of criteria and picks a branch from its "Request" entry, a
 * CRUD mode or another flag. It then joins fixed StringTable fragments, criteria values formatted
 * by ValueConverter and the current Users session values (CompanyID, UserID, CompanyGroup) into
 * one statement and passes it to the shared MSDataTier instance. Some branches also write results
 * back into the criteria dictionary ("GetPayrollYear", "newp"), so callers must read those entries
 * after the call. Errors are reported through the out message rather than thrown.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Drawing.Printing;

namespace EasyPay.Model.DAO.MsSql
{
  public class Employee_PL_PayInformation : BaseDao, IDao
  {
    /// <summary>
    /// The single data-tier instance shared by every method of this DAO; each call gets back its
    /// error text through the out parameter.
    /// </summary>
    DAL.MSDataTier objDB = new DAL.MSDataTier();
    public Employee_PL_PayInformation()
    {
    }

    #region IDao Members

    /// <summary>
    /// Returns whatever checkloginexist reports for the built statement, and false when the
    /// criteria are not a HybridDictionary. The mode entry is unboxed straight to Enums.CRUDMode,
    /// so it must be present in the dictionary.
    /// </summary>
    bool IDao.CheckRecordExist(object objCriteria, out string strErrorMessage)
    {
      strErrorMessage = string.Empty;
      if (objCriteria is HybridDictionary)
      {
        HybridDictionary objCriteria1 = (HybridDictionary)objCriteria;
        string strSelect = string.Empty;
        // In New mode the statement starts from the company SQL and narrows either by bank, which
        // needs Users.BankAccountDuplicationCheck on, or by the PL_Id/PL_ExternalId pair.
        if ((Enums.CRUDMode)objCriteria1[StringTable.ResolveString(143011686)] == Enums.CRUDMode.New)
        {
          strSelect = ReportConstants.GetCompanyIDSql(objCriteria1);
          if (ValueConverter.Str(objCriteria1["Txt_EmailCheck"]) == "Bank" && ValueConverter.Str(objCriteria1["Cbo_Bank"])!=string.Empty && Users.BankAccountDuplicationCheck)
          {
            // For example, Txt_EmailCheck "Bank" and Cbo_Bank "12" with the duplication check on
            // give the suffix " and Bank_ID = 12 ".
            strSelect += " and Bank_ID = " + ValueConverter.Str(objCriteria1["Cbo_Bank"])+" ";
          }
          else if (ValueConverter.Str(objCriteria1["Txt_EmailCheck"]) == StringTable.ResolveString(143211294))
          {
            strSelect += " and PL_Id = " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143211294)]) + " and PL_ExternalId = " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + "";
          }
        }
        else if ((Enums.CRUDMode)objCriteria1[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Update)
        {
          strSelect = ReportConstants.GetCompanyIDSql(objCriteria1);
          // In Update mode the bank branch is entered whatever the duplication setting; that
          // setting only picks which filter is added.
          if (ValueConverter.Str(objCriteria1["Txt_EmailCheck"]) == "Bank" && ValueConverter.Str(objCriteria1["Cbo_Bank"])!=string.Empty)
          {
            if (Users.BankAccountDuplicationCheck)
            {
              // With duplication checking on, a match needs the same bank and the same PL_Id and
              // PL_ExternalId.
              strSelect += " and Bank_ID = " + ValueConverter.Str(objCriteria1["Cbo_Bank"]) + " ";
              strSelect += " and PL_Id = " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143211294)]) + "";
              strSelect += " and PL_ExternalId = " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + "";
            }
            else
            {
              // With duplication checking off, the bank value goes after a resolved fragment and
              // is closed with "# ". The record's own ID is then excluded so that an edited record
              // does not count as its own duplicate.
              strSelect += StringTable.ResolveString(144634876) + ValueConverter.Str(objCriteria1["Cbo_Bank"]) + "# ";
              strSelect += "and ID <> " + ValueConverter.Int(objCriteria1["Emp_No"]) + "";
            }
          }
          else if (ValueConverter.Str(objCriteria1["Txt_EmailCheck"]) == StringTable.ResolveString(143211294))
          {
            strSelect += " and PL_Id = " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143211294)]) + "";
            strSelect += " and PL_ExternalId = " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + "";
            // The same self-exclusion by Emp_No applies here, and a company filter is appended on
            // top of the one from GetCompanyIDSql.
            strSelect += " and ID <> " + ValueConverter.Int(objCriteria1["Emp_No"]) + "";
            strSelect += StringTable.ResolveString(143142616) + Users.CompanyID;
          }
        }
        // If the mode is neither New nor Update, strSelect is still empty at this point and is
        // passed on unchanged.
        return objDB.checkloginexist(strSelect, out strErrorMessage);
      }
      return false;
    }

    /// <summary>
    /// Dispatches on "Request", and in its last branches on another resolved key, to one read-only
    /// query. It returns null when the criteria are not a HybridDictionary or no branch matches.
    /// </summary>
    DataTable IDao.SelectData(object objCriteria, out string strErrorMessage)
    {
      strErrorMessage = string.Empty;
      if (objCriteria is HybridDictionary)
      {
        HybridDictionary objCriteria1 = (HybridDictionary)objCriteria;

        string strSelect;
        if (ValueConverter.Str(objCriteria1["Request"]) == "Save")
        {
          strSelect = ReportConstants.GetCompanyIDSql(objCriteria1);
          strSelect += StringTable.ResolveString(144634508);
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == "PrintPay")
        {
          string strSqlStmt = string.Empty;
          // "Bank" selects one pay statement and any other MethodPayment value selects the other;
          // both end with the numeric Emp_No.
          if (ValueConverter.Str(objCriteria1["MethodPayment"]) == "Bank")
          {
            strSqlStmt = StringTable.ResolveString(144634245) + ValueConverter.Int(objCriteria1["Emp_No"]);
          }
          else
          {
            strSqlStmt = StringTable.ResolveString(144637827) + ValueConverter.Int(objCriteria1["Emp_No"]);
          }
          // COALESCE falls back to CURRENT_DATE when PL_Year is null, so every returned row
          // carries a year.
          string getpayyear = "SELECT EXTRACT(YEAR FROM COALESCE(PL_Year  , CURRENT_DATE)) as PayYear FROM EMPLOYEE_PL_PAY WHERE Emp_No="+ ValueConverter.Int(objCriteria1["Emp_No"]) + ";";
          // The year table is stored in the criteria for the caller. The out message left after
          // return comes from the following statement, because that call assigns it again.
          objCriteria1["GetPayrollYear"] = objDB.ExecuteDataTable(getpayyear, out strErrorMessage);
          return objDB.ExecuteDataTable(strSqlStmt, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == StringTable.ResolveString(144300584))
        {
          // The statement text is taken as supplied in "strCriteria" and run without any added
          // filter.
          string strcriteria = ValueConverter.Str(objCriteria1["strCriteria"]);
          strSelect = strcriteria;
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == "CheckForApprove")
        {
          strSelect = ReportConstants.GetCompanyIDSql(objCriteria1);
          strSelect += StringTable.ResolveString(144636814);
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == "ApproveTr" || ValueConverter.Str(objCriteria1["Request"]) == "ApprovedTr")
        {
          strSelect = string.Empty;
          // Three variants share this request: EMPID "multiple", a match on a resolved flag, and a
          // default built below. Each one filters by the user key and CompanyID.
          if (ValueConverter.Str(objCriteria1["EMPID"]) == "multiple")
          {
            strSelect = StringTable.ResolveString(144636170) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + StringTable.ResolveString(144636007) + Users.CompanyID;
            strSelect += StringTable.ResolveString(144635999) + ValueConverter.Int(objCriteria1["Emp_No"]) + StringTable.ResolveString(144635906) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143532416)]);
            return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
          }
          else if (ValueConverter.Str(objCriteria1[StringTable.ResolveString(144636132)]) == StringTable.ResolveString(144636144))
          {
            strSelect = StringTable.ResolveString(144636110) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + StringTable.ResolveString(144636007) + Users.CompanyID;
            strSelect += StringTable.ResolveString(144623405) + ValueConverter.Str(objCriteria1[StringTable.ResolveString(143211276)]);
            // A resolved substring is stripped from the bank value before it is appended.
            strSelect += StringTable.ResolveString(144623597) + ValueConverter.Str(objCriteria1["Cbo_Bank"]).Replace(StringTable.ResolveString(143288107), string.Empty);
            strSelect += StringTable.ResolveString(144623552) + ValueConverter.Int(objCriteria1["Emp_No"]);
            return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
          }
          strSelect = StringTable.ResolveString(144623542) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + StringTable.ResolveString(144636007) + Users.CompanyID;
          strSelect += StringTable.ResolveString(144623405) + ValueConverter.Str(objCriteria1[StringTable.ResolveString(143211276)]);
          strSelect += StringTable.ResolveString(144623338) + ValueConverter.Int(objCriteria1["Emp_No"]);
          // The boolean criterion picks between two closing fragments; a missing entry is read by
          // ValueConverter.Bool.
          if (ValueConverter.Bool(objCriteria1[StringTable.ResolveString(144623323)]))
          {
            strSelect += StringTable.ResolveString(144623274);
          }
          else
          {
            strSelect += StringTable.ResolveString(144623252);
          }
          // When the criterion matches, a PL id filter is added, along with a bank filter whose
          // value goes through StrDBSafe. The other bank concatenations in this method do not use
          // StrDBSafe.
          if (ValueConverter.Str(objCriteria1[StringTable.ResolveString(143211276)]) == StringTable.ResolveString(144622966))
          {
            strSelect += StringTable.ResolveString(144622971) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143211294)]);
            strSelect += StringTable.ResolveString(144622943) + ValueConverter.StrDBSafe(objCriteria1["Cbo_Bank"]) + StringTable.ResolveString(143274813);
          }
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == StringTable.ResolveString(144622909))
        {
          strSelect = StringTable.ResolveString(144622879) + Users.CompanyID + StringTable.ResolveString(144255183);
          strSelect += ValueConverter.Str(objCriteria1[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144622819);
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == StringTable.ResolveString(144622456))
        {
          // The caller-supplied text comes first and the resolved fragment is appended after it,
          // so the entry must hold a valid statement prefix.
          strSelect = ValueConverter.Str(objCriteria1[StringTable.ResolveString(143282900)]) + StringTable.ResolveString(144622415);
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1[StringTable.ResolveString(143323592)]) == StringTable.ResolveString(144622371))
        {
          strSelect = string.Empty;
          strSelect += StringTable.ResolveString(144622395) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143282841)]);
          strSelect += StringTable.ResolveString(144622491) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(144622158)]);
          // CompanyID is inserted twice, once in each half of the statement. The key and the
          // resolved id criteria are also each used twice.
          strSelect += StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143141830);
          strSelect += StringTable.ResolveString(144622119) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143282841)]);
          strSelect += StringTable.ResolveString(144621663) + ValueConverter.Str(objCriteria1[StringTable.ResolveString(144621628)]);
          strSelect += StringTable.ResolveString(144621578) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(144622158)]);
          strSelect += StringTable.ResolveString(144621785) + Users.CompanyID;
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1[StringTable.ResolveString(143323592)]) == StringTable.ResolveString(144621712))
        {
          strSelect = StringTable.ResolveString(144625514) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143282841)]);
          strSelect += StringTable.ResolveString(143142616) + Users.CompanyID;
          return objDB.ExecuteDataTable(strSelect, out strErrorMessage);
        }
      }
      return null;
    }

    /// <summary>
    /// Unlike the other methods, this one casts without a type check. If Request is not
    /// "PrintPaySlip", the default company SQL from GetCompanyIDSql is what gets executed.
    /// </summary>
    DataSet IDao.SelectDataSet(object objCriteria, out string strErrorMessage)
    {
      strErrorMessage = string.Empty;

      HybridDictionary objCriteria1 = (HybridDictionary)objCriteria;
      string strSelect = ReportConstants.GetCompanyIDSql(objCriteria1);
      if (ValueConverter.Str(objCriteria1["Request"]) == "PrintPaySlip")
      {

        // The period is read as an integer, and Calendar_Year "Y" forces it to zero. For example,
        // a stored 4 with Calendar_Year "Y" puts 0 into every period slot below.
        Int32 PeriodB = ValueConverter.Int(objCriteria1[StringTable.ResolveString(144625421)]);
        if (ValueConverter.Str(objCriteria1["Calendar_Year"]) == "Y")
        {
          PeriodB = 0;
        }


        // The same key is read as a boolean here, so its value both selects the branch and
        // supplies PeriodB.
        if (ValueConverter.Bool(objCriteria1[StringTable.ResolveString(144625421)]) == false)
        {
          strSelect = StringTable.ResolveString(143228316);
          strSelect += " Comp_Sect=" + Users.CompanyID + "";

          // A bound is added only when its entry exists and is above zero, so a missing or zero
          // bound leaves that side open. For example, From 100 and To 0 give only " AND Id >=
          // 100".
          if (objCriteria1.Contains("EmployeeIDFrom") && ValueConverter.Int(objCriteria1["EmployeeIDFrom"]) > 0)
          {
            // The presence check uses "EmployeeIDFrom", but the value is read through a resolved
            // key.
            strSelect += " AND Id >= " + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143225897)]) + "";
          }
          if (objCriteria1.Contains("EmployeeIDTo") && ValueConverter.Int(objCriteria1["EmployeeIDTo"]) > 0)
          {
            strSelect += " AND Id <= " + ValueConverter.Int(objCriteria1["EmployeeIDTo"]) + "";
          }

          strSelect += StringTable.ResolveString(144625261) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143215126)]);
        }
        else if (ValueConverter.Bool(objCriteria1[StringTable.ResolveString(144287259)]))
        {
          // Single-employee payslip: several statement parts reuse the same employee number,
          // PeriodB, UserID, CompanyID and the current date in a resolved format.
          int intEmployeeNo = ValueConverter.Int(objCriteria1[StringTable.ResolveString(143215126)]);

          strSelect = StringTable.ResolveString(144624748) + intEmployeeNo + StringTable.ResolveString(144623939) + Users.CompanyID;
          strSelect += StringTable.ResolveString(144286589) + intEmployeeNo + StringTable.ResolveString(143290360);

          strSelect += StringTable.ResolveString(144623691) + PeriodB + StringTable.ResolveString(144627116) + intEmployeeNo;
          strSelect += StringTable.ResolveString(144626785) + Users.UserID + StringTable.ResolveString(144626755) + Users.UserID;
          strSelect += StringTable.ResolveString(144626720) + Users.CompanyID;

          strSelect += StringTable.ResolveString(144626508) + PeriodB + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094));
          strSelect += StringTable.ResolveString(144289026) + intEmployeeNo + StringTable.ResolveString(144625793) + Users.UserID;
          strSelect += StringTable.ResolveString(144629613) + Users.UserID + StringTable.ResolveString(144629519) + Users.CompanyID;

          // The subquery is built once and spliced into three places, so its date and company
          // conditions stay identical across them.
          string strSubQuery = StringTable.ResolveString(144288823) + QueryConstants.sqlPlus + StringTable.ResolveString(144288790) + DateTime.Now.ToString(StringTable.ResolveString(143288094));
          strSubQuery += StringTable.ResolveString(144629638) + Users.CompanyID + QueryConstants.condPlus + StringTable.ResolveString(143288242);

          strSelect += StringTable.ResolveString(144629353) + strSubQuery + StringTable.ResolveString(144628982) + intEmployeeNo;
          strSelect += StringTable.ResolveString(144628949) + Users.CompanyID + StringTable.ResolveString(143290360);

          strSelect += StringTable.ResolveString(144628692) + PeriodB + StringTable.ResolveString(144626785) + Users.UserID;
          strSelect += StringTable.ResolveString(144615397) + intEmployeeNo + StringTable.ResolveString(144614914) + Users.CompanyID;
          strSelect += StringTable.ResolveString(144615135) + strSubQuery + StringTable.ResolveString(143290360);

          strSelect += StringTable.ResolveString(144615058) + PeriodB + StringTable.ResolveString(144625793) + Users.UserID;
          strSelect += StringTable.ResolveString(144614100) + intEmployeeNo + StringTable.ResolveString(144613758) + Users.CompanyID;
          strSelect += StringTable.ResolveString(144613878) + strSubQuery + StringTable.ResolveString(143554301);
        }
        else
        {
          // Company-group payslip: two parts are built with the same group filter, PeriodB and
          // date.
          string strCompanyGroup = StringTable.ResolveString(142868831) + Users.CompanyGroup + StringTable.ResolveString(143273497);

          strSelect = StringTable.ResolveString(144613847) + PeriodB + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094));
          strSelect += StringTable.ResolveString(144293652) + Users.UserID + StringTable.ResolveString(144616965) + strCompanyGroup + StringTable.ResolveString(144617208);

          strSelect += StringTable.ResolveString(144617130) + PeriodB + StringTable.ResolveString(144625858) + DateTime.Now.ToString(StringTable.ResolveString(143288094));
          strSelect += StringTable.ResolveString(144616280) + Users.UserID + StringTable.ResolveString(144616250) + strCompanyGroup + StringTable.ResolveString(144616217);
        }
      }

      return objDB.ExecuteDataSet(strSelect, out strErrorMessage);
    }

    /// <summary>
    /// Returns the affected row count from UpdateDB, or 0 when no branch applies or the update is
    /// skipped.
    /// </summary>
    int IDao.UpdateData(object objCriteria, out string strErrorMessage)
    {
      strErrorMessage = string.Empty;
      string strQryStmt = string.Empty;
      int iRowsUpdated = 0;
      if (objCriteria is HybridDictionary)
      {
        HybridDictionary objCriteria1 = (HybridDictionary)objCriteria;
        // Approval runs only when Request is "Approve", PayrollGenerated is exactly 100 and
        // UnApprove is false. Any other combination falls to the next test and, failing it,
        // returns 0.
        if (ValueConverter.Str(objCriteria1["Request"]) == "Approve" && ValueConverter.Int(objCriteria1["PayrollGenerated"]) == 100 && !ValueConverter.Bool(objCriteria1["UnApprove"]))
        {
          strQryStmt = StringTable.ResolveString(144616377) + 0 + ",PL_Approve_Date=" + "" + ",PL_Approve_By=" + ValueConverter.Int(objCriteria1[StringTable.ResolveString(143158462)]) + "";
          strQryStmt += StringTable.ResolveString(144615994) + ValueConverter.Int(objCriteria1[StringTable.ResolveString(144616174)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
          // The update is limited to the company and to the PL_MONTH taken from the criteria.
          strQryStmt += " and PL_MONTH=" + ValueConverter.Int(objCriteria1[StringTable.ResolveString(144623323)]) + "";
          return objDB.UpdateDB(strQryStmt, out strErrorMessage);
        }
        else if (ValueConverter.Str(objCriteria1["Request"]) == "WithdrawAdd_Submit" || ValueConverter.Str(objCriteria1["Request"]).ToLower() == "cancel" || ValueConverter.Str(objCriteria1["Request"]).ToLower() == "approveok" || ValueConverter.Str(objCriteria1["Request"]).ToLower() == "repeat".ToLower())
        {
          // A value of 1 makes the method return 0 before any statement runs.
          if (ValueConverter.Int(objCriteria1["PayrollGeneratedOutsideE"]) == 1)
          {
            return 0;//Not Update
          }
          // Runs the statement text held in the "Update" entry as supplied by the caller.
          iRowsUpdated = objDB.UpdateDB(ValueConverter.Str(objCriteria1["Update"]), out strErrorMessage);
        }
      }
      return (iRowsUpdated);
    }
    /// <summary>
    /// Only the "Withdrawl" request is handled; every other request returns 0.
    /// </summary>
    int IDao.DeleteData(object objCriteria, out string strErrorMessage)
    {
      strErrorMessage = string.Empty;
      int iRowsDeleted = 0;
      HybridDictionary objCriteria1 = (HybridDictionary)objCriteria;
      string strdelete = String.Empty;
      if (ValueConverter.Str(objCriteria1["Request"]) == "Withdrawl")
      {
        strdelete = StringTable.ResolveString(144615786) + ValueConverter.Int(objCriteria1["Emp_No"]);
        // The statement runs through ExecuteDataTable rather than UpdateDB, and its resulting
        // table is returned to the caller under "newp".
        DataTable redt = objDB.ExecuteDataTable(strdelete, out strErrorMessage);
        objCriteria1["newp"] = redt;
        // Success is judged only by a blank error message, which reports 1 whatever the number of
        // rows affected.
        if (ValueConverter.IsBlank(strErrorMessage))
          iRowsDeleted = 1;
        return iRowsDeleted;
      }
      else
      {
        return 0;
      }

    }

    #endregion
  }
}
