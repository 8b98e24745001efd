/*
 * Records one row that ties a TblIncrementpolicy to BranchFid and GradeFid values for a company.
 * Setters feed a shared change flag read through IsChanged, and MarkAsDeleted sets it along with
 * IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblIncrementapplicable

    /// <summary>
    /// POCO for TblIncrementapplicable.
    /// </summary>

    [Serializable]
    public class TblIncrementapplicable
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_incrementapplicable_pid;
        private TblIncrementpolicy m_incrementpolicy_fid;
        private int m_branch_fid;
        private int m_grade_fid;

        #endregion

        #region Constructors

        /// <summary>
        /// The policy reference starts as a new empty TblIncrementpolicy, so IncrementpolicyFid
        /// stays non-null until a caller assigns null; BranchFid and GradeFid start at 0.
        /// </summary>
        public TblIncrementapplicable()
        {
			m_company_fid = 0;
			m_incrementapplicable_pid = 0;
			m_incrementpolicy_fid = new TblIncrementpolicy();
			m_branch_fid = 0;
			m_grade_fid = 0;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int IncrementapplicablePid
				{
					get { return m_incrementapplicable_pid; }
					set { m_isChanged |= (m_incrementapplicable_pid != value); m_incrementapplicable_pid = value; }
				}

				public virtual TblIncrementpolicy IncrementpolicyFid
				{
					get { return m_incrementpolicy_fid; }
					// Re-assigning the same policy instance is no change; whether a different
					// instance with equal contents counts depends on TblIncrementpolicy's !=
					// operator, which is reference identity if it defines none.
					set { m_isChanged |= (m_incrementpolicy_fid != value); m_incrementpolicy_fid = value; }
				}

				public virtual int BranchFid
				{
					get { return m_branch_fid; }
					set { m_isChanged |= (m_branch_fid != value); m_branch_fid = value; }
				}

				public virtual int GradeFid
				{
					get { return m_grade_fid; }
					set { m_isChanged |= (m_grade_fid != value); m_grade_fid = value; }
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
        /// Leaves every field value as it is and only sets both flags.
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
