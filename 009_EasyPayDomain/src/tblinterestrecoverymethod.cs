#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the INTERESTRECOVERYMETHODS entity in the database 
	/// </summary>
	[Serializable]
	public class TblInterestrecoverymethod
	{
		#region Constructors
		/// <summary>
		/// Both the key and the name are strings and start out empty, with the changed flag false.
		/// </summary>
		public TblInterestrecoverymethod()
		{
			m_interestrecoverymethod_pid = string.Empty;
			m_interestrecoverymethodname = string.Empty;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual string InterestrecoverymethodPid
		{
			get{ return m_interestrecoverymethod_pid; }
			set
			{
				// The string key compares by value, so assigning equal text leaves IsChanged as it
				// was.
				if(m_interestrecoverymethod_pid != value)
				{
					m_isChanged = true;	
					m_interestrecoverymethod_pid = value;
				}
			}
		}

		public virtual string Interestrecoverymethodname
		{
			get{ return m_interestrecoverymethodname; }
			set
			{
				if(m_interestrecoverymethodname != value)
				{
					m_isChanged = true;	
					m_interestrecoverymethodname = value;
				}
			}
		}

		public virtual bool IsChanged
		{
			get{ return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}
		#endregion Public Properties
		#region Public Methods

		/// <summary>
		/// Call this method to mark the object as deleted
		/// </summary>
		/// <remarks>
		/// This will mark the object as deleted and will also mark the object as 
		/// being changed.
		/// </remarks>
		public virtual void MarkAsDeleted()
		{
			// NOTE:
			// If the object has been deleted, it must also be marked as being changed
			m_isDeleted = true;
			// Deleting always sets the changed flag as well, so code that picks out changed
			// records also sees deleted ones.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private string m_interestrecoverymethod_pid;
		private string m_interestrecoverymethodname;
		#endregion Private Data Member
	} // Class:TblInterestrecoverymethod
} // Namespace:
