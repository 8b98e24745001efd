/*
 * Carries the values of one attendance ledger entry: integer keys for company, entry and employee,
 * related objects for year, paymaster, month, category, type, transaction type and policy, plus
 * amounts, remarks and flags. Each setter compares the incoming value with the stored one and ORs
 * the result into a shared m_isChanged flag, so any real change since construction leaves
 * IsChanged true. MarkAsDeleted raises both IsDeleted and IsChanged, and no member of this class
 * clears either flag. Nothing here validates a value or derives one field from another; callers
 * set every value.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblAttendanceLedger
    {
        /// <summary>
        /// Shared by every setter and by MarkAsDeleted. It starts false by field default and only
        /// ever moves from false to true.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_attendanceledger_pid;
        /// <summary>
        /// Stored as a plain int, so unlike the object-typed properties here its setter compares
        /// values: assigning 42 when 42 is already held leaves the flag as it was.
        /// </summary>
        private int m_employee_fid;
        private TblAttendanceyear m_attendanceyear_fid;
        private TblPaymaster m_paymaster_fid;
        private bool m_temp;
        private TblMonth m_month_fid;
        private TblAttendancecategory m_attendancecategory_fid;
        private TblAttendancetype m_attendancetype_fid;
        private TblAttendancetransactiontype m_attendancetransactiontype_fid;
        private double m_attendanceledgervalue;
        private int m_leaveencashmentmonth_fid;
        /// <summary>
        /// Leaveencashmentsalary and Leaveencashmentamount are stored independently. The class
        /// never computes one from the other or from LeaveencashmentmonthFid, so whatever a caller
        /// sets is kept as is.
        /// </summary>
        private double m_leaveencashmentsalary;
        private double m_leaveencashmentamount;
        private int m_leaveencashment_salaryhead_fid;
        private string m_attendancetransactionremarks;
        private TblAttendancepolicy m_attendancepolicy_fid;
        private double m_otrate;
        private bool m_additionalleavecredit;
        /// <summary>
        /// Writes the fields directly, bypassing the setters, so a new entry reports IsChanged
        /// false. Every object-typed field gets a fresh empty instance, so its getter returns
        /// non-null until a caller assigns null. The remarks start as an empty string and the
        /// numbers as 0.
        /// </summary>
        public TblAttendanceLedger()
        {
            m_company_fid = 0;
            m_attendanceledger_pid = 0;
            m_employee_fid = 0;
            m_attendanceyear_fid = new TblAttendanceyear();
            m_paymaster_fid = new TblPaymaster();
            m_temp = false;
            m_month_fid = new TblMonth();
            m_attendancecategory_fid = new TblAttendancecategory();
            m_attendancetype_fid = new TblAttendancetype();
            m_attendancetransactiontype_fid = new TblAttendancetransactiontype();
            m_attendanceledgervalue = Convert.ToDouble(0);
            m_leaveencashmentmonth_fid = 0;
            m_leaveencashmentsalary = Convert.ToDouble(0);
            m_leaveencashmentamount = Convert.ToDouble(0);
            m_leaveencashment_salaryhead_fid = 0;
            m_attendancetransactionremarks = Convert.ToString(string.Empty);
            m_attendancepolicy_fid = new TblAttendancepolicy();
            m_otrate = Convert.ToDouble(0);
            m_additionalleavecredit = false;
        }
        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value;
            }
        }
        public virtual int AttendanceledgerPid
        {
            get
            {
                return m_attendanceledger_pid;
            }
            set
            {
                m_isChanged |= !(m_attendanceledger_pid == value);
                m_attendanceledger_pid = value;
            }
        }
        public virtual int EmployeeFid
        {
            get
            {
                return m_employee_fid;
            }
            set
            {
                m_isChanged |= !(m_employee_fid == value);
                m_employee_fid = value;
            }
        }
        
        public virtual TblAttendanceyear AttendanceyearFid
        {
            get
            {
                return m_attendanceyear_fid;
            }
            set
            {
                m_isChanged |= !(m_attendanceyear_fid == value);
                m_attendanceyear_fid = value;
            }
        }
        public virtual TblPaymaster PaymasterFid
        {
            get
            {
                return m_paymaster_fid;
            }
            set
            {
                m_isChanged |= !(m_paymaster_fid == value);
                m_paymaster_fid = value;
            }
        }
        public virtual bool Temp
        {
            get
            {
                return m_temp;
            }
            set
            {
                // Toggling false, then true, then false again leaves IsChanged true, because the
                // flag is never cleared.
                m_isChanged |= !(m_temp == value);
                m_temp = value;
            }
        }
        
        public virtual TblMonth MonthFid
        {
            get
            {
                return m_month_fid;
            }
            set
            {
                m_isChanged |= !(m_month_fid == value);
                m_month_fid = value;
            }
        }
        
        public virtual TblAttendancecategory AttendancecategoryFid
        {
            get
            {
                return m_attendancecategory_fid;
            }
            // TblAttendancecategory defines no == operator, so this compares references. Assigning
            // a new category whose fields all equal the current one's still sets IsChanged, while
            // reassigning the same instance does not.
            set
            {
                m_isChanged |= !(m_attendancecategory_fid == value);
                m_attendancecategory_fid = value;
            }
        }
        
        public virtual TblAttendancetype AttendancetypeFid
        {
            get
            {
                return m_attendancetype_fid;
            }
            set
            {
                m_isChanged |= !(m_attendancetype_fid == value);
                m_attendancetype_fid = value;
            }
        }
        public virtual TblAttendancetransactiontype AttendancetransactiontypeFid
        {
            get
            {
                return m_attendancetransactiontype_fid;
            }
            set
            {
                m_isChanged |= !(m_attendancetransactiontype_fid == value);
                m_attendancetransactiontype_fid = value;
            }
        }
        public virtual double Attendanceledgervalue
        {
            get
            {
                return m_attendanceledgervalue;
            }
            // Double == applies here: 0.0 and -0.0 compare equal, so that switch does not flag a
            // change. Assigning NaN flags one every time, because NaN never equals itself.
            set
            {
                m_isChanged |= !(m_attendanceledgervalue == value);
                m_attendanceledgervalue = value;
            }
        }
        public virtual int LeaveencashmentmonthFid
        {
            get
            {
                return m_leaveencashmentmonth_fid;
            }
            set
            {
                m_isChanged |= !(m_leaveencashmentmonth_fid == value);
                m_leaveencashmentmonth_fid = value;
            }
        }
        public virtual double Leaveencashmentsalary
        {
            get
            {
                return m_leaveencashmentsalary;
            }
            set
            {
                m_isChanged |= !(m_leaveencashmentsalary == value);
                m_leaveencashmentsalary = value;
            }
        }
        public virtual double Leaveencashmentamount
        {
            get
            {
                return m_leaveencashmentamount;
            }
            set
            {
                m_isChanged |= !(m_leaveencashmentamount == value);
                m_leaveencashmentamount = value;
            }
        }
        public virtual int LeaveencashmentSalaryheadFid
        {
            get
            {
                return m_leaveencashment_salaryhead_fid;
            }
            set
            {
                m_isChanged |= !(m_leaveencashment_salaryhead_fid == value);
                m_leaveencashment_salaryhead_fid = value;
            }
        }
        public virtual string Attendancetransactionremarks
        {
            get
            {
                return m_attendancetransactionremarks;
            }
            // String == compares contents, so assigning an equal but separate string does not flag
            // a change. Null and the initial empty string differ, so assigning null does.
            set
            {
                m_isChanged |= !((m_attendancetransactionremarks == value));
                m_attendancetransactionremarks = value;
            }
        }
        public virtual TblAttendancepolicy AttendancepolicyFid
        {
            get
            {
                return m_attendancepolicy_fid;
            }
            set
            {
                m_isChanged |= !(m_attendancepolicy_fid == value);
                m_attendancepolicy_fid = value;
            }
        }
        public virtual double OtRate
        {
            get
            {
                return m_otrate;
            }
            set
            {
                // There is no range check: a negative or zero rate is stored unchanged.
                m_isChanged |= !(m_otrate == value);
                m_otrate = value;
            }
        }
        public virtual bool Additionalleavecredit
        {
            get
            {
                return m_additionalleavecredit;
            }
            set
            {
                m_isChanged |= !(m_additionalleavecredit == value);
                m_additionalleavecredit = value;
            }
        }
        /// <summary>
        /// Read-only. The only way to get false back is a new instance, since nothing in this class
        /// resets m_isChanged.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        /// <summary>
        /// Only flags the object; it clears no field and no member reverses it, so a deleted entry
        /// still reports its last values.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
