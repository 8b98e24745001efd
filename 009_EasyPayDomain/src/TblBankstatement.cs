/*
 * Describes one bank statement format per company: its key, code, name, output extension and line
 * separator, all kept as plain values. Setters compare old and new values and OR any difference
 * into a change flag that is never cleared. MarkAsDeleted sets both the delete and change flags,
 * so a deleted record also reads as changed.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblBankstatement {
		#region Constructor

		public TblBankstatement()
		{
			m_bankstatement_pid = 0;
			m_company_fid = 0;
			m_bankstatementcode = string.Empty;
			m_bankstatementname = string.Empty;
			m_outputextension = string.Empty;
			// Strings start empty rather than null, so reading them before any assignment does not
			// yield null.
			m_lineseperator = string.Empty;
		}
		#endregion

		public virtual int BankstatementPid {
			get { return m_bankstatement_pid; }
			set
			{
				m_isChanged |= !(m_bankstatement_pid.Equals(value)); m_bankstatement_pid = value;
			}
		}




		public virtual int CompanyFid {
			get { return m_company_fid; }
			set
			{
				m_isChanged |= !(m_company_fid.Equals(value)); m_company_fid = value;
			}
		}




		public virtual string Bankstatementcode {
			get { return m_bankstatementcode; }
			set
			{
				m_isChanged |= m_bankstatementcode != value; m_bankstatementcode = value;
			}
		}




		public virtual string Bankstatementname {
			get { return m_bankstatementname; }
			set
			{
				m_isChanged |= m_bankstatementname != value; m_bankstatementname = value;
			}
		}




		public virtual string Outputextension {
			get { return m_outputextension; }
			set
			{
				m_isChanged |= m_outputextension != value; m_outputextension = value;
			}
		}




		public virtual string Lineseperator {
			get { return m_lineseperator; }
			set
			{
				// The separator is compared as a string. Replacing it with an identical string
				// leaves IsChanged untouched, while changing it to null sets it.
				m_isChanged |= m_lineseperator != value; m_lineseperator = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_bankstatement_pid;
		private int m_company_fid;
		private string m_bankstatementcode;
		private string m_bankstatementname;
		private string m_outputextension;
		private string m_lineseperator;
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
