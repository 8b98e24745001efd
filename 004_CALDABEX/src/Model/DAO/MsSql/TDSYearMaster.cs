/*
 * Answers lookups for TDS year and slab data. SelectData reads a code from the dictionary's "SQ"
 * key and picks one SQL batch, building it from dictionary values and EasyPay.Users.CompanyID, so
 * every branch is limited to the current company. It runs the batch through the shared dataTier,
 * which fills errMsg. One branch also writes: it inserts or renames slab rate rows in TDSSlabRates
 * before its result comes back.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSYearMaster:EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object, used by every branch of SelectData.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSYearMaster()
		{
		}

        /// <summary>
        /// Implemented explicitly, so it can only be called through an IDao reference.
        /// </summary>
        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object objHsh, out string errMsg)
        {
            errMsg = string.Empty;
            if (objHsh is HybridDictionary)
            {
                HybridDictionary hsh = (HybridDictionary)objHsh;
                // The "SQ" value is compared as text, so the codes must match the string form
                // exactly; the branches are tested in the order shown.
                if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "30")
                {
                    string SQL = "Select * from TDSYear_Master where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(SQL, out errMsg);
                }
                else if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "33")
                {
                    // The left outer join keeps every CompanyPaySlabMaster row for the slab year
                    // and financial year even when no rate name exists; TDSSlabRatesName is then
                    // null. The FYYearID key filters CompanyPaySlabMaster on TDSYearID.
                    string SQL = "Select a.CompanyPaySlabID,a.CompanyPaySlabText,b.TDSSlabRatesName from (select * from CompanyPaySlabMaster where TDSSlabYearID=" + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + " and TDSYearID=" + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + ") a Left Outer Join (select TDSSlabRatesID, TDSSlabRatesName from TDSSlabRates where TDSSlabYearID=" + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + " and FYYearID=" + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + " and CompanyID=" + EasyPay.Users.CompanyID + ")b on b.TDSSlabRatesID=a.CompanyPaySlabID where a.CompanyID=" + EasyPay.Users.CompanyID + " order by a.CompanyPaySlabID";
                    return dataTier.ExecuteDataTable(SQL, out errMsg);
                }
                else if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "34")
                {
                    // Single quotes in the TDSSlab value are doubled so the text stays inside its
                    // SQL string literal.
                    string SQL = "Select * from fnt_CompanyPaySlabMaster(" + EasyPay.Users.CompanyID + ",'" + EasyPay.Conversion.C.Str(hsh["TDSSlab"]).Replace("'", "''") + "')";
                    return dataTier.ExecuteDataTable(SQL, out errMsg);
                }
                else if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "35")
                {
                    string SQL = string.Empty;
                    // This leading SELECT runs before the upserts later in the same batch, so its
                    // rows show the table as it stood before them.
                    SQL += "Select * from TDSSlabRates Where TDSSlabYearID=" + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + " and FYYearID=" + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + " and CompanyID = " + EasyPay.Users.CompanyID + " ";
                    string[,] dt = (string[,])hsh["SlabID"];
                    // Length of a two-dimensional array counts every element, so dividing by 3
                    // gives the row count for a three-column array: a 4×3 array has Length 12 and
                    // the loop runs 4 times. Column 0 is the rate ID, column 1 the name, and
                    // column 2 is not read.
                    for (int ixx = 0; ixx < dt.Length / 3; ixx++)
                    {
                        // Rows whose name is the literal text "undefined" are skipped entirely, so
                        // neither an insert nor an update is generated for them.
                        if (EasyPay.Conversion.C.Str(dt[ixx, 1]) != "undefined")
                        {
                            SQL += "IF not exists (Select *from TDSSlabRates Where TDSSlabRatesID=" + EasyPay.Conversion.C.Int(dt[ixx, 0]) + " and TDSSlabYearID=" + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + " and FYYearID = " + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + " and TDSSlabRatesID = " + EasyPay.Conversion.C.Int(dt[ixx, 0]) + " and CompanyID = " + EasyPay.Users.CompanyID;
                            SQL += ") begin ";
                            SQL += "Insert Into TDSSlabRates (CompanyID,TDSSlabYearID,TDSSlabRatesID,TDSSlabRatesName,FYYearID)Values(" + EasyPay.Users.CompanyID + "," + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + "," + EasyPay.Conversion.C.Int(dt[ixx, 0]) + ",'" + EasyPay.Conversion.C.Str(dt[ixx, 1]).Replace("'", "''") + "'," + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + ")";
                            // When the row already exists, it is updated and a one-row SELECT
                            // echoes the company, slab year, financial year, new name and loop
                            // index as an extra result set.
                            SQL += " end else begin " + " update TDSSlabRates set TDSSlabRatesName='" + EasyPay.Conversion.C.Str(dt[ixx, 1]).Replace("'", "''") + "',CompanyUserName=" + EasyPay.Users.CompanyID + ",ModifiedDate = getdate() where TDSSlabYearID=" + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + " and FYYearID=" + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + " and " + ixx + " = " + ixx + " and TDSSlabRatesID=" + EasyPay.Conversion.C.Int(dt[ixx, 0]) + " and CompanyID=" + EasyPay.Users.CompanyID + " select " + EasyPay.Users.CompanyID + "," + EasyPay.Conversion.C.Int(hsh["TDSSlabYearID"]) + "," + EasyPay.Conversion.C.Int(hsh["FYYearID"]) + ",'" + EasyPay.Conversion.C.Str(dt[ixx, 1]).Replace("'", "''") + "'," + ixx;
                            SQL += " end";
                        }
                    }
                    return dataTier.ExecuteDataTable(SQL, out errMsg);
                }
                else if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "31")
                {
                    // This branch reads the keys "YearID" and "FinalYearID" rather than
                    // "TDSSlabYearID" and "FYYearID".
                    string SQL = "Select *from Companypayslabmaster Where TDSSlabYearID=" + EasyPay.Conversion.C.Int(hsh["YearID"]) + " and TDSYearID=" + EasyPay.Conversion.C.Int(hsh["FinalYearID"]) + " and CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(SQL, out errMsg);
                
                }
                else if (EasyPay.Conversion.C.Str(hsh["SQ"]) == "32")
                {
                    string SQL = "Select * From fnt_FYwiseTDSYearMaster(" + EasyPay.Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(SQL, out errMsg);
                }
            }
            // Reached when objHsh is not a HybridDictionary or "SQ" matches no branch; errMsg is
            // then empty.
            return null;
        }
    }
}
