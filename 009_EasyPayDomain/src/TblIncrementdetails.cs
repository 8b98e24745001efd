using System;

namespace EasyPayDomain {
    /// <summary>
    /// Serializable along with its change and delete state.
    /// </summary>
    [System.Serializable]
    public class TblIncrementdetails
    {
        #region Private data members

        /// <summary>
        /// Accumulates through |= in every setter. Nothing shown resets it to false.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_incrementdetails_pid;
        private EasyPayDomain.TblIncrement m_increment_fid;
        private int m_salaryhead_fid;
        private double m_fromvalue;
        private double m_tovalue;
        private double m_refervalue;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblIncrementdetails class
        /// </summary>
        public TblIncrementdetails()
        {
            // The constructor writes fields directly, so the new instance is not flagged as
            // changed.
            m_company_fid = 0;
            m_incrementdetails_pid = 0;
            // The parent increment starts as an empty placeholder instance, so IncrementFid is
            // non-null until a caller assigns null.
            m_increment_fid = new EasyPayDomain.TblIncrement();
            m_salaryhead_fid = 0;
            m_fromvalue = 0;
            m_tovalue = 0;
            m_refervalue = 0;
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
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets IncrementdetailsPid 
        /// </summary>
        public virtual int IncrementdetailsPid
        {
            get { return m_incrementdetails_pid; }
            set
            {
                m_isChanged |= (m_incrementdetails_pid != value);
                m_incrementdetails_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets IncrementFid 
        /// </summary>
        public virtual EasyPayDomain.TblIncrement IncrementFid
        {
            get { return m_increment_fid; }
            set
            {
                // The object casts compare references. A different TblIncrement instance marks
                // this row changed even if it holds the same data.
                m_isChanged |= ((object)m_increment_fid != (object)value);
                m_increment_fid = value;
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
        /// Gets or sets FromValue 
        /// </summary>
        public virtual double FromValue
        {
            get { return m_fromvalue; }
            set
            {
                // Double comparison is exact. For example, 0.1 + 0.2 assigned over 0.3 counts as a
                // change, because the two differ in the last bit.
                m_isChanged |= (m_fromvalue != value);
                m_fromvalue = value;
            }
        }

        /// <summary>
        /// Gets or sets ToValue 
        /// </summary>
        public virtual double ToValue
        {
            get { return m_tovalue; }
            set
            {
                // No check ties ToValue to FromValue, so a range with ToValue below FromValue is
                // stored as given.
                m_isChanged |= (m_tovalue != value);
                m_tovalue = value;
            }
        }

        /// <summary>
        /// Gets or sets Refervalue 
        /// </summary>
        public virtual double Refervalue
        {
            get { return m_refervalue; }
            set
            {
                m_isChanged |= (m_refervalue != value);
                m_refervalue = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Once true, stays true. Restoring an earlier value does not clear it.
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
            // Marks deletion and change together. A row that was never edited still reports
            // IsChanged after this call.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
