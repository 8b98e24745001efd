/*
 * Records one option chosen in a test result by linking a TblRcrTestResult object to a
 * question-option id held as a plain int. Setters track real changes in m_isChanged, and
 * MarkAsDeleted sets the deleted and changed flags together. Neither flag is cleared by anything
 * shown.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrTestResultOption
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_testresult_option_pid;
		private TblRcrTestResult m_testresult_fid;
		/// <summary>
		/// Unlike TestresultFid, this is kept as an int id rather than an object, and it starts at
		/// 0.
		/// </summary>
		private int m_testquestion_options_fid;
		#endregion

		#region Constructors

		public TblRcrTestResultOption()
		{
			m_testresult_option_pid = 0;
			m_testresult_fid = new TblRcrTestResult();
			m_testquestion_options_fid = 0;
		}
		#endregion

		#region Public Properties
		public virtual int TestResultOptionPid
		{
			get { return m_testresult_option_pid; }
			set 
			{ 
				m_isChanged |= (m_testresult_option_pid != value);
				m_testresult_option_pid = value; 
			}
		}
		public virtual TblRcrTestResult TestresultFid
		{
			get { return m_testresult_fid; }
			set 
			{ 
				m_isChanged |= (m_testresult_fid != value);
				m_testresult_fid = value; 
			}
		}
		public virtual int TestQuestionOptionsFid
		{
			get { return m_testquestion_options_fid; }
			set 
			{ 
				m_isChanged |= (m_testquestion_options_fid != value);
				m_testquestion_options_fid = value; 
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
