using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblRcrTestQuestionOptions object for NHibernate mapped table 'trn_rcr_test_question_options'.
	/// </summary>
	[Serializable]
	public class TblRcrTestQuestionOptions 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblRcrTestQuestionOptions</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the TestQuestionOptionsPid property.
		/// Identity column
		/// </summary>
		/// <value>
		/// The value for the TestQuestionOptionsPid property.
		/// </value>
		private int m_testquestion_options_pid;

		/// <summary>
		/// The value for the QuestionFid property.
		/// </summary>
		private TblRcrTestQuestions m_question_fid;

		/// <summary>
		/// The value for the Optiontext property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_optiontext;

		/// <summary>
		/// The value for the IsCorrectOption property.
		/// </summary>
		private int m_iscorrectoption;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblRcrTestQuestionOptions.
		/// </summary>

		public TblRcrTestQuestionOptions()
		{
			// Fields are set directly, so IsChanged starts false. IsCorrectOption starts at 0.
			m_testquestion_options_pid = 0;
			// A placeholder question object keeps QuestionFid non-null until one is assigned.
			m_question_fid = new TblRcrTestQuestions();
			m_optiontext = string.Empty;
			m_iscorrectoption = 0;
		}

		#endregion

		#region Public Properties
        public virtual int TestQuestionOptionsPid
		{
            get { return m_testquestion_options_pid; }
            set
			{
                m_isChanged |= (m_testquestion_options_pid != value);
                m_testquestion_options_pid = value;
			}
		}
		
        public virtual TblRcrTestQuestions QuestionFid
		{
            get { return m_question_fid; }
            set
			{
                // The comparison uses the != operator of TblRcrTestQuestions. A different instance
                // may count as a change.
                m_isChanged |= (m_question_fid != value);
                m_question_fid = value;
			}
		}
		
        public virtual string Optiontext
		{
            get { return m_optiontext; }
            set
			{
                m_isChanged |= (m_optiontext != value);
                m_optiontext = value;
			}
		}
		
        public virtual int IsCorrectOption
		{
            get { return m_iscorrectoption; }
            set
			{
                // IsCorrectOption is an int, not a bool. Any integer is accepted, and any
                // different integer sets the flag.
                m_isChanged |= (m_iscorrectoption != value);
                m_iscorrectoption = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// This flag is sticky for the object's lifetime.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblRcrTestQuestionOptions</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblRcrTestQuestionOptions</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// IsDeleted is never cleared. IsChanged is raised alongside it.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
