/*
 * Holds an interest type with a string key and a name. Setters mark the object changed when the
 * value differs, and MarkAsDeleted sets both the deleted and the changed flags.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblInteresttype
	{
		#region Member Variables
		
		private bool m_isChanged;
		private bool m_isDeleted;
		private string m_interesttype_pid;
		private string m_interesttypename;

		#endregion

		#region Constructors

		public TblInteresttype()
		{
			m_interesttype_pid = String.Empty;
			m_interesttypename = String.Empty;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// InteresttypePid.
		/// </summary>
		public virtual string InteresttypePid
		{
			get { return m_interesttype_pid; }
			// The key is a string compared by value, so assigning an equal string taken from
			// another instance does not mark a change.
			set { m_isChanged |= ( m_interesttype_pid != value ); m_interesttype_pid=value; }
		}
		
		/// <summary>
		/// Interesttypename.
		/// </summary>
		public virtual string Interesttypename
		{
			get { return m_interesttypename; }
			set { m_isChanged |= ( m_interesttypename != value ); m_interesttypename=value; }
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

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
