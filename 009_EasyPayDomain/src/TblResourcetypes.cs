/*
 * Holds a named resource type for a company with an enabled switch, and refers to an employee both
 * as a TblEmployee object and as a separate integer key. Each setter raises the shared m_isChanged
 * flag only when its value actually changes, and MarkAsDeleted raises both flags.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblResourcetypes
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_resourcetype_pid;
        private TblEmployee m_employee_fid;
        private string m_resourcetypename;
        private bool m_resourcetypeenabled;
        private int m_employee_pid;
        public TblResourcetypes()
        {
            m_company_fid = 0;
            m_resourcetype_pid = 0;
            // The employee starts as a new TblEmployee while EmployeePid starts at zero; the two
            // are stored apart and neither setter updates the other, so they can disagree.
            m_employee_fid = new TblEmployee();
            m_resourcetypename = string.Empty;
            // New resource types start disabled.
            m_resourcetypeenabled = false;
            m_employee_pid = 0;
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
        public virtual int ResourcetypePid
        {
            get { return m_resourcetype_pid; }
            set
            {
                m_isChanged |= (m_resourcetype_pid != value);
                m_resourcetype_pid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get
            {
                return m_employee_fid;
            }
            set
            {
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
            }
        }

        public virtual String Resourcetypename
        {
            get { return m_resourcetypename; }
            set
            {
                m_isChanged |= (m_resourcetypename != value);
                m_resourcetypename = value;
            }
        }

        public virtual bool Resourcetypeenabled
        {
            get { return m_resourcetypeenabled; }
            set
            {
                // Setting false on a new object leaves IsChanged false, since the stored value is
                // already false; setting true and then false leaves it true.
                m_isChanged |= (m_resourcetypeenabled != value);
                m_resourcetypeenabled = value;
            }
        }

        public virtual int EmployeePid
        {
            get { return m_employee_pid; }
            set
            {
                m_isChanged |= (m_employee_pid != value);
                // Changing only this key does not touch EmployeeFid, so code reading the object
                // still sees the earlier employee object.
                m_employee_pid = value;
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
