/*
 * Describes one question of a test, linked to a TblRcrTest object, with its text, its objective,
 * multiple-choice and enable-why flags, a sort number and a correct answer. It has no CompanyFid.
 * Setters set m_isChanged only on a real difference, and MarkAsDeleted flags deletion and change
 * together.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrTestQuestions
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_question_pid;
		private TblRcrTest m_test_fid;
		private string m_questiontext;
		/// <summary>
		/// IsObjective and IsMultipleChoice are separate flags with no rule linking them, so any
		/// combination can be stored, including multiple choice on a non-objective question.
		/// </summary>
		private bool m_isobjective;
		private bool m_ismultiplechoice;
		private bool m_enablewhy;
		private int m_sortno;
		/// <summary>
		/// The correct answer is a free string with no check against the question type.
		/// </summary>
		private string m_correctanswer;
		#endregion

		#region Constructors

		public TblRcrTestQuestions()
		{
			m_question_pid = 0;
			// TestFid starts as a new empty TblRcrTest, so it is non-null until a caller assigns
			// null.
			m_test_fid = new TblRcrTest();
			m_questiontext = string.Empty;
			m_isobjective = false;
			m_ismultiplechoice = false;
			m_enablewhy = false;
			m_sortno = 0;
			m_correctanswer = string.Empty;
		}
		#endregion

		#region Public Properties
		public virtual int QuestionPid
		{
			get { return m_question_pid; }
			set 
			{ 
				m_isChanged |= (m_question_pid != value);
				m_question_pid = value; 
			}
		}
		public virtual TblRcrTest TestFid
		{
			get { return m_test_fid; }
			set 
			{ 
				m_isChanged |= (m_test_fid != value);
				m_test_fid = value; 
			}
		}
		public virtual string Questiontext 
		{
			get { return m_questiontext; }
			set 
			{ 
				m_isChanged |= (m_questiontext != value);
				m_questiontext = value; 
			}
		}
		public virtual bool IsObjective
		{
			get { return m_isobjective; }
			set 
			{ 
				m_isChanged |= (m_isobjective != value);
				m_isobjective = value; 
			}
		}
		public virtual bool IsMultipleChoice
		{
			get { return m_ismultiplechoice; }
			set 
			{ 
				m_isChanged |= (m_ismultiplechoice != value);
				m_ismultiplechoice = value; 
			}
		}
		public virtual bool EnableWhy
		{
			get { return m_enablewhy; }
			set 
			{ 
				m_isChanged |= (m_enablewhy != value);
				m_enablewhy = value; 
			}
		}
		public virtual int Sortno
		{
			get { return m_sortno; }
			set 
			{ 
				m_isChanged |= (m_sortno != value);
				m_sortno = value; 
			}
		}
		public virtual string Correctanswer 
		{
			get { return m_correctanswer; }
			set 
			{ 
				m_isChanged |= (m_correctanswer != value);
				m_correctanswer = value; 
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
