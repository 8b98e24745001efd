/*
 * Links a company's education entry to a master education record and gives it a display name, with
 * a primary key and the same change and delete flags as the other entities. Setters raise
 * m_isChanged only when the assigned value differs from the stored one, and nothing in the class
 * lowers it again.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRcrEducation
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_education_pid;
        private TblRcrMasterEducation m_master_education_fid;
        private string m_educationdisplayname;
        private int m_company_fid;
        public TblRcrEducation()
        {
            m_education_pid = 0;
            // A new master education object is created so MasterEducationFid can be read without a
            // null check on a fresh object.
            m_master_education_fid = new TblRcrMasterEducation();
            m_educationdisplayname = string.Empty;
            m_company_fid = 0;
        }

        /// <summary>
        /// This is primary key of table.
        /// </summary>
        public virtual int EducationPid
        {
            get { return m_education_pid; }
            set
            {
                m_isChanged |= (m_education_pid != value);
                m_education_pid = value;
            }
        }

        public virtual TblRcrMasterEducation MasterEducationFid
        {
            get
            {
                return m_master_education_fid;
            }
            set
            {
                m_isChanged |= (m_master_education_fid != value);
                m_master_education_fid = value;
            }
        }

        public virtual String Educationdisplayname
        {
            get { return m_educationdisplayname; }
            set
            {
                // Strings compare by value, so assigning the same text again leaves IsChanged as
                // it was, while null set over the initial empty string counts as a change.
                m_isChanged |= (m_educationdisplayname != value);
                m_educationdisplayname = value;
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
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
