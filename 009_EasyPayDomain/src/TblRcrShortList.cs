/*
 * Holds one shortlist entry tying a TblRcrCandidate object to a vacancy id, with a movement status
 * string, a movement date and an int for the latest movement. Each setter ORs "old != new" into
 * m_isChanged, so the flag records any real edit and is never cleared here. MarkAsDeleted sets
 * both flags.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblRcrShortList
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblRcrShortList()
        {
            m_shortlist_pid = 0;
            // The candidate starts as a new empty object rather than null, while the vacancy and
            // latest movement are plain ints starting at 0.
            m_candidate_fid = new TblRcrCandidate();
            m_vacancy_fid = 0;
            // The status starts as an empty string, not null. The class accepts any text and does
            // not keep it in step with Movementdate or LatestCandidateMovementFid.
            m_movementstatus = string.Empty;
            m_movementdate = null;
            m_company_fid = 0;
            m_latest_candidatemovement_fid = 0;
        }
        #endregion
        #region private variables

        private int m_shortlist_pid;
        private TblRcrCandidate m_candidate_fid;
        private int m_vacancy_fid;
        private string m_movementstatus;
        private System.Nullable<System.DateTime> m_movementdate;
        private int m_company_fid;
        private int m_latest_candidatemovement_fid;

        #endregion

        #region public properties
        

        public virtual int ShortlistPid
        {
            get { return m_shortlist_pid;}
            set
            {
                this.m_isChanged |= (m_shortlist_pid != value); m_shortlist_pid = value;
            }
        }
        

        public virtual TblRcrCandidate CandidateFid
        {
            get { return m_candidate_fid;}
            set
            {
                this.m_isChanged |= (m_candidate_fid != value); m_candidate_fid = value;
            }
        }
        

        public virtual int VacancyFid
        {
            get { return m_vacancy_fid;}
            set
            {
                this.m_isChanged |= (m_vacancy_fid != value); m_vacancy_fid = value;
            }
        }
        

        public virtual string Movementstatus
        {
            get { return m_movementstatus;}
            set
            {
                // Changing the status from "" to "X" and back to "" still leaves IsChanged true,
                // because the OR never removes an earlier change.
                this.m_isChanged |= (m_movementstatus != value); m_movementstatus = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Movementdate
        {
            get { return m_movementdate;}
            set
            {
                // Setting a null date over a null date is no change; going from null to a date, or
                // from one date to another, is.
                this.m_isChanged |= (m_movementdate != value); m_movementdate = value;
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
        

        public virtual int LatestCandidateMovementFid
        {
            get { return m_latest_candidatemovement_fid;}
            set
            {
                this.m_isChanged |= (m_latest_candidatemovement_fid != value); m_latest_candidatemovement_fid = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
