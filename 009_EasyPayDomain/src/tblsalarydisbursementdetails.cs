#region Using

using System;

#endregion Using

namespace EasyPayDomain
{
	/// <summary>
	/// This is the representation of the SALARYDISBURSEMENTDETAILS entity in the database 
	/// </summary>
	[Serializable]
	public class TblSalarydisbursementdetails
	{
		#region Constructors
		/// <summary>
		/// A new line starts with blank disbursement and pay-detail records and a disbursed amount
		/// of zero, not with nulls. The changed flag stays false until a setter assigns a different
		/// value.
		/// </summary>
		public TblSalarydisbursementdetails()
		{
			m_company_fid = 0;
			m_salarydisbursementdetails_pid = 0;
			m_salarydisbursement_fid = new TblSalarydisbursement();
			m_paydetails_fid = new TblPaydetails();
			m_disbursedamount = 0;
		} // Constructor
		
		#endregion Constructors
		
		#region Public Properties
		public virtual int CompanyFid
		{
			get{ return m_company_fid; }
			set
			{
				if(m_company_fid != value)
				{
					m_isChanged = true;	
					m_company_fid = value;
				}
			}
		}

		public virtual int SalarydisbursementdetailsPid
		{
			get{ return m_salarydisbursementdetails_pid; }
			set
			{
				if(m_salarydisbursementdetails_pid != value)
				{
					m_isChanged = true;	
					m_salarydisbursementdetails_pid = value;
				}
			}
		}

		public virtual TblSalarydisbursement SalarydisbursementFid
		{
			get{ return m_salarydisbursement_fid; }
			set
			{
				// The disbursement and pay-detail references compare by instance, not by content.
				// Assigning an equal copy of the same record still marks the line as changed.
				if(m_salarydisbursement_fid != value)
				{
					m_isChanged = true;	
					m_salarydisbursement_fid = value;
				}
			}
		}

		public virtual TblPaydetails PaydetailsFid
		{
			get{ return m_paydetails_fid; }
			set
			{
				if(m_paydetails_fid != value)
				{
					m_isChanged = true;	
					m_paydetails_fid = value;
				}
			}
		}

		public virtual double DisbursedAmount
		{
			get{ return m_disbursedamount; }
			set
			{
				// The amount compares as an exact double, so even a tiny rounding difference marks
				// the line as changed.
				if(m_disbursedamount != value)
				{
					m_isChanged = true;	
					m_disbursedamount = value;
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
			// Deleting marks the line as changed too, so anything that collects changed lines also
			// picks up the deleted ones.
			m_isChanged = true;
		}
		#endregion Public Methods
		#region Private Data Member
		private bool m_isChanged;
		private bool m_isDeleted;
		
		private int m_company_fid;
		private int m_salarydisbursementdetails_pid;
		private TblSalarydisbursement m_salarydisbursement_fid;
		private TblPaydetails m_paydetails_fid;
		private double m_disbursedamount;
		#endregion Private Data Member
	} // Class:TblSalarydisbursementdetails
} // Namespace:
