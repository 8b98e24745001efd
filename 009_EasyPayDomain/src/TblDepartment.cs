/*
 * Holds a department record: company id, its own id, code, name and the id of an admin employee,
 * each an int or a string. Setters fold a value-changed test into a shared flag that only ever
 * turns true, and MarkAsDeleted sets both the deleted and changed flags.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblDepartment {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_department_pid;
        private System.String m_departmentcode;
        private System.String m_departmentname;
        private int m_departmentadmin_employee_fid;
        /// <summary>
        /// Writes fields directly, so a new department starts with all ids at 0, empty strings and
        /// IsChanged false.
        /// </summary>
        public TblDepartment() {
            m_company_fid = 0;
            m_department_pid = 0;
            m_departmentcode = string.Empty;
            m_departmentname = string.Empty;
            m_departmentadmin_employee_fid = 0;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int DepartmentPid {
            get { return m_department_pid; }
            set {
                m_isChanged |= (m_department_pid != value);
                m_department_pid = value;
            }
        }
        public virtual System.String Departmentcode {
            get { return m_departmentcode; }
            set {
                m_isChanged |= (m_departmentcode != value);
                m_departmentcode = value;
            }
        }
        public virtual System.String Departmentname {
            get { return m_departmentname; }
            set {
                m_isChanged |= (m_departmentname != value);
                m_departmentname = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// The admin employee is held as a bare int id rather than an object reference, so any
        /// lookup of that employee happens outside this class.
        /// </summary>
        public virtual int DepartmentAdminEmployeeFid {
            get { return m_departmentadmin_employee_fid; }
            set {
                m_isChanged |= (m_departmentadmin_employee_fid != value);
                m_departmentadmin_employee_fid = value;
            }
        }
        /// <summary>
        /// Only flags change; code, name and ids keep their values after the mark.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
