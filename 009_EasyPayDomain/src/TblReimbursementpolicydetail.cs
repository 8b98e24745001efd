/*
 * Holds one detail line of a reimbursement policy: a link to its TblReimbursementpolicy object, a
 * text value in Monthvalpartno, an accrual switch with its type text and amount, an Int32
 * salary-head link and an attendance pro-rata switch. The constructor creates an empty
 * TblReimbursementpolicy so that reference starts non-null, sets both switches to false and the
 * amount to 0.0, and starts the text fields as empty. Every setter raises a shared change flag
 * when the value differs from the stored one. MarkAsDeleted raises that flag together with the
 * delete flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblReimbursementpolicydetail
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_reimbursementpolicydetail_pid;
        private TblReimbursementpolicy m_reimbursementpolicy_fid;
        /// <summary>
        /// Stored as a String, so the setter compares it as text and "1" and "01" count as
        /// different values.
        /// </summary>
        private String m_monthvalpartno;
        /// <summary>
        /// Stored independently of the accrual type and amount; this class does not tie them
        /// together, so an amount can be set while the switch is false.
        /// </summary>
        private Boolean m_reimbursementpolicydetailaccrual;
        private String m_reimbursementpolicydetailaccrualtype;
        /// <summary>
        /// An Int32 link, unlike the policy link above that holds an object, so the setter compares
        /// it by value.
        /// </summary>
        private Int32 m_reimbursementpolicydetail_salaryhead_fid;
        private Double m_reimbursementaccrualamount;
        private Boolean m_reimbursementpolicydetailattendanceprorata;

        // --------------
        public TblReimbursementpolicydetail()
        {
            m_company_fid = 0;
            m_reimbursementpolicydetail_pid = 0;
            // Creating the policy object here means ReimbursementpolicyFid returns an object on a
            // new instance, though a caller may still assign null.
            m_reimbursementpolicy_fid = new TblReimbursementpolicy();
            m_monthvalpartno = string.Empty;
            m_reimbursementpolicydetailaccrual = false;
            m_reimbursementpolicydetailaccrualtype = string.Empty;
            m_reimbursementpolicydetail_salaryhead_fid = 0;
            m_reimbursementaccrualamount = 0.0;
            m_reimbursementpolicydetailattendanceprorata = false;
        }
        // ----------


        // ----------
        public virtual Int32 CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged = m_isChanged || m_company_fid != value;
                m_company_fid = value;
            }
        }

        public virtual Int32 ReimbursementpolicydetailPid
        {
            get { return m_reimbursementpolicydetail_pid; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementpolicydetail_pid != value;
                m_reimbursementpolicydetail_pid = value;
            }
        }

        public virtual TblReimbursementpolicy ReimbursementpolicyFid
        {
            get { return m_reimbursementpolicy_fid; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementpolicy_fid != value;
                m_reimbursementpolicy_fid = value;
            }
        }

        public virtual String Monthvalpartno
        {
            get { return m_monthvalpartno; }
            set
            {
                m_isChanged = m_isChanged || m_monthvalpartno != value;
                m_monthvalpartno = value;
            }
        }

        public virtual Boolean Reimbursementpolicydetailaccrual
        {
            get { return m_reimbursementpolicydetailaccrual; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementpolicydetailaccrual != value;
                m_reimbursementpolicydetailaccrual = value;
            }
        }

        public virtual String Reimbursementpolicydetailaccrualtype
        {
            get { return m_reimbursementpolicydetailaccrualtype; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementpolicydetailaccrualtype != value;
                m_reimbursementpolicydetailaccrualtype = value;
            }
        }

        public virtual Int32 ReimbursementpolicydetailSalaryheadFid
        {
            get { return m_reimbursementpolicydetail_salaryhead_fid; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementpolicydetail_salaryhead_fid != value;
                m_reimbursementpolicydetail_salaryhead_fid = value;
            }
        }

        public virtual Double Reimbursementaccrualamount
        {
            get { return m_reimbursementaccrualamount; }
            set
            {
                // The comparison is exact: assigning 10.0 when 10.0 is stored leaves the flag as
                // it was, while assigning 10.01 sets it.
                m_isChanged = m_isChanged || m_reimbursementaccrualamount != value;
                m_reimbursementaccrualamount = value;
            }
        }

        public virtual Boolean Reimbursementpolicydetailattendanceprorata
        {
            get { return m_reimbursementpolicydetailattendanceprorata; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementpolicydetailattendanceprorata != value;
                m_reimbursementpolicydetailattendanceprorata = value;
            }
        }




        // -----------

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
            // Both flags are raised together, so checking IsChanged alone finds every deleted
            // instance.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
