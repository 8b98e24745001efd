/*
 * Represents one reimbursement ledger entry: an amount for an employee and salary head, tied to a
 * reimbursement year, pay details, a paymaster, a month and a transaction type, plus a Temp switch
 * and remarks text. The constructor builds an empty object for each of these seven references, so
 * none is null on a new instance, and starts the amount at 0.0, Temp at false and the remarks as
 * empty. Every setter raises a shared change flag when the value differs, and the flag is never
 * lowered here. MarkAsDeleted raises the delete flag together with the change flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblReimbursementledger
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_reimbursementledger_pid;
        private TblReimbursementyear m_reimbursementyear_fid;
        private TblSalaryheads m_salaryhead_fid;
        private TblEmployee m_employee_fid;
        private TblPaydetails m_paydetails_fid;
        private TblPaymaster m_paymaster_fid;
        /// <summary>
        /// A plain Boolean that this class only stores and compares; nothing here acts on its
        /// value.
        /// </summary>
        private Boolean m_temp;
        private TblMonth m_month_fid;
        /// <summary>
        /// The amount is a Double with no sign rule here, so a negative value is stored as given,
        /// and the exact != comparison means even a tiny difference marks a change.
        /// </summary>
        private Double m_reimbursementtransactionamount;
        private TblReimbursementtransactiontype m_reimbursementtransactiontype_fid;
        private String m_reimbursementledgerremarks;

        // --------------
        public TblReimbursementledger()
        {
            m_company_fid = 0;
            m_reimbursementledger_pid = 0;
            m_reimbursementyear_fid = new TblReimbursementyear();
            m_salaryhead_fid = new TblSalaryheads();
            // Each nested object is created fresh for every instance, so two new ledgers never
            // share a TblEmployee, TblPaydetails or other nested instance.
            m_employee_fid = new TblEmployee();
            m_paydetails_fid = new TblPaydetails();
            m_paymaster_fid = new TblPaymaster();
            m_temp = false;
            m_month_fid = new TblMonth();
            m_reimbursementtransactionamount = 0.0;
            m_reimbursementtransactiontype_fid = new TblReimbursementtransactiontype();
            m_reimbursementledgerremarks = string.Empty;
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

        public virtual Int32 ReimbursementledgerPid
        {
            get { return m_reimbursementledger_pid; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementledger_pid != value;
                m_reimbursementledger_pid = value;
            }
        }

        public virtual TblReimbursementyear ReimbursementyearFid
        {
            get { return m_reimbursementyear_fid; }
            set
            {
                // Compared with the type's != operator; when that operator compares references,
                // replacing the year with another object that holds the same data still sets
                // IsChanged.
                m_isChanged = m_isChanged || m_reimbursementyear_fid != value;
                m_reimbursementyear_fid = value;
            }
        }

        public virtual TblSalaryheads SalaryheadFid
        {
            get { return m_salaryhead_fid; }
            set
            {
                m_isChanged = m_isChanged || m_salaryhead_fid != value;
                m_salaryhead_fid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                m_isChanged = m_isChanged || m_employee_fid != value;
                m_employee_fid = value;
            }
        }

        public virtual TblPaydetails PaydetailsFid
        {
            get { return m_paydetails_fid; }
            set
            {
                m_isChanged = m_isChanged || m_paydetails_fid != value;
                m_paydetails_fid = value;
            }
        }

        public virtual TblPaymaster PaymasterFid
        {
            get { return m_paymaster_fid; }
            set
            {
                m_isChanged = m_isChanged || m_paymaster_fid != value;
                m_paymaster_fid = value;
            }
        }

        public virtual Boolean Temp
        {
            get { return m_temp; }
            set
            {
                // On a new instance, assigning false leaves IsChanged false because false is
                // already stored, while assigning true sets it.
                m_isChanged = m_isChanged || m_temp != value;
                m_temp = value;
            }
        }

        public virtual TblMonth MonthFid
        {
            get { return m_month_fid; }
            set
            {
                m_isChanged = m_isChanged || m_month_fid != value;
                m_month_fid = value;
            }
        }

        public virtual Double Reimbursementtransactionamount
        {
            get { return m_reimbursementtransactionamount; }
            set
            {
                // Example: with 0.0 stored, assigning 250.0 sets IsChanged true, and assigning
                // 250.0 again afterwards leaves it true because of the OR.
                m_isChanged = m_isChanged || m_reimbursementtransactionamount != value;
                m_reimbursementtransactionamount = value;
            }
        }

        public virtual TblReimbursementtransactiontype ReimbursementtransactiontypeFid
        {
            get { return m_reimbursementtransactiontype_fid; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementtransactiontype_fid != value;
                m_reimbursementtransactiontype_fid = value;
            }
        }

        public virtual String Reimbursementledgerremarks
        {
            get { return m_reimbursementledgerremarks; }
            set
            {
                m_isChanged = m_isChanged || m_reimbursementledgerremarks != value;
                m_reimbursementledgerremarks = value;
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
            // Sets both flags, so a deleted entry reports IsChanged even when none of its fields
            // was modified.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
