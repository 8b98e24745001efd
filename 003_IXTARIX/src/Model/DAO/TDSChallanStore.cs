/*
 * Keeps a per-session DataTable of challan detail rows under the key "ProposedInvestDataTable" and
 * turns a challan's field dictionary into a T-SQL insert or update batch. GetDataStore fills the
 * store on first use, and ClearStore empties it. Both query builders read that same stored table
 * to write TaxPaymentProject rows, so the store must hold the intended details before a query is
 * built. Text values pass through SqlText, numbers pass through Conversion.C, and the company
 * comes from EasyPay.Users.CompanyID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay;
namespace IXTARIX.Model.DAO
{
	public class TDSChallanStore
	{
		public TDSChallanStore()
		{
		}
        

        #region Tax Store
        /// <summary>
        /// Returns the table already in session if there is one, so dt is ignored after the first
        /// call until ClearStore runs; otherwise it stores dt and returns it.
        /// </summary>
        public static DataTable GetDataStore(DataTable dt)
        {
            if (System.Web.HttpContext.Current.Session["ProposedInvestDataTable"] != null)
            {
                return (DataTable)HttpContext.Current.Session["ProposedInvestDataTable"];
            }
            else
            {
                return Set(dt);
            }
        }

        /// <summary>
        /// Writes the table to session under the shared key and returns the same reference, so
        /// GetDataStore can return in one step.
        /// </summary>
        static DataTable Set(DataTable hshProjectWise)
        {
            HttpContext.Current.Session["ProposedInvestDataTable"] = hshProjectWise;
            return hshProjectWise;
        }

        /// <summary>
        /// Once the key is removed, the next GetDataStore call adopts its argument, and both query
        /// builders emit no detail rows.
        /// </summary>
        public static void ClearStore()
        {
            HttpContext.Current.Session.Remove("ProposedInvestDataTable");
        }
        #endregion

        #region IU/Delete Script

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled, so the value fits inside
        /// a T-SQL quoted literal; for example, A'B becomes A''B.
        /// </summary>
        private static string SqlText(object value)
        {
            return (Conversion.C.Str(value) ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Only returns the batch text. The caller must execute it as one batch so the identity
        /// variable declared below stays in scope for the detail inserts.
        /// </summary>
        public static string CreateInsertQuery(HybridDictionary hsh)
        {
            string sSQL = "Insert into TaxPayment	(CompanyId,YearStart,	Month, BankName, AccountNo, BranchName, BSRCode, MonthlyTax, OverDueSurcharge, EduCess, HighEduCess, SubTotal, Interest, Challan, ChallanDate, TotalAmount,  Adjust,AdjustedFlag,EntryDate,EntryUserName,PostedStatus,LateFee,Penalty,Others,AdjustTax,AdjustSurcharge,AdjustEduCess,AdjustHighEduCess)" ;
		    // The values follow the column list above one for one, so reordering either side would
		    // shift data into the wrong columns. Text fields are quoted and escaped; numeric
		    // fields are unquoted.
		    sSQL+="values(  " + EasyPay.Users.CompanyID + "," + Conversion.C.Int(hsh[Constants.YearStart]) + "," + Conversion.C.Int(hsh[Constants.Month]) + ",'" + SqlText(hsh[Constants.BankName]) + "','" + SqlText(hsh[Constants.AccountNo]) + "','" + SqlText(hsh[Constants.BranchName]) + "','" + SqlText(hsh[Constants.BSRCode]) + "'," + Conversion.C.Dbl(hsh[Constants.MonthlyTax]) + "," + Conversion.C.Dbl(hsh[Constants.OverDueSurcharge]) + "," + Conversion.C.Dbl(hsh[Constants.EduCess]) + "," + Conversion.C.Dbl(hsh[Constants.HighEduCess]) + "," + Conversion.C.Dbl(hsh[Constants.SubTotal]) + "," + Conversion.C.Dbl(hsh[Constants.Interest]) + ",'" + SqlText(hsh[Constants.Challan]) + "','" + SqlText(hsh[Constants.ChallanDate]) + "'," + Conversion.C.Int(hsh[Constants.TotalAmount]) + "," + Conversion.C.Int(hsh[Constants.Adjust]) + "," + Conversion.C.Int(hsh[Constants.AdjustedFlag]) + ", " + Conversion.C.Flt(hsh[Constants.EntryDate]) + ",'" + SqlText(hsh[Constants.EntryUserName]) + "'," + Conversion.C.Dbl(hsh[Constants.PostedStatus]) + "," + Conversion.C.Dbl(hsh[Constants.LateFee]) + "," + Conversion.C.Dbl(hsh[Constants.Penalty]) + "," + Conversion.C.Dbl(hsh[Constants.Others]) + "," + Conversion.C.Dbl(hsh[Constants.AdjustTax]) + "," + Conversion.C.Dbl(hsh[Constants.AdjustSurcharge]) + "," + Conversion.C.Dbl(hsh[Constants.AdjustEduCess]) + "," + Conversion.C.Dbl(hsh[Constants.AdjustHighEduCess]) + ")";
            sSQL += " " + Environment.NewLine+"";
            // SCOPE_IDENTITY returns the last identity produced in this scope, so this line must
            // come right after the header insert, with no other insert in between.
            sSQL += "DECLARE @NewTaxPaymentID NUMERIC(38,0) SET @NewTaxPaymentID = SCOPE_IDENTITY()" + Environment.NewLine;

            if (HttpContext.Current.Session["ProposedInvestDataTable"] != null)
            {
                DataTable dtCompDetailProject = (DataTable)HttpContext.Current.Session["ProposedInvestDataTable"];

                if (dtCompDetailProject != null)
                {
                    for (int i = 0; i < dtCompDetailProject.Rows.Count; i++)
                    {
                        // Only rows with a positive TAmount become detail rows; rows with zero or
                        // negative amounts are left out.
                        if (Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.TAmount]) > 0)
                        {
                            // The identity of the header insert above is kept in @NewTaxPaymentID
                            // within this batch, so the rows attach to this challan.
                            sSQL += " INSERT INTO TaxPaymentProject (CompanyId, TaxPaymentID, EmpID, CreditSection, CreditId, TaxAmount, OverDueSurchargePerc, Educess, HighEducess )" + "VALUES (" + EasyPay.Users.CompanyID + ",@NewTaxPaymentID," + Conversion.C.Int(dtCompDetailProject.Rows[i][Constants.EmpID]) + ",'" + SqlText(dtCompDetailProject.Rows[i][Constants.Creditsection]) + "','" + SqlText(dtCompDetailProject.Rows[i][Constants.Credittype]) + "'," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.TAmount]) + "," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.Overdue]) + "," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.Edu]) + "," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.EduTaxAmount]) + ")";
                        }
                    }
                }
            }

            sSQL += " ";
            sSQL += Environment.NewLine;
            return sSQL;
            
        }

        /// <summary>
        /// Rewrites an existing challan in place. The header is updated by TaxPaymentID, every
        /// detail row of that challan is deleted, and then the stored rows are inserted again, so
        /// the session table becomes the complete detail set.
        /// </summary>
        public static string CreateUpdateQuery(HybridDictionary hsh)
        {
            string sSQL = "";
            sSQL += "UPDATE TaxPayment SET BankName='" + SqlText(hsh[Constants.BankName]) + "',AccountNo='" + SqlText(hsh[Constants.AccountNo]) + "',BranchName='" + SqlText(hsh[Constants.BranchName]) + "',BSRCode='" + SqlText(hsh[Constants.BSRCode]) + "',MonthlyTax=" + Conversion.C.Dbl(hsh[Constants.MonthlyTax]) + ", OverDueSurcharge=" + Conversion.C.Dbl(hsh[Constants.OverDueSurcharge]) + ", EduCess=" + Conversion.C.Dbl(hsh[Constants.EduCess]) + ", HighEduCess=" + Conversion.C.Dbl(hsh[Constants.HighEduCess]) + ", SubTotal=" + Conversion.C.Dbl(hsh[Constants.SubTotal]) + ", Interest=" + Conversion.C.Dbl(hsh[Constants.Interest]) + ",Challan='" + SqlText(hsh[Constants.Challan]) + "',ChallanDate='" + SqlText(hsh[Constants.ChallanDate]) + "', TotalAmount=" + Conversion.C.Int(hsh[Constants.TotalAmount]) + ", Adjust=" + Conversion.C.Int(hsh[Constants.Adjust]) + ",AdjustedFlag=" + Conversion.C.Int(hsh[Constants.AdjustedFlag]) + ",EntryDate='" + Conversion.C.Flt(hsh[Constants.EntryDate]) + "', PostedStatus=" + Conversion.C.Dbl(hsh[Constants.PostedStatus]) + ", LateFee=" + Conversion.C.Dbl(hsh[Constants.LateFee]) + ", Penalty=" + Conversion.C.Dbl(hsh[Constants.Penalty]) + ", Others=" + Conversion.C.Dbl(hsh[Constants.Others]) + ", AdjustTax=" + Conversion.C.Dbl(hsh[Constants.AdjustTax]) + ", AdjustSurcharge=" + Conversion.C.Dbl(hsh[Constants.AdjustSurcharge]) + ", AdjustEduCess=" + Conversion.C.Dbl(hsh[Constants.AdjustEduCess]) + ", AdjustHighEduCess=" + Conversion.C.Dbl(hsh[Constants.AdjustHighEduCess]) + ",EntryUserName='" + SqlText(hsh[Constants.EntryUserName]) + "' WHERE TaxPaymentID = " + Conversion.C.Int(hsh[Constants.TaxPaymentID]) + Environment.NewLine;
            // Because details are deleted before they are reinserted, an empty or missing session
            // store leaves the challan with no detail rows once the batch runs.
            sSQL += "DELETE FROM TaxPaymentProject WHERE TaxPaymentID = " + Conversion.C.Int(hsh[Constants.TaxPaymentID]) + Environment.NewLine;


            if (HttpContext.Current.Session["ProposedInvestDataTable"] != null)
            {
                DataTable dtCompDetailProject = (DataTable)HttpContext.Current.Session["ProposedInvestDataTable"];

                if (dtCompDetailProject != null)
                {
                    for (int i = 0; i < dtCompDetailProject.Rows.Count; i++)
                    {
                        // This is the same positive-amount filter as the insert path, so both
                        // paths store the same detail set from the same table.
                        if (Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.TAmount]) > 0)
                        {
                            // The known TaxPaymentID is used here, so this batch does not need
                            // the identity of a new header row.
                            sSQL += " INSERT INTO TaxPaymentProject (CompanyId, TaxPaymentID, EmpID, CreditSection, CreditId, TaxAmount, OverDueSurchargePerc, Educess, HighEducess )" + "VALUES (" + EasyPay.Users.CompanyID + "," + Conversion.C.Int(hsh[Constants.TaxPaymentID]) + "," + Conversion.C.Int(dtCompDetailProject.Rows[i][Constants.EmpID]) + ",'" + SqlText(dtCompDetailProject.Rows[i][Constants.Creditsection]) + "','" + SqlText(dtCompDetailProject.Rows[i][Constants.Credittype]) + "'," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.TAmount]) + "," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.Overdue]) + "," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.Edu]) + "," + Conversion.C.Dbl(dtCompDetailProject.Rows[i][Constants.EduTaxAmount]) + ")";
                        }
                    }
                }
            }

            // Like the insert builder, this only returns the text, and running it is left to the
            // caller.
            return sSQL;
        }
        #endregion
    }

}
