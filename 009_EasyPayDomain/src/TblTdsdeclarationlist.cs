/*
 * Holds one declaration list item: a string key, display text, description, a calculator type
 * string, a sort order number, applicable from and to month values and a disabled flag. Every
 * setter compares the new value with the stored one and ORs the result into a change flag that is
 * never reset. IsChanged therefore reports whether any property differed at some point since
 * construction. MarkAsDeleted sets both the delete and change flags. The constructor writes fields
 * directly, so a new instance starts unchanged and undeleted.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblTdsdeclarationlist {
		#region Constructor

		public TblTdsdeclarationlist()
		{
			m_tdsdeclarationlist_pid = string.Empty;
			m_tdsdeclarationlisttext = string.Empty;
			m_tdsdeclarationlistdescription = string.Empty;
			m_tdsdeclarationlistcalculatertype = string.Empty;
			// Numbers start at zero and strings at empty, and assigning those same defaults later
			// does not set IsChanged.
			m_tdsdeclarationlistsortorderno = 0;
			m_tdsdeclarationlistapplicablefrom_monthval = 0;
			m_tdsdeclarationlistapplicableto_monthval = 0;
			m_tdsdeclarationlistdisabled = false;
		}
		#endregion

		public virtual string TdsdeclarationlistPid {
			get { return m_tdsdeclarationlist_pid; }
			set
			{
				m_isChanged |= m_tdsdeclarationlist_pid != value; m_tdsdeclarationlist_pid = value;
			}
		}




		public virtual string Tdsdeclarationlisttext {
			get { return m_tdsdeclarationlisttext; }
			set
			{
				m_isChanged |= m_tdsdeclarationlisttext != value; m_tdsdeclarationlisttext = value;
			}
		}




		public virtual string Tdsdeclarationlistdescription {
			get { return m_tdsdeclarationlistdescription; }
			set
			{
				m_isChanged |= m_tdsdeclarationlistdescription != value; m_tdsdeclarationlistdescription = value;
			}
		}




		public virtual string Tdsdeclarationlistcalculatertype {
			get { return m_tdsdeclarationlistcalculatertype; }
			set
			{
				m_isChanged |= m_tdsdeclarationlistcalculatertype != value; m_tdsdeclarationlistcalculatertype = value;
			}
		}




		public virtual int Tdsdeclarationlistsortorderno {
			get { return m_tdsdeclarationlistsortorderno; }
			set
			{
				m_isChanged |= !(m_tdsdeclarationlistsortorderno.Equals(value)); m_tdsdeclarationlistsortorderno = value;
			}
		}




		public virtual int TdsdeclarationlistapplicablefromMonthval {
			get { return m_tdsdeclarationlistapplicablefrom_monthval; }
			set
			{
				// The from and to month values are stored independently, with no check that one
				// precedes the other or that either lies in any range.
				m_isChanged |= !(m_tdsdeclarationlistapplicablefrom_monthval.Equals(value)); m_tdsdeclarationlistapplicablefrom_monthval = value;
			}
		}




		public virtual int TdsdeclarationlistapplicabletoMonthval {
			get { return m_tdsdeclarationlistapplicableto_monthval; }
			set
			{
				m_isChanged |= !(m_tdsdeclarationlistapplicableto_monthval.Equals(value)); m_tdsdeclarationlistapplicableto_monthval = value;
			}
		}




		public virtual bool Tdsdeclarationlistdisabled {
			get { return m_tdsdeclarationlistdisabled; }
			set
			{
				// Toggling the flag to true and back to false still leaves IsChanged true, because
				// the OR never clears it.
				m_isChanged |= !(m_tdsdeclarationlistdisabled.Equals(value)); m_tdsdeclarationlistdisabled = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private string m_tdsdeclarationlist_pid;
		private string m_tdsdeclarationlisttext;
		private string m_tdsdeclarationlistdescription;
		private string m_tdsdeclarationlistcalculatertype;
		private int m_tdsdeclarationlistsortorderno;
		private int m_tdsdeclarationlistapplicablefrom_monthval;
		private int m_tdsdeclarationlistapplicableto_monthval;
		private bool m_tdsdeclarationlistdisabled;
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
