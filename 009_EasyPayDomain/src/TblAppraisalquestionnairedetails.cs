/*
 * Holds one row linking a questionnaire, a designation and a question, along with that question's
 * weightage and sort order, as a serializable object that tracks its own edits. Every setter ORs a
 * changed-value test into m_isChanged, so IsChanged turns true on the first real edit and no shown
 * member turns it back. MarkAsDeleted sets both flags, so a caller can read IsDeleted together
 * with IsChanged to tell a removal from an edit.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblAppraisalquestionnairedetails
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_appraisalquestionnairedetails_pid;
		/// <summary>
		/// Created in the constructor as an empty object, so the getter returns a non-null
		/// reference until a caller assigns null.
		/// </summary>
		private TblAppraisalquestionnaire m_appraisalquestionnaire_fid;
		private TblDesignation m_designation_fid;
		private TblQuestion m_question_fid;
		private double m_questionweightage;
		private double m_sortorder;
		#endregion

		#region Constructors

		public TblAppraisalquestionnairedetails()
		{
			m_company_fid = 0;
			m_appraisalquestionnairedetails_pid = 0;
			m_appraisalquestionnaire_fid = new TblAppraisalquestionnaire();
			m_designation_fid = new TblDesignation();
			m_question_fid= new TblQuestion();
			m_questionweightage = 0.0;
			m_sortorder = 0.0;
		}
		#endregion

		#region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
		public virtual int AppraisalquestionnairedetailsPid
		{
			get { return m_appraisalquestionnairedetails_pid; }
			set 
			{ 
				m_isChanged |= (m_appraisalquestionnairedetails_pid != value);
				m_appraisalquestionnairedetails_pid = value; 
			}
		}
		public virtual TblAppraisalquestionnaire AppraisalquestionnaireFid
		{
			get { return m_appraisalquestionnaire_fid; }
			set 
			{ 
				// For these reference-typed properties, != is identity unless the referenced type
				// overloads it, so assigning a different instance with equal contents still counts
				// as a change.
				m_isChanged |= (m_appraisalquestionnaire_fid != value);
				m_appraisalquestionnaire_fid = value; 
			}
		}
		public virtual TblDesignation DesignationFid
		{
			get { return m_designation_fid; }
			set 
			{ 
				m_isChanged |= (m_designation_fid != value);
				m_designation_fid = value; 
			}
		}
		public virtual TblQuestion QuestionFid
		{
			get { return m_question_fid; }
			set 
			{ 
				m_isChanged |= (m_question_fid != value);
				m_question_fid = value; 
			}
		}
		public virtual double Questionweightage
		{
			get { return m_questionweightage; }
			set 
			{ 
				// Assigning NaN always marks the object changed, because NaN != NaN is true for
				// doubles.
				m_isChanged |= (m_questionweightage != value);
				m_questionweightage = value; 
			}
		}
		public virtual double Sortorder
		{
			get { return m_sortorder; }
			set 
			{ 
				m_isChanged |= (m_sortorder != value);
				m_sortorder = value; 
			}
		}
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}

		#endregion

		#region Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
