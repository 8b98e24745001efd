/*
 * Links a TblRcrLocation and a TblRcrVacancy under an integer key and a company id. Both
 * references start as new placeholder objects. Setters raise a sticky change flag when a value
 * differs, and MarkAsDeleted sets both flags.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrVacanyLocation
	{
		public TblRcrVacanyLocation()
		{
			this.m_vacanylocation = 0;
			this.m_location_fid = new TblRcrLocation();
			this.m_vacancy_fid = new TblRcrVacancy();
			this.m_company_fid = 0;
		}

		public virtual int VacanyLocation
		{
			get { return this.m_vacanylocation; }
			set
			{
				this.m_isChanged |= (this.m_vacanylocation != value); 
				this.m_vacanylocation = value;
			}
		}

		public virtual TblRcrLocation LocationFid
		{
			get { return this.m_location_fid; }
			set
			{
				// Reference properties use their types' != operators, which are reference
				// inequality unless overloaded; editing the placeholder's own fields does not
				// change this object's flag.
				this.m_isChanged |= (this.m_location_fid != value); 
				this.m_location_fid = value;
			}
		}

		public virtual TblRcrVacancy VacancyFid
		{
			get { return this.m_vacancy_fid; }
			set
			{
				this.m_isChanged |= (this.m_vacancy_fid != value); 
				this.m_vacancy_fid = value;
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
			// Deletion is only a flag, and it also marks the object as changed.
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_vacanylocation;
		private TblRcrLocation m_location_fid;
		private TblRcrVacancy m_vacancy_fid;
		private int m_company_fid;
	}
}
