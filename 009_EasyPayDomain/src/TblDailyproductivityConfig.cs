/*
 * Stores a daily productivity configuration entry: its key, code, name, a rights key and a company
 * key. Setters record any difference in a sticky change flag, and MarkAsDeleted sets both the
 * delete and change flags.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblDailyproductivityConfig {
		#region Constructor

		public TblDailyproductivityConfig()
		{
			m_prodcfg_pid = 0;
			m_prodcode = string.Empty;
			m_prodname = string.Empty;
			// The rights key is not set here and stays at the int default of zero until
			// ProdrightsFid is assigned.
			m_company_fid = 0;
		}
		#endregion

		public virtual int ProdcfgPid {
			get { return m_prodcfg_pid; }
			set
			{
				m_isChanged |= !(m_prodcfg_pid.Equals(value)); m_prodcfg_pid = value;
			}
		}




		public virtual string Prodcode {
			get { return m_prodcode; }
			set
			{
				m_isChanged |= m_prodcode != value; m_prodcode = value;
			}
		}




		public virtual string Prodname {
			get { return m_prodname; }
			set
			{
				m_isChanged |= m_prodname != value; m_prodname = value;
			}
		}


		public virtual int ProdrightsFid {
			get { return m_prodrights_fid; }
			set
			{
				// Assigning zero on a fresh instance matches the default, so IsChanged remains
				// false; any other number sets it.
				m_isChanged |= !(m_prodrights_fid.Equals(value)); m_prodrights_fid = value;
			}
		}




		public virtual int CompanyFid {
			get { return m_company_fid; }
			set
			{
				m_isChanged |= !(m_company_fid.Equals(value)); m_company_fid = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_prodcfg_pid;
		private string m_prodcode;
		private string m_prodname;
		private int m_company_fid;
		private int m_prodrights_fid;
		#endregion

		#region Independent/Non Changeable Properties

		public virtual bool IsChanged {
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}
		#endregion

		#region Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
