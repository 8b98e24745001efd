/*
 * Holds a payroll group's name and code for a company, with setters that raise a shared change
 * flag only when the new value differs and a MarkAsDeleted that sets both the delete and change
 * flags.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblPayrollgroup
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        /// <summary>
        /// Both numeric fields start at 0 and the two strings start empty, written directly so a
        /// new group reports IsChanged false.
        /// </summary>
        private int m_company_fid;
        private int m_payrollgroup_pid;
        private string m_payrollgroupname;
        private string m_payrollgroupcode;

        public TblPayrollgroup()
        {
            m_company_fid = 0;
            m_payrollgroup_pid = 0;
            m_payrollgroupname = string.Empty;
            m_payrollgroupcode = string.Empty;
        } 

        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        public virtual int PayrollgroupPid
        {
            get
            {
                return m_payrollgroup_pid;
            }
            set
            {
                m_isChanged |= (m_payrollgroup_pid != value); m_payrollgroup_pid = value;
            }
        }
        public virtual string Payrollgroupname
        {
            get
            {
                return m_payrollgroupname;
            }
            set
            {
                // Text compares by value: "A" to "B" and back to "A" leaves IsChanged true, since
                // the OR never lowers it.
                m_isChanged |= (m_payrollgroupname != value); m_payrollgroupname = value;
            }
        }
        public virtual string Payrollgroupcode
        {
            get
            {
                return m_payrollgroupcode;
            }
            set
            {
                m_isChanged |= (m_payrollgroupcode != value); m_payrollgroupcode = value;
            }
        }
        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
        }

        public virtual bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        public virtual void MarkAsDeleted()
        {
            // Fields keep their values after this call; IsDeleted is what tells a removed group
            // from a live one.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
