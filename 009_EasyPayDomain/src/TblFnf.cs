/*
 * Holds one record for an employee with settlement and salary-period dates, the settlement month
 * and paymaster as object references, and a set of Double figures for short notice, gratuity and
 * leave encashment. The constructor zeroes every number, leaves the three dates null and creates
 * empty TblEmployee, TblMonth and TblPaymaster objects, so those references are not null at first.
 * No value is computed here; callers fill each figure through its setter, which raises the shared
 * change flag when the value differs. MarkAsDeleted raises the delete flag together with the
 * change flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblFnf
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_fnf_pid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// All three dates are nullable and start as null, which the setters treat as different
        /// from any real date.
        /// </summary>
        private DateTime? m_dateofsettlement;
        private TblMonth m_monthofsettlement_fid;
        private DateTime? m_salaryfromdate;
        private DateTime? m_salarytodate;
        /// <summary>
        /// The figures are stored as Double with no rounding or range check here, so fractional day
        /// counts and negative values are kept exactly as given.
        /// </summary>
        private Double m_shortnoticefound;
        private Double m_shortnoticeadjustableagainstleave;
        private Double m_gratuityyears;
        private Double m_gratuitysalary;
        private TblPaymaster m_paymaster_fid;
        private Double m_leaveencashmenttotaldays;
        private Double m_leaveencashmentdaysencashed;
        private Double m_leaveencashmentsalary;
        // --------------
        public TblFnf()
        {
            m_company_fid = 0;
            m_fnf_pid = 0;
            // The nested objects are built here rather than left null, so EmployeeFid,
            // MonthofsettlementFid and PaymasterFid can be read on a new instance without a null
            // check.
            m_employee_fid = new TblEmployee();
            m_dateofsettlement = null;
            m_monthofsettlement_fid = new TblMonth();
            m_salaryfromdate = null;
            m_salarytodate = null;
            m_shortnoticefound = 0.0;
            m_shortnoticeadjustableagainstleave = 0.0;
            m_gratuityyears = 0.0;
            m_gratuitysalary = 0.0;
            m_paymaster_fid = new TblPaymaster();
            m_leaveencashmenttotaldays = 0.0;
            m_leaveencashmentdaysencashed = 0.0;
            m_leaveencashmentsalary = 0.0;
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

        public virtual Int32 FnfPid
        {
            get { return m_fnf_pid; }
            set
            {
                m_isChanged = m_isChanged || m_fnf_pid != value;
                m_fnf_pid = value;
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

        public virtual DateTime? Dateofsettlement
        {
            get { return m_dateofsettlement; }
            set
            {
                // Because the comparison is lifted, assigning null on a new instance leaves
                // IsChanged false, while assigning any date sets it true.
                m_isChanged = m_isChanged || m_dateofsettlement != value;
                m_dateofsettlement = value;
            }
        }

        public virtual TblMonth MonthofsettlementFid
        {
            get { return m_monthofsettlement_fid; }
            set
            {
                m_isChanged = m_isChanged || m_monthofsettlement_fid != value;
                m_monthofsettlement_fid = value;
            }
        }

        public virtual DateTime? Salaryfromdate
        {
            get { return m_salaryfromdate; }
            set
            {
                m_isChanged = m_isChanged || m_salaryfromdate != value;
                m_salaryfromdate = value;
            }
        }

        public virtual DateTime? Salarytodate
        {
            get { return m_salarytodate; }
            set
            {
                m_isChanged = m_isChanged || m_salarytodate != value;
                m_salarytodate = value;
            }
        }

        public virtual Double Shortnoticefound
        {
            get { return m_shortnoticefound; }
            set
            {
                // Double != is exact: changing 1.5 to 1.5000000001 counts as a change, and NaN
                // never equals itself, so assigning NaN marks the object changed every time.
                m_isChanged = m_isChanged || m_shortnoticefound != value;
                m_shortnoticefound = value;
            }
        }

        public virtual Double Shortnoticeadjustableagainstleave
        {
            get { return m_shortnoticeadjustableagainstleave; }
            set
            {
                m_isChanged = m_isChanged || m_shortnoticeadjustableagainstleave != value;
                m_shortnoticeadjustableagainstleave = value;
            }
        }

        public virtual Double Gratuityyears
        {
            get { return m_gratuityyears; }
            set
            {
                m_isChanged = m_isChanged || m_gratuityyears != value;
                m_gratuityyears = value;
            }
        }

        public virtual Double Gratuitysalary
        {
            get { return m_gratuitysalary; }
            set
            {
                m_isChanged = m_isChanged || m_gratuitysalary != value;
                m_gratuitysalary = value;
            }
        }

        public virtual TblPaymaster PaymasterFid
        {
            get { return m_paymaster_fid; }
            set
            {
                // This comparison uses TblPaymaster's != operator; if that operator compares
                // references, a different object with the same contents still counts as a change.
                m_isChanged = m_isChanged || m_paymaster_fid != value;
                m_paymaster_fid = value;
            }
        }

        public virtual Double Leaveencashmenttotaldays
        {
            get { return m_leaveencashmenttotaldays; }
            set
            {
                m_isChanged = m_isChanged || m_leaveencashmenttotaldays != value;
                m_leaveencashmenttotaldays = value;
            }
        }

        public virtual Double Leaveencashmentdaysencashed
        {
            get { return m_leaveencashmentdaysencashed; }
            set
            {
                m_isChanged = m_isChanged || m_leaveencashmentdaysencashed != value;
                m_leaveencashmentdaysencashed = value;
            }
        }

        public virtual Double Leaveencashmentsalary
        {
            get { return m_leaveencashmentsalary; }
            set
            {
                m_isChanged = m_isChanged || m_leaveencashmentsalary != value;
                m_leaveencashmentsalary = value;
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
            // Both flags are set and nothing here undoes them, so a deleted object also reports
            // IsChanged even if none of its fields was ever set.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
