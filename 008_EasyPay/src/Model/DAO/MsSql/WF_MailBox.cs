/*
 * Reads and updates rows of the TR001_Inbox table for a mailbox feature, taking its arguments from
 * a HybridDictionary whose "operation" entry decides which SQL text is built. SelectData assembles
 * SQL from QueryConstants fragments or inline literals, runs it through the shared MSDataTier
 * instance and returns the resulting DataTable. UpdateData builds one update the same way and
 * returns the count reported by the data tier. Values are joined into the SQL as text, and
 * Users.CompanyID limits the company-scoped queries. A non-HybridDictionary argument yields null
 * or 0, and in SelectData an unknown operation also yields null.
 */
using System.Linq;
using DAL;
using System.Web;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Security.Authentication;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao is implemented explicitly, so SelectData and UpdateData can be called only through an
    /// IDao reference, not through a WF_MailBox variable.
    /// </summary>
    public class WF_MailBox : BaseDao, IDao
    {
        /// <summary>
        /// Each DAO instance has its own data-tier object, and every query in this class runs
        /// through it.
        /// </summary>
        DAL.MSDataTier dataTier = new MSDataTier();

        public WF_MailBox()
        { }

        /// <summary>
        /// Returns null when the argument is not a HybridDictionary or when "operation" matches
        /// none of "grid", "total", "SelToEmployee" or "MailBoxList"; the match is case-sensitive.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object o, out string strError)
        {
            // Cleared first so that callers see an empty error whenever no query runs.
            strError = string.Empty;
            string strQuery = string.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary hOutParaHashTable = (HybridDictionary)o;
                

                if (ValueConverter.Str(hOutParaHashTable["operation"]) == "grid")
                {
                    string start_date = ValueConverter.Str(hOutParaHashTable["start_date"]);
                    string end_date = ValueConverter.Str(hOutParaHashTable["end_date"]);
                    string month = ValueConverter.Str(hOutParaHashTable["month"]);
                    string year = ValueConverter.Str(hOutParaHashTable["year"]);             

                    // The same filter clause, built from the date range, month and year, is
                    // appended after each of the six category blocks, so every category is
                    // filtered the same way.
                    string clause = QueryConstants.SQL_ClauseStatement(start_date, end_date, month, year);

                    // Builds one batch of six blocks: three inbox categories followed by three
                    // outbox categories. Each block emits its category fragment, the common select
                    // and join over TR001_Inbox, the same fragment again, and the shared clause.
                    // The variable declarations appear once, at the head of the batch.
                    strQuery = QueryConstants.SQL_DeclareVariables() +
                                QueryConstants.SQL_Inbox_ReplyReceived() +
                                QueryConstants.SQL_SelectStatement("TR001_Inbox") +
                                QueryConstants.SQL_JoinStatement() +
                                QueryConstants.SQL_Inbox_ReplyReceived() +
                                clause +
                                QueryConstants.SQL_Inbox_ReplyPending() +
                                QueryConstants.SQL_SelectStatement("TR001_Inbox") +
                                QueryConstants.SQL_JoinStatement() +
                                QueryConstants.SQL_Inbox_ReplyPending() +
                                clause +
                                QueryConstants.SQL_Inbox_InformationReceived() +
                                QueryConstants.SQL_SelectStatement("TR001_Inbox") +
                                QueryConstants.SQL_JoinStatement() +
                                QueryConstants.SQL_Inbox_InformationReceived() +
                                clause +
                                QueryConstants.SQL_OutBox_ReplyGiven() +
                                QueryConstants.SQL_SelectStatement("TR001_Inbox") +
                                QueryConstants.SQL_JoinStatement() +
                                QueryConstants.SQL_OutBox_ReplyGiven() +
                                clause +
                                QueryConstants.SQL_OutBox_ReplyAwaited() +
                                QueryConstants.SQL_SelectStatement("TR001_Inbox") +
                                QueryConstants.SQL_JoinStatement() +
                                QueryConstants.SQL_OutBox_ReplyAwaited() +
                                clause +   
                                QueryConstants.SQL_OutBox_InformationSent() +
                                QueryConstants.SQL_SelectStatement("TR001_Inbox") +
                                QueryConstants.SQL_JoinStatement() +
                                QueryConstants.SQL_OutBox_InformationSent() +
                                clause;

                    // All six blocks go to the database as a single command text.
                    return dataTier.ExecuteDataTable(strQuery, out strError);
                }
                else if (ValueConverter.Str(hOutParaHashTable["operation"]) == "total")
                {
                    string start_date = ValueConverter.Str(hOutParaHashTable["start_date"]);
                    string end_date = ValueConverter.Str(hOutParaHashTable["end_date"]);
                    string month = ValueConverter.Str(hOutParaHashTable["month"]);
                    string year = ValueConverter.Str(hOutParaHashTable["year"]);  
                    
                    string clause = QueryConstants.SQL_ClauseStatement(start_date, end_date, month, year);

                    // Only the exact string "inbox" selects the three inbox categories; any other
                    // string selects the outbox ones.
                    string box = ValueConverter.Str(hOutParaHashTable["boxType"]);

                    if (box == "inbox")
                    {
                        strQuery = QueryConstants.SQL_DeclareVariables()
                                   + QueryConstants.SQL_Inbox_ReplyReceived()
                                   + QueryConstants.SQL_SelectStatement("TR001_Inbox")
                                   + QueryConstants.SQL_JoinStatement()
                                   + QueryConstants.SQL_Inbox_ReplyReceived()
                                   + clause
                                   + QueryConstants.SQL_Inbox_ReplyPending()
                                   + QueryConstants.SQL_SelectStatement("TR001_Inbox")
                                   + QueryConstants.SQL_JoinStatement()
                                   + QueryConstants.SQL_Inbox_ReplyPending()
                                   + clause
                                   + QueryConstants.SQL_Inbox_InformationReceived()
                                   + QueryConstants.SQL_SelectStatement("TR001_Inbox")
                                   + QueryConstants.SQL_JoinStatement()
                                   + QueryConstants.SQL_Inbox_InformationReceived()
                                   + clause;
                    }
                    else
                    {
                        // Uses the three outbox fragments in the same order as the second half of
                        // the "grid" batch, so a "total" call builds one half of what "grid"
                        // builds.
                        strQuery = QueryConstants.SQL_DeclareVariables()
                                   + QueryConstants.SQL_OutBox_ReplyGiven()
                                   + QueryConstants.SQL_SelectStatement("TR001_Inbox")
                                   + QueryConstants.SQL_JoinStatement()
                                   + QueryConstants.SQL_OutBox_ReplyGiven()
                                   + clause
                                   + QueryConstants.SQL_OutBox_ReplyAwaited()
                                   + QueryConstants.SQL_SelectStatement("TR001_Inbox")
                                   + QueryConstants.SQL_JoinStatement()
                                   + QueryConstants.SQL_OutBox_ReplyAwaited()
                                   + clause
                                   + QueryConstants.SQL_OutBox_InformationSent()
                                   + QueryConstants.SQL_SelectStatement("TR001_Inbox")
                                   + QueryConstants.SQL_JoinStatement()
                                   + QueryConstants.SQL_OutBox_InformationSent()
                                   + clause;
                    }

                    return dataTier.ExecuteDataTable(strQuery, out strError);
                }
                else if (ValueConverter.Str(hOutParaHashTable["operation"]) == "SelToEmployee")
                {
                    // Lists the id and criteria code of every mailbox row for the current company;
                    // no dictionary value other than "operation" is read here.
                    strQuery = "select TR001_Id, TR001_CriteriaCode from TR001_Inbox where TR001_CompanyId = "+ Users.CompanyID;

                    return dataTier.ExecuteDataTable(strQuery, out strError);
                }
                else if (ValueConverter.Str(hOutParaHashTable["operation"]) == "MailBoxList")
                {
                    // A CTE numbers the matching rows by ascending TR001_ID, orders them by
                    // descending id and pages them with OFFSET/FETCH. The outer query then keeps
                    // the single row whose RowNumber equals the integer "page". That same "page"
                    // value also fills the receiver id and to-type filters, and Users.CompanyID
                    // fills both the offset and the fetch count. Only received rows with
                    // TR001_Answer = -1 qualify, and each row carries a constant BOX of 0.
                    // Example: with page 3 and company id 10, rows 11 to 20 by descending id are
                    // kept, and the row numbered 3 is returned only if it falls in that window.
                    strQuery = "WITH ReconUploadSummary AS( " + 
                                "SELECT TR001_Id, TR001_EntryDate, TR001_Subject, TR001_SenderId, TR001_SentOn, TR001_FromType, TR001_ToType, TR001_ReceiverId, TR001_ReceivedOn, " + 
                                "TR001_DocumentPath, TR001_Answer, TR001_Action, TR001_ActionOn, 0 as 'BOX', ROW_NUMBER() OVER(ORDER BY TR001_ID) AS RowNumber FROM TR001_Inbox  " +
                                "where TR001_ReceiverId = " + ValueConverter.Int(hOutParaHashTable["page"]) +
                                "and TR001_ToType = " + ValueConverter.Int(hOutParaHashTable["page"]) +
                                "and TR001_ReceivedOn is not null and TR001_Answer = -1 order by TR001_ID Desc OFFSET "+ Users.CompanyID +" ROWS " + 
                                "FETCH NEXT "+ Users.CompanyID +" ROWS ONLY)"+ 
                                " SELECT TR001_Id, TR001_EntryDate, TR001_Subject, TR001_SenderId, TR001_SentOn, TR001_FromType, TR001_ToType, TR001_ReceiverId, TR001_ReceivedOn, " +
                                "TR001_DocumentPath, TR001_Answer, TR001_Action, TR001_ActionOn, BOX FROM ReconUploadSummary "+
                                "WHERE RowNumber = "+ ValueConverter.Int(hOutParaHashTable["page"]);

                    return dataTier.ExecuteDataTable(strQuery, out strError);
                }
            }
            // Reached for input that is not a dictionary and for an operation that matched no
            // branch.
            return null;
        }

        /// <summary>
        /// Returns the count from UpdateDB for a dictionary argument, or 0 otherwise.
        /// </summary>
        int IDao.UpdateData(object o, out string strError)
        {
            strError = string.Empty;
            string strQuery = string.Empty;
            int iCounter = 0;

            if (o is HybridDictionary)
            {
                HybridDictionary hOutParaHashTable = (HybridDictionary)o;

                // "updateInbox" sets TR001_Type to 1 on the row with the given id. The update is
                // limited to the current company, so a row with the same id under another company
                // is not changed.
                if (ValueConverter.Str(hOutParaHashTable["operation"]) == "updateInbox")
                {
                    strQuery = "Update TR001_Inbox set TR001_Type = 1 Where TR001_CompanyId = " + Users.CompanyID +
                                " and TR001_Id = " + ValueConverter.Int(hOutParaHashTable["id"]);
                }

                // Runs for every dictionary argument, whatever its operation; for any operation
                // other than "updateInbox" the query text is still the empty string assigned
                // above.
                iCounter = dataTier.UpdateDB(strQuery, out strError);
                return iCounter;
            }
            // Input that is not a dictionary runs no statement.
            return 0;
        }
    }
}
