/*
 * Describes one recruitment type for a company: integer ids, a code, a name, and integer ids of an
 * offer letter and an appointment letter. Each setter ORs a value comparison into a shared changed
 * flag, so the flag records whether anything differed since construction and never resets.
 * MarkAsDeleted sets it along with the deleted flag. Both letter links are plain integers, and
 * assigning them checks nothing beyond inequality.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRecruitmenttype
    {
        #region Constructors

        /// <summary>
        /// Code and name start as empty strings and the ids as zero; the fields are assigned
        /// directly, so the new object reports no change.
        /// </summary>
        public TblRecruitmenttype()
        {
            m_company_fid  = 0;
            m_recruitmenttype_pid  = 0;
            m_recruitmenttypecode  = string.Empty;
            m_recruitmenttypename  = string.Empty;
            m_offerletter_fid  = 0;
            m_appointmentletter_fid  = 0;
        }

        #endregion

        #region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= !m_company_fid.Equals(value);
                m_company_fid = value;
            }
        }

        public virtual int RecruitmenttypePid
        {
            get { return m_recruitmenttype_pid; }
            set
            {
                m_isChanged |= !m_recruitmenttype_pid.Equals(value);
                m_recruitmenttype_pid = value;
            }
        }

        public virtual string Recruitmenttypecode
        {
            get { return m_recruitmenttypecode; }
            set
            {
                // String comparison is by content, and null differs from empty, so setting the
                // code to null over the initial empty value flags a change.
                m_isChanged |= m_recruitmenttypecode!=value;
                m_recruitmenttypecode = value;
            }
        }

        public virtual string Recruitmenttypename
        {
            get { return m_recruitmenttypename; }
            set
            {
                m_isChanged |= m_recruitmenttypename!=value;
                m_recruitmenttypename = value;
            }
        }

        public virtual int OfferletterFid
        {
            get { return m_offerletter_fid; }
            set
            {
                // Setting 0 on a new object is no change, because the id already starts at 0.
                m_isChanged |= !m_offerletter_fid.Equals(value);
                m_offerletter_fid = value;
            }
        }

        public virtual int AppointmentletterFid
        {
            get { return m_appointmentletter_fid; }
            set
            {
                m_isChanged |= !m_appointmentletter_fid.Equals(value);
                m_appointmentletter_fid = value;
            }
        }

        public virtual System.Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual System.Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion

        #region Private Members

        private int m_company_fid;
        private int m_recruitmenttype_pid;
        private string m_recruitmenttypecode;
        private string m_recruitmenttypename;
        private int m_offerletter_fid;
        private int m_appointmentletter_fid;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
