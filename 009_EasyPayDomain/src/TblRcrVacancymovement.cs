/*
 * Records one step of a vacancy moving between users: the vacancy, date, sender and receiver user
 * keys, a level, a workflow status detail key, the action taken, the movement type, remarks, two
 * GUID strings and the company. Like the other entities it keeps a change flag fed by every setter
 * and a delete flag set only through MarkAsDeleted. Nothing here enforces an order of steps or
 * links a movement to an earlier one; any sequencing comes from whoever sets Level and the user
 * keys.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRcrVacancymovement
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_vacancymovement_pid;
        private TblRcrVacancy m_vacancy_fid;
        private System.DateTime? m_movementdate;
        private int m_sender_user_fid;
        private int m_receiver_user_fid;
        private int m_level;
        private int m_wfstatusdetail_fid;
        private string m_action;
        private string m_movementtype;
        private string m_remarks;
        private string m_vacancymovement_guid;
        private string m_receiver_guid;
        private int m_company_fid;
        /// <summary>
        /// Every field is set directly, so the object starts unchanged; text fields start empty,
        /// the date null and all integer keys zero.
        /// </summary>
        public TblRcrVacancymovement()
        {
            m_vacancymovement_pid = 0;
            // A new TblRcrVacancy is attached so VacancyFid is not null before a real vacancy is
            // assigned.
            m_vacancy_fid = new TblRcrVacancy();
            m_movementdate = null;
            m_sender_user_fid = 0;
            m_receiver_user_fid = 0;
            m_level = 0;
            m_wfstatusdetail_fid = 0;
            m_action = string.Empty;
            m_movementtype = string.Empty;
            m_remarks = string.Empty;
            // The GUIDs are kept as strings and start empty, not as generated values; nothing in
            // the class creates or validates one.
            m_vacancymovement_guid = string.Empty;
            m_receiver_guid = string.Empty;
            m_company_fid = 0;
        }

        /// <summary>
        /// This is primary key of table.
        /// </summary>
        public virtual int VacancymovementPid
        {
            get { return m_vacancymovement_pid; }
            set
            {
                m_isChanged |= (m_vacancymovement_pid != value);
                m_vacancymovement_pid = value;
            }
        }

        public virtual TblRcrVacancy VacancyFid
        {
            get
            {
                return m_vacancy_fid;
            }
            set
            {
                m_isChanged |= (m_vacancy_fid != value);
                m_vacancy_fid = value;
            }
        }

        public virtual System.DateTime? Movementdate
        {
            get { return m_movementdate; }
            set
            {
                m_isChanged |= (m_movementdate != value);
                m_movementdate = value;
            }
        }

        public virtual int SenderUserFid
        {
            get { return m_sender_user_fid; }
            set
            {
                m_isChanged |= (m_sender_user_fid != value);
                m_sender_user_fid = value;
            }
        }

        public virtual int ReceiverUserFid
        {
            get { return m_receiver_user_fid; }
            set
            {
                m_isChanged |= (m_receiver_user_fid != value);
                m_receiver_user_fid = value;
            }
        }

        public virtual int Level
        {
            get { return m_level; }
            set
            {
                // Level accepts any int, including zero and negatives; a change from 1 to 2 sets
                // IsChanged, and setting 2 again leaves the flag as it was.
                m_isChanged |= (m_level != value);
                m_level = value;
            }
        }

        public virtual int WfStatusDetailFid
        {
            get { return m_wfstatusdetail_fid; }
            set
            {
                m_isChanged |= (m_wfstatusdetail_fid != value);
                m_wfstatusdetail_fid = value;
            }
        }

        public virtual String Action
        {
            get { return m_action; }
            set
            {
                m_isChanged |= (m_action != value);
                m_action = value;
            }
        }

        public virtual String Movementtype
        {
            get { return m_movementtype; }
            set
            {
                m_isChanged |= (m_movementtype != value);
                m_movementtype = value;
            }
        }

        public virtual String Remarks
        {
            get { return m_remarks; }
            set
            {
                m_isChanged |= (m_remarks != value);
                m_remarks = value;
            }
        }

        public virtual String VacancymovementGuid
        {
            get { return m_vacancymovement_guid; }
            set
            {
                // String != is an ordinal comparison, so the same GUID written first in upper and
                // then in lower case marks the movement changed.
                m_isChanged |= (m_vacancymovement_guid != value);
                m_vacancymovement_guid = value;
            }
        }

        public virtual String ReceiverGuid
        {
            get { return m_receiver_guid; }
            set
            {
                m_isChanged |= (m_receiver_guid != value);
                m_receiver_guid = value;
            }
        }

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        /// <summary>
        /// Gets true if propery has been changed otherwise false.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets true if propery has been deleted otherwise false.
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        public virtual void MarkAsDeleted()
        {
            // Setting IsDeleted also sets IsChanged, so IsChanged true can mean edited or deleted;
            // check IsDeleted first to tell them apart.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
