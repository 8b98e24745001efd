/*
 * Stores the questions of a test with optional answer lists and reads them back by test. Insert
 * and update each build one batch: first the question row. When a flag read under a resolved key
 * is true, statements follow for each row of a string[,] answer grid whose columns hold answer
 * text, a numeric value and an answer ID. Two closing fragments carrying the same criteria value
 * end the batch. InsertData runs the batch with GetExecuteScalar and returns the scalar as an int,
 * while UpdateData runs it with UpdateDB.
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
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_TestAssessment : BaseDao, IDao
    {
        /// <summary>
        /// All SQL text in this class is executed through this data tier object.
        /// </summary>
        private DAL.MSDataTier msObj = new DAL.MSDataTier();
        #region Constructor
        public RCR_TestAssessment()
        {

        }
        #endregion

        #region IDao Members
        /// <summary>
        /// Only "Search_Questions" builds a query, filtering QuestionsAssessment by the Test_PKID
        /// read under a resolved key, with a resolved fragment appended.
        /// </summary>
        DataTable IDao.SelectData(object v, out string errors)
        {
            string strshopmaster = string.Empty;
            errors = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "Search_Questions")
                {
                    strshopmaster = "Select * from [QuestionsAssessment] where [Test_PKID]=" + ValueConverter.DBInt(criteria[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(145672660);
                }
                return msObj.ExecuteDataTable(strshopmaster, out errors);
            }
            return null;
        }

        /// <summary>
        /// Returns 0 unless SearchType is "InsertTestAssessment"; otherwise returns the batch's
        /// scalar through ValueConverter.Int.
        /// </summary>
        int IDao.InsertData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            int status = 0;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "InsertTestAssessment")
                {
                    strcmd = strcmd + StringTable.ResolveString(145553233) + ValueConverter.DBInt(criteria[StringTable.ResolveString(145553010)]);
                    strcmd = strcmd + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143341148)]);
                    strcmd = strcmd + StringTable.ResolveString(143282923) + ValueConverter.Int(criteria[StringTable.ResolveString(145552960)]);
                    strcmd = strcmd + StringTable.ResolveString(143331851) + ValueConverter.Int(criteria[StringTable.ResolveString(145552988)]);
                    strcmd = strcmd + StringTable.ResolveString(143331851) + ValueConverter.Int(criteria[StringTable.ResolveString(145552936)]);
                    strcmd = strcmd + StringTable.ResolveString(143331851) + ValueConverter.Int(criteria[StringTable.ResolveString(145552897)]);
                    strcmd = strcmd + StringTable.ResolveString(143288297) + ValueConverter.Int(criteria[StringTable.ResolveString(145552915)]);
                    strcmd = strcmd + StringTable.ResolveString(143288297) + ValueConverter.Int(criteria[StringTable.ResolveString(145553134)]);
                    strcmd = strcmd + StringTable.ResolveString(143288297) + ValueConverter.Int(criteria[StringTable.ResolveString(145553150)]);
                    strcmd = strcmd + StringTable.ResolveString(143288297) + ValueConverter.Int(criteria[StringTable.ResolveString(145553102)]);
                    strcmd = strcmd + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(145553115)]);
                    strcmd = strcmd + StringTable.ResolveString(143282923) + ValueConverter.Int(criteria[StringTable.ResolveString(145553064)]);
                    strcmd = strcmd + StringTable.ResolveString(145553027);
                    // The flag key is used twice: written as a column value through Int above,
                    // then tested through Bool here. One criteria entry thus both stores the flag
                    // and decides whether answer statements are added.
                    if (ValueConverter.Bool(criteria[StringTable.ResolveString(145552988)]))
                    {
                        // The cast requires a string[,] under this key. Any other non-null type
                        // throws InvalidCastException, and an absent entry leaves null, so
                        // GetLength throws NullReferenceException.
                        string[,] answers = (string[,])criteria[StringTable.ResolveString(145552744)];
                        // GetLength(0) is the row count. Insert reads only column 0, the answer
                        // text, and appends one fragment pair per row.
                        for (int row = 0; row < answers.GetLength(0); row++)
                        {
                            string answerText = answers[row, 0];
                            strcmd = strcmd + StringTable.ResolveString(145552763) + ValueConverter.StrDBSafe(answerText) + StringTable.ResolveString(143287719);
                        }
                    }
                    // The same criteria value ends the batch twice, each after its own resolved
                    // fragment, here and in UpdateData.
                    strcmd = strcmd + StringTable.ResolveString(145552666) + ValueConverter.Int(criteria[StringTable.ResolveString(145553010)]);
                    strcmd = strcmd + StringTable.ResolveString(145552484) + ValueConverter.Int(criteria[StringTable.ResolveString(145553010)]);
                    strcmd = strcmd + StringTable.ResolveString(145552477);
                    status = ValueConverter.Int(msObj.GetExecuteScalar(strcmd, out errors));
                }
                return status;
            }
            return 0; 
        }

        /// <summary>
        /// Updates the question, reconciles its answers when the flag is set, and returns
        /// UpdateDB's value; a non-dictionary argument returns 0.
        /// </summary>
        int IDao.UpdateData(object v, out string errors)
        {
            errors = string.Empty;
            string strcmd = string.Empty;
            if (v is HybridDictionary)
            {
                HybridDictionary criteria = (HybridDictionary)v;
                if (ValueConverter.Str(criteria[EnumBo.BoCriteria.SearchType.ToString()]) == "UpdateSTUDENTID_Assessment")
                {
                    strcmd = StringTable.ResolveString(145552395) + ValueConverter.DBInt(criteria[StringTable.ResolveString(145553010)]);
                    strcmd = strcmd + StringTable.ResolveString(145552583) + ValueConverter.StrDBSafe(criteria[StringTable.ResolveString(143341148)]);
                    strcmd = strcmd + StringTable.ResolveString(145552606) + ValueConverter.Int(criteria[StringTable.ResolveString(145552960)]);
                    strcmd = strcmd + StringTable.ResolveString(145552555) + ValueConverter.Int(criteria[StringTable.ResolveString(145552988)]);
                    strcmd = strcmd + StringTable.ResolveString(145552518) + ValueConverter.Int(criteria[StringTable.ResolveString(145552936)]);
                    strcmd = strcmd + StringTable.ResolveString(145552539) + ValueConverter.Int(criteria[StringTable.ResolveString(145552897)]);
                    strcmd = strcmd + StringTable.ResolveString(145552244) + ValueConverter.Int(criteria[StringTable.ResolveString(145552915)]);
                    strcmd = strcmd + StringTable.ResolveString(145552205) + ValueConverter.Int(criteria[StringTable.ResolveString(145553134)]);
                    strcmd = strcmd + StringTable.ResolveString(145552223) + ValueConverter.Int(criteria[StringTable.ResolveString(145553150)]);
                    strcmd = strcmd + StringTable.ResolveString(145552169) + ValueConverter.Int(criteria[StringTable.ResolveString(145553064)]);
                    strcmd = strcmd + StringTable.ResolveString(145552130) + ValueConverter.Int(criteria[StringTable.ResolveString(145553102)]);
                    strcmd = strcmd + StringTable.ResolveString(145552153) + ValueConverter.DBInt(criteria[StringTable.ResolveString(143969307)]);
                    strcmd = strcmd + StringTable.ResolveString(143290841);
                    if (ValueConverter.Bool(criteria[StringTable.ResolveString(145552988)]))
                    {
                        string[,] answers = (string[,])criteria[StringTable.ResolveString(145552744)];
                        string answerIds = string.Empty;
                        for (int row = 0; row < answers.GetLength(0); row++)
                        {
                            // Rows with an empty ID column have no stored answer ID and are left
                            // out of this list.
                            if (!string.IsNullOrEmpty(answers[row, 2]))
                            {
                                answerIds = answerIds + ValueConverter.Int(answers[row, 2]) + StringTable.ResolveString(143288297);
                            }
                        }
                        // Trim removes commas at either end of the built list. For ID values "12",
                        // "" and "15", the list holds 12 and 15; an all-empty column leaves it
                        // empty and selects the else branch.
                        answerIds = answerIds.Trim(new char[] { ',' });
                        // A non-empty list gets a fragment pair that takes the test key and the ID
                        // list; an empty list gets a different fragment with the test key only.
                        if (answerIds != string.Empty)
                        {
                            strcmd = strcmd + StringTable.ResolveString(145552383) + ValueConverter.DBInt(criteria[StringTable.ResolveString(143969307)]);
                            strcmd = strcmd + StringTable.ResolveString(145552263) + answerIds + StringTable.ResolveString(143332002);
                        }
                        else
                        {
                            strcmd = strcmd + StringTable.ResolveString(145551989) + ValueConverter.Int(criteria[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143387411);
                        }
                        for (int row = 0; row < answers.GetLength(0); row++)
                        {
                            string answerText = answers[row, 0];
                            int answerValue = ValueConverter.Int(answers[row, 1]);
                            int answerId = ValueConverter.Int(answers[row, 2]);
                            // A row whose ID converts to 0 is inserted with its text and value
                            // under the test key. Any other ID updates that answer's text and
                            // value, matched on both the answer ID and the test key.
                            if (answerId == 0)
                            {
                                strcmd = strcmd + StringTable.ResolveString(145551922) + ValueConverter.DBInt(criteria[StringTable.ResolveString(143969307)]);
                                strcmd = strcmd + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(answerText);
                                strcmd = strcmd + StringTable.ResolveString(143282923) + ValueConverter.Int(answerValue) + StringTable.ResolveString(143217119);
                            }
                            else
                            {
                                strcmd = strcmd + StringTable.ResolveString(145552080) + ValueConverter.StrDBSafe(answerText);
                                strcmd = strcmd + StringTable.ResolveString(145552022) + ValueConverter.DBInt(answerValue);
                                strcmd = strcmd + StringTable.ResolveString(145551725) + ValueConverter.DBInt(answerId);
                                strcmd = strcmd + StringTable.ResolveString(145551700) + ValueConverter.DBInt(criteria[StringTable.ResolveString(143969307)]) + StringTable.ResolveString(143387411);
                            }
                        }
                    }
                    strcmd = strcmd + StringTable.ResolveString(145552666) + ValueConverter.Int(criteria[StringTable.ResolveString(145553010)]);
                    strcmd = strcmd + StringTable.ResolveString(145552484) + ValueConverter.Int(criteria[StringTable.ResolveString(145553010)]);

                }
                return msObj.UpdateDB(strcmd, out errors);
                
            }
            return 0; 
        }

        #endregion
    }
}
