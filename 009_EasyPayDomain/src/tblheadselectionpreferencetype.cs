#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the HEADSELECTIONPREFERENCETYPE entity in the database 
	/// </summary>
	[Serializable]
	public class TblHeadselectionpreferencetype
	{
		#region Constructors
		/// <summary>
		/// The key, name and head types start as empty strings, the sort order starts at zero, and
		/// the changed flag stays false.
		/// </summary>
		public TblHeadselectionpreferencetype()
		{
			m_headpreferencetype_pid = string.Empty;
			m_preftypename = string.Empty;
			m_sortorder = 0;
			m_headtypes = string.Empty;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual string HeadpreferencetypePid
		{
			get{ return m_headpreferencetype_pid; }
			set
			{
				if(m_headpreferencetype_pid != value)
				{
					m_isChanged = true;	
					m_headpreferencetype_pid = value;
				}
			}
		}

		public virtual string Preftypename
		{
			get{ return m_preftypename; }
			set
			{
				if(m_preftypename != value)
				{
					m_isChanged = true;	
					m_preftypename = value;
				}
			}
		}

		/// <summary>
		/// The sort order is a plain integer with no range check, so negative values and duplicates
		/// are both accepted.
		/// </summary>
		public virtual int Sortorder
		{
			get{ return m_sortorder; }
			set
			{
				if(m_sortorder != value)
				{
					m_isChanged = true;	
					m_sortorder = value;
				}
			}
		}

		public virtual string Headtypes
		{
			get{ return m_headtypes; }
			set
			{
				// The head types are held as one string, and nothing here checks its format or
				// splits it into parts.
				if(m_headtypes != value)
				{
					m_isChanged = true;	
					m_headtypes = value;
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
			// Deleting raises both flags, so the record is reported as changed even if no field
			// was ever set.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private string m_headpreferencetype_pid;
		private string m_preftypename;
		private int m_sortorder;
		private string m_headtypes;
		#endregion Private Data Member
	} // Class:TblHeadselectionpreferencetype
} // Namespace:
