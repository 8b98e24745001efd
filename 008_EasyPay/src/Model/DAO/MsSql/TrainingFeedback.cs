/*
 * Reads training-feedback data for the current company by building T-SQL text from a
 * HybridDictionary request and running it through one MSDataTier instance. The dictionary's action
 * entry picks the query: SelectData runs a stored procedure for one trainee and date, and
 * SelectDataSet builds a batch that returns several tables for one trainee, month and year.
 * Request values go through ValueConverter before they are joined into the SQL, and text values
 * are quoted through SqlText. Delete, the existence check and insert report no error and return
 * fixed results without querying.
 */
using System;
using System.Collections.Specialized;
using Conversion;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class TrainingFeedback : BaseDao,IDao
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string conf_Month = "conf_Month";
        private const string conf_TraineeID = "conf_TraineeID";
        private const string conf_TrainerID = "conf_TrainerID";
        private const string conf_TrainingDate = "conf_TrainingDate";
        private const string conf_Year = "conf_Year";
        private const string fld_Action = "fld_Action";
        private const string fld_Filter = "fld_Filter";
        /// <summary>
        /// Shared by every method here that executes SQL; each DAO instance holds its own.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal, for
        /// example O'Neil becomes O''Neil. Null stays null and joins into the SQL as empty text,
        /// giving ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns null, with error left empty, when the request is not a HybridDictionary or its
        /// action is not the trainee lookup.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object o, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            if(o is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary)o;

                if (ValueConverter.Str(dic[fld_Action]) == "SelectTrainingFeedbackForTrainee")
                {
                    // The procedure gets three arguments in this order: the trainee ID as an
                    // integer, the training date as a quoted string, and the company ID.
                    sql = " EXEC [proc_Tra_TrainingFeedbackSelectData] " + ValueConverter.Int(dic[conf_TraineeID]) + ", '" + SqlText(ValueConverter.Str(dic[conf_TrainingDate])) + "', " + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sql, out error);
                }
            }
            return null;
        }

        System.Data.DataSet IDao.SelectDataSet(object o, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary)o;

                if (ValueConverter.Str(dic[fld_Action]) == "SelectTrainingFeedbackByYear")
                {
                    // The batch yields four tables in this order: the trainee row, with the
                    // requested TrainerID copied in as a constant column; that trainee's feedback
                    // for the month and year, with a null FeedBackScore shown as 0; attendance
                    // grouped by training date and trainer; and the feedback rows joined to the
                    // trainee. The month is compared as quoted text, while the IDs and the year go
                    // in unquoted as integers. The fld_Filter text is inserted as written, so it
                    // must be empty or a condition that starts with a connective such as AND.
                    // IsHadAttended counts Schedule.TraineeID, so a group with no matching
                    // schedule row counts 0.
                    sql =
                        " SELECT DISTINCT Trainee.TraineeID, Trainee.Name, TrainerID = " + ValueConverter.Int(dic[conf_TrainerID]) +
                        " FROM Trainee WHERE Trainee.CompanyID = '" + Users.CompanyID +
                        "' AND Trainee.TraineeID = " + ValueConverter.Int(dic[conf_TraineeID]) +
                        " ORDER BY Trainee.Name ASC; " +
                        " SELECT *, FeedBackScore = ISNULL(FeedBackScore, 0) FROM TrainingFeedBack WHERE CompanyID = '" + Users.CompanyID +
                        "' AND TraineeID = " + ValueConverter.Int(dic[conf_TraineeID]) +
                        " AND MONTH(TrainingDate) = '" + SqlText(ValueConverter.Str(dic[conf_Month])) +
                        "' AND YEAR(TrainingDate) = " + ValueConverter.Int(dic[conf_Year]) +
                        " ORDER BY TraineeID; " +
                        " SELECT Trainee.TraineeID, TrainingScheduleDay.TrainingDate, Schedule.TrainerID, IsHadAttended = COUNT(Schedule.TraineeID) " +
                        " FROM Trainee LEFT OUTER JOIN Schedule ON Trainee.TraineeID = Schedule.TraineeID AND Trainee.CompanyID = Schedule.CompanyID " +
                        " LEFT OUTER JOIN TrainingScheduleDay ON Schedule.TrainingScheduleDayID = TrainingScheduleDay.TrainingScheduleDayID " +
                        " AND Schedule.CompanyID = TrainingScheduleDay.CompanyID " +
                        " WHERE Trainee.CompanyID = '" + Users.CompanyID + "' " + ValueConverter.Str(dic[fld_Filter]) +
                        " AND Trainee.TraineeID = " + ValueConverter.Int(dic[conf_TraineeID]) +
                        " AND MONTH(TrainingScheduleDay.TrainingDate) = '" + SqlText(ValueConverter.Str(dic[conf_Month])) +
                        "' AND YEAR(TrainingScheduleDay.TrainingDate) = " + ValueConverter.Int(dic[conf_Year]) +
                        " GROUP BY Trainee.TraineeID, TrainingScheduleDay.TrainingDate, Schedule.TrainerID; " +
                        " SELECT TrainingFeedback.* FROM TrainingFeedback INNER JOIN Trainee ON TrainingFeedback.TraineeID = Trainee.TraineeID " +
                        " AND TrainingFeedback.CompanyID = Trainee.CompanyID WHERE TrainingFeedback.CompanyID = '" + Users.CompanyID +
                        "' AND ((MONTH(TrainingFeedback.TrainingDate) = '" + SqlText(ValueConverter.Str(dic[conf_Month])) +
                        "' AND Trainee.CompanyID = '" + Users.CompanyID +
                        "' AND Trainee.TraineeID = " + ValueConverter.Int(dic[conf_TraineeID]) +
                        " AND YEAR(TrainingFeedback.TrainingDate) = " + ValueConverter.Int(dic[conf_Year]) +
                        ") OR (MONTH(TrainingFeedback.TrainingDate) = '" + SqlText(ValueConverter.Str(dic[conf_Month])) +
                        "' AND Trainee.CompanyID = '" + Users.CompanyID +
                        "' AND TrainingFeedback.TraineeID = " + ValueConverter.Int(dic[conf_TraineeID]) +
                        " AND YEAR(TrainingFeedback.TrainingDate) = " + ValueConverter.Int(dic[conf_Year]) +
                        ")) " + ValueConverter.Str(dic[fld_Filter]) +
                        " AND Trainee.TraineeID = " + ValueConverter.Int(dic[conf_TraineeID]) +
                        " AND MONTH(TrainingFeedback.TrainingDate) = '" + SqlText(ValueConverter.Str(dic[conf_Month])) +
                        "' AND YEAR(TrainingFeedback.TrainingDate) = " + ValueConverter.Int(dic[conf_Year]) +
                        " ORDER BY TrainingFeedback.TrainingDate";
                }
                // Runs whatever is in sql once the request is a HybridDictionary, and the
                // DataSet's tables follow the statement order above.
                return dataTier.ExecuteDataSet(sql, out error);
            }
            return null;
        }

        /// <summary>
        /// Reports no error and returns 0 without touching the database.
        /// </summary>
        int IDao.DeleteData(object o, out string error)
        {
            error = string.Empty;
            return 0;
        }

        /// <summary>
        /// Always answers false with an empty error, so callers never see a record as existing.
        /// </summary>
        bool IDao.CheckRecordExist(object o, out string error)
        {
            error = string.Empty;
            return false;
        }

        /// <summary>
        /// Returns 0 with an empty error and does not write anything.
        /// </summary>
        int IDao.InsertData(object o, out string error)
        {
            error = string.Empty;
            int iResult = 0;
            return iResult;
        }

        /// <summary>
        /// Returns the row count that dataTier.UpdateDB reports for sql, along with its error text.
        /// </summary>
        int IDao.UpdateData(object o, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int iResult = 0;
            iResult = dataTier.UpdateDB(sql,out error);
            return iResult;
        }
    }
}
