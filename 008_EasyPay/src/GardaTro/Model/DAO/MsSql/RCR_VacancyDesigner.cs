/*
 * Serves the vacancy designer screens by turning a HybridDictionary request, whose "Process" entry
 * picks a case, into SQL run through one shared MSDataTier. SelectDataSet loads the parts of a
 * vacancy in one batch, SelectData lists qualifications or a vacancy's template row, and
 * UpdateData sets the designer status row. Ids are read from the dictionary, and queries are
 * limited to Users.CompanyID wherever the SQL names it.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
    public class RCR_VacancyDesigner : BaseDao,IDao
    {
        /// <summary>
        /// One data tier instance per DAO, used by all three IDao methods; each passes it a
        /// complete SQL string and receives error text through its out parameter.
        /// </summary>
        private DAL.MSDataTier dt = new DAL.MSDataTier();

        public RCR_VacancyDesigner()
        {
        }

        #region "IDao Member"

        /// <summary>
        /// Only the "GET-CIRCULAR-DETAIL" case builds SQL, and it reads VacancyID, ProcessTypeID
        /// and CircularID from the dictionary.
        /// </summary>
        DataSet IDao.SelectDataSet(object objSelect, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            if (objSelect is HybridDictionary)
            {
                HybridDictionary hbTemp = (HybridDictionary)objSelect;
                if (ValueConverter.Str(hbTemp["Process"]) == "GET-CIRCULAR-DETAIL")
                {
                    // First statement returns one row per segment and position of the vacancy. The
                    // joins to qualification and province rows can repeat a segment, so GROUP BY
                    // folds those copies together. LevelCode takes the position level name, or
                    // else the group name. The filter on RRSP.COMPANY_ID keeps only segments that
                    // have a province row for the current company.
                    sql = "SELECT  RRS.VACANCY_ID AS VacancyID,RRS.SEGMENT_TYPE AS SegmentID,S.NAME AS SegmentName,RRS.GROUP_ID AS GroupID,  " +
                            "RRS.POSITIONS_ID AS LevelCodeID, ISNULL(LE.NAME, GROUPS.NAME) AS LevelCode, STR(RRSP.AGE_LIMIT) AS AgeLimit" +
                        ", POSITIONS.NAME AS PositionName FROM RCR_VACANCY_SEGMENT RRS INNER JOIN mirmis.smis.dbo.EMP_SEGMENTS S ON RRS.SEGMENT_TYPE=S.ID " +
                        "LEFT OUTER JOIN mirmis.smis.dbo.POSITIONS ON RRS.POSITIONS_ID=POSITIONS.ID LEFT OUTER JOIN mirmis.smis.dbo.POSITION_LEVELS LE " +
                        "ON POSITIONS.POSITION_LEVEL_ID=LE.ID LEFT OUTER JOIN mirmis.smis.dbo.POSITION_GROUPS GROUPS ON RRS.GROUP_ID=GROUPS.ID " +
                        "LEFT OUTER JOIN RCR_QUALIFICATION_SEGMENTS QS ON RRS.VACANCY_ID=QS.VACANCY_ID LEFT OUTER JOIN RCR_VACANCY_SEGMENT_PROVICE RRSP " +
                        "ON RRS.VACANCY_ID=RRSP.VACANCY_ID WHERE RRS.VACANCY_ID=" + ValueConverter.Int(hbTemp["VacancyID"]) + " AND RRSP.COMPANY_ID=" + Users.CompanyID +
                        " GROUP BY RRS.VACANCY_ID,RRS.SEGMENT_TYPE,S.NAME,RRS.GROUP_ID,RRS.POSITIONS_ID,ISNULL(LE.NAME, GROUPS.NAME), STR(RRSP.AGE_LIMIT), POSITIONS.NAME";
                    // Each later statement is appended after a leading space so the batch runs as
                    // separate SELECTs: qualification links, provinces, districts, designer
                    // status, interview steps and application forms, in that order after the
                    // first.
                    sql = sql + " SELECT VACANCY_ID AS VacancyID, QUALIFICATION_ID AS QID, SEGMENT_ID AS SegmentID,COMPANY_ID AS CompanyID FROM RCR_QUALIFICATION_SEGMENTS WHERE VACANCY_ID=" + ValueConverter.Int(hbTemp["VacancyID"]);
                    sql = sql + " SELECT VACANCY_PROVINCE_ID AS VacancyProvinceID, VACANCY_ID AS VacancyID, PROVINCE_ID AS ProvinceID  FROM RCR_VACANCY_SEGMENT_PROVICE WHERE VACANCY_ID=" + ValueConverter.Int(hbTemp["VacancyID"]);
                    sql = sql + " SELECT SERIAL_NO AS SerialNo, DISTRICT_ID AS DistrictID FROM [dbo].[RCR_VACANCY_SEGMENT_DISTRICT] WHERE VACANCY_ID=" + ValueConverter.Int(hbTemp["VacancyID"]);
                    sql = sql + " SELECT * FROM [dbo].[RCR_VACANCY_DESIGNER_STATUS] WHERE VacancyID=" + ValueConverter.Int(hbTemp["VacancyID"]);
                    // Interview steps are narrowed to the given ProcessTypeID and to the current
                    // company.
                    sql = sql + " SELECT *, INTERVIEW_ID AS InterviewID from [dbo].[RCR_VACANCY_INTERVIEW_PROCESS] where VACANCY_ID=" + ValueConverter.Int(hbTemp["VacancyID"]);
                    sql = sql + " AND PROCESS_TYPE_ID=" + ValueConverter.Int(hbTemp["ProcessTypeID"]);
                    sql = sql + " AND COMPANY_ID=" + Users.CompanyID;
                    sql = sql + " SELECT *, FORM_ID AS FormID FROM RCR_VACANCY_APPLICATION_FORMS WHERE COMPANY_ID=" + Users.CompanyID;
                    // Forms are matched on CircularID rather than VacancyID, so the caller has to
                    // supply both keys.
                    sql = sql + " AND VACANCY_ID=" + ValueConverter.Int(hbTemp["CircularID"]);
                }
            }
            return dt.ExecuteDataSet(sql, out error);
        }

        DataTable IDao.SelectData(object objSelect, out string error)
        {
            error = string.Empty;
            if (objSelect is HybridDictionary)
            {
                HybridDictionary hbTemp = (HybridDictionary)objSelect;
                if (ValueConverter.Str(hbTemp["Process"]) == "GETQUALIFICATIONS")
                {
                    // QualificationSelected is 1 when the vacancy has at least one row in
                    // RCR_QUALIFICATION_SEGMENTS for that qualification. GroupNo comes from a join
                    // keyed on the vacancy, and defaults
                    // to 0 when no row matches.
                    string strSql = "SELECT QUALIFICATIONS.ID,QUALIFICATIONS.NAME,CASE WHEN ((SELECT COUNT(QUALIFICATIONS.ID) FROM RCR_QUALIFICATION_SEGMENTS WHERE QUALIFICATIONS.ID = QUALIFICATION_ID AND VACANCY_ID = " + ValueConverter.Int(hbTemp["VacancyID"]) +
                        ") > 0) THEN 1 ELSE 0 END AS QualificationSelected, CASE WHEN Q.GROUP_NO IS NULL THEN 0 ELSE Q.GROUP_NO END AS GroupNo, QUALIFICATIONS.ORDER_NO AS OrderNo FROM mirmis.smis.dbo.QUALIFICATIONS QUALIFICATIONS" +
                        " LEFT OUTER JOIN RCR_QUALIFICATION_SEGMENTS Q ON QUALIFICATIONS.ID = Q.QUALIFICATION_ID AND Q.VACANCY_ID = " + ValueConverter.Int(hbTemp["VacancyID"]) +
                        " ORDER BY ORDER_NO ASC";
                    return dt.ExecuteDataTable(strSql, out error);
                }
                else if (ValueConverter.Str(hbTemp["Process"]) == "GETCIRCULARVACANCY")
                {
                    string strSql;
                    // Returns every column of the template designer view for one vacancy.
                    strSql = "SELECT * FROM RCR_VW_TEMPLATEDESIGNER WHERE VACANCY_ID=" + ValueConverter.Int(hbTemp["VacancyID"]);
                    return dt.ExecuteDataTable(strSql, out error);
                }
            }
            // Any other Process value, or an argument that is not a HybridDictionary, yields null,
            // so callers must check before reading rows.
            return null;
        }

        int IDao.UpdateData(object objUpdate, out string error)
        {
            error = string.Empty;
            string sql = string.Empty;
            int val = 0;
            if (objUpdate is HybridDictionary)
            {
                HybridDictionary hbTemp = (HybridDictionary)objUpdate;
                if (ValueConverter.Str(hbTemp["Process"]) == "SETTABUPDATEFLAG")
                {
                    // Saves the update flag text and a completion status for the vacancy and
                    // stamps LastUpdatedDate with the database server's time; the text value goes
                    // through StrDBSafe before being quoted.
                    sql = "UPDATE [dbo].[RCR_VACANCY_DESIGNER_STATUS] SET [UpadteReqval] = '" + ValueConverter.StrDBSafe(hbTemp["UpadteReqval"]) + "',[CompletionStatus] = " + ValueConverter.Int(hbTemp["CompletionStatus"]) +
                        ",[LastUpdatedDate]=GETDATE() WHERE VacancyID=" + ValueConverter.Int(hbTemp["VacancyID"]) + " AND COMPANY_ID=" + Users.CompanyID;
                }
                // val is whatever UpdateDB returns, passed straight back to the caller.
                val = dt.UpdateDB(sql, out error);
                return val;
            }
            // An argument that is not a HybridDictionary returns 0 without reaching the database.
            return 0;
        }

        #endregion
    }
}
