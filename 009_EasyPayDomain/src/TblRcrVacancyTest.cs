/*
 * Ties a test to a vacancy with a sort number and a description, tracking edits through one dirty
 * flag and deletion through a separate flag. The vacancy is held as a TblRcrVacancy object created
 * empty in the constructor, while the company and the test are plain integer ids.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrVacancyTest
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_vacancytest_pid;
		private int m_company_fid;
		private TblRcrVacancy m_vacancy_fid;
		private int m_test_fid;
		/// <summary>
		/// The setter accepts any int, including negatives and values already used by other rows,
		/// and stores it as given.
		/// </summary>
		private int m_sortno;
		private String m_description;

		public TblRcrVacancyTest()
		{
			m_vacancytest_pid = 0;
			m_company_fid = 0;
			m_vacancy_fid = new TblRcrVacancy();
			m_test_fid = 0;
			m_sortno = 0;
			m_description = String.Empty;
		}


		public virtual int VacancyTestPid
		{
			set
			{
				m_isChanged |= (m_vacancytest_pid != value);
				m_vacancytest_pid = value;
			}
			get
			{
				return m_vacancytest_pid;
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
		public virtual TblRcrVacancy VacancyFid
		{
			set
			{
				m_isChanged |= (m_vacancy_fid != value);
				m_vacancy_fid = value;
			}
			get
			{
				return m_vacancy_fid;
			}
		}
		public virtual int TestFid
		{
			set
			{
				m_isChanged |= (m_test_fid != value);
				m_test_fid = value;
			}
			get
			{
				return m_test_fid;
			}
		}
		public virtual int Sortno
		{
			set
			{
				m_isChanged |= (m_sortno != value);
				m_sortno = value;
			}
			get
			{
				return m_sortno;
			}
		}
		public virtual String Description
		{
			set
			{
				m_isChanged |= (m_description != value);
				m_description = value;
			}
			get
			{
				return m_description;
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
		/// Marks deletion and raises the dirty flag in one call; no field is cleared.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
