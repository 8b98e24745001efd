using System;

namespace EasyPayDomain {
    /// <summary>
    /// Serializable, so the change and delete flags are persisted along with the amounts.
    /// </summary>
    [System.Serializable]
    public class TblExpensereleasedetails
    {
        #region Private data members

        /// <summary>
        /// Raised by setters on a real change and by MarkAsDeleted. Never cleared by any shown
        /// member.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_expensereleasedetails_pid;
        private EasyPayDomain.TblExpenserelease m_expenserelease_fid;
        private EasyPayDomain.TblExpenseledger m_expenseledger_fid;
        private double m_releasedamount;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblExpensereleasedetails class
        /// </summary>
        public TblExpensereleasedetails()
        {
            m_company_fid = 0;
            m_expensereleasedetails_pid = 0;
            // Both related records start as empty placeholder instances, so neither getter returns
            // null unless a caller assigns null.
            m_expenserelease_fid = new EasyPayDomain.TblExpenserelease();
            m_expenseledger_fid = new EasyPayDomain.TblExpenseledger();
            m_releasedamount = 0;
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
        /// Gets or sets ExpensereleasedetailsPid 
        /// </summary>
        public virtual int ExpensereleasedetailsPid
        {
            get { return m_expensereleasedetails_pid; }
            set
            {
                m_isChanged |= (m_expensereleasedetails_pid != value);
                m_expensereleasedetails_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets ExpensereleaseFid 
        /// </summary>
        public virtual EasyPayDomain.TblExpenserelease ExpensereleaseFid
        {
            get { return m_expenserelease_fid; }
            set
            {
                // Reference comparison through the object casts. Two instances describing the same
                // release are treated as different.
                m_isChanged |= ((object)m_expenserelease_fid != (object)value);
                m_expenserelease_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets ExpenseledgerFid 
        /// </summary>
        public virtual EasyPayDomain.TblExpenseledger ExpenseledgerFid
        {
            get { return m_expenseledger_fid; }
            set
            {
                m_isChanged |= ((object)m_expenseledger_fid != (object)value);
                m_expenseledger_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets Releasedamount 
        /// </summary>
        public virtual double Releasedamount
        {
            get { return m_releasedamount; }
            set
            {
                // Exact double comparison. Any bit-level difference, including -0.0 versus 0.0, is
                // not a change because the two compare equal, while NaN always counts as one.
                m_isChanged |= (m_releasedamount != value);
                m_releasedamount = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Stays true once set.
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
            // Deletion also flags the row as changed and cannot be undone through this class.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
