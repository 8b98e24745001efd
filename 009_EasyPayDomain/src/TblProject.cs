/*
 * Holds one project record: company and project ids, code and name, plus an id and a name for a
 * manager and for an executive, and a project-admin employee id. Each setter turns on a sticky
 * change flag when the value differs, and MarkAsDeleted sets that flag together with the deleted
 * flag. The constructor creates no linked objects, so building a TblProject allocates only its
 * strings and flags.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// POCO for TblProject.
    /// </summary>
    [Serializable]
    public class TblProject
    {
        /// <summary>
        /// The constructor writes fields directly, so IsChanged stays false. It does not assign
        /// m_projectadmin_employee_fid, which therefore starts at the int default of 0.
        /// </summary>
        public TblProject()
        {
            m_company_fid = 0;
            m_project_pid = 0;
            m_projectcode = String.Empty;
            m_projectname = String.Empty;
            m_manager_empid = 0;
            m_manager_empname = String.Empty;
            m_executive_empid = 0;
            m_executive_empname = String.Empty;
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

        public virtual int ProjectPid
        {
            get { return m_project_pid; }
            set
            {
                m_isChanged |= (m_project_pid != value);
                m_project_pid = value;
            }
        }

        public virtual string Projectcode
        {
            get { return m_projectcode; }
            set
            {
                m_isChanged |= (m_projectcode != value);
                m_projectcode = value;
            }
        }

        public virtual string Projectname
        {
            get { return m_projectname; }
            set
            {
                m_isChanged |= (m_projectname != value);
                m_projectname = value;
            }
        }

        /// <summary>
        /// The manager id and name are separate properties. Neither setter updates the other, so
        /// they can disagree until a caller sets both.
        /// </summary>
        public virtual int ManagerEmpID
        {
            get { return m_manager_empid; }
            set
            {
                m_isChanged |= (m_manager_empid != value);
                m_manager_empid = value;
            }
        }

        public virtual string ManagerEmpname
        {
            get { return m_manager_empname; }
            set
            {
                m_isChanged |= (m_manager_empname != value);
                m_manager_empname = value;
            }
        }

        /// <summary>
        /// The executive id and name behave the same way as the manager pair, and each is stored
        /// independently.
        /// </summary>
        public virtual int ExecutiveEmpID
        {
            get { return m_executive_empid; }
            set
            {
                m_isChanged |= (m_executive_empid != value);
                m_executive_empid = value;
            }
        }

        public virtual string ExecutiveEmpname
        {
            get { return m_executive_empname; }
            set
            {
                m_isChanged |= (m_executive_empname != value);
                m_executive_empname = value;
            }
        }


        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        /// <summary>
        /// Although it is declared after IsDeleted, this property tracks changes exactly like the
        /// other setters.
        /// </summary>
        public virtual int ProjectAdminEmployeeFid
        {
            get { return m_projectadmin_employee_fid; }
            set
            {
                m_isChanged |= (m_projectadmin_employee_fid != value);
                m_projectadmin_employee_fid = value;
            }
        }


        /// <summary>
        /// Only the flags change, and no member here clears IsDeleted once it is set.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_company_fid;
        private int m_project_pid;
        private string m_projectcode;
        private string m_projectname;
        private int m_manager_empid;
        private string m_manager_empname;
        private int m_executive_empid;
        private string m_executive_empname;
        private int m_projectadmin_employee_fid;
        #endregion private

    }
}
