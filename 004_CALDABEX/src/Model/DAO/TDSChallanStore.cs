/*
 * Keeps a challan's detail table in session state under "ChallanForm" and builds SQL batches that
 * save a challan header with those details. GetDataStore seeds the store on first use and returns
 * it afterwards; ClearStore drops it. CreateInsertQuery and CreateUpdateQuery only return SQL
 * text: each writes the ITChallanTabTransactions header and then one tbChallanDetail row for each
 * stored row with TotalTax above zero. The store must be filled before a query is built, or no
 * detail rows are written.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;



namespace CALDABEX.Model.DAO
{
    public class TDSChallanStore
    {

        public TDSChallanStore()
        {

        }

        public static System.Data.DataTable GetDataStore(System.Data.DataTable dt)
        {
            // Once a table is stored, the dt argument is ignored and the stored table is returned
            // even if dt differs.
            if (HttpContext.Current.Session["ChallanForm"] != null)
            {
            return (System.Data.DataTable)(HttpContext.Current.Session["ChallanForm"]);
            }
                else
            {
                return setTempTable(dt);
            }
        }

        private static System.Data.DataTable setTempTable(System.Data.DataTable dt)
        {
            // Stores whatever is passed, including null.
            HttpContext.Current.Session["ChallanForm"] = dt;

            return dt;
        }

        /// <summary>
        /// After removal, the next GetDataStore call stores its argument again, and both query
        /// builders produce no detail inserts.
        /// </summary>
        public static void ClearStore()
        {
            HttpContext.Current.Session.Remove("ChallanForm");
        }

        public static string CreateInsertQuery(HybridDictionary hsh)
        {
            // The 28 column names and the 28 values must stay in the same order. Text fields are
            // quoted with single quotes doubled, numbers are spliced in bare, and dates travel as
            // quoted text for the server to parse.
            string querystring = "Insert into ITChallanTabTransactions(CompanyID,FYYearID,ITChallanMonthID,BSR_Code,ChallanNumber,ChallanDate,BankCode,Income,EducationCess,HigherEducationCess,InterestAmount,Penalty,Others,ReceivedDate,TransferDate,DeDetails,TDSID,DeductorCount,Remarks,Status,"
                + "ChallanAmount,CommercialTax,EducationCess1,InterestEE,AuthorisedBankBranchScrollNo,MIN_TIN_No,PRN_No,ChallanCount) values("
                    + EasyPay.Users.CompanyID + "," + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + "," + EasyPay.Conversion.C.Int(hsh["ITChallanMonthID"]) + ",'" + EasyPay.Conversion.C.Str(hsh["BSR_Code"]).Replace("'", "''") + "','" + EasyPay.Conversion.C.Str(hsh["ChallanNumber"]).Replace("'", "''") + "','"
                    + EasyPay.Conversion.C.Str(hsh["ChallanDate"]).Replace("'", "''") + "','" + EasyPay.Conversion.C.Str(hsh["BankCode"]).Replace("'", "''") + "'," + EasyPay.Conversion.C.Dbl(hsh["Income"]) + ","
                    + EasyPay.Conversion.C.Dbl(hsh["EducationCess"]) + "," + EasyPay.Conversion.C.Dbl(hsh["HigherEducationCess"]) + "," + EasyPay.Conversion.C.Dbl(hsh["InterestAmount"]) + "," + EasyPay.Conversion.C.Dbl(hsh["Penalty"]) + ","
                    + EasyPay.Conversion.C.Dbl(hsh["Others"]) + ",'" + EasyPay.Conversion.C.Str(hsh["ReceivedDate"]).Replace("'", "''") + "','" + EasyPay.Conversion.C.Str(hsh["TransferDate"]).Replace("'", "''") + "'," + EasyPay.Conversion.C.Int(hsh["DeDetails"]) + ","
                    + EasyPay.Conversion.C.Int(hsh["TDSID"]) + "," + EasyPay.Conversion.C.Int(hsh["DeductorCount"]) + "," + EasyPay.Conversion.C.Flt(hsh["Remarks"]) + ",'" + EasyPay.Conversion.C.Str(hsh["Status"]).Replace("'", "''") + "',"
                    + EasyPay.Conversion.C.Dbl(hsh["ChallanAmount"]) + "," + EasyPay.Conversion.C.Dbl(hsh["CommercialTax"]) + "," + EasyPay.Conversion.C.Dbl(hsh["EducationCess1"]) + "," + EasyPay.Conversion.C.Dbl(hsh["InterestEE"]) + ","
                    + EasyPay.Conversion.C.Dbl(hsh["AuthorisedBankBranchScrollNo"]) + "," + EasyPay.Conversion.C.Dbl(hsh["MIN_TIN_No"]) + "," + EasyPay.Conversion.C.Dbl(hsh["PRN_No"]) + "," + EasyPay.Conversion.C.Dbl(hsh["ChallanCount"]) + ")";
            // SCOPE_IDENTITY is read right after the header insert and before any detail insert,
            // so @ChallanID holds the new header's identity and links each detail row to it.
            querystring += " declare @ChallanID numeric(38,0) set @ChallanID = SCOPE_IDENTITY()";

            // Reads the session directly instead of calling GetDataStore, so a missing store adds
            // no detail rows and does not seed the store.
            DataTable dStore = (DataTable)(System.Web.HttpContext.Current.Session["ChallanForm"]);
            if (dStore != null)               //tbChallanDetail
            {
                if (dStore.Rows.Count > 0)
                {
                    for (int i = 0; i < dStore.Rows.Count; i++)
                    {
                        // Only rows with TotalTax above zero are saved. For rows with TotalTax
                        // 500, 0 and 120, two detail inserts are appended.
                        if (EasyPay.Conversion.C.Dbl(dStore.Rows[i]["TotalTax"]) > 0)
                        {
                            // TotalTax is written to TaxDeducted and the row's Cess to
                            // EducationCess.
                            querystring += " insert into tbChallanDetail(CompanyID,InternalID,SrNo,MinorHead,MajorHead,TaxDeducted,Surcharge,EducationCess,Interest)values("
                            + " " + EasyPay.Users.CompanyID + ",@ChallanID," + EasyPay.Conversion.C.Int(dStore.Rows[i]["SrNo"]) + ",'" + EasyPay.Conversion.C.Str(dStore.Rows[i]["MinorHead"]).Replace("'", "''") + "','" + EasyPay.Conversion.C.Str(dStore.Rows[i]["MajorHead"]).Replace("'", "''") + "'," + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["TotalTax"]) + ","
                            + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["Surcharge"]) + "," + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["Cess"]) + "," + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["Interest"]) + ")";
                            querystring += " ";
                        }
                    }
                }
            }

            // @@IDENTITY is the newest identity value made on the connection in any scope,
            // triggers included. It equals the header's identity only when nothing after the
            // header insert generated one.
            querystring += " Select @@identity";

            return querystring;

        }

        public static string CreateUpdateQuery(HybridDictionary hsh)
        {
            // The header is matched on InternalID alone; CompanyID, FYYearID and ITChallanMonthID
            // are not changed.
            string querystring = "Update ITChallanTabTransactions set BSR_Code='" + EasyPay.Conversion.C.Str(hsh["BSR_Code"]).Replace("'", "''")
            + "',ChallanNumber='" + EasyPay.Conversion.C.Str(hsh["ChallanNumber"]).Replace("'", "''")
            + "',ChallanDate='" + EasyPay.Conversion.C.Str(hsh["ChallanDate"]).Replace("'", "''")
            + "',BankCode='" + EasyPay.Conversion.C.Str(hsh["BankCode"]).Replace("'", "''")
            + "',Income=" + EasyPay.Conversion.C.Dbl(hsh["Income"])
            + ",EducationCess=" + EasyPay.Conversion.C.Dbl(hsh["EducationCess"])
            + ",HigherEducationCess=" + EasyPay.Conversion.C.Dbl(hsh["HigherEducationCess"])
            + ",InterestAmount=" + EasyPay.Conversion.C.Dbl(hsh["InterestAmount"])
            + ",Penalty=" + EasyPay.Conversion.C.Dbl(hsh["Penalty"])
            + ",Others=" + EasyPay.Conversion.C.Dbl(hsh["Others"])
            + ",ReceivedDate='" + EasyPay.Conversion.C.Str(hsh["ReceivedDate"]).Replace("'", "''")
            + "',TransferDate='" + EasyPay.Conversion.C.Str(hsh["TransferDate"]).Replace("'", "''")
            + "',DeDetails=" + EasyPay.Conversion.C.Int(hsh["DeDetails"])
            + ",TDSID=" + EasyPay.Conversion.C.Int(hsh["TDSID"])
            + ",DeductorCount=" + EasyPay.Conversion.C.Int(hsh["DeductorCount"])
            + ",Remarks=" + EasyPay.Conversion.C.Flt(hsh["Remarks"])
            + ",ChallanAmount=" + EasyPay.Conversion.C.Dbl(hsh["ChallanAmount"])
            + ",CommercialTax=" + EasyPay.Conversion.C.Dbl(hsh["CommercialTax"])
            + ",EducationCess1=" + EasyPay.Conversion.C.Dbl(hsh["EducationCess1"])
            + ",InterestEE=" + EasyPay.Conversion.C.Dbl(hsh["InterestEE"])
            + ",AuthorisedBankBranchScrollNo=" + EasyPay.Conversion.C.Dbl(hsh["AuthorisedBankBranchScrollNo"])
            + ",MIN_TIN_No=" + EasyPay.Conversion.C.Dbl(hsh["MIN_TIN_No"])
            + ",PRN_No=" + EasyPay.Conversion.C.Dbl(hsh["PRN_No"])
            + ",ChallanCount=" + EasyPay.Conversion.C.Dbl(hsh["ChallanCount"])
            + ",Status='" + EasyPay.Conversion.C.Str(hsh["Status"]).Replace("'", "''")
            + "' where InternalID in (" + EasyPay.Conversion.C.Int(hsh["InternalID"]) + ")";


            // Details are replaced, not merged: all existing rows for the challan are deleted and
            // the stored rows are inserted again. With no session store, the header is updated and
            // its details are left empty.
            querystring += " delete from tbChallanDetail where InternalID in (" + EasyPay.Conversion.C.Int(hsh["InternalID"]) + ")";

            DataTable dStore = (DataTable)(System.Web.HttpContext.Current.Session["ChallanForm"]);
            if (dStore != null)               //tbChallanDetail
            {
                // No row-count guard is needed here because the loop simply does not run for an
                // empty table.
                for (int i = 0; i < dStore.Rows.Count; i++)
                {
                    if (EasyPay.Conversion.C.Dbl(dStore.Rows[i]["TotalTax"]) > 0)
                    {
                        // Detail rows reuse the InternalID from the dictionary, since no new
                        // header identity is created by an update.
                        querystring += " insert into tbChallanDetail(CompanyID,InternalID,SrNo,MinorHead,MajorHead,TaxDeducted,Surcharge,EducationCess,Interest)values("
                        + " " + EasyPay.Users.CompanyID + "," + EasyPay.Conversion.C.Int(hsh["InternalID"]) + "," + EasyPay.Conversion.C.Int(dStore.Rows[i]["SrNo"]) + ",'" + EasyPay.Conversion.C.Str(dStore.Rows[i]["MinorHead"]).Replace("'", "''") + "','" + EasyPay.Conversion.C.Str(dStore.Rows[i]["MajorHead"]).Replace("'", "''") + "'," + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["TotalTax"]) + ","
                        + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["Surcharge"]) + "," + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["Cess"]) + "," + EasyPay.Conversion.C.Dbl(dStore.Rows[i]["Interest"]) + ")";
                    }
                }
            }

            return querystring;

        }
    }
}
