/*
 * Holds one expense release: the employee it belongs to, an optional release date, the releasing
 * employee's id, the total amount, a flag for releasing against claims, links to pay-detail and
 * pay-master objects, an expense id, a temp flag and remarks. All setters share one changed flag
 * that a differing value turns on and nothing turns off. MarkAsDeleted sets the deleted flag
 * together with it.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblExpenserelease {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_expenserelease_pid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// Nullable, so a release with no date can be represented; the constructor sets it to null
        /// rather than to a default DateTime.
        /// </summary>
        private System.DateTime? m_releaseddate;
        /// <summary>
        /// The releasing employee is a plain int id, while EmployeeFid is a full TblEmployee
        /// object.
        /// </summary>
        private int m_releasedby_employee_fid;
        private double m_totalreleasedamount;
        private bool m_releaseagainstclaims;
        private TblPaydetails m_paydetails_fid;
        private TblPaymaster m_paymaster_fid;
        private int m_expense_fid;
        private bool m_temp;
        private System.String m_releasedremarks;
        /// <summary>
        /// Fills each object link with a new empty instance, so reads such as PaydetailsFid on a
        /// new release do not hit null. The flags stay false because the fields are written
        /// directly.
        /// </summary>
        public TblExpenserelease() {
            m_company_fid = 0;
            m_expenserelease_pid = 0;
            m_employee_fid = new TblEmployee();
            m_releaseddate = null;
            m_releasedby_employee_fid = 0;
            m_totalreleasedamount = 0d;
            m_releaseagainstclaims = false;
            m_paydetails_fid = new TblPaydetails();
            m_paymaster_fid = new TblPaymaster();
            m_expense_fid = 0;
            m_temp = false;
            m_releasedremarks = string.Empty;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int ExpensereleasePid {
            get { return m_expenserelease_pid; }
            set {
                m_isChanged |= (m_expenserelease_pid != value);
                m_expenserelease_pid = value;
            }
        }
        public virtual TblEmployee EmployeeFid {
            get { return m_employee_fid; }
            set {
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
            }
        }
        public virtual System.DateTime? Releaseddate {
            get { return m_releaseddate; }
            set {
                // Lifted comparison on DateTime?: null to null counts as no change, null to a date
                // or a date to null counts as a change, and two dates compare by value.
                m_isChanged |= (m_releaseddate != value);
                m_releaseddate = value;
            }
        }
        public virtual int ReleasedbyEmployeeFid {
            get { return m_releasedby_employee_fid; }
            set {
                m_isChanged |= (m_releasedby_employee_fid != value);
                m_releasedby_employee_fid = value;
            }
        }
        public virtual double Totalreleasedamount {
            get { return m_totalreleasedamount; }
            set {
                // The test is exact: 0 to 1500.5 marks the record changed, and so do tiny rounding
                // differences between doubles, such as 0.1+0.2 versus 0.3.
                m_isChanged |= (m_totalreleasedamount != value);
                m_totalreleasedamount = value;
            }
        }
        public virtual bool Releaseagainstclaims {
            get { return m_releaseagainstclaims; }
            set {
                m_isChanged |= (m_releaseagainstclaims != value);
                m_releaseagainstclaims = value;
            }
        }
        public virtual TblPaydetails PaydetailsFid {
            get { return m_paydetails_fid; }
            set {
                m_isChanged |= (m_paydetails_fid != value);
                m_paydetails_fid = value;
            }
        }
        public virtual TblPaymaster PaymasterFid {
            get { return m_paymaster_fid; }
            set {
                m_isChanged |= (m_paymaster_fid != value);
                m_paymaster_fid = value;
            }
        }
        public virtual int ExpenseFid {
            get { return m_expense_fid; }
            set {
                m_isChanged |= (m_expense_fid != value);
                m_expense_fid = value;
            }
        }
        /// <summary>
        /// Tracked like every other flag; setting it to true and back to false still leaves
        /// IsChanged true.
        /// </summary>
        public virtual bool Temp {
            get { return m_temp; }
            set {
                m_isChanged |= (m_temp != value);
                m_temp = value;
            }
        }
        public virtual System.String Releasedremarks {
            get { return m_releasedremarks; }
            set {
                m_isChanged |= (m_releasedremarks != value);
                m_releasedremarks = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Flags only; the amount, date and links keep their values after the mark.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
