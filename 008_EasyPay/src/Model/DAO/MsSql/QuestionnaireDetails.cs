/*
 * Reads, inserts and updates QuestionnaireDetails rows keyed by QuestionID and QuestionnaireID for
 * Users.CompanyID. InsertData adds one row for each value in a nested dictionary. UpdateData
 * rewrites Rating and Weightage on existing rows by ID. Each write method joins all of its
 * statements into one string and sends them in a single UpdateDB call. SelectData joins the table
 * to QuestionnaireHeader so that QuestionOptionDescription comes back with each detail row.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class QuestionnaireDetails : BaseDao, IDao
    {

        System.Data.DataTable IDao.SelectData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;
                string ssql = string.Empty;

                // Both handled modes build the same select and filter on the same two IDs. They
                // differ only in the StringTable fragment that comes before Users.CompanyID. Any
                // other mode returns null.
                if (ValueConverter.Str(Cond["Mode"]) == "GetQuestionnaireDetails")
                {
                    ssql = "select a.*,b.QuestionOptionDescription "
                        + " from QuestionnaireDetails a,  QuestionnaireHeader b where "
                        + "a.QuestionID  =" + ValueConverter.Int(Cond["QuestionID"])
                        + " and a.QuestionnaireID = " + ValueConverter.Int(Cond["QuestionnaireID"])
                        + StringTable.ResolveString(145674027) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(ssql, out ErrMsg);
                }

                if (ValueConverter.Str(Cond["Mode"]) == StringTable.ResolveString(145674223))
                {
                    ssql = "select a.*,b.QuestionOptionDescription "
                     + " from QuestionnaireDetails a,  QuestionnaireHeader b where "
                     + "a.QuestionID  =" + ValueConverter.Int(Cond["QuestionID"])
                     + " and a.QuestionnaireID = " + ValueConverter.Int(Cond["QuestionnaireID"])
                     + StringTable.ResolveString(145673744) + Users.CompanyID;

                    return dataTier.ExecuteDataTable(ssql, out ErrMsg);
                }
                
            }
            return null;
        }

        int IDao.UpdateData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Param is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary Cond = (HybridDictionary)Param;
                if (ValueConverter.Str(Cond["Mode"]) == "UpdateRating")
                {
                    string ssql = string.Empty;
                    // arrRating is expected to be a string[n,3] array whose columns are Rating,
                    // Weightage and row ID. Length/3 gives the row count. Example: a 4x3 array has
                    // Length 12, which produces 4 update statements.
                    string[,] arrRating = (string[,])Cond["arrRating"];
                    for (int i = 0; i < arrRating.Length / 3; i++)
                    {
                        // Each update ends in ';' so the batch runs as one UpdateDB call. With
                        // zero rows, ssql stays empty.
                        ssql += " update QuestionnaireDetails set Rating=" + ValueConverter.Dbl(arrRating[i, 0]) + ","
                            + "Weightage=" + ValueConverter.Dbl(arrRating[i, 1])
                            + " where ID=" + ValueConverter.Int(arrRating[i, 2]) + ";";

                    }
                    return dataTier.UpdateDB(ssql, out ErrMsg);
                }


            }
            return 0;
        }
        int IDao.InsertData(object Param, out string ErrMsg)
        {
            ErrMsg = string.Empty;

            HybridDictionary Cond = (HybridDictionary)Param;
            if (Param is System.Collections.Specialized.HybridDictionary && 
                ValueConverter.Str(Cond["Mode"]) == "InsertAllAnswers")
            {
                // Cond["Param"] holds a nested HybridDictionary, and only its values are used.
                // Each value becomes the fourth column through ValueConverter.Int. The company,
                // QuestionID and QuestionnaireID are repeated on every row, and the last two
                // columns are always 1.
                System.Collections.Specialized.HybridDictionary dict = (System.Collections.Specialized.HybridDictionary)Cond["Param"];
                string ssql = string.Empty;
                foreach (System.Collections.DictionaryEntry de in dict)
                {
                    // The insert statements are appended one after another and sent in a single
                    // UpdateDB call. An empty nested dictionary leaves ssql empty.
                    ssql += "Insert into QuestionnaireDetails values(" + Users.CompanyID + ","
                        + "" + ValueConverter.Int(Cond["QuestionID"]) + "," 
                        + "" + ValueConverter.Int(Cond["QuestionnaireID"]) + ","
                        + "" + ValueConverter.Int(de.Value) + ",1,1)";
                }
                return dataTier.UpdateDB(ssql, out ErrMsg);
            }
            return 0;
        }

        
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
    }
}
