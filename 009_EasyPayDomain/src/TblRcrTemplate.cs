/*
 * Holds a template record: its name, type and data string, and the company and client it belongs
 * to. Every setter ORs an inequality test into one changed flag, so the flag records whether any
 * value has differed since construction. MarkAsDeleted sets that flag together with the deleted
 * flag.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrTemplate
	{
		#region Class Constructor

		public TblRcrTemplate()
		{
			m_template_pid = 0;
			m_templatename = string.Empty;
			m_templatedata = string.Empty;
			m_templatetype = string.Empty;
			m_company_fid = 0;
			m_client_fid = 0;
		}

		#endregion

		#region Class Properties

		public virtual int TemplatePid
		{
			get
			{
				return m_template_pid;
			}
			set
			{
				m_isChanged |= (m_template_pid != value);
				m_template_pid = value;
			}
		}

		public virtual string Templatename
		{
			get
			{
				return m_templatename;
			}
			set
			{
				m_isChanged |= (m_templatename != value);
				m_templatename = value;
			}
		}

		public virtual string Templatedata
		{
			get
			{
				return m_templatedata;
			}
			set
			{
				// Each assignment compares the whole data string. Two equal texts of any size
				// leave IsChanged as it was, while any single differing character sets it.
				m_isChanged |= (m_templatedata != value);
				m_templatedata = value;
			}
		}

		public virtual string Templatetype
		{
			get
			{
				return m_templatetype;
			}
			set
			{
				m_isChanged |= (m_templatetype != value);
				m_templatetype = value;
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

		/// <summary>
		/// ClientFid and CompanyFid are stored separately and not checked against each other; both
		/// start at 0.
		/// </summary>
		public virtual int ClientFid
		{
			get
			{
				return m_client_fid;
			}
			set
			{
				m_isChanged |= (m_client_fid != value);
				m_client_fid = value;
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

		private int m_template_pid;
		private string m_templatename;
		private string m_templatedata;
		private string m_templatetype;
		private int m_company_fid;
		private int m_client_fid;

		#endregion
	}
}
