/*
 * Holds one Monthmaster record that ties an employee and a month to a set of linked organisational
 * records, together with days, a salary-hold flag and its remarks, and a few numeric settings.
 * Each setter turns on a shared change flag when the value differs from the stored one. The
 * constructor fills every field directly, so a new instance starts with IsChanged and IsDeleted
 * both false. MarkAsDeleted raises both flags, and no member here lowers either of them.
 */
using System;

namespace EasyPayDomain
{

    /// <summary>
    /// POCO for TblMonthmaster.
    /// </summary>
    [Serializable]
    public class TblMonthmaster
    {
        /// <summary>
        /// The constructor builds twelve linked objects, so each getter for a linked record returns
        /// an object rather than null until a caller assigns null. One of these is a TblProject,
        /// whose constructor below creates no further objects.
        /// </summary>
        public TblMonthmaster()
        {
            m_employee_pid = 0;
            m_company_fid = 0;
            m_monthmaster_pid = 0;
            m_month_fid = new EasyPayDomain.TblMonth();
            m_employee_fid = new EasyPayDomain.TblEmployee();
            m_branch_fid = new EasyPayDomain.TblBranch();
            m_department_fid = new EasyPayDomain.TblDepartment();
            m_grade_fid = new EasyPayDomain.TblGrade();
            m_designation_fid = new EasyPayDomain.TblDesignation();
            m_unit_fid = new EasyPayDomain.TblUnit();
            m_employeecategory_fid = new EasyPayDomain.TblEmployeecategory();
            m_division_fid = new EasyPayDomain.TblDivision();
            m_project_fid = new EasyPayDomain.TblProject();
            m_costcategory_fid = new EasyPayDomain.TblCostcategory();
            m_ct_fid = new EasyPayDomain.TblCt();
            m_monthmasterdays = 0.0;
            m_salaryonhold = false;
            m_salaryonholdremarks = string.Empty;
            m_forfnf = false;
            m_vpfrate = 0.0;
            m_tdsyear_fid = 0;
            m_pf3aremarks = string.Empty;
        }


        /// <summary>
        /// EmployeePid is a plain int kept apart from the EmployeeFid object. The setters do not
        /// keep the two in step, so changing one leaves the other as it was.
        /// </summary>
        public virtual int EmployeePid
        {
            get { return m_employee_pid; }
            set
            {
                // The flag uses |=, so a later assignment that restores the original value does
                // not turn it off again.
                m_isChanged |= (m_employee_pid != value);
                m_employee_pid = value;
            }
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

        public virtual int MonthmasterPid
        {
            get { return m_monthmaster_pid; }
            set
            {
                m_isChanged |= (m_monthmaster_pid != value);
                m_monthmaster_pid = value;
            }
        }

        public virtual TblMonth MonthFid
        {
            get { return m_month_fid; }
            set
            {
                m_isChanged |= (m_month_fid != value);
                m_month_fid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                // Object-valued properties compare with the != of their own type. Without an
                // override, that is identity, so assigning a new object with equal contents still
                // sets the flag.
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
            }
        }

        public virtual TblBranch BranchFid
        {
            get { return m_branch_fid; }
            set
            {
                m_isChanged |= (m_branch_fid != value);
                m_branch_fid = value;
            }
        }

        public virtual TblDepartment DepartmentFid
        {
            get { return m_department_fid; }
            set
            {
                m_isChanged |= (m_department_fid != value);
                m_department_fid = value;
            }
        }


        public virtual TblGrade GradeFid
        {
            get { return m_grade_fid; }
            set
            {
                m_isChanged |= (m_grade_fid != value);
                m_grade_fid = value;
            }
        }

        public virtual TblDesignation DesignationFid
        {
            get { return m_designation_fid; }
            set
            {
                m_isChanged |= (m_designation_fid != value);
                m_designation_fid = value;
            }
        }

        public virtual TblUnit UnitFid
        {
            get { return m_unit_fid; }
            set
            {
                m_isChanged |= (m_unit_fid != value);
                m_unit_fid = value;
            }
        }


        public virtual TblEmployeecategory EmployeecategoryFid
        {
            get { return m_employeecategory_fid; }
            set
            {
                m_isChanged |= (m_employeecategory_fid != value);
                m_employeecategory_fid = value;
            }
        }

        public virtual TblDivision DivisionFid
        {
            get { return m_division_fid; }
            set
            {
                m_isChanged |= (m_division_fid != value);
                m_division_fid = value;
            }
        }

        public virtual TblProject ProjectFid
        {
            get { return m_project_fid; }
            set
            {
                m_isChanged |= (m_project_fid != value);
                m_project_fid = value;
            }
        }

        public virtual TblCostcategory CostcategoryFid
        {
            get { return m_costcategory_fid; }
            set
            {
                m_isChanged |= (m_costcategory_fid != value);
                m_costcategory_fid = value;
            }
        }

        public virtual TblCt CtFid
        {
            get { return m_ct_fid; }
            set
            {
                m_isChanged |= (m_ct_fid != value);
                m_ct_fid = value;
            }
        }

        /// <summary>
        /// Days are a double and are compared exactly. For example, 30 followed by 30.0 is no
        /// change, but 29.5 is a change.
        /// </summary>
        public virtual double Monthmasterdays
        {
            get { return m_monthmasterdays; }
            set
            {
                m_isChanged |= (m_monthmasterdays != value);
                m_monthmasterdays = value;
            }
        }

        public virtual bool Salaryonhold
        {
            get { return m_salaryonhold; }
            set
            {
                // Salaryonhold and Salaryonholdremarks are independent. Setting the hold to false
                // does not clear the remarks, and the remarks can be set while the hold is false.
                m_isChanged |= (m_salaryonhold != value);
                m_salaryonhold = value;
            }
        }

        public virtual string Salaryonholdremarks
        {
            get { return m_salaryonholdremarks; }
            set
            {
                m_isChanged |= (m_salaryonholdremarks != value);
                m_salaryonholdremarks = value;
            }
        }
        public virtual bool Forfnf
        {
            get { return m_forfnf; }
            set
            {
                m_isChanged |= (m_forfnf != value);
                m_forfnf = value;
            }
        }
        /// <summary>
        /// The rate is stored as given, with no range check. Because NaN never equals itself,
        /// assigning NaN sets the change flag every time.
        /// </summary>
        public virtual double Vpfrate
        {
            get { return m_vpfrate; }
            set
            {
                m_isChanged |= (m_vpfrate != value);
                m_vpfrate = value;
            }
        }


        /// <summary>
        /// TdsyearFid is an int id rather than a linked object, so it starts at 0 instead of as a
        /// new instance.
        /// </summary>
        public virtual int TdsyearFid
        {
            get { return m_tdsyear_fid; }
            set
            {
                m_isChanged |= (m_tdsyear_fid != value);
                m_tdsyear_fid = value;
            }
        }
        public virtual string Pf3aremarks
        {
            get { return m_pf3aremarks; }
            set
            {
                m_isChanged |= (m_pf3aremarks != value);
                m_pf3aremarks = value;
            }
        }

        /// <summary>
        /// This is read-only. It only becomes true, either through a setter given a different value
        /// or through MarkAsDeleted.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        public virtual void MarkAsDeleted()
        {
            // Deletion is only recorded in the flags. All field values stay in place, and nothing
            // here clears the flags afterwards.
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_employee_pid;
        private int m_company_fid;
        private int m_monthmaster_pid;
        private TblMonth m_month_fid;
        private TblEmployee m_employee_fid;
        private TblBranch m_branch_fid;
        private TblDepartment m_department_fid;
        private TblGrade m_grade_fid;
        private TblDesignation m_designation_fid;
        private TblUnit m_unit_fid;
        private TblEmployeecategory m_employeecategory_fid;
        private TblDivision m_division_fid;
        private TblProject m_project_fid;
        private TblCostcategory m_costcategory_fid;
        private TblCt m_ct_fid;
        private double m_monthmasterdays;
        private bool m_salaryonhold;
        private string m_salaryonholdremarks;
        private bool m_forfnf;
        private double m_vpfrate;
        private int m_tdsyear_fid;
        private string m_pf3aremarks;
        #endregion private


    }
}
