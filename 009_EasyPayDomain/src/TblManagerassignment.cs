/*
 * Records a link between a user and an employee within a company, holding all three links and its
 * own key as plain Int32 values that start at 0. Setters mark the object as changed only when a
 * value actually differs, and the mark stays on afterwards. MarkAsDeleted sets both the delete and
 * change flags.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblManagerassignment
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_managerassignment_pid;
        private Int32 m_user_fid;
        /// <summary>
        /// Held as a number rather than a TblEmployee object as in some other records, so no nested
        /// object is created and the comparison is by value.
        /// </summary>
        private Int32 m_employee_fid;
        private Int32 m_company_fid;
        // --------------
        public TblManagerassignment()
        {
            m_managerassignment_pid = 0;
            m_user_fid = 0;
            m_employee_fid = 0;
            // Because the constructor writes the fields directly, a new instance reports IsChanged
            // false.
            m_company_fid = 0;
        }
        // ----------


        // ----------
        public virtual Int32 ManagerassignmentPid
        {
            get { return m_managerassignment_pid; }
            set
            {
                m_isChanged = m_isChanged || m_managerassignment_pid != value;
                m_managerassignment_pid = value;
            }
        }

        public virtual Int32 UserFid
        {
            get { return m_user_fid; }
            set
            {
                m_isChanged = m_isChanged || m_user_fid != value;
                m_user_fid = value;
            }
        }

        public virtual Int32 EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                m_isChanged = m_isChanged || m_employee_fid != value;
                m_employee_fid = value;
            }
        }

        public virtual Int32 CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged = m_isChanged || m_company_fid != value;
                m_company_fid = value;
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
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
