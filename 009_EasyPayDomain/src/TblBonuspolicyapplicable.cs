/*
 * Represents a bonus-policy applicability record with the same dirty-tracking pattern: each setter
 * flags a change only when the new value differs, and MarkAsDeleted flags both deletion and
 * change. The policy link is held as an object reference rather than an int id, and the
 * constructor fills it with a newly constructed instance.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblBonuspolicyapplicable
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblBonuspolicyapplicable()
        {
            m_company_fid = 0;
            m_bonuspolicyapplicable_pid = 0;
            // The policy reference starts as a fresh TblBonuspolicy, not null, so a new record can
            // be dereferenced through BonuspolicyFid without a null check. Assigning it here
            // bypasses the setter, which leaves IsChanged false.
            m_bonuspolicy_fid = new TblBonuspolicy();
            m_branch_fid = 0;
            m_grade_fid = 0;
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        private int m_bonuspolicyapplicable_pid;
        public virtual int BonuspolicyapplicablePid
        {
            get { return m_bonuspolicyapplicable_pid; }
            set
            {
                m_isChanged |= (m_bonuspolicyapplicable_pid != value);
                m_bonuspolicyapplicable_pid = value;
            }
        }
        private TblBonuspolicy m_bonuspolicy_fid;
        public virtual TblBonuspolicy BonuspolicyFid
        {
            get { return m_bonuspolicy_fid; }
            set
            {
                // Uses the != operator of TblBonuspolicy. Unless that type overloads it, this
                // compares references, so assigning a different instance with identical contents
                // still flags a change, and so does assigning null over the default instance.
                m_isChanged |= (m_bonuspolicy_fid != value);
                m_bonuspolicy_fid = value;
            }
        }
        private int m_branch_fid;
        public virtual int BranchFid
        {
            get { return m_branch_fid; }
            set
            {
                m_isChanged |= (m_branch_fid != value);
                m_branch_fid = value;
            }
        }
        private int m_grade_fid;
        public virtual int GradeFid
        {
            get { return m_grade_fid; }
            set
            {
                m_isChanged |= (m_grade_fid != value);
                m_grade_fid = value;
            }
        }
        public virtual Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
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
