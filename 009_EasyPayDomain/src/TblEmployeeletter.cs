/*
 * Stores one issued letter for an employee: company, record and employee ids as integers, a
 * reference to the letter object, an optional issue date and the letter text. All setters feed one
 * sticky changed flag by comparing old and new values, and MarkAsDeleted sets both the deleted and
 * changed flags. The employee is held as an integer id here, whereas the letter is held as an
 * object compared by reference.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblEmployeeletter
    {
        #region Constructors

        /// <summary>
        /// The issue date starts as null, meaning no date, and the letter reference starts as a
        /// fresh empty instance, so LetterFid is not null on a new object.
        /// </summary>
        public TblEmployeeletter()
        {
            m_company_fid  = 0;
            m_employeeletter_pid  = 0;
            m_employee_fid  = 0;
            m_letter_fid  = new TblLetter();
            m_dateofissue  = null;
            m_lettertext  = string.Empty;
        }

        #endregion

        #region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= !m_company_fid.Equals(value);
                m_company_fid = value;
            }
        }

        public virtual int EmployeeletterPid
        {
            get { return m_employeeletter_pid; }
            set
            {
                m_isChanged |= !m_employeeletter_pid.Equals(value);
                m_employeeletter_pid = value;
            }
        }

        public virtual int EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                m_isChanged |= !m_employee_fid.Equals(value);
                m_employee_fid = value;
            }
        }

        public virtual TblLetter LetterFid
        {
            get { return m_letter_fid; }
            set
            {
                m_isChanged |= !ReferenceEquals(m_letter_fid, value);
                m_letter_fid = value;
            }
        }

        public virtual DateTime? Dateofissue
        {
            get { return m_dateofissue; }
            set
            {
                // When either side is null the nullable != decides, so null to null is no change
                // and null to a date is a change. Otherwise the two DateTime values are compared
                // with Equals, which compares ticks and ignores Kind, so equal tick counts tagged
                // Local and Utc count as unchanged.
                m_isChanged |= (m_dateofissue == null || value == null)?
                             (m_dateofissue != value)
                           : !m_dateofissue.Value.Equals(value.Value);
                m_dateofissue = value;
            }
        }

        public virtual string Lettertext
        {
            get { return m_lettertext; }
            set
            {
                m_isChanged |= m_lettertext!=value;
                m_lettertext = value;
            }
        }

        public virtual System.Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual System.Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion

        #region Private Members

        private int m_company_fid;
        private int m_employeeletter_pid;
        private int m_employee_fid;
        private TblLetter m_letter_fid;
        private System.DateTime? m_dateofissue;
        private string m_lettertext;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
