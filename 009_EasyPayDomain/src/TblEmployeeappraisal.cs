/*
 * Carries one appraisal record: integer ids for the company, the record, the questionnaire and the
 * appraiser, plus object references to an appraisal event, an employee and a rating. Every setter
 * ORs a difference test into one changed flag, so IsChanged becomes true on the first real change
 * and stays true. MarkAsDeleted raises that flag together with the deleted flag. Integer ids are
 * compared by value, while the three referenced objects are compared by identity.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblEmployeeappraisal
    {
        #region Constructors

        /// <summary>
        /// Each referenced object starts as a new empty instance, so the getters never return null
        /// for a new record. The changed flag stays false because fields are set without going
        /// through the setters.
        /// </summary>
        public TblEmployeeappraisal()
        {
            m_company_fid  = 0;
            m_employeeappraisal_pid  = 0;
            m_appraisalevent_fid  = new TblAppraisalevent();
            m_employee_fid  = new TblEmployee();
            m_appraisalquestionnaire_fid  = 0;
            m_appraisar_employee_fid  = 0;
            m_appraisalrating_fid  = new TblAppraisalrating();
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

        public virtual int EmployeeappraisalPid
        {
            get { return m_employeeappraisal_pid; }
            set
            {
                m_isChanged |= !m_employeeappraisal_pid.Equals(value);
                m_employeeappraisal_pid = value;
            }
        }

        public virtual TblAppraisalevent AppraisaleventFid
        {
            get { return m_appraisalevent_fid; }
            set
            {
                // ReferenceEquals tests identity, not content: assigning a different instance that
                // holds the same data still flags a change, while reassigning the same instance
                // does not.
                m_isChanged |= !ReferenceEquals(m_appraisalevent_fid, value);
                m_appraisalevent_fid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                m_isChanged |= !ReferenceEquals(m_employee_fid, value);
                m_employee_fid = value;
            }
        }

        public virtual int AppraisalquestionnaireFid
        {
            get { return m_appraisalquestionnaire_fid; }
            set
            {
                m_isChanged |= !m_appraisalquestionnaire_fid.Equals(value);
                m_appraisalquestionnaire_fid = value;
            }
        }

        public virtual int AppraisarEmployeeFid
        {
            get { return m_appraisar_employee_fid; }
            set
            {
                m_isChanged |= !m_appraisar_employee_fid.Equals(value);
                m_appraisar_employee_fid = value;
            }
        }

        public virtual TblAppraisalrating AppraisalratingFid
        {
            get { return m_appraisalrating_fid; }
            set
            {
                m_isChanged |= !ReferenceEquals(m_appraisalrating_fid, value);
                m_appraisalrating_fid = value;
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

        /// <summary>
        /// Only raises flags; the property values remain and can still be set afterwards, and no
        /// member shown clears either flag.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion

        #region Private Members

        private int m_company_fid;
        private int m_employeeappraisal_pid;
        private TblAppraisalevent m_appraisalevent_fid;
        private TblEmployee m_employee_fid;
        private int m_appraisalquestionnaire_fid;
        private int m_appraisar_employee_fid;
        private TblAppraisalrating m_appraisalrating_fid;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
