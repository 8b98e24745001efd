/*
 * Reads and writes user-defined field scores for the current company. SelectDataSet sends three
 * SELECT statements in one text, so the returned DataSet holds users, score-enabled fields and
 * stored scores in that order. InsertData walks a two-dimensional string array of score entries
 * and turns each entry into a delete followed by an insert for that user and field. It sends the
 * accumulated text to MSDataTier in chunks, and the last one ends with COMMIT.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Text;
using System.Globalization;

namespace EasyPay.Model.DAO.MsSql
{
    public class UdfScore : BaseDao, IDao 
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string UDFSCORE = "UDFSCORE";
        private const string m_Control = "m_Control";
        private const string m_Fiscalid = "m_Fiscalid";
        private const string m_GetUdfScore = "m_GetUdfScore";
        private const string m_InsertUdfScore = "m_InsertUdfScore";
        #region DECLARATIVES
            private DAL.MSDataTier _MSDataTier = new DAL.MSDataTier();
        #endregion
       
        #region INTERFACE IMPLEMENTATION
            DataSet IDao.SelectDataSet(object p_parameters, out string a_msg)
        {
            string msSQLEx = string.Empty;
            a_msg = string.Empty;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;

                if (ValueConverter.Str(qryParameters[m_Control]) == m_GetUdfScore)
                {
                    string fiscalyear = string.Empty;
                    // The fiscal filter is added only for an ID above zero, so 0 reads every
                    // fiscal year; the same filter text goes into the user and score queries but
                    // not into the field query.
                    if (ValueConverter.Int(qryParameters[m_Fiscalid]) > 0)
                    {
                        fiscalyear = " and FiscalID = " + ValueConverter.Int(qryParameters[m_Fiscalid]);
                    }

                    msSQLEx = "select * from mst_Users where CompanyID = " + Users.CompanyID + fiscalyear + " and IsDeleted = 'N' ";
                    // EnableUdfScore is read by its literal key, not through a constant, and is
                    // passed through StrDBSafe before it is compared.
                    msSQLEx = msSQLEx + "select * from mst_UDF where enableudfscore = " + ValueConverter.StrDBSafe(qryParameters["EnableUdfScore"]) + " and CompanyID = " + Users.CompanyID + " and IsDeleted = 'N' and CompanyID = " + Users.CompanyID;
                    msSQLEx = msSQLEx + " select * from T_UDF_Score where CompanyID = " + Users.CompanyID + fiscalyear;
                }
                return _MSDataTier.ExecuteDataSet(msSQLEx, out a_msg);
            }
            return null;
        }

        int IDao.InsertData(object p_parameters, out string a_msg)
        {
            a_msg = string.Empty;
            int retval = 0;

            if (p_parameters is HybridDictionary)
            {
                HybridDictionary qryParameters = (HybridDictionary)p_parameters;

                if (ValueConverter.Str(qryParameters[m_Control]) == m_InsertUdfScore)
                {

                    // UDFSCORE must hold a string[,], because the cast throws for any other type;
                    // the two loops visit every cell row by row.
                    string[,] strarray = (string[,])qryParameters[UDFSCORE];
                    string[] strlist = new string[3];
                    StringBuilder strSql = new StringBuilder();

                    for (int j = 0; j <= strarray.GetUpperBound(0); j++)
                    {
                        for (int i = 0; i <= strarray.GetUpperBound(1); i++)
                        {
                            string sum = ValueConverter.Str(strarray[j, i]);
                            if (!(ValueConverter.IsBlank(strarray[j, i])))
                            {
                                // A cell splits into user ID, field ID, score and a fourth part,
                                // so a cell with fewer than four parts throws
                                // IndexOutOfRangeException; for "5,2,7.5,x" the user is 5, the
                                // field 2 and the score 7.5.
                                string[] scoreFields = sum.Split(',');

                                int userid = ValueConverter.Int(scoreFields[0]);
                                int udfid = ValueConverter.Int(scoreFields[1]);
                                string udf = ValueConverter.Str(scoreFields[3]);
                                string score = ValueConverter.Str(scoreFields[2]);
                                decimal scoreValue;
                                // A score that parses as an invariant-culture number is written
                                // back in invariant form, so " 7.50" becomes 7.50; any other text
                                // is passed through StrDBSafe instead.
                                score = decimal.TryParse(score, NumberStyles.Number, CultureInfo.InvariantCulture, out scoreValue) ? scoreValue.ToString(CultureInfo.InvariantCulture) : ValueConverter.StrDBSafe(score);

                                // The delete before the insert replaces any existing score for the
                                // same user, field and company instead of adding a second row.
                                strSql.Append(" delete from T_UDF_Score where UserID =" + userid + " and UDFID =" + udfid + " and CompanyID = " + Users.CompanyID + " ");
                                strSql.Append(" insert into T_UDF_Score (CompanyID,UserID,UDFID,UDFScore) values(" + Users.CompanyID + "," + userid + "," + udfid + "," + score + ") ");

                                // Text is flushed once it passes 1000 characters; a call that
                                // reports a message stops the loop and its result is returned.
                                if (strSql.Length > 1000)
                                {
                                    retval = ValueConverter.Int(_MSDataTier.UpdateDB(strSql.ToString(), out a_msg));
                                    if (!ValueConverter.IsBlank(a_msg))
                                    {
                                        return retval;
                                    }
                                    // A fresh builder starts the next chunk, so no statement that
                                    // was already sent is sent again.
                                    strSql = new StringBuilder();
                                }
                            }
                        }
                    }
                    // COMMIT is added only to the final text after the last chunk, and retval then
                    // holds the result of that last call.
                    strSql.Append(" COMMIT ");
                    retval = ValueConverter.Int(_MSDataTier.UpdateDB(strSql.ToString(), out a_msg));
                }
            }
            // Returns 0 when the argument is not a HybridDictionary or the control is not
            // m_InsertUdfScore, because no call is made in either case.
            return retval;
        }
       
        #endregion
    }

}
