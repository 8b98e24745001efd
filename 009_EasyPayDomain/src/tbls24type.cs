#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the s24type entity in the database 
	/// </summary>
	[Serializable]
	public class TblS24Type
	{
		#region Constructors
		/// <summary>
		/// Both the key and the name of this type are strings and start out empty. This differs
		/// from most of the other records here, which use an integer key.
		/// </summary>
		public TblS24Type()
		{
			m_s24type_pid = string.Empty;
			m_s24typename = string.Empty;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual string S24TypePid
		{
			get{ return m_s24type_pid; }
			set
			{
				// The string key compares by value, so setting the same text again leaves the
				// changed flag untouched.
				if(m_s24type_pid != value)
				{
					m_isChanged = true;	
					m_s24type_pid = value;
				}
			}
		}

		public virtual string S24Typename
		{
			get{ return m_s24typename; }
			set
			{
				if(m_s24typename != value)
				{
					m_isChanged = true;	
					m_s24typename = value;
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
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private string m_s24type_pid;
		private string m_s24typename;
		#endregion Private Data Member
	} // Class:TblS24Type
} // Namespace:
