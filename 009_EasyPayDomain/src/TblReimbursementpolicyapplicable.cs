/*
 * States which branch and grade of a company a reimbursement policy applies to, one branch and
 * grade pair per record, holding the policy as an object and the branch and grade as integer keys.
 * All setters update the shared m_isChanged flag only when the value differs, and MarkAsDeleted
 * sets both the deleted and changed flags.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblReimbursementpolicyapplicable
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_reimbursementpolicyapplicable_pid;
        private TblReimbursementpolicy m_reimbursementpolicy_fid;
        private int m_branch_fid;
        private int m_grade_fid;
        public TblReimbursementpolicyapplicable()
        {
            m_company_fid = 0;
            m_reimbursementpolicyapplicable_pid = 0;
            // The policy starts as a fresh TblReimbursementpolicy so ReimbursementpolicyFid is not
            // null on a new record.
            m_reimbursementpolicy_fid = new TblReimbursementpolicy();
            // Branch and grade start at zero; the class puts no range on them, so zero stays until
            // a caller assigns a key.
            m_branch_fid = 0;
            m_grade_fid = 0;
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
        /// This is primary key of table.
        /// </summary>
        public virtual int ReimbursementpolicyapplicablePid
        {
            get { return m_reimbursementpolicyapplicable_pid; }
            set
            {
                m_isChanged |= (m_reimbursementpolicyapplicable_pid != value);
                m_reimbursementpolicyapplicable_pid = value;
            }
        }

        public virtual TblReimbursementpolicy ReimbursementpolicyFid
        {
            get
            {
                return m_reimbursementpolicy_fid;
            }
            set
            {
                // Whether two policy objects differ is decided by the != operator of
                // TblReimbursementpolicy; setting null over the default object counts as a change.
                m_isChanged |= (m_reimbursementpolicy_fid != value);
                m_reimbursementpolicy_fid = value;
            }
        }

        public virtual int BranchFid
        {
            get { return m_branch_fid; }
            set
            {
                m_isChanged |= (m_branch_fid != value);
                m_branch_fid = value;
            }
        }

        public virtual int GradeFid
        {
            get { return m_grade_fid; }
            set
            {
                m_isChanged |= (m_grade_fid != value);
                m_grade_fid = value;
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
