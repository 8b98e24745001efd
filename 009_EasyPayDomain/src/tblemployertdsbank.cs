/*
 * Holds one employer TDS bank record in memory: a company key, a record key and six text fields,
 * plus change and deletion flags for whatever code saves it. The constructor writes the fields
 * directly, so a new object starts with IsChanged false. After that, each property setter raises
 * the change flag only when the new value differs from the stored one, and MarkAsDeleted raises
 * both flags. Nothing here clears either flag, so once raised they stay raised for the life of the
 * object.
 */
#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the EMPLOYERTDSBANK entity in the database 
	/// </summary>
	[Serializable]
	public class TblEmployertdsbank
	{
		#region Constructors
		/// <summary>
		/// Text fields start as "" rather than null, so their getters return an empty string until
		/// assigned.
		/// </summary>
		public TblEmployertdsbank()
		{
			m_company_fid = 0;
			m_employertdsbank_pid = 0;
			m_employertdsbank_code = string.Empty;
			m_employertdsbank_name = string.Empty;
			m_employertdsbankaccountno = string.Empty;
			m_employertdsbankbsr_code = string.Empty;
			m_employertdsbank_address = string.Empty;
			m_employertdsbankconcerned_person = string.Empty;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual int CompanyFid
		{
			get{ return m_company_fid; }
			set
			{
				// Comparing before assigning means writing back the same value, such as 0 over a
				// default 0, leaves IsChanged false.
				if(m_company_fid != value)
				{
					m_isChanged = true;	
					m_company_fid = value;
				}
			}
		}

		public virtual int EmployertdsbankPid
		{
			get{ return m_employertdsbank_pid; }
			set
			{
				if(m_employertdsbank_pid != value)
				{
					m_isChanged = true;	
					m_employertdsbank_pid = value;
				}
			}
		}

		public virtual string EmployertdsbankCode
		{
			get{ return m_employertdsbank_code; }
			set
			{
				// String != compares contents, so an equal string built elsewhere is no change;
				// null over "" does count, and the getter then returns null.
				if(m_employertdsbank_code != value)
				{
					m_isChanged = true;	
					m_employertdsbank_code = value;
				}
			}
		}

		public virtual string EmployertdsbankName
		{
			get{ return m_employertdsbank_name; }
			set
			{
				if(m_employertdsbank_name != value)
				{
					m_isChanged = true;	
					m_employertdsbank_name = value;
				}
			}
		}

		public virtual string EmployertdsbankAccountNo
		{
			get{ return m_employertdsbankaccountno; }
			set
			{
				if(m_employertdsbankaccountno != value)
				{
					m_isChanged = true;	
					m_employertdsbankaccountno = value;
				}
			}
		}

		public virtual string EmployertdsbankbsrCode
		{
			get{ return m_employertdsbankbsr_code; }
			set
			{
				if(m_employertdsbankbsr_code != value)
				{
					m_isChanged = true;	
					m_employertdsbankbsr_code = value;
				}
			}
		}

		public virtual string EmployertdsbankAddress
		{
			get{ return m_employertdsbank_address; }
			set
			{
				if(m_employertdsbank_address != value)
				{
					m_isChanged = true;	
					m_employertdsbank_address = value;
				}
			}
		}

		public virtual string EmployertdsbankconcernedPerson
		{
			get{ return m_employertdsbankconcerned_person; }
			set
			{
				if(m_employertdsbankconcerned_person != value)
				{
					m_isChanged = true;	
					m_employertdsbankconcerned_person = value;
				}
			}
		}

		/// <summary>
		/// Read-only, with no reset: only the setters and MarkAsDeleted change it, and only ever to
		/// true.
		/// </summary>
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
			// Deletion also counts as a change, so code that checks only IsChanged still sees a
			// deleted record.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		/// <summary>
		/// Both flags default to false and, as fields of a [Serializable] type, are serialized with
		/// the data, so a copied object keeps its pending state.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private int m_company_fid;
		private int m_employertdsbank_pid;
		private string m_employertdsbank_code;
		private string m_employertdsbank_name;
		private string m_employertdsbankaccountno;
		private string m_employertdsbankbsr_code;
		private string m_employertdsbank_address;
		private string m_employertdsbankconcerned_person;
		#endregion Private Data Member
	} // Class:TblEmployertdsbank
} // Namespace:
