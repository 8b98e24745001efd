/*
 * Stores one course entry on a candidate resume, keeping a free-text course name alongside a link
 * to a course record. It uses the same dirty and deleted flags as the other entities, and a setter
 * raises the dirty flag only when the value actually differs.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrCandidateCourse
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_candidatecourse_pid;
		private TblRcrCandidateResume m_candidateresume_fid;
		private String m_coursename;
		private TblRcrCourse m_course_fid;
		private int m_company_fid;

		public TblRcrCandidateCourse()
		{
			m_candidatecourse_pid = 0;
			// Links start as new empty objects, not null, so reading CandidateResumeFid on a fresh
			// instance does not yield null.
			m_candidateresume_fid = new TblRcrCandidateResume();
			m_coursename = String.Empty;
			m_course_fid = new TblRcrCourse();
			m_company_fid = 0;
		}


		public virtual int CandidateCoursePid
		{
			set
			{
				m_isChanged |= (m_candidatecourse_pid != value);
				m_candidatecourse_pid = value;
			}
			get
			{
				return m_candidatecourse_pid;
			}
		}
		public virtual TblRcrCandidateResume CandidateResumeFid
		{
			set
			{
				// For the resume link, != uses whatever equality TblRcrCandidateResume defines;
				// without an overload it compares references, so a different instance holding
				// equal data counts as a change.
				m_isChanged |= (m_candidateresume_fid != value);
				m_candidateresume_fid = value;
			}
			get
			{
				return m_candidateresume_fid;
			}
		}
		public virtual String Coursename
		{
			set
			{
				m_isChanged |= (m_coursename != value);
				m_coursename = value;
			}
			get
			{
				return m_coursename;
			}
		}
		public virtual TblRcrCourse CourseFid
		{
			set
			{
				m_isChanged |= (m_course_fid != value);
				m_course_fid = value;
			}
			get
			{
				return m_course_fid;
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

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
