/*
 * Holds a city detail entry keyed by a string identifier with a name. Edits are tracked through a
 * sticky change flag, and deletion through MarkAsDeleted, which also sets the change flag.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblTdsdeclarationcitydetails {
		#region Constructor

		public TblTdsdeclarationcitydetails()
		{
			m_tdsdeclarationcitydetails_pid = string.Empty;
			m_tdsdeclarationcitydetailsname = string.Empty;
		}
		#endregion

		public virtual string TdsdeclarationcitydetailsPid {
			get { return m_tdsdeclarationcitydetails_pid; }
			set
			{
				// The key is a string, so change detection compares string contents, and replacing
				// the initial empty key with null counts as a change.
				m_isChanged |= m_tdsdeclarationcitydetails_pid != value; m_tdsdeclarationcitydetails_pid = value;
			}
		}




		public virtual string Tdsdeclarationcitydetailsname {
			get { return m_tdsdeclarationcitydetailsname; }
			set
			{
				m_isChanged |= m_tdsdeclarationcitydetailsname != value; m_tdsdeclarationcitydetailsname = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private string m_tdsdeclarationcitydetails_pid;
		private string m_tdsdeclarationcitydetailsname;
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
