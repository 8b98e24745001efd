/*
 * Stores one cost center ledger entry that links a TblMonth, a TblEmployee and a TblCostcenter and
 * carries a percentage and a day count as doubles. Setters OR any real change into a shared flag
 * that IsChanged exposes, and MarkAsDeleted sets that flag together with IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblCostcenterledger

    /// <summary>
    /// POCO for TblCostcenterledger.
    /// </summary>

    [Serializable]
    public class TblCostcenterledger
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_costcenterledger_pid;
        private TblMonth m_month_fid;
        private TblEmployee m_employee_fid;
        private TblCostcenter m_costcenter_fid;
        private double m_costcenterpercentage;
        private double m_costcenterdays;

        #endregion

        #region Constructors

        /// <summary>
        /// The three related objects start as new empty instances, so their getters return non-null
        /// before any assignment; these direct field writes leave IsChanged false.
        /// </summary>
        public TblCostcenterledger()
        {
			m_company_fid = 0;
			m_costcenterledger_pid = 0;
			m_month_fid = new TblMonth();
			m_employee_fid = new TblEmployee();
			m_costcenter_fid = new TblCostcenter();
			m_costcenterpercentage = 0;
			m_costcenterdays = 0;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int CostcenterledgerPid
				{
					get { return m_costcenterledger_pid; }
					set { m_isChanged |= (m_costcenterledger_pid != value); m_costcenterledger_pid = value; }
				}

				public virtual TblMonth MonthFid
				{
					get { return m_month_fid; }
					set { m_isChanged |= (m_month_fid != value); m_month_fid = value; }
				}

				public virtual TblEmployee EmployeeFid
				{
					get { return m_employee_fid; }
					set { m_isChanged |= (m_employee_fid != value); m_employee_fid = value; }
				}

				public virtual TblCostcenter CostcenterFid
				{
					get { return m_costcenter_fid; }
					set { m_isChanged |= (m_costcenter_fid != value); m_costcenter_fid = value; }
				}

				public virtual double Costcenterpercentage
				{
					get { return m_costcenterpercentage; }
					// No bounds are enforced, so a value above 100 or below zero is stored as
					// given; only a difference from the current value matters, e.g. 50 → 50 leaves
					// IsChanged as it was.
					set { m_isChanged |= (m_costcenterpercentage != value); m_costcenterpercentage = value; }
				}

				public virtual double Costcenterdays
				{
					get { return m_costcenterdays; }
					set { m_isChanged |= (m_costcenterdays != value); m_costcenterdays = value; }
				}


        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Marks the entry as deleted and changed at once; neither flag can be reset through this
        /// class.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion
    }
    #endregion
}
