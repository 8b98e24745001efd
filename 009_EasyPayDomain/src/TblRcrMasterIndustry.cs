using System;

namespace EasyPayDomain
{
    /// <summary>
    /// Industry master entry: an id and a name. Its change flag is sticky once set.
    /// </summary>
    [Serializable]
    public class TblRcrMasterIndustry
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_master_industry_pid;
        private string m_master_industryname;
        public TblRcrMasterIndustry()
        {
            m_master_industry_pid = 0;
            m_master_industryname = string.Empty;
        }

        /// <summary>
        /// This is primary key of table.
        /// </summary>
        public virtual int MasterIndustryPid
        {
            get { return m_master_industry_pid; }
            set
            {
                m_isChanged |= (m_master_industry_pid != value);
                m_master_industry_pid = value;
            }
        }

        public virtual String MasterIndustryname
        {
            get { return m_master_industryname; }
            set
            {
                // String != compares by value; assigning an identical name does not flag a change.
                m_isChanged |= (m_master_industryname != value);
                m_master_industryname = value;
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

        /// <summary>
        /// Deletion also marks the entry changed, and nothing shown can undo it.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
