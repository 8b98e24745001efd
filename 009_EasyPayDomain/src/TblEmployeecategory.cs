/*
 * Keeps one employee category of a company: integer keys, code and name text, and an Int32 link
 * held in EmployeeCategoryAdminEmployeeFid. Setters flag the object as changed only when the
 * incoming value differs from the stored one, and once the flag is set it stays set. MarkAsDeleted
 * sets both the delete and change flags. The EmployeeCategoryAdminEmployeeFid property is declared
 * after the flag getters but follows the same setter rule as the others.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblEmployeecategory
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_employeecategory_pid;
        private String m_employeecategorycode;
        private String m_employeecategoryname;
        /// <summary>
        /// Not assigned in the constructor, so it starts at the Int32 default of 0, the same value
        /// the explicitly zeroed keys hold.
        /// </summary>
        private Int32 m_employeecategoryadmin_employee_fid;
        // --------------
        public TblEmployeecategory()
        {
            m_company_fid = 0;
            m_employeecategory_pid = 0;
            m_employeecategorycode = string.Empty;
            m_employeecategoryname = string.Empty;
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

        public virtual Int32 EmployeecategoryPid
        {
            get { return m_employeecategory_pid; }
            set
            {
                m_isChanged = m_isChanged || m_employeecategory_pid != value;
                m_employeecategory_pid = value;
            }
        }

        public virtual String Employeecategorycode
        {
            get { return m_employeecategorycode; }
            set
            {
                m_isChanged = m_isChanged || m_employeecategorycode != value;
                m_employeecategorycode = value;
            }
        }

        public virtual String Employeecategoryname
        {
            get { return m_employeecategoryname; }
            set
            {
                m_isChanged = m_isChanged || m_employeecategoryname != value;
                m_employeecategoryname = value;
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

        public virtual Int32 EmployeeCategoryAdminEmployeeFid
        {
            get { return m_employeecategoryadmin_employee_fid; }
            set
            {
                // On a new instance, assigning 0 leaves IsChanged false because the stored default
                // is already 0, while assigning 7 sets it true.
                m_isChanged = m_isChanged || m_employeecategoryadmin_employee_fid != value;
                m_employeecategoryadmin_employee_fid = value;
            }
        }

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
