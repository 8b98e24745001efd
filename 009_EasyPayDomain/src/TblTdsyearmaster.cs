/*
 * Defines one tax year by a string key and a name. Its start and end are each given as a month
 * name string, a year and a month number, and it also holds an assessment year string. Unlike most
 * sibling entities, its key is a string that starts empty, and TblSbirate keeps a string year link
 * of the same type. Setters share one dirty flag that rises on the first real change and is never
 * cleared here.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblTdsyearmaster
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		/// <summary>
		/// This string key is empty until set; the setter compares by content, so assigning the
		/// same text twice marks no change.
		/// </summary>
		private String m_tdsyearmaster_pid;
		private String m_tdsyearmastername;
		private String m_tdsyearmasterstartmonth;
		private int m_tdsyearmasterstartyear;
		/// <summary>
		/// The month is held twice, as text and as a number, and the setters keep the two
		/// independent, so nothing stops them from disagreeing.
		/// </summary>
		private int m_tdsyearmasterstartmonthval;
		private String m_tdsyearmasterendmonth;
		private int m_tdsyearmasterendyear;
		private int m_tdsyearmasterendmonthval;
		private String m_tdsyearmasterassessmentyear;

		/// <summary>
		/// Numbers start at 0 and strings as empty, so month numbers and years read 0 until they
		/// are assigned.
		/// </summary>
		public TblTdsyearmaster()
		{
			m_tdsyearmaster_pid = String.Empty;
			m_tdsyearmastername = String.Empty;
			m_tdsyearmasterstartmonth = String.Empty;
			m_tdsyearmasterstartyear = 0;
			m_tdsyearmasterstartmonthval = 0;
			m_tdsyearmasterendmonth = String.Empty;
			m_tdsyearmasterendyear = 0;
			m_tdsyearmasterendmonthval = 0;
			m_tdsyearmasterassessmentyear = String.Empty;
		}


		public virtual String TdsyearmasterPid
		{
			set
			{
				m_isChanged |= (m_tdsyearmaster_pid != value);
				m_tdsyearmaster_pid = value;
			}
			get
			{
				return m_tdsyearmaster_pid;
			}
		}
		public virtual String Tdsyearmastername
		{
			set
			{
				m_isChanged |= (m_tdsyearmastername != value);
				m_tdsyearmastername = value;
			}
			get
			{
				return m_tdsyearmastername;
			}
		}
		public virtual String Tdsyearmasterstartmonth
		{
			set
			{
				m_isChanged |= (m_tdsyearmasterstartmonth != value);
				m_tdsyearmasterstartmonth = value;
			}
			get
			{
				return m_tdsyearmasterstartmonth;
			}
		}
		public virtual int Tdsyearmasterstartyear
		{
			set
			{
				// Year setters take any int without a range check; 0 is the constructor default.
				m_isChanged |= (m_tdsyearmasterstartyear != value);
				m_tdsyearmasterstartyear = value;
			}
			get
			{
				return m_tdsyearmasterstartyear;
			}
		}
		public virtual int Tdsyearmasterstartmonthval
		{
			set
			{
				m_isChanged |= (m_tdsyearmasterstartmonthval != value);
				m_tdsyearmasterstartmonthval = value;
			}
			get
			{
				return m_tdsyearmasterstartmonthval;
			}
		}
		public virtual String Tdsyearmasterendmonth
		{
			set
			{
				m_isChanged |= (m_tdsyearmasterendmonth != value);
				m_tdsyearmasterendmonth = value;
			}
			get
			{
				return m_tdsyearmasterendmonth;
			}
		}
		public virtual int Tdsyearmasterendyear
		{
			set
			{
				m_isChanged |= (m_tdsyearmasterendyear != value);
				m_tdsyearmasterendyear = value;
			}
			get
			{
				return m_tdsyearmasterendyear;
			}
		}
		public virtual int Tdsyearmasterendmonthval
		{
			set
			{
				m_isChanged |= (m_tdsyearmasterendmonthval != value);
				m_tdsyearmasterendmonthval = value;
			}
			get
			{
				return m_tdsyearmasterendmonthval;
			}
		}
		public virtual String Tdsyearmasterassessmentyear
		{
			set
			{
				m_isChanged |= (m_tdsyearmasterassessmentyear != value);
				m_tdsyearmasterassessmentyear = value;
			}
			get
			{
				return m_tdsyearmasterassessmentyear;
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
		/// Sets both flags; field values remain readable after deletion.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
