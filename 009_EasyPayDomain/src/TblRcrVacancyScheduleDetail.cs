/*
 * Records a status string and a nullable status date against a vacancy-schedule object. Edits are
 * tracked with a sticky change flag and a deletion mark.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRcrVacancyScheduleDetail
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblRcrVacancyScheduleDetail()
        {
            m_vacancyscheduledetail_pid = 0;
            // The schedule reference starts as a new TblRcrVacancySchedule and the status date as
            // null. Both are assigned without using the setters, so the record starts unchanged.
            m_vacancyschedule_fid = new TblRcrVacancySchedule();
            m_status = string.Empty;
            m_statusdate = null;
        }
        private int m_vacancyscheduledetail_pid;
        public virtual int VacancyScheduleDetailPid
        {
            get { return m_vacancyscheduledetail_pid; }
            set
            {
                m_isChanged |= (m_vacancyscheduledetail_pid != value);
                m_vacancyscheduledetail_pid = value;
            }
        }
        private TblRcrVacancySchedule m_vacancyschedule_fid;
        public virtual TblRcrVacancySchedule VacancyScheduleFid
        {
            get { return m_vacancyschedule_fid; }
            set
            {
                m_isChanged |= (m_vacancyschedule_fid != value);
                m_vacancyschedule_fid = value;
            }
        }
        private String m_status;
        public virtual String Status
        {
            get { return m_status; }
            set
            {
                // Status is free text compared ordinally, so "Open" and "open" count as different
                // values and switching between them flags a change.
                m_isChanged |= (m_status != value);
                m_status = value;
            }
        }
        private DateTime? m_statusdate;
        public virtual DateTime? Statusdate
        {
            get { return m_statusdate; }
            set
            {
                // Null to null is no change, while null to a date, or a date to null, is a change.
                m_isChanged |= !Nullable.Equals(m_statusdate, value);
                m_statusdate = value;
            }
        }
        public virtual Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
