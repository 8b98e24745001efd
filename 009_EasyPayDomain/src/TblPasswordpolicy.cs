/*
 * Holds a company's password rules as a serializable object: minimum and maximum length, the
 * blank, sameness and alphanumeric switches, a retry limit and a renewal period. All setters feed
 * one sticky changed flag. The class only stores the rules; it checks no password and does not
 * relate the settings to each other, so, for example, a minimum above the maximum is kept as
 * given. MarkAsDeleted sets deleted and changed together.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblPasswordpolicy
	{
		#region Class Constructor

		/// <summary>
		/// The constructor sets every number to 0 and every switch to false without touching
		/// m_isChanged. A new policy therefore reports IsChanged false even though lengths of 0 are
		/// already in place.
		/// </summary>
		public TblPasswordpolicy()
		{
			m_passwordpolicy_pid = 0;
			m_company_fid = 0;
			m_passwordminimumlength = 0;
			m_passwordmaximumlength = 0;
			m_canbeblank = false;
			m_cannotbesame = false;
			m_canbealphanumeric = false;
			m_maximumtries = 0;
			m_renewalperiod = 0;
		}

		#endregion

		#region Class Properties

		public virtual int PasswordpolicyPid
		{
			get
			{
				return m_passwordpolicy_pid;
			}
			set
			{
				// The key goes through the same tracking as the other values, so setting
				// PasswordpolicyPid from 0 to 7 on a fresh object makes IsChanged true.
				m_isChanged |= (m_passwordpolicy_pid != value);
				m_passwordpolicy_pid = value;
			}
		}

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int Passwordminimumlength
		{
			get
			{
				return m_passwordminimumlength;
			}
			set
			{
				m_isChanged |= (m_passwordminimumlength != value);
				m_passwordminimumlength = value;
			}
		}

		public virtual int Passwordmaximumlength
		{
			get
			{
				return m_passwordmaximumlength;
			}
			set
			{
				m_isChanged |= (m_passwordmaximumlength != value);
				m_passwordmaximumlength = value;
			}
		}

		public virtual bool Canbeblank
		{
			get
			{
				return m_canbeblank;
			}
			set
			{
				m_isChanged |= (m_canbeblank != value);
				m_canbeblank = value;
			}
		}

		public virtual bool Cannotbesame
		{
			get
			{
				return m_cannotbesame;
			}
			set
			{
				m_isChanged |= (m_cannotbesame != value);
				m_cannotbesame = value;
			}
		}

		public virtual bool Canbealphanumeric
		{
			get
			{
				return m_canbealphanumeric;
			}
			set
			{
				m_isChanged |= (m_canbealphanumeric != value);
				m_canbealphanumeric = value;
			}
		}

		public virtual int Maximumtries
		{
			get
			{
				return m_maximumtries;
			}
			set
			{
				m_isChanged |= (m_maximumtries != value);
				m_maximumtries = value;
			}
		}

		public virtual int Renewalperiod
		{
			get
			{
				return m_renewalperiod;
			}
			set
			{
				m_isChanged |= (m_renewalperiod != value);
				m_renewalperiod = value;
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

		private int m_passwordpolicy_pid;
		private int m_company_fid;
		private int m_passwordminimumlength;
		private int m_passwordmaximumlength;
		private bool m_canbeblank;
		private bool m_cannotbesame;
		private bool m_canbealphanumeric;
		private int m_maximumtries;
		private int m_renewalperiod;

		#endregion
	}
}
