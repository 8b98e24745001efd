/*
 * Holds one attendance policy record: company and category keys, a name, an effective date, an
 * expiry flag with an optional expiry date, a company-wide applicability flag and a text payload,
 * plus edit and delete tracking. Every setter ORs an inequality test into the shared m_isChanged
 * flag, so once any property really changes, the object stays marked as changed. MarkAsDeleted
 * also raises that flag, and nothing here lowers either flag.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblAttendancepolicy
	{
		public TblAttendancepolicy()
		{
			m_companyFid = 0;
			m_attendancepolicyPid = 0;
			m_attendancepolicyname = string.Empty;
			m_attendancecategoryFid = 0;
			// Both dates start as null, so a new policy has neither an effective nor an expiry
			// date until one is assigned.
			m_attendancepolicyeffectivedate = null;
			// The expired flag and the expiry date are stored independently; setting one does not
			// update the other.
			m_attendancepolicyexpired = false;
			m_attendancepolicyexpirydate = null;
			m_applicabletocompany = false;
			m_attendancepolicyxml = string.Empty;
		}

		#region Public Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_companyFid;
			}
			set
			{
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int AttendancepolicyPid
		{
			get
			{
				return m_attendancepolicyPid;
			}
			set
			{
				m_isChanged |=
					(m_attendancepolicyPid !=
					 value);
				m_attendancepolicyPid = value;
			}
		}

		public virtual string Attendancepolicyname
		{
			get
			{
				return m_attendancepolicyname;
			}
			set
			{
				m_isChanged |=
					(m_attendancepolicyname != value);
				m_attendancepolicyname = value;
			}
		}

		public virtual int AttendancecategoryFid
		{
			get
			{
				return m_attendancecategoryFid;
			}
			set
			{
				m_isChanged |=
					(m_attendancecategoryFid != value);
				m_attendancecategoryFid = value;
			}
		}

		public virtual System.DateTime? Attendancepolicyeffectivedate
		{
			get
			{
				return m_attendancepolicyeffectivedate;
			}
			set
			{
				// The lifted != on DateTime? treats null against null as equal and null against
				// any date as different. Clearing a set date therefore flags a change, while
				// reassigning null over null does not.
				m_isChanged |= 
				(m_attendancepolicyeffectivedate != value);
				m_attendancepolicyeffectivedate = value;
			}
		}

		public virtual bool Attendancepolicyexpired
		{
			get
			{
				return m_attendancepolicyexpired;
			}
			set
			{
				m_isChanged |=
					(m_attendancepolicyexpired != value);
				m_attendancepolicyexpired = value;
			}
		}

		public virtual System.DateTime? Attendancepolicyexpirydate
		{
			get
			{
				return m_attendancepolicyexpirydate;
			}
			set
			{
				m_isChanged |= 
				(m_attendancepolicyexpirydate != value);
				m_attendancepolicyexpirydate = value;
			}
		}

		public virtual bool ApplicabletoCompany
		{
			get
			{
				return m_applicabletocompany;
			}
			set
			{
				m_isChanged |=
					(m_applicabletocompany != value);
				m_applicabletocompany = value;
			}
		}

		public virtual string Attendancepolicyxml
		{
			get
			{
				return m_attendancepolicyxml;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string does not
				// mark the object changed. Assigning null over the empty default does.
				m_isChanged |=
					(m_attendancepolicyxml != value);
				m_attendancepolicyxml = value;
			}
		}

		/// <summary>
		/// Returns "true" if the object has been modified.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Returns "true" if the object has been marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
        #endregion
		#region Protected Members
		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_companyFid;
		private int m_attendancepolicyPid;
		private string m_attendancepolicyname;
		private int m_attendancecategoryFid;
		private System.Nullable<System.DateTime> m_attendancepolicyeffectivedate;
		private bool m_attendancepolicyexpired;
		private System.Nullable<System.DateTime> m_attendancepolicyexpirydate;
		private bool m_applicabletocompany;
		private string m_attendancepolicyxml;

        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
