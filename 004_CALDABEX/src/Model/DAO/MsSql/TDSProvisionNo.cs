/*
 * Reads and writes rows of masterytd1 identified by financial year, provision number and the
 * current company id, through explicit IDao implementations. Callers pass a HybridDictionary
 * holding a "Mode" value and fields keyed by the ProvisionKeys constants; any other argument
 * yields null or 0. InsertData hands the dictionary to GetQuery, which first looks for an existing
 * row and then builds an UPDATE or INSERT batch. Every batch ends in a SELECT of the row id, so
 * one scalar call both writes the row and returns its id. Text values go through SqlText before
 * concatenation, and numeric keys go through Int().
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using Conversion;
using static CALDABEX.Model.DAO.ProvisionKeys;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSProvisionNo : BaseDao, IDao
    {


        #region Variable(s) and Constructor

        /// <summary>
        /// Each instance owns its own data tier, and every query in this class runs through it.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public TDSProvisionNo()
        {
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Returns the matching masterytd1 row or rows only when Mode equals cNew or rNew. Any
        /// other mode, or an argument that is not a HybridDictionary, returns null and leaves
        /// resMsg empty.
        /// </summary>
        DataTable IDao.SelectData(object o, out string resMsg)
        {
            resMsg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)o;

                if (hdc["Mode"].Str() == cNew || hdc["Mode"].Str() == rNew)
                {
                    string searchsql;
                    searchsql = "Select a1.* from masterytd1 a1 where financialyear=";
                    // Year and provision number are converted with Int() before concatenation, so
                    // only numeric text can reach the SQL. The company filter comes from the
                    // logged-in user.
                    searchsql = searchsql + hdc[rFinancialYear].Int() + " and provisionnumber=" + hdc[rProvisionNumber].Int() + " and companyid=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(searchsql, out resMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Accepts only the nnew and rnew modes. The result is the scalar that ends the GetQuery
        /// batch, converted to int: the existing provisionnoid for an update, or the new identity
        /// for an insert. Any other input returns 0.
        /// </summary>
        int IDao.InsertData(object h, out string Msg)
        {
            Msg = string.Empty;
            if (h is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)h;

                if (Hash["Mode"].Str() == nnew || Hash["Mode"].Str() == rnew)
                {
                    string updateTransactionRQuery = GetQuery(Hash);
                    return (dataTier.GetExecuteScalar(updateTransactionRQuery, out Msg)).Int();
                }
            }
            return 0;
        }

        /// <summary>
        /// Casts the argument when it is a dictionary, but returns null for every input.
        /// </summary>
        object IDao.SelectObject(object o, out string Msg)
        {
            Msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)o;

            }
            return null;
        }



        /// <summary>
        /// Runs a lookup first, then picks a statement from two facts: whether a row exists, and
        /// the mode. If no branch matches, sqlstr stays empty and the empty string is returned.
        /// </summary>
        public string GetQuery(HybridDictionary Hash)
        {
            string sqlstr = string.Empty;
            string msg = string.Empty;
            string searchsql;
            searchsql = "Select provisionnoid from masterytd1 where companyid=" + EasyPay.Users.CompanyID + " and financialyear=";
            searchsql = searchsql + (Hash[rFinancialYear]).Int() + " and provisionnumber=" + (Hash[rProvisionNumber]).Int() + "";
            DataTable rdt = dataTier.ExecuteDataTable(searchsql, out msg);
            // A row already exists, so the batch updates it and then selects its known id.
            if (rdt.Rows.Count > 0)
            {
                if ((Hash["Mode"]).Str() == nnew)
                {
                    sqlstr = "Update masterytd1 set " +
                             "	State = " + SqlText(Hash[stateAbb1]) + ", " +
                             "	State2 = " + SqlText(Hash[stateAbb2]) + ", " +
                             "	PANNo = " + SqlText(Hash[panNo]) + ", " +
                             "	PANState = " + SqlText(Hash[panabb]) + ", " +
                             "	PANType = " + SqlText(Hash[paConstitution]) + ", " +
                             "	DeductorType = " + SqlText(Hash[arrangementType]) + ", " +
                             "	Frequency1 = " + SqlText(Hash[frequency1]) + ", " +
                             "	Frequency2 = " + SqlText(Hash[frequency2]) + " " +
                             " where provisionnumber=" + (Hash[rProvisionNumber]).Int() + " and financialyear=" + (Hash[rFinancialYear]).Int() + " and companyid=" + EasyPay.Users.CompanyID;
                    // The trailing select makes the update batch return the existing id, as
                    // SCOPE_IDENTITY does for inserts.
                    sqlstr = sqlstr + "  select " + rdt.Rows[0]["provisionnoid"].Str() + ";";
                }
                else if ((Hash["Mode"]).Str() == rnew)
                {
                    // The column suffix is qrnew minus one. For example, qrnew = 3 targets
                    // DDOPANHOLDERNAME2 and DDOName2.
                    sqlstr = "Update masterytd1 set " +
                             "	DDOPANHOLDERNAME" + ((Hash[qrnew]).Int() - 1) + " = " + SqlText(Hash[ddohold]) + ", " +
                             "	DDOName" + ((Hash[qrnew]).Int() - 1) + " = " + SqlText(Hash[ddoName]) + " " +
                             " where provisionnumber=" + (Hash[rProvisionNumber]).Int() + " and financialyear=" + (Hash[rFinancialYear]).Int() + " and companyid=" + EasyPay.Users.CompanyID;
                    sqlstr = sqlstr + "  select " + rdt.Rows[0]["provisionnoid"].Str() + ";";
                }
            }
            else
            {
                // No row exists, so the batch inserts one. The two checks below are separate ifs,
                // so the nnew or rnew block replaces whatever the cNew block built.
                if ((Hash["Mode"]).Str() == cNew)
                {
                    sqlstr = "Insert into masterytd1 " +
                             "(FinancialYear,ProvisionNumber," +
                             "State,State2,PANNo,PANState,PANType,DeductorType,Frequency1,Frequency2,CompanyID";
                    sqlstr = sqlstr + ") select " +
                        " " + (Hash[rFinancialYear]).Int() + ", " + (Hash[rProvisionNumber]).Int() + "," +
                        " " + SqlText(Hash[stateAbb1]) + ", " + SqlText(Hash[stateAbb2]) + "," +
                        " " + SqlText(Hash[panNo]) + "," +
                        " " + SqlText(Hash[panabb]) + "," +
                        " " + SqlText(Hash[paConstitution]) + "," +
                        " " + SqlText(Hash[arrangementType]) + "," +
                        " " + SqlText(Hash[frequency1]) + "," +
                        " " + SqlText(Hash[frequency2]) + "," +
                        " " + EasyPay.Users.CompanyID + "";
                    // SCOPE_IDENTITY returns the id generated in this scope, which becomes the
                    // scalar result of the batch.
                    sqlstr = sqlstr + " ; SELECT SCOPE_IDENTITY(); ";
                }
                if ((Hash["Mode"]).Str() == nnew)
                {
                    sqlstr = "Insert into masterytd1 " +
                             "(FinancialYear,ProvisionNumber," +
                             "State,State2,PANNo,PANState,PANType,DeductorType,Frequency1,Frequency2,CompanyID";
                    sqlstr = sqlstr + ") select " +
                        " " + (Hash[rFinancialYear]).Int() + ", " + (Hash[rProvisionNumber]).Int() + "," +
                        " " + SqlText(Hash[stateAbb1]) + ", " + SqlText(Hash[stateAbb2]) + "," +
                        " " + SqlText(Hash[panNo]) + "," +
                        " " + SqlText(Hash[panabb]) + "," +
                        " " + SqlText(Hash[paConstitution]) + "," +
                        " " + SqlText(Hash[arrangementType]) + "," +
                        " " + SqlText(Hash[frequency1]) + "," +
                        " " + SqlText(Hash[frequency2]) + "," +
                        " " + EasyPay.Users.CompanyID + "";
                    sqlstr = sqlstr + " ; SELECT SCOPE_IDENTITY(); ";
                }
                else if ((Hash["Mode"]).Str() == rnew)
                {
                    // The rnew insert fills only the DDO pair with the qrnew-minus-one suffix plus
                    // the key columns, leaving the other columns to their defaults.
                    sqlstr = "Insert into masterytd1 " +
                             "(DDOPANHOLDERNAME" + ((Hash[qrnew]).Int() - 1) + ",DDOName" + ((Hash[qrnew]).Int() - 1) + ",FinancialYear,ProvisionNumber,CompanyID";

                    sqlstr = sqlstr + ") select " +
                        " " + SqlText(Hash[ddohold]) + ", " + SqlText(Hash[ddoName]) + ", " + (Hash[rFinancialYear]).Int() + ", " + (Hash[rProvisionNumber]).Int() + ", " + EasyPay.Users.CompanyID;
                    sqlstr = sqlstr + " ; SELECT SCOPE_IDENTITY(); ";
                }
            }
            return sqlstr;
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any embedded quote, so O'Neil becomes
        /// 'O''Neil'. A null result from Str() becomes two quote marks with nothing between them.
        /// </summary>
        private static string SqlText(object value)
        {
            return "'" + (value.Str() ?? string.Empty).Replace("'", "''") + "'";
        }




        /// <summary>
        /// Casts the argument when it is a dictionary, but returns null for every input.
        /// </summary>
        DataSet IDao.SelectDataSet(object o, out string msg)
        {
            msg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)o;

            }
            return null;
        }

        /// <summary>
        /// Sets Msg to empty and leaves the DataSet untouched.
        /// </summary>
        void IDao.FillDataSet(DataSet o, object e, out string Msg)
        {
            Msg = string.Empty;
            if (e is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)e;
            }
        }
        #endregion
    }
}
