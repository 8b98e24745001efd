/*
 * Holds a schedule entry for a TblRcrVacancy with a WfStatusDetailFid, optional start and end
 * dates and a description. Each setter ORs a difference test into one shared change flag, and
 * MarkAsDeleted sets both the delete and change flags.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrVacancySchedule
	{
		public TblRcrVacancySchedule()
		{
			this.m_vacancyschedule_pid = 0;
			this.m_company_fid = 0;
			// A new TblRcrVacancy placeholder rather than null; edits made inside it do not reach
			// this object's change flag.
			this.m_vacancy_fid = new TblRcrVacancy();
			this.m_wfstatus_detail_fid = 0;
			this.m_startdate = (DateTime?)null;
			this.m_enddate = (DateTime?)null;
			this.m_description = string.Empty;
		}

		public virtual int VacancySchedulePid
		{
			get { return this.m_vacancyschedule_pid; }
			set
			{
				this.m_isChanged |= (this.m_vacancyschedule_pid != value); 
				this.m_vacancyschedule_pid = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
			}
		}

		public virtual TblRcrVacancy VacancyFid
		{
			get { return this.m_vacancy_fid; }
			set
			{
				// Compared with TblRcrVacancy's != operator, which is reference inequality unless
				// overloaded, so swapping in an equal copy marks a change.
				this.m_isChanged |= (this.m_vacancy_fid != value); 
				this.m_vacancy_fid = value;
			}
		}

		public virtual int WfStatusDetailFid
		{
			get { return this.m_wfstatus_detail_fid; }
			set
			{
				this.m_isChanged |= (this.m_wfstatus_detail_fid != value); 
				this.m_wfstatus_detail_fid = value;
			}
		}

		public virtual DateTime? Startdate
		{
			get { return this.m_startdate; }
			set
			{
				// Changed if exactly one of the old and new values has a value, or if both do and
				// they differ; null replaced by null stays unchanged.
				this.m_isChanged |= (this.m_startdate.HasValue != value.HasValue || (this.m_startdate.HasValue && this.m_startdate.Value != value.Value)); 
				this.m_startdate = value;
			}
		}

		public virtual DateTime? Enddate
		{
			get { return this.m_enddate; }
			set
			{
				// Nothing keeps Enddate after Startdate, and either may be null on its own.
				this.m_isChanged |= (this.m_enddate.HasValue != value.HasValue || (this.m_enddate.HasValue && this.m_enddate.Value != value.Value)); 
				this.m_enddate = value;
			}
		}

		public virtual string Description
		{
			get { return this.m_description; }
			set
			{
				this.m_isChanged |= (this.m_description != value); 
				this.m_description = value;
			}
		}

		public virtual bool IsChanged
		{
			get { return this.m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return this.m_isDeleted; }
		}

		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_vacancyschedule_pid;
		private int m_company_fid;
		private TblRcrVacancy m_vacancy_fid;
		private int m_wfstatus_detail_fid;
		private DateTime? m_startdate;
		private DateTime? m_enddate;
		private string m_description;
	}
}
