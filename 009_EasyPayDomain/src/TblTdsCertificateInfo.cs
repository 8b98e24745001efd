using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblTdsCertificateInfo object for NHibernate mapped table 'tbl_tdscertificateinfo'.
	/// </summary>
	[Serializable]
	public class TblTdsCertificateInfo
	{
		#region Private Members
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_tdscertificateinfo_pid;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		private System.DateTime? m_dateofissue;
		private string m_name;
		private string m_fathersname;
		private string m_place;
		private string m_designation;
		private string m_q1;
		private string m_q2;
		private string m_q3;
		private string m_q4;
		#endregion
		#region Constructors
		/// <summary>
		/// The constructor writes the fields directly, so a new certificate record reports
		/// IsChanged false.
		/// </summary>
		public TblTdsCertificateInfo()
		{
			this.m_company_fid = 0;
			this.m_tdscertificateinfo_pid = 0;
			// The year and registration rows start as empty instances, not null, so a fresh object
			// can be read through without a null check.
			this.m_tdsyear_fid = new TblTdsyear();
			this.m_tanregistration_fid = new TblTanregistration();
			// A null issue date means no date has been set.
			this.m_dateofissue = null;
			this.m_name = string.Empty;
			this.m_fathersname = string.Empty;
			this.m_place = string.Empty;
			this.m_designation = string.Empty;
			// All four of Q1 to Q4 default to empty text, and each is tracked independently.
			this.m_q1 = string.Empty;
			this.m_q2 = string.Empty;
			this.m_q3 = string.Empty;
			this.m_q4 = string.Empty;
		}
		#endregion
		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				// The changed flag only accumulates, so it stays true even after a value is set
				// back to its original.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}
		public virtual int TdscertificateinfoPid
		{
			get { return m_tdscertificateinfo_pid; }
			set
			{
				m_isChanged |= (m_tdscertificateinfo_pid != value);
				m_tdscertificateinfo_pid = value;
			}
		}
		public virtual TblTdsyear TdsyearFid
		{
			get { return m_tdsyear_fid; }
			set
			{
				// Reassigning these references to a different instance counts as a change,
				// according to the != comparison on the entity type.
				m_isChanged |= (m_tdsyear_fid != value);
				m_tdsyear_fid = value;
			}
		}
		public virtual TblTanregistration TanregistrationFid
		{
			get { return m_tanregistration_fid; }
			set
			{
				m_isChanged |= (m_tanregistration_fid != value);
				m_tanregistration_fid = value;
			}
		}
		public virtual System.DateTime? Dateofissue
		{
			get { return m_dateofissue; }
			set
			{
				// A nullable comparison: going from null to a date, or from one date to another,
				// marks a change.
				m_isChanged |= (m_dateofissue != value);
				m_dateofissue = value;
			}
		}
		public virtual string Name
		{
			get { return m_name; }
			set
			{
				// Text compares by content, so assigning the same string is not a change.
				// Replacing the empty default with null is.
				m_isChanged |= (m_name != value);
				m_name = value;
			}
		}
		public virtual string FathersName
		{
			get { return m_fathersname; }
			set
			{
				m_isChanged |= (m_fathersname != value);
				m_fathersname = value;
			}
		}
		public virtual string Place
		{
			get { return m_place; }
			set
			{
				m_isChanged |= (m_place != value);
				m_place = value;
			}
		}
		public virtual string Designation
		{
			get { return m_designation; }
			set
			{
				m_isChanged |= (m_designation != value);
				m_designation = value;
			}
		}
		public virtual string Q1
		{
			get { return m_q1; }
			set
			{
				m_isChanged |= (m_q1 != value);
				m_q1 = value;
			}
		}
		public virtual string Q2
		{
			get { return m_q2; }
			set
			{
				m_isChanged |= (m_q2 != value);
				m_q2 = value;
			}
		}
		public virtual string Q3
		{
			get { return m_q3; }
			set
			{
				m_isChanged |= (m_q3 != value);
				m_q3 = value;
			}
		}
		public virtual string Q4
		{
			get { return m_q4; }
			set
			{
				m_isChanged |= (m_q4 != value);
				m_q4 = value;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Property indicating if the object was changed. This is available to
		/// the application code so that the object can be updated only when
		/// it is changed.
		/// </summary>
		///	<value>boolean</value>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Property indicating if the object was deleted. This is available to
		/// the application code so that the object can be deleted only when
		/// it is changed.
		/// </summary>
		///	<value>boolean</value>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		#endregion
		#region Public Behaviors
		/// <summary>
		/// Mark the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Deleting also sets the changed flag, so a save that filters on IsChanged still
			// handles the removal.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	} // class TblTdsCertificateInfo
} // namespace EasyPayDomain
