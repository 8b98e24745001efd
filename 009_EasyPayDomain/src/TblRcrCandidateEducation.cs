/*
 * Records one education entry of a candidate's resume: a link to the resume, a free-text name
 * alongside a link to an education record, and details such as type, passing year, grade, major
 * subject and university. Text fields start as empty strings and numbers as zero. Every setter
 * folds any real difference into one dirty flag, which is read through IsChanged.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrCandidateEducation
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_candidateeducation_pid;
		private TblRcrCandidateResume m_candidateresume_fid;
		private String m_educationname;
		private TblRcrEducation m_education_fid;
		private int m_company_fid;
		private String m_educationtype;
		private int m_yearofpassing;
		private String m_grade;
		private String m_majorsubject;
		private String m_university;

		/// <summary>
		/// Fields are written directly here, so constructing an entry does not set the dirty flag.
		/// </summary>
		public TblRcrCandidateEducation()
		{
			m_candidateeducation_pid = 0;
			m_candidateresume_fid = new TblRcrCandidateResume();
			m_educationname = String.Empty;
			m_education_fid = new TblRcrEducation();
			m_company_fid = 0;
			m_educationtype = String.Empty;
			// Zero stands for a year not yet entered; the setter checks no range, so any int is
			// accepted.
			m_yearofpassing = 0;
			m_grade = String.Empty;
			m_majorsubject = String.Empty;
			m_university = String.Empty;
		}


		public virtual int CandidateEducationPid
		{
			set
			{
				m_isChanged |= (m_candidateeducation_pid != value);
				m_candidateeducation_pid = value;
			}
			get
			{
				return m_candidateeducation_pid;
			}
		}
		public virtual TblRcrCandidateResume CandidateResumeFid
		{
			set
			{
				m_isChanged |= (m_candidateresume_fid != value);
				m_candidateresume_fid = value;
			}
			get
			{
				return m_candidateresume_fid;
			}
		}
		public virtual String Educationname
		{
			set
			{
				// String != compares contents, so assigning an equal string leaves IsChanged
				// false, but changing null to an empty string, or the reverse, marks a change.
				m_isChanged |= (m_educationname != value);
				m_educationname = value;
			}
			get
			{
				return m_educationname;
			}
		}
		public virtual TblRcrEducation EducationFid
		{
			set
			{
				m_isChanged |= (m_education_fid != value);
				m_education_fid = value;
			}
			get
			{
				return m_education_fid;
			}
		}
		public virtual int CompanyFid
		{
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			get
			{
				return m_company_fid;
			}
		}
		public virtual String Educationtype
		{
			set
			{
				m_isChanged |= (m_educationtype != value);
				m_educationtype = value;
			}
			get
			{
				return m_educationtype;
			}
		}
		public virtual int Yearofpassing
		{
			set
			{
				m_isChanged |= (m_yearofpassing != value);
				m_yearofpassing = value;
			}
			get
			{
				return m_yearofpassing;
			}
		}
		public virtual String Grade
		{
			set
			{
				m_isChanged |= (m_grade != value);
				m_grade = value;
			}
			get
			{
				return m_grade;
			}
		}
		public virtual String Majorsubject
		{
			set
			{
				m_isChanged |= (m_majorsubject != value);
				m_majorsubject = value;
			}
			get
			{
				return m_majorsubject;
			}
		}
		public virtual String University
		{
			set
			{
				m_isChanged |= (m_university != value);
				m_university = value;
			}
			get
			{
				return m_university;
			}
		}


		public virtual bool IsChanged
		{
			get
			{
				return m_isChanged;
			}
		}
		public virtual bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}
		}

		/// <summary>
		/// Deletion also raises the dirty flag, and nothing in the class reverses either flag, so a
		/// deleted entry stays both deleted and changed.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
