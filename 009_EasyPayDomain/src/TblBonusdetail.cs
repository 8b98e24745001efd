using System;

namespace EasyPayDomain {
    /// <summary>
    /// Serializable, so the change and delete flags survive a round trip.
    /// </summary>
    [System.Serializable]
    public class TblBonusdetail
    {
        #region Private data members

        /// <summary>
        /// Only ever set to true, by a changing setter or by MarkAsDeleted.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_bonusdetail_pid;
        private EasyPayDomain.TblBonus m_bonus_fid;
        private EasyPayDomain.TblEmployee m_employee_fid;
        private double m_bonuswages;
        private double m_actualbonuswages;
        private double m_bonusdetailpercentage;
        private double m_bonusamount;
        private double m_actualbonusamount;
        /// <summary>
        /// The policy is held as a plain int key, while the bonus and employee are held as object
        /// references.
        /// </summary>
        private int m_bonuspolicy_fid;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblBonusdetail class
        /// </summary>
        public TblBonusdetail()
        {
            // Field writes in the constructor leave IsChanged false for a new detail row.
            m_company_fid = 0;
            m_bonusdetail_pid = 0;
            // Placeholder bonus and employee instances are created, so those getters are non-null
            // by default.
            m_bonus_fid = new EasyPayDomain.TblBonus();
            m_employee_fid = new EasyPayDomain.TblEmployee();
            m_bonuswages = 0;
            m_actualbonuswages = 0;
            m_bonusdetailpercentage = 0;
            m_bonusamount = 0;
            m_actualbonusamount = 0;
            m_bonuspolicy_fid = 0;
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
        /// Gets or sets BonusdetailPid 
        /// </summary>
        public virtual int BonusdetailPid
        {
            get { return m_bonusdetail_pid; }
            set
            {
                m_isChanged |= (m_bonusdetail_pid != value);
                m_bonusdetail_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets BonusFid 
        /// </summary>
        public virtual EasyPayDomain.TblBonus BonusFid
        {
            get { return m_bonus_fid; }
            set
            {
                // Reference comparison. A reloaded copy of the same bonus counts as a different
                // value and flags a change.
                m_isChanged |= ((object)m_bonus_fid != (object)value);
                m_bonus_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets EmployeeFid 
        /// </summary>
        public virtual EasyPayDomain.TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                // Reference comparison, as for BonusFid. Two loads of one employee are different
                // instances.
                m_isChanged |= ((object)m_employee_fid != (object)value);
                m_employee_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets Bonuswages 
        /// </summary>
        public virtual double Bonuswages
        {
            get { return m_bonuswages; }
            set
            {
                // The value is stored as given. This class never derives it from, or checks it
                // against, Actualbonuswages.
                m_isChanged |= (m_bonuswages != value);
                m_bonuswages = value;
            }
        }

        /// <summary>
        /// Gets or sets Actualbonuswages 
        /// </summary>
        public virtual double Actualbonuswages
        {
            get { return m_actualbonuswages; }
            set
            {
                m_isChanged |= (m_actualbonuswages != value);
                m_actualbonuswages = value;
            }
        }

        /// <summary>
        /// Gets or sets Bonusdetailpercentage 
        /// </summary>
        public virtual double Bonusdetailpercentage
        {
            get { return m_bonusdetailpercentage; }
            set
            {
                // Stored with no range check. Nothing here computes Bonusamount from this
                // percentage, so the two are set independently and can disagree.
                m_isChanged |= (m_bonusdetailpercentage != value);
                m_bonusdetailpercentage = value;
            }
        }

        /// <summary>
        /// Gets or sets Bonusamount 
        /// </summary>
        public virtual double Bonusamount
        {
            get { return m_bonusamount; }
            set
            {
                // Exact double comparison, so a rounding difference in the last bit still counts
                // as a change.
                m_isChanged |= (m_bonusamount != value);
                m_bonusamount = value;
            }
        }

        /// <summary>
        /// Gets or sets Actualbonusamount 
        /// </summary>
        public virtual double Actualbonusamount
        {
            get { return m_actualbonusamount; }
            set
            {
                m_isChanged |= (m_actualbonusamount != value);
                m_actualbonusamount = value;
            }
        }

        /// <summary>
        /// Gets or sets BonuspolicyFid 
        /// </summary>
        public virtual int BonuspolicyFid
        {
            get { return m_bonuspolicy_fid; }
            set
            {
                // Compared by value as an int.
                m_isChanged |= (m_bonuspolicy_fid != value);
                m_bonuspolicy_fid = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Once true, remains true.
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
            // Marks the row deleted and changed in one call, with no reversal.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
