/*
 * Holds one Pan registration record: name and number, a single address line plus premise, road,
 * area, city, pincode, state and country, phone details, and an IsFirstPan flag, with change and
 * delete tracking. Every setter compares the new value with the old one and turns on the shared
 * m_isChanged flag when they differ; the flag is never turned off here. MarkAsDeleted turns on
 * both m_isDeleted and m_isChanged.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblPanregistration
    {
		public TblPanregistration()
		{
			m_companyFid = 0;
			m_panregistrationPid = 0;
			// All text fields start as empty strings, not null, so a new record can be read
			// without null checks. The constructor writes fields directly, leaving IsChanged
			// false.
			m_panName = string.Empty;
			m_panNo = string.Empty;
			m_address = string.Empty;
			m_premise = string.Empty;
			m_road = string.Empty;
			m_area = string.Empty;
			m_city = string.Empty;
			m_pincode = string.Empty;
			m_state = string.Empty;
			m_country = string.Empty;
			m_stdcode = string.Empty;
			m_telephone = string.Empty;
			m_fax = string.Empty;
			m_isFirstPan = false;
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

		public virtual int PanregistrationPid
		{
			get
			{
				return m_panregistrationPid;
			}
			set
			{
				m_isChanged |=
					(m_panregistrationPid != value);
				m_panregistrationPid = value;
			}
		}

		public virtual string Panname
		{
			get
			{
				return m_panName;
			}
			set
			{
				// String != compares by content, so reassigning "ABC" over "ABC" leaves the flag
				// alone, and setting null over the empty default turns it on.
				m_isChanged |= (m_panName != value);
				m_panName = value;
			}
		}

		public virtual string Panno
		{
			get
			{
				return m_panNo;
			}
			set
			{
				// The number is stored as given; this setter makes no format, length or uniqueness
				// check.
				m_isChanged |= (m_panNo != value);
				m_panNo = value;
			}
		}

		public virtual string Address
		{
			get
			{
				return m_address;
			}
			set
			{
				m_isChanged |= (m_address != value);
				m_address = value;
			}
		}

		public virtual string Premise
		{
			get
			{
				return m_premise;
			}
			set
			{
				m_isChanged |= (m_premise != value);
				m_premise = value;
			}
		}

		public virtual string Road
		{
			get
			{
				return m_road;
			}
			set
			{
				m_isChanged |= (m_road != value);
				m_road = value;
			}
		}

		public virtual string Area
		{
			get
			{
				return m_area;
			}
			set
			{
				m_isChanged |= (m_area != value);
				m_area = value;
			}
		}

		public virtual string City
		{
			get
			{
				return m_city;
			}
			set
			{
				m_isChanged |= (m_city != value);
				m_city = value;
			}
		}

		public virtual string Pincode
		{
			get
			{
				return m_pincode;
			}
			set
			{
				m_isChanged |= (m_pincode != value);
				// Pincode, Stdcode, telephone and fax are strings, so leading zeros are kept and
				// no numeric check is made.
				m_pincode = value;
			}
		}

		public virtual string State
		{
			get
			{
				return m_state;
			}
			set
			{
				m_isChanged |= (m_state != value);
				m_state = value;
			}
		}

		public virtual string Country
		{
			get
			{
				return m_country;
			}
			set
			{
				m_isChanged |= (m_country != value);
				m_country = value;
			}
		}

		public virtual string Stdcode
		{
			get
			{
				return m_stdcode;
			}
			set
			{
				m_isChanged |= (m_stdcode != value);
				m_stdcode = value;
			}
		}

		public virtual string Telephone
		{
			get
			{
				return m_telephone;
			}
			set
			{
				m_isChanged |= (m_telephone != value);
				m_telephone = value;
			}
		}

		public virtual string Fax
		{
			get
			{
				return m_fax;
			}
			set
			{
				m_isChanged |= (m_fax != value);
				m_fax = value;
			}
		}

		public virtual bool IsFirstPan
		{
			get
			{
                return m_isFirstPan;
			}
			set
			{
				// IsFirstPan is a plain per-object flag; setting it true here does not clear it on
				// any other record.
				m_isChanged |= (m_isFirstPan != value);
				m_isFirstPan = value;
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
		private int m_panregistrationPid;
		private string m_panName;
        private string m_panNo;
		private string m_address;
		private string m_premise;
		private string m_road;
		private string m_area;
		private string m_city;
		private string m_pincode;
		private string m_state;
		private string m_country;
		private string m_stdcode;
		private string m_telephone;
		private string m_fax;
        private bool m_isFirstPan;

        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Once this is called, both flags stay true; no member undoes deletion.
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
