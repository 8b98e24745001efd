/*
 * Stores one course record for a company, with code, name and details text that the constructor
 * sets to empty strings and integer keys set to 0. Every setter ORs the old change flag with a
 * comparison of the old and new values, so the flag only ever moves from false to true.
 * MarkAsDeleted marks the object as both deleted and changed, and no method here clears either
 * flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblCourse
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_course_pid;
        private String m_coursecode;
        private String m_coursename;
        private String m_coursedetails;
        // --------------
        public TblCourse()
        {
            // The constructor writes the fields directly rather than through the setters, so a new
            // instance reports IsChanged false even though every field has been assigned.
            m_company_fid = 0;
            m_course_pid = 0;
            m_coursecode = string.Empty;
            m_coursename = string.Empty;
            m_coursedetails = string.Empty;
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

        public virtual Int32 CoursePid
        {
            get { return m_course_pid; }
            set
            {
                m_isChanged = m_isChanged || m_course_pid != value;
                m_course_pid = value;
            }
        }

        public virtual String Coursecode
        {
            get { return m_coursecode; }
            set
            {
                m_isChanged = m_isChanged || m_coursecode != value;
                m_coursecode = value;
            }
        }

        public virtual String Coursename
        {
            get { return m_coursename; }
            set
            {
                m_isChanged = m_isChanged || m_coursename != value;
                m_coursename = value;
            }
        }

        public virtual String Coursedetails
        {
            get { return m_coursedetails; }
            set
            {
                m_isChanged = m_isChanged || m_coursedetails != value;
                m_coursedetails = value;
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
            // Setting the change flag as well makes IsChanged true for any deleted object, even
            // one whose properties were never set.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
