/*
 * Carries one designation record for a company. Every setter raises a sticky changed flag only
 * when the new value differs from the stored one, and MarkAsDeleted raises both the deleted and
 * changed flags. No member here lowers either flag again.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblDesignation
	{
		#region Class Constructor

		public TblDesignation()
		{
			m_company_fid = 0;
			m_designation_pid = 0;
			m_designationcode = string.Empty;
			m_designationname = string.Empty;
		}

		#endregion

		#region Class Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				// The |= keeps an earlier true. Setting CompanyFid to 5 and then back to 0 still
				// leaves IsChanged true, because the flag records that some value once differed,
				// not whether the object differs from how it started.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int DesignationPid
		{
			get
			{
				return m_designation_pid;
			}
			set
			{
				m_isChanged |= (m_designation_pid != value);
				m_designation_pid = value;
			}
		}

		public virtual string Designationcode
		{
			get
			{
				return m_designationcode;
			}
			set
			{
				m_isChanged |= (m_designationcode != value);
				m_designationcode = value;
			}
		}

		public virtual string Designationname
		{
			get
			{
				return m_designationname;
			}
			set
			{
				m_isChanged |= (m_designationname != value);
				m_designationname = value;
			}
		}

		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

		#endregion

		#region Class Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_designation_pid;
		private string m_designationcode;
		private string m_designationname;

		#endregion
	}
}
