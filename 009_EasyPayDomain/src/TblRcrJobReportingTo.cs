/*
 * Links a TblRcrJobtitle object to another job title, held only as an int id, for a company. It
 * uses the usual change tracking: setters OR "old != new" into m_isChanged, and MarkAsDeleted
 * raises both flags.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblRcrJobReportingTo
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblRcrJobReportingTo()
        {
            m_jobreportingto_pid = 0;
            // Only the first job title is an object, created empty so JobtitleFid is never null
            // when new; the senior title is a bare int that starts at 0.
            m_jobtitle_fid = new TblRcrJobtitle();
            m_seniorjobtitle_fid = 0;
            m_company_fid = 0;
        }
        #endregion
        #region private variables

        private int m_jobreportingto_pid;
        private TblRcrJobtitle m_jobtitle_fid;
        private int m_seniorjobtitle_fid;
        private int m_company_fid;

        #endregion

        #region public properties
        

        public virtual int JobreportingtoPid
        {
            get { return m_jobreportingto_pid;}
            set
            {
                this.m_isChanged |= (m_jobreportingto_pid != value); m_jobreportingto_pid = value;
            }
        }
        

        public virtual TblRcrJobtitle JobtitleFid
        {
            get { return m_jobtitle_fid;}
            set
            {
                this.m_isChanged |= (m_jobtitle_fid != value); m_jobtitle_fid = value;
            }
        }
        

        public virtual int SeniorjobtitleFid
        {
            get { return m_seniorjobtitle_fid;}
            set
            {
                // Any int is accepted here, including 0 and negatives, and no check against
                // JobtitleFid is made.
                this.m_isChanged |= (m_seniorjobtitle_fid != value); m_seniorjobtitle_fid = value;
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
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        /// <summary>
        /// Marks the object as deleted and changed together; neither flag can be cleared afterwards
        /// from this class.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
