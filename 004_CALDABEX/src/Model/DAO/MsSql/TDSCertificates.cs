/*
 * Reads and writes TDSCertificates rows and the TDSSupplementary, TDSTaxTransactions,
 * TDSTransactionMCF and ParameterXML rows tied to them, scoped to EasyPay.Users.CompanyID. Each
 * IDao method takes a HybridDictionary whose "SelectType" entry picks one branch; the branch
 * builds SQL text by concatenation and hands it to the single dataTier instance. Add and Update go
 * through GetQuery, which first queries the table to choose between an UPDATE and an INSERT.
 * InsertLoopDataToSql deletes the previous detail rows, then reinserts three caller-supplied
 * tables in batches of 500, reporting each step to EasyPay.ProgressInfo under one progress key.
 * Text values are passed through SqlText before being placed inside N'...' literals.
 */
using System;
using System.Text;
using System.Web.Caching;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an
    /// EasyPay.Model.DAO.IDao reference; GetQuery is the only public member callable on the class
    /// type itself.
    /// </summary>
    public class TDSCertificates : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// One data tier per DAO instance, shared by every method here; all SQL in this class runs
        /// through it.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #region DAO Members

        /// <summary>
        /// Returns a DataTable for the "SelectType" named in the dictionary; an unknown SelectType
        /// or a non-HybridDictionary argument gives null with an empty ErrorMessage.
        /// </summary>
        DataTable EasyPay.Model.DAO.IDao.SelectData(object Objct, out string ErrorMessage)
        {
            // Set first so every path, including the null returns, leaves the out parameter
            // assigned.
            ErrorMessage = string.Empty;

            // Any other argument type skips all branches and falls through to the null return
            // below.
            if (Objct is System.Collections.Specialized.HybridDictionary)
            {
                // cast object
                HybridDictionary properties = (System.Collections.Specialized.HybridDictionary)Objct;

                // Add and Update share one query that loads the certificates already stored for
                // the chosen TDSType, period and minimum BatchStatus.
                if (Conversion.C.Str(properties["SelectType"]) == "Add" || Conversion.C.Str(properties["SelectType"]) == "Update")
                {
                    // Takes DefaultCycleCode when the C.IsEmpty test on SQLPeriodFilter passes,
                    // otherwise SQLPeriodFilter; the value is pasted inside IN(...), so it must
                    // already be a comma-separated list such as 3,4.
                    string _SQLPeriodFilter = Conversion.C.IsEmpty(properties["SQLPeriodFilter"]) ? Conversion.C.Str(properties["DefaultCycleCode"]) : Conversion.C.Str(properties["SQLPeriodFilter"]);
                    // TDSType's value is compared against both TDSType and IRASType; rows pass on
                    // StatusID equal to the company or DependedStatusID different from it, with
                    // BatchStatus at least the given value but not 15 or 17, and IRASStatus 1.
                    string _SQL = "SELECT * FROM TDSCertificates WHERE TDSCertificates.TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND ((TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + ") OR (TDSCertificates.DependedStatusID <> " + EasyPay.Users.CompanyID + ")) AND TDSCertificates.CycleCode IN(" + _SQLPeriodFilter + ") AND TDSCertificates.IRASType = " + Conversion.C.Int(properties["TDSType"]) + " AND TDSCertificates.BatchStatus >= " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSCertificates.BatchStatus NOT IN (15, 17) AND (TDSCertificates.IRASStatus = 1);";

                    return dataTier.ExecuteDataTable( _SQL, out ErrorMessage);
                }

                // Same period fallback as Add/Update, but the result is sorted by CertNo and has
                // no IRASStatus or 15/17 exclusion.
                if (Conversion.C.Str(properties["SelectType"]) == "GetDetailPrinted")
                {
                    string _SQLPeriodFilter = Conversion.C.IsEmpty(properties["SQLPeriodFilter"]) ? Conversion.C.Str(properties["DefaultCycleCode"]) : Conversion.C.Str(properties["SQLPeriodFilter"]);
                    // Because AND binds tighter than OR, the inner group reads (StatusID = company
                    // AND IRASType match AND BatchStatus >= value) OR DependedStatusID <> company;
                    // the TDSType and CycleCode tests then apply to both alternatives.
                    string _SQL = "SELECT * FROM TDSCertificates WHERE TDSCertificates.TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND ((TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + ") AND (TDSCertificates.IRASType = " + Conversion.C.Int(properties["TDSType"]) + ") AND (TDSCertificates.BatchStatus >= " + Conversion.C.Int(properties["BatchStatus"]) + ") OR (TDSCertificates.DependedStatusID <> " + EasyPay.Users.CompanyID + ")) AND TDSCertificates.CycleCode IN(" + _SQLPeriodFilter + ") ORDER BY TDSCertificates.CertNo;";

                    return dataTier.ExecuteDataTable(_SQL, out ErrorMessage);
                }

                // Uses DefaultCycleCode directly, with no SQLPeriodFilter fallback, and an exact
                // BatchStatus match rather than a minimum.
                if (Conversion.C.Str(properties["SelectType"]) == "GetAnnualPrinted")
                {
                    string _SQL = "SELECT * FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode IN(" + Conversion.C.Str(properties["DefaultCycleCode"]) + ") ORDER BY TDSCertificates.CertNo;";

                    return dataTier.ExecuteDataTable(_SQL, out ErrorMessage);
                }

                // Joins each SUPP certificate to its supplementary rows on CertRefNo =
                // CertificateRef, returning certificate columns plus the supplementary number,
                // date and new tax amount.
                if (Conversion.C.Str(properties["SelectType"]) == "GetSupp")
                {
                    string _SQLPeriodFilter = Conversion.C.IsEmpty(properties["SQLPeriodFilter"]) ? Conversion.C.Str(properties["DefaultCycleCode"]) : Conversion.C.Str(properties["SQLPeriodFilter"]);

                    // The join is written in the FROM list with the match in WHERE; supplementary
                    // rows are kept only for IRASType 2, BatchStatus outside 15 and 17, and a
                    // NewDate other than 1-JAN-1900.
                    string _SQL = "SELECT TDSCertificates.TDSRCPSRefNo, TDSCertificates.BatchAlias, TDSCertificates.BatchNo, TDSCertificates.BatchStatus, TDSCertificates.BatchTotalAmount, TDSCertificates.BatchTotalCertificate, TDSCertificates.BatchTotalDebitAmount, TDSCertificates.BatchTotalTaxFormCount, TDSCertificates.BatchTotalCalAmount, TDSCertificates.BatchTotalRefundAmount, TDSCertificates.BatchTotalRefundCount, TDSCertificates.CertDate, TDSCertificates.CertNo, TDSCertificates.CertRefNo, TDSCertificates.CertType, TDSCertificates.CompanyID, TDSCertificates.Currency, TDSCertificates.CycleCode, TDSCertificates.DependedStatusID, TDSCertificates.FileName, TDSCertificates.FormType, TDSCertificates.IRASRefNo, TDSCertificates.IRASStatus, TDSCertificates.IRASType, TDSCertificates.PaymentStatus, TDSCertificates.PaymentTaxRefNo, TDSCertificates.PaymentTotalAmount, TDSCertificates.PaymentTaxType, TDSCertificates.RowNo, TDSCertificates.StatusID, TDSCertificates.TaxRate, TDSCertificates.TaxType, TDSCertificates.TDSType, TDSCertificates.TotalFormCount, TDSCertificates.TotalReportCount, TDSCertificates.TotalTaxAmount, TDSCertificates.TotalRefundAmount, TDSCertificates.TotalRefundCount, TDSCertificates.TotalRefundTaxAmount, TDSCertificates.BatchTotalSubmitted, TDSCertificates.TotalSupTaxAmount, TDSCertificates.CPTotalSupTaxAmount,  TDSSupplementary.TaxReportTypeID, TDSSupplementary.SuppNo, TDSSupplementary.NewDate ,  TDSSupplementary.NewTaxAmount FROM TDSSupplementary, TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode IN(" + _SQLPeriodFilter + ") AND TDSCertificates.CertRefNo = TDSSupplementary.CertificateRef AND TDSCertificates.CertType = 'SUPP' AND TDSSupplementary.BatchStatus NOT IN (15, 17) AND TDSSupplementary.IRASType = 2 AND TDSSupplementary.NewDate != '1-JAN-1900'; ";

                    return dataTier.ExecuteDataTable(_SQL, out ErrorMessage);
                }

                // Runs the caller's "Query" text exactly as given, with no company or period
                // filter added.
                if (Conversion.C.Str(properties["SelectType"]) == "ExecuteQuery")
                {
                    string _SQL = Conversion.C.Str(properties["Query"]);

                    return dataTier.ExecuteDataTable(_SQL, out ErrorMessage);
                }

            }

            // Reached for a non-dictionary argument or a SelectType none of the branches above
            // recognise.
            return null;
        }

        /// <summary>
        /// Runs write operations; Add and Update return the count from one UpdateDB call,
        /// InsertLoopDataToSql the count from its last call, and anything else 0.
        /// </summary>
        int EasyPay.Model.DAO.IDao.InsertData(object Objct, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;

            if (Objct is System.Collections.Specialized.HybridDictionary)
            {
                // cast object
                HybridDictionary properties = (System.Collections.Specialized.HybridDictionary)Objct;

                // GetQuery returns an UPDATE or INSERT followed by a second UPDATE, and both run
                // in this single UpdateDB call.
                if (Conversion.C.Str(properties["SelectType"]) == "Add")
                {
                    string _SQL = this.GetQuery(properties);

                    return dataTier.UpdateDB(_SQL, out ErrorMessage);
                }

                // Identical to the Add branch: GetQuery itself decides between UPDATE and INSERT
                // from what is already stored, so the SelectType name does not choose the
                // statement.
                if (Conversion.C.Str(properties["SelectType"]) == "Update")
                {
                    string _SQL = this.GetQuery(properties);

                    return dataTier.UpdateDB(_SQL, out ErrorMessage);
                }

                // Replaces the detail data for one company, period, TDSType and BatchStatus: three
                // deletes run first, then the certificate, supplementary and tax-form tables are
                // inserted in that order.
                if (Conversion.C.Str(properties["SelectType"]) == "InsertLoopDataToSql")
                {
                    // All three tables must be present in the dictionary; the casts and the row
                    // counts below are used without a null test.
                    DataTable _CertificateTable = (DataTable)properties["CertificateTable"];
                    DataTable _SupplementaryTable = (DataTable)properties["SupplementaryTable"];
                    DataTable _TaxFormTable = (DataTable)properties["TaxFormTable"];

                    // Rows per INSERT statement; each batch becomes a single multi-row VALUES
                    // list.
                    int _LoopTimes = 500;
                    // Each Rows.Count / _LoopTimes is integer division, so Math.Round sees a
                    // quotient that is already truncated; with 1200, 300 and 0 rows the quotients
                    // are 2, 0 and 0, and the estimate is 3 + 2 + 0 + 0 + 3 = 8.
                    int _TotalTables = 3 +Conversion.C.Int(System.Math.Round(Conversion.C.Dbl(_CertificateTable.Rows.Count / _LoopTimes)) + System.Math.Round(Conversion.C.Dbl(_SupplementaryTable.Rows.Count / _LoopTimes)) + System.Math.Round(Conversion.C.Dbl(_TaxFormTable.Rows.Count / _LoopTimes))) + 3;
                    int _CurrentStep = 0;
                    // The same key is used for every SetEntityStatus call below, so all steps
                    // update one progress entry.
                    string _ProgKey = TDSFunctions.GetProgkey(Conversion.C.Str(properties["ProgKey"]));

                    // The reported total is the estimate plus 10; the post-increment publishes
                    // position 0 here and moves _CurrentStep to 1 for the next step.
                    EasyPay.EntityProgStatus _ProgStatus = new EasyPay.EntityProgStatus { Count = _TotalTables + 10, CurrentPosition = _CurrentStep++, Description = "TDS - Deleting Previous Detail :", Name = string.Empty, Status = 0 };
                    EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);

                    StringBuilder _SQL = new StringBuilder();
                    int _RowsAffected = 0;
                    // Unlike the select branches, there is no DefaultCycleCode fallback here, so
                    // SQLPeriodFilter must hold the cycle-code list for all three deletes.
                    _SQL.Append(@"delete FROM TDSSupplementary WHERE StatusID = " + EasyPay.Users.CompanyID + " AND TDSSupplementary.CycleCode IN(" + Conversion.C.Str(properties["SQLPeriodFilter"]) + ") AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + ";");
                    _RowsAffected = dataTier.UpdateDB(_SQL.ToString(), out ErrorMessage);
                    // On any error the method returns at once with that call's count, and the
                    // later deletes and inserts do not run.
                    if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                    // Clears the shared builder so the next statement starts empty; the insert
                    // loops rely on an empty builder to decide whether a comma is needed.
                    _SQL.Length = 0;

                    _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                    _ProgStatus.Description = "TDS - Deleting Previous Detail :";
                    EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);

                    _SQL.Append(@"delete FROM TDSTaxTransactions WHERE StatusID = " + EasyPay.Users.CompanyID + " AND CycleCode IN(" + Conversion.C.Str(properties["SQLPeriodFilter"]) + ") AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + ";");
                    _RowsAffected = dataTier.UpdateDB(_SQL.ToString(), out ErrorMessage);
                    if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                    _SQL.Length = 0;

                    _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                    _ProgStatus.Description = "TDS - Deleting Previous Detail :";
                    EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);

                    _SQL.Append(@"delete FROM TDSTransactionMCF WHERE StatusID = " + EasyPay.Users.CompanyID + " AND CycleCode IN(" + Conversion.C.Str(properties["SQLPeriodFilter"]) + ") AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + ";");
                    _RowsAffected = dataTier.UpdateDB(_SQL.ToString(), out ErrorMessage);
                    if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                    _SQL.Length = 0;

                    _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                    _ProgStatus.Description = "TDS - Deleting Previous Detail :";
                    EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);

                    // The column list here must stay in the same order as the values appended for
                    // each row below.
                    string _SQLPrefix = "INSERT INTO TDSCertificates (IRASRefNo, IRASStatus, IRASType, BatchNo, TaxType, TaxPayerRate, CP123, CP123ADD, CP123Less, CP126, CP127, CP58A, CP58S, ExemptionCode, AutoLongCode, CalculateMethod, PaymentStatus, PaymentTaxType) VALUES";
                    for (int _RowIndex = 0; _RowIndex < _CertificateTable.Rows.Count; _RowIndex++)
                    {
                        // Separates rows in the VALUES list; the first row of every batch sees an
                        // empty builder and gets no comma.
                        if (_SQL.Length > 0)
                            _SQL.Append(",");

                        // Numeric columns are appended bare, while text columns go through SqlText
                        // inside N'...' literals; the columns follow the _SQLPrefix order exactly.
                        _SQL.Append("(" + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["IRASRefNo"]) + "," + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["IRASStatus"]) + "," + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["IRASType"]) + ",N'" + SqlText(_CertificateTable.Rows[_RowIndex]["BatchNo"]) + "'," + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["TaxType"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["TaxPayerRate"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP123"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP123ADD"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP123Less"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP126"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP127"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP58A"]) + "," + Conversion.C.Dbl(_CertificateTable.Rows[_RowIndex]["CP58S"]) + ",N'" + SqlText(_CertificateTable.Rows[_RowIndex]["ExemptionCode"]) + "',N'" + SqlText(_CertificateTable.Rows[_RowIndex]["AutoLongCode"]) + "'," + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["CalculateMethod"]) + ", " + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["PaymentStatus"]) + ", " + Conversion.C.Int(_CertificateTable.Rows[_RowIndex]["PaymentTaxType"]) + ")");

                        // Flushes when the index is a multiple of 500, so with 1200 rows the
                        // batches are row 0 alone, rows 1-500, rows 501-1000, and rows 1001-1199
                        // left for the tail flush below.
                        if ((_RowIndex % _LoopTimes) == 0)
                        {
                            _RowsAffected = dataTier.UpdateDB(_SQLPrefix + _SQL.ToString(), out ErrorMessage);
                            if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                            _SQL.Length = 0;

                            _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                            _ProgStatus.Description = "TDS - TDS Certificate Process :";
                            EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);
                        }
                    }

                    // Sends whatever rows remain after the last multiple of 500; when the count is
                    // exactly one more than a multiple of 500, nothing is left and this block is
                    // skipped.
                    if (_SQL.ToString() != string.Empty)
                    {
                        _RowsAffected = dataTier.UpdateDB(_SQLPrefix + _SQL.ToString(), out ErrorMessage);
                        if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                        _SQL.Length = 0;

                        _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                        _ProgStatus.Description = "TDS - TDS Certificate Process :";
                        EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);
                    }


                    // StatusID is not read from the row; every supplementary row is stamped with
                    // the current company.
                    _SQLPrefix = "INSERT INTO TDSSupplementary (TDSRCPSRefNo, CertificateRef, ExemptionCode, TaxReportTypeID, AutoLongCode, SuppNo, BatchTotalAmount, BatchTotalCertificate, BatchTotalDebitAmount, BatchTotalTaxFormCount, BatchTotalCalAmount, PaymentTotalAmount, TotalTaxAmount, TaxRate, TotalFormCount, TotalReportCount, BatchTotalRefundAmount, TotalRefundAmount, NewTaxAmount, PreviousTaxAmount, TotalSupTaxAmount, Reference, TotalCount, IRASStatus, StatusID) VALUES";
                    for (int _RowIndex = 0; _RowIndex < _SupplementaryTable.Rows.Count; _RowIndex++)
                    {
                        if (_SQL.Length > 0)
                            _SQL.Append(",");

                        // Counts and amounts alike are appended bare, and the five text columns
                        // are quoted through SqlText; the value order must match the supplementary
                        // column list above.
                        _SQL.Append("(N'" + SqlText(_SupplementaryTable.Rows[_RowIndex]["TDSRCPSRefNo"]) + "',N'" + SqlText(_SupplementaryTable.Rows[_RowIndex]["CertificateRef"]) + "',N'" + SqlText(_SupplementaryTable.Rows[_RowIndex]["ExemptionCode"]) + "'," + Conversion.C.Int(_SupplementaryTable.Rows[_RowIndex]["TaxReportTypeID"]) + ",N'" + SqlText(_SupplementaryTable.Rows[_RowIndex]["AutoLongCode"]) + "',N'" + SqlText(_SupplementaryTable.Rows[_RowIndex]["SuppNo"]) + "'," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["BatchTotalAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["BatchTotalCertificate"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["BatchTotalDebitAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["BatchTotalTaxFormCount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["BatchTotalCalAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["PaymentTotalAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TotalTaxAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TaxRate"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TotalFormCount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TotalReportCount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["BatchTotalRefundAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TotalRefundAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["NewTaxAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["PreviousTaxAmount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TotalSupTaxAmount"]) + ",N'" + SqlText(_SupplementaryTable.Rows[_RowIndex]["Reference"]) + "'," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["TotalCount"]) + "," + Conversion.C.Dbl(_SupplementaryTable.Rows[_RowIndex]["IRASStatus"]) + ", " + EasyPay.Users.CompanyID + ")");

                        // Same batching rule as the certificate loop: index 0 alone, then every
                        // 500 rows.
                        if ((_RowIndex % _LoopTimes) == 0)
                        {
                            _RowsAffected = dataTier.UpdateDB(_SQLPrefix + _SQL.ToString(), out ErrorMessage);
                            if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                            _SQL.Length = 0;

                            _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                            _ProgStatus.Description = "TDS - Supplementary Process :";
                            EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);
                        }
                    }

                    // Flushes the remaining supplementary rows and reports progress only when rows
                    // are left.
                    if (_SQL.ToString() != string.Empty)
                    {
                        _RowsAffected = dataTier.UpdateDB(_SQLPrefix + _SQL.ToString(), out ErrorMessage);
                        if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                        _SQL.Length = 0;

                        _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                        _ProgStatus.Description = "TDS - Supplementary Process :";
                        EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);
                    }


                    // Tax-form rows carry seven columns; StatusID again comes from the current
                    // company, not from the table.
                    _SQLPrefix = "INSERT INTO TDSTaxTransactions (IRASType, TotalCount, IRASStatus, BatchNo, Amount, TaxAmount, StatusID) VALUES";
                    for (int _RowIndex = 0; _RowIndex < _TaxFormTable.Rows.Count; _RowIndex++)
                    {
                        if (_SQL.Length > 0)
                            _SQL.Append(",");

                        // Only BatchNo is text here, quoted through SqlText; the closing value is
                        // the company ID.
                        _SQL.Append("(" + Conversion.C.Int(_TaxFormTable.Rows[_RowIndex]["IRASType"]) + "," + Conversion.C.Int(_TaxFormTable.Rows[_RowIndex]["TotalCount"]) + "," + Conversion.C.Int(_TaxFormTable.Rows[_RowIndex]["IRASStatus"]) + ",N'" + SqlText(_TaxFormTable.Rows[_RowIndex]["BatchNo"]) + "'," + Conversion.C.Dbl(_TaxFormTable.Rows[_RowIndex]["Amount"]) + "," + Conversion.C.Dbl(_TaxFormTable.Rows[_RowIndex]["TaxAmount"]) + ", " + EasyPay.Users.CompanyID + ")");

                        // Batches at indexes 0, 500, 1000 and so on, as in the other two loops.
                        if ((_RowIndex % _LoopTimes) == 0)
                        {
                            _RowsAffected = dataTier.UpdateDB(_SQLPrefix + _SQL.ToString(), out ErrorMessage);
                            if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                            _SQL.Length = 0;

                            _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                            _ProgStatus.Description = "TDS - Certificate Tax Form Process :";
                            EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);
                        }
                    }

                    // Last tax-form flush; after it the builder is empty again.
                    if (_SQL.ToString() != string.Empty)
                    {
                        _RowsAffected = dataTier.UpdateDB(_SQLPrefix + _SQL.ToString(), out ErrorMessage);
                        if (ErrorMessage != null && ErrorMessage.Length > 0) return _RowsAffected;
                        _SQL.Length = 0;

                        _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                        _ProgStatus.Description = "TDS - Certificate Tax Form Process :";
                        EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);
                    }

                    // A final progress update with the last step number marks the end of the whole
                    // sequence; Description keeps the last text that was set.
                    _ProgStatus.Count = _TotalTables + 10; _ProgStatus.CurrentPosition = _CurrentStep++;
                    EasyPay.ProgressInfo.SetEntityStatus(_ProgKey, _ProgStatus);

                    // This is the count from the last UpdateDB call that ran, not a total across
                    // the deletes and batches.
                    return _RowsAffected;
                }
            }
            // Reached for a non-dictionary argument or an unrecognised SelectType.
            return 0;
        }

        /// <summary>
        /// Returns a single scalar chosen by SelectType, or null when nothing matches.
        /// </summary>
        object EasyPay.Model.DAO.IDao.SelectObject(object Objct, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;

            if (Objct is System.Collections.Specialized.HybridDictionary)
            {
                // cast object
                HybridDictionary properties = (System.Collections.Specialized.HybridDictionary)Objct;

                if (Conversion.C.Str(properties["SelectType"]) == "GetPrintCertRefNo")
                {
                    // Looks up CertRefNo by RowNo within the company, only for rows with
                    // IRASStatus 1.
                    string _SQL = "SELECT TDSCertificates.CertRefNo FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND (TDSCertificates.IRASStatus = 1) AND TDSCertificates.RowNo = " + Conversion.C.Int(properties["RowNo"]);

                    return dataTier.GetExecuteScalar(_SQL, out ErrorMessage);
                }

                if (Conversion.C.Str(properties["SelectType"]) == "GetLastRunNo")
                {
                    // The highest RowNo for the company, BatchStatus, TDSType and cycle, with
                    // ifnull giving 0 when no row matches, so callers always get a number back.
                    string _SQL = "Select ifnull(Max(TDSCertificates.RowNo), 0) FROM TDSCertificates WHERE (TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"]) + ")";

                    return dataTier.GetExecuteScalar(_SQL, out ErrorMessage);
                }
            }

            // Unmatched SelectType or non-dictionary argument.
            return null;
        }

        /// <summary>
        /// Builds, but does not run, the write SQL for Add and Update; InsertData passes the result
        /// to UpdateDB.
        /// </summary>
        public string GetQuery( HybridDictionary Hash)
        {
            string _Err = string.Empty;
            // This probe only decides whether a certificate already exists for the company,
            // TDSType and BatchStatus.
            string _SQL = "SELECT * FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND TDSCertificates.TDSType = " + Conversion.C.Int(Hash["TDSType"]) + " AND BatchStatus = " + Conversion.C.Int(Hash["BatchStatus"]);
            DataTable _DataTable = dataTier.ExecuteDataTable(_SQL, out _Err);

            string _SQLStatement = string.Empty;

            // Any matching row selects the UPDATE; with no rows, the else branch builds an INSERT
            // with the same fields, plus TDSType, BatchStatus and StatusID.
            if (_DataTable.Rows.Count > 0)
            {

                // The WHERE clause tests BatchStatus and TDSType only; CompanyID is concatenated
                // as given, without quotes.
                _SQLStatement = "UPDATE TDSCertificates SET CompanyID = " + Conversion.C.Str(Hash["CompanyID"]) + ", PreparerFirstName = N'" + SqlText(Hash["PreparerFirstName"]) + "', PreparerLastName = N'" + SqlText(Hash["PreparerLastName"]) + "', NRP = N'" + SqlText(Hash["NRP"]) + "', TaxPayerName = N'" + SqlText(Hash["TaxPayerName"]) + "', Currency = N'" + SqlText(Hash["Currency"]) + "', CertNo = N'" + SqlText(Hash["CertNo"]) + "', CertRefNo = N'" + SqlText(Hash["CertRefNo"]) + "', CertType = N'" + SqlText(Hash["CertType"]) + "' WHERE TDSCertificates.BatchStatus = " + Conversion.C.Int(Hash["BatchStatus"]) + " AND TDSCertificates.TDSType = " + Hash["TDSType"];
            }
            else
                _SQLStatement = "INSERT INTO TDSCertificates (TDSType, BatchStatus, CompanyID, PreparerFirstName, PreparerLastName, NRP, TaxPayerName, Currency, CertNo, CertRefNo, CertType, StatusID) VALUES (" + Conversion.C.Int(Hash["TDSType"]) + "," + Conversion.C.Int(Hash["BatchStatus"]) + "," + Conversion.C.Str(Hash["CompanyID"]) + ",N'" + SqlText(Hash["PreparerFirstName"]) + "',N'" + SqlText(Hash["PreparerLastName"]) + "',N'" + SqlText(Hash["NRP"]) + "',N'" + SqlText(Hash["TaxPayerName"]) + "',N'" + SqlText(Hash["Currency"]) + "',N'" + SqlText(Hash["CertNo"]) + "',N'" + SqlText(Hash["CertRefNo"]) + "',N'" + SqlText(Hash["CertType"]) + "'," + EasyPay.Users.CompanyID + ")";

            // Both branches get this second statement, which sets CycleCode, FormType and
            // ReportFormType on every row with the given BatchStatus.
            _SQLStatement = _SQLStatement + "; UPDATE TDSCertificates SET CycleCode = N'" + SqlText(Hash["CycleCode"]) + "', FormType = N'" + SqlText(Hash["FormType"]) + "', ReportFormType = N'" + SqlText(Hash["ReportFormType"]) + "' WHERE TDSCertificates.BatchStatus = " + Conversion.C.Int(Hash["BatchStatus"]);

            // Two statements separated by a semicolon, executed together by the caller.
            return _SQLStatement;
        }

        /// <summary>
        /// Runs one SQL batch for the chosen SelectType and returns the resulting DataSet.
        /// </summary>
        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object Objct, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;

            if (Objct is System.Collections.Specialized.HybridDictionary)
            {
                // cast object
                HybridDictionary properties = (System.Collections.Specialized.HybridDictionary)Objct;
                // Stays empty when no branch matches, and the empty string is still passed to
                // ExecuteDataSet below.
                String _selectString = string.Empty;

                // Two statements: the earliest DateOfIC, with 0 when there is none, plus the
                // smallest TaxType, then the ParameterXML rows with TypeID 11.
                if (Conversion.C.Str(properties["SelectType"]) == "PostingDate")
                {
                    // The ParameterXML query filters TaxType using the BatchStatus value from the
                    // dictionary.
                    _selectString = "SELECT IFNULL(Min(TDSCertificates.DateOfIC), 0) As ICDate ,Min(TDSCertificates.TaxType) As TaxType FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSCertificates.TDSType = " + Conversion.C.Int(properties["TDSType"]); _selectString = _selectString + ";  Select * FROM ParameterXML WHERE TypeID = 11 AND ParameterXML.TaxType = " + Conversion.C.Int(properties["BatchStatus"]);
                }
                else if (Conversion.C.Str(properties["SelectType"]) == "Add" || Conversion.C.Str(properties["SelectType"]) == "Update")
                {
                    // SQLString must be a SELECT without its own WHERE, since a WHERE clause is
                    // appended right after it.
                    _selectString = Conversion.C.Str(properties["SQLString"]);
                    // Strips trailing semicolons so the appended WHERE attaches to the caller's
                    // statement instead of starting a new one.
                    _selectString = _selectString.TrimEnd(';');

                    // Appends sixteen further statements after the caller's filtered SELECT; any
                    // reader that picks results by position depends on this order, so adding or
                    // moving one shifts every later result.
                    _selectString = _selectString
                        + " WHERE StatusID = " + EasyPay.Users.CompanyID + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT * FROM TDSTransactionMCF WHERE StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT * FROM TDSSupplementary WHERE StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT * FROM TDSTaxTransactions WHERE StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT * FROM ParameterXML WHERE ParameterXML.CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"]) + " AND ParameterXML.StatusID = " + EasyPay.Users.CompanyID + " AND ParameterXML.TaxType = " + Conversion.C.Int(properties["TDSType"])
                        + "; SELECT Count(TDSCertificates.CertRefNo) FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND TDSCertificates.CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"]) + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND TDSCertificates.IRASType = " + Conversion.C.Int(properties["TDSType"])
                        + "; SELECT IFNULL(Sum(TDSCertificates.TotalFormCount), 0) As TotalCount FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID
                        + "; SELECT IFNULL(Sum(TDSCertificates.TotalReportCount), 0) As TotalReportCount FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND TDSCertificates.TDSType = " + Conversion.C.Int(properties["TDSType"])
                        + "; SELECT Count(*) FROM TDSSupplementary WHERE StatusID = " + EasyPay.Users.CompanyID + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT Count(*) FROM TDSTaxTransactions WHERE StatusID = " + EasyPay.Users.CompanyID + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND IRASType = " + Conversion.C.Int(properties["TDSType"])
                        + "; SELECT Count(*) FROM TDSSupplementary WHERE StatusID = " + EasyPay.Users.CompanyID + " AND IRASType = 1 AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT Count(*) FROM TDSTaxTransactions WHERE StatusID = " + EasyPay.Users.CompanyID + " AND IRASType = 1 AND TDSType = " + Conversion.C.Int(properties["TDSType"])
                        + "; SELECT Count(*) FROM TDSSupplementary WHERE StatusID = " + EasyPay.Users.CompanyID + " AND IRASType = 2 AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT Count(*) FROM TDSTaxTransactions WHERE StatusID = " + EasyPay.Users.CompanyID + " AND IRASType = 2 AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"])
                        + "; SELECT * FROM TDSCertificates WHERE TDSCertificates.CompanyID = " + EasyPay.Users.CompanyID + " AND TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"])
                        + "; SELECT * FROM ParameterXML WHERE ParameterXML.CycleCode = " + Conversion.C.Int(properties["DefaultCycleCode"]) + " AND ParameterXML.StatusID = " + EasyPay.Users.CompanyID + " AND ParameterXML.TaxType = " + Conversion.C.Int(properties["TDSType"]) + ";";

                    // This last SELECT is appended after the closing semicolon above and filters
                    // only on company and BatchStatus.
                    _selectString = _selectString + " SELECT * FROM TDSTransactionMCF WHERE TDSTransactionMCF.StatusID = " + EasyPay.Users.CompanyID + " AND TDSTransactionMCF.BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]);
                }
                else if (Conversion.C.Str(properties["SelectType"]) == "GetAllCertificates")
                {
                    // Loads certificates the company owns by StatusID, is depended on by
                    // DependedStatusID, or matches by CompanyID, for the listed cycles.
                    _selectString = "SELECT * FROM TDSCertificates WHERE TDSCertificates.CycleCode IN(" + Conversion.C.Str(properties["DefaultCycleCode"]) + ") AND ((TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + ") OR (TDSCertificates.DependedStatusID = " + EasyPay.Users.CompanyID + ") OR (TDSCertificates.CompanyID = " + EasyPay.Users.CompanyID + ")) AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSCertificates.TDSType = " + Conversion.C.Int(properties["TDSType"]) + ";";
                }
                else if (Conversion.C.Str(properties["SelectType"]) == "ExecuteSQLString")
                {
                    // Runs the caller's SQL as given, minus any trailing semicolons.
                    _selectString = Conversion.C.Str(properties["SQLString"]);
                    _selectString = _selectString.TrimEnd(';');
                }

                // Every branch, including the empty string from an unmatched SelectType, reaches
                // this single call.
                return dataTier.ExecuteDataSet(_selectString, out ErrorMessage);
            }
            // Only a non-dictionary argument returns null without touching the database.
            return null;
        }

        /// <summary>
        /// Fills a caller-owned DataSet instead of returning one; a non-dictionary argument leaves
        /// the select string empty, but FillDataset is still called with it.
        /// </summary>
        void EasyPay.Model.DAO.IDao.FillDataSet(System.Data.DataSet DataSet, object Objct, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            string _SelectString = string.Empty;

            if (Objct is System.Collections.Specialized.HybridDictionary)
            {
                // cast object
                HybridDictionary properties = (System.Collections.Specialized.HybridDictionary)Objct;
                // Same period fallback as SelectData: DefaultCycleCode when the C.IsEmpty test on
                // SQLPeriodFilter passes.
                string _SQLPeriodFilter = Conversion.C.IsEmpty(properties["SQLPeriodFilter"]) ? Conversion.C.Str(properties["DefaultCycleCode"]) : Conversion.C.Str(properties["SQLPeriodFilter"]);

                // The MCF rows are not filtered by cycle and are sorted by CertNo descending; the
                // certificate rows are limited to the period list.
                _SelectString = "SELECT TDSTransactionMCF.* FROM TDSTransactionMCF WHERE TDSTransactionMCF.StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " ORDER BY TDSTransactionMCF.CertNo DESC; SELECT TDSCertificates.* FROM TDSCertificates WHERE TDSCertificates.StatusID = " + EasyPay.Users.CompanyID + " AND BatchStatus = " + Conversion.C.Int(properties["BatchStatus"]) + " AND TDSType = " + Conversion.C.Int(properties["TDSType"]) + " AND CycleCode IN(" + _SQLPeriodFilter + "); ";
            }

            // The two names are given in the same order as the two SELECT statements built above.
            dataTier.FillDataset(DataSet, _SelectString, out ErrorMessage, new string[] { "FilterXML", "TaxCode" });
        }

        /// <summary>
        /// Shared by every statement builder in this class for any value placed between N' and '.
        /// </summary>
        private static string SqlText(object Value)
        {
            // Doubles each single quote, so for example O'Neil becomes O''Neil and stays inside
            // the surrounding literal.
            return Conversion.C.Str(Value).Replace("'", "''");
        }

        #endregion
    }
}
