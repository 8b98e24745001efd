/*
 * Holds a reimbursement transaction type keyed by a string, starting with an empty key and name.
 * Setters raise a sticky change flag on any differing value, and MarkAsDeleted sets both flags.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblReimbursementtransactiontype
	{
		public TblReimbursementtransactiontype()
		{
			this.m_reimbursementtransactiontype_pid = string.Empty;
			this.m_reimbursementtransactiontypename = string.Empty;
		}

		public virtual string ReimbursementtransactiontypePid
		{
			get { return this.m_reimbursementtransactiontype_pid; }
			set
			{
				// Ordinal string comparison: changing the key only in letter case still counts as
				// a change, and once set the flag is never cleared here.
				this.m_isChanged |= (this.m_reimbursementtransactiontype_pid != value); 
				this.m_reimbursementtransactiontype_pid = value;
			}
		}

		public virtual string Reimbursementtransactiontypename
		{
			get { return this.m_reimbursementtransactiontypename; }
			set
			{
				this.m_isChanged |= (this.m_reimbursementtransactiontypename != value); 
				this.m_reimbursementtransactiontypename = value;
			}
		}

		public virtual bool IsChanged
		{
			get { return this.m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return this.m_isDeleted; }
		}

		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private string m_reimbursementtransactiontype_pid;
		private string m_reimbursementtransactiontypename;
	}
}
