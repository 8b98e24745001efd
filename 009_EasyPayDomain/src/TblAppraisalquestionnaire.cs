using System;

namespace EasyPayDomain 
{
    /// <summary>
    /// Serializable along with its change and delete flags.
    /// </summary>
    [System.Serializable]
    public class TblAppraisalquestionnaire
    {
        #region Private data members

        /// <summary>
        /// Only ever set to true. No member here returns it to false.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_appraisalquestionnaire_pid;
        private string m_appraisalquestionnairename;
        private string m_appraisalquestionnairedescription;
        private string m_appraisaltype;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblAppraisalquestionnaire class
        /// </summary>
        public TblAppraisalquestionnaire()
        {
            // Direct field assignment keeps a new questionnaire unflagged until a setter changes a
            // value.
            m_company_fid = 0;
            m_appraisalquestionnaire_pid = 0;
            m_appraisalquestionnairename = string.Empty;
            m_appraisalquestionnairedescription = string.Empty;
            // The type is a free string with no check against a fixed set of values.
            m_appraisaltype = string.Empty;
        }
        #endregion

        #region	Public Properties

        /// <summary>
        /// Gets or sets CompanyFid 
        /// </summary>
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                // The flag is raised only when the company key differs from the current one.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets AppraisalquestionnairePid 
        /// </summary>
        public virtual int AppraisalquestionnairePid
        {
            get { return m_appraisalquestionnaire_pid; }
            set
            {
                m_isChanged |= (m_appraisalquestionnaire_pid != value);
                m_appraisalquestionnaire_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets Appraisalquestionnairename 
        /// </summary>
        public virtual string Appraisalquestionnairename
        {
            get { return m_appraisalquestionnairename; }
            set
            {
                // String contents are compared, so re-entering the same name does not mark the
                // questionnaire changed.
                m_isChanged |= (m_appraisalquestionnairename != value);
                m_appraisalquestionnairename = value;
            }
        }

        /// <summary>
        /// Gets or sets Appraisalquestionnairedescription 
        /// </summary>
        public virtual string Appraisalquestionnairedescription
        {
            get { return m_appraisalquestionnairedescription; }
            set
            {
                // Swapping string.Empty for null counts as a change.
                m_isChanged |= (m_appraisalquestionnairedescription != value);
                m_appraisalquestionnairedescription = value;
            }
        }

        /// <summary>
        /// Gets or sets Appraisaltype 
        /// </summary>
        public virtual string Appraisaltype
        {
            get { return m_appraisaltype; }
            set
            {
                // Comparison is case-sensitive. A change in letter case alone raises the flag.
                m_isChanged |= (m_appraisaltype != value);
                m_appraisaltype = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Remains true after the first changing assignment or deletion.
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets a value indicating whether this object is deleted
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        #endregion
			
        #region		Public methods

        /// <summary>
        /// Marks the object to delete.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Marks deletion and change together, with no reversal.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
