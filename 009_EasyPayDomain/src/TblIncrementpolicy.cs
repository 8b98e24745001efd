using System;

namespace EasyPayDomain {
    /// <summary>
    /// Serializable together with its change and delete flags.
    /// </summary>
    [System.Serializable]
    public class TblIncrementpolicy
    {
        #region Private data members

        /// <summary>
        /// Only ever set to true, by a setter that receives a different value or by MarkAsDeleted.
        /// Nothing shown clears it.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_incrementpolicy_pid;
        private string m_incrementpolicyname;
        private int m_salaryhead_fid;
        private bool m_usedforautoincrement;
        private bool m_applicabletocompany;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblIncrementpolicy class
        /// </summary>
        public TblIncrementpolicy()
        {
            // These assignments go straight to the fields and do not touch the change flag, so a
            // new policy starts with IsChanged false.
            m_company_fid = 0;
            m_incrementpolicy_pid = 0;
            m_incrementpolicyname = string.Empty;
            // The salary head is held as a plain int key rather than a related object, so it
            // compares by value.
            m_salaryhead_fid = 0;
            m_usedforautoincrement = false;
            m_applicabletocompany = false;
        }
        #endregion

        #region	Public Properties

        /// <summary>
        /// Gets or sets CompanyFid 
        /// </summary>
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                // The flag is raised only when the new value differs. Repeating the current value
                // is a no-op for change tracking.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets IncrementpolicyPid 
        /// </summary>
        public virtual int IncrementpolicyPid
        {
            get { return m_incrementpolicy_pid; }
            set
            {
                m_isChanged |= (m_incrementpolicy_pid != value);
                m_incrementpolicy_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets Incrementpolicyname 
        /// </summary>
        public virtual string Incrementpolicyname
        {
            get { return m_incrementpolicyname; }
            set
            {
                // String inequality compares contents. Replacing string.Empty with null still
                // flags a change.
                m_isChanged |= (m_incrementpolicyname != value);
                m_incrementpolicyname = value;
            }
        }

        /// <summary>
        /// Gets or sets SalaryheadFid 
        /// </summary>
        public virtual int SalaryheadFid
        {
            get { return m_salaryhead_fid; }
            set
            {
                m_isChanged |= (m_salaryhead_fid != value);
                m_salaryhead_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets Usedforautoincrement 
        /// </summary>
        public virtual bool Usedforautoincrement
        {
            get { return m_usedforautoincrement; }
            set
            {
                m_isChanged |= (m_usedforautoincrement != value);
                m_usedforautoincrement = value;
            }
        }

        /// <summary>
        /// Gets or sets ApplicabletoCompany 
        /// </summary>
        public virtual bool ApplicabletoCompany
        {
            get { return m_applicabletocompany; }
            set
            {
                m_isChanged |= (m_applicabletocompany != value);
                m_applicabletocompany = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Stays true once set, even if a later setter restores the original value.
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets a value indicating whether this object is deleted
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        #endregion
			
        #region		Public methods

        /// <summary>
        /// Marks the object to delete.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Also raises the change flag, so a deletion alone is enough for IsChanged to report
            // true. No member reverses it.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
