/*
 * Holds one status log entry for a target: the TblTarget object, a TblStatus object, a date and
 * remarks, for a company. Each setter ORs "old != new" into m_isChanged, so the flag stays true
 * after the first real edit. MarkAsDeleted sets both the deleted and changed flags.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblTargetstatuslog
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblTargetstatuslog()
        {
            m_company_fid = 0;
            m_targetstatuslog_pid = 0;
            // Both TblTarget and TblStatus start as new empty objects rather than null, so a fresh
            // log entry can be read without null checks; the date starts null and the remarks
            // empty.
            m_target_fid = new TblTarget();
            m_targetstatuslogdate = null;
            m_status_fid = new TblStatus();
            m_targetstatuslogremarks = string.Empty;
        }
        #endregion
        #region private variables

        private int m_company_fid;
        private int m_targetstatuslog_pid;
        private TblTarget m_target_fid;
        private System.Nullable<System.DateTime> m_targetstatuslogdate;
        private TblStatus m_status_fid;
        private string m_targetstatuslogremarks;

        #endregion

        #region public properties
        

        public virtual int CompanyFid
        {
            get { return m_company_fid;}
            set
            {
                this.m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        

        public virtual int TargetstatuslogPid
        {
            get { return m_targetstatuslog_pid;}
            set
            {
                this.m_isChanged |= (m_targetstatuslog_pid != value); m_targetstatuslog_pid = value;
            }
        }
        

        public virtual TblTarget TargetFid
        {
            get { return m_target_fid;}
            set
            {
                this.m_isChanged |= (m_target_fid != value); m_target_fid = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Targetstatuslogdate
        {
            get { return m_targetstatuslogdate;}
            set
            {
                // Nothing fills the date automatically; it stays null until a caller sets it.
                this.m_isChanged |= (m_targetstatuslogdate != value); m_targetstatuslogdate = value;
            }
        }
        

        public virtual TblStatus StatusFid
        {
            get { return m_status_fid;}
            set
            {
                this.m_isChanged |= (m_status_fid != value); m_status_fid = value;
            }
        }
        

        public virtual string Targetstatuslogremarks
        {
            get { return m_targetstatuslogremarks;}
            set
            {
                // Remarks compare by text, so rewriting the same wording leaves IsChanged as it
                // was, while null over the initial empty string sets it.
                this.m_isChanged |= (m_targetstatuslogremarks != value); m_targetstatuslogremarks = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        public virtual void MarkAsDeleted()
        {
            // The entry keeps its target, status and remarks after deletion; only the two flags
            // move.
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
