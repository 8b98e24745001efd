/*
 * Holds one rate value for a rate head within a year, with the year kept as a string key and the
 * head as a TblSbiratehead object. Setters raise a shared dirty flag only on real changes.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblSbirate
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_sbirate_pid;
		/// <summary>
		/// The year link is a string of the same type as the key in TblTdsyearmaster, not an int
		/// id, and it starts as an empty string.
		/// </summary>
		private String m_tdsyearmaster_fid;
		private TblSbiratehead m_sbiratehead_fid;
		private Double m_sbirate;

		public TblSbirate()
		{
			m_sbirate_pid = 0;
			m_tdsyearmaster_fid = "";
			m_sbiratehead_fid = new TblSbiratehead();
			m_sbirate = 0;
		}


		public virtual int SbiratePid
		{
			set
			{
				m_isChanged |= (m_sbirate_pid != value);
				m_sbirate_pid = value;
			}
			get
			{
				return m_sbirate_pid;
			}
		}
		public virtual String TdsyearmasterFid
		{
			set
			{
				m_isChanged |= (m_tdsyearmaster_fid != value);
				m_tdsyearmaster_fid = value;
			}
			get
			{
				return m_tdsyearmaster_fid;
			}
		}
		public virtual TblSbiratehead SbirateheadFid
		{
			set
			{
				m_isChanged |= (m_sbiratehead_fid != value);
				m_sbiratehead_fid = value;
			}
			get
			{
				return m_sbiratehead_fid;
			}
		}
		public virtual Double Sbirate
		{
			set
			{
				// Double comparison is by value, and NaN never equals itself, so storing NaN marks
				// the record changed every time, even over a stored NaN.
				m_isChanged |= (m_sbirate != value);
				m_sbirate = value;
			}
			get
			{
				return m_sbirate;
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
