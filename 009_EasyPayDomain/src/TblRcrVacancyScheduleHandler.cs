/*
 * Holds one handler assignment linking a TblRcrVacancySchedule object to a user id and a company,
 * with a handler type string. Edits are tracked by each setter ORing "old != new" into
 * m_isChanged, and MarkAsDeleted sets both the deleted and changed flags; nothing resets them.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblRcrVacancyScheduleHandler
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblRcrVacancyScheduleHandler()
        {
            m_vacancyschedulehandler_pid = 0;
            // The schedule starts as a new empty object, so reading VacancyScheduleFid on a fresh
            // handler gives an object, not null; its contents are whatever TblRcrVacancySchedule's
            // constructor sets.
            m_vacancyschedule_fid = new TblRcrVacancySchedule();
            m_handler_user_fid = 0;
            m_company_fid = 0;
            m_vacancyschedulerhandlertype = string.Empty;
        }
        #endregion
        #region private variables

        private int m_vacancyschedulehandler_pid;
        private TblRcrVacancySchedule m_vacancyschedule_fid;
        private int m_handler_user_fid;
        private int m_company_fid;
        private string m_vacancyschedulerhandlertype;

        #endregion

        #region public properties
        

        public virtual int VacancyScheduleHandlerPid
        {
            get { return m_vacancyschedulehandler_pid;}
            set
            {
                this.m_isChanged |= (m_vacancyschedulehandler_pid != value); m_vacancyschedulehandler_pid = value;
            }
        }
        

        public virtual TblRcrVacancySchedule VacancyScheduleFid
        {
            get { return m_vacancyschedule_fid;}
            set
            {
                this.m_isChanged |= (m_vacancyschedule_fid != value); m_vacancyschedule_fid = value;
            }
        }
        

        public virtual int HandlerUserFid
        {
            get { return m_handler_user_fid;}
            set
            {
                // The handler user is an int that starts at 0, and the class does not check it
                // against any user record.
                this.m_isChanged |= (m_handler_user_fid != value); m_handler_user_fid = value;
            }
        }
        

        public virtual int CompanyFid
        {
            get { return m_company_fid;}
            set
            {
                this.m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        

        public virtual string VacancySchedulerHandlerType
        {
            get { return m_vacancyschedulerhandlertype;}
            set
            {
                // Any string is accepted, including null; moving from the initial empty string to
                // null counts as a change.
                this.m_isChanged |= (m_vacancyschedulerhandlertype != value); m_vacancyschedulerhandlertype = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        public virtual void MarkAsDeleted()
        {
            // Sets both flags but leaves the schedule, user and type values in place.
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
