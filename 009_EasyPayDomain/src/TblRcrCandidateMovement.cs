/*
 * Holds one candidate movement record that links a TblRcrShortList with sender and receiver user
 * ids, a level, text fields and two optional dates. Setters OR an inequality test into one shared
 * change flag. The two nullable date setters check presence first and then value, so only a real
 * difference sets the flag. MarkAsDeleted sets the delete and change flags together.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrCandidateMovement
	{
		public TblRcrCandidateMovement()
		{
			this.m_candidatemovement_pid = 0;
			// Non-null placeholder, so ShortlistFid is usable on a new instance; it is compared
			// with TblRcrShortList's != operator, which is reference inequality unless overloaded.
			this.m_shortlist_fid = new TblRcrShortList();
			this.m_sender_user_fid = 0;
			this.m_receiver_user_fid = 0;
			this.m_level = 0;
			this.m_wfstatusdetail_fid = 0;
			this.m_action = string.Empty;
			// Both dates start as null, meaning no date, and the constructor bypasses the setters,
			// so IsChanged stays false.
			this.m_interviewdate = (DateTime?)null;
			this.m_movementtype = string.Empty;
			this.m_remarks = string.Empty;
			this.m_candidatemovement_guid = string.Empty;
			this.m_receiver_guid = string.Empty;
			this.m_company_fid = 0;
			this.m_movementdate = (DateTime?)null;
		}

		public virtual int CandidateMovementPid
		{
			get { return this.m_candidatemovement_pid; }
			set
			{
				this.m_isChanged |= (this.m_candidatemovement_pid != value); 
				this.m_candidatemovement_pid = value;
			}
		}

		public virtual TblRcrShortList ShortlistFid
		{
			get { return this.m_shortlist_fid; }
			set
			{
				this.m_isChanged |= (this.m_shortlist_fid != value); 
				this.m_shortlist_fid = value;
			}
		}

		public virtual int SenderUserFid
		{
			get { return this.m_sender_user_fid; }
			set
			{
				this.m_isChanged |= (this.m_sender_user_fid != value); 
				this.m_sender_user_fid = value;
			}
		}

		public virtual int ReceiverUserFid
		{
			get { return this.m_receiver_user_fid; }
			set
			{
				this.m_isChanged |= (this.m_receiver_user_fid != value); 
				this.m_receiver_user_fid = value;
			}
		}

		public virtual int Level
		{
			get { return this.m_level; }
			set
			{
				this.m_isChanged |= (this.m_level != value); 
				this.m_level = value;
			}
		}

		public virtual int WfStatusDetailFid
		{
			get { return this.m_wfstatusdetail_fid; }
			set
			{
				this.m_isChanged |= (this.m_wfstatusdetail_fid != value); 
				this.m_wfstatusdetail_fid = value;
			}
		}

		public virtual string Action
		{
			get { return this.m_action; }
			set
			{
				this.m_isChanged |= (this.m_action != value); 
				this.m_action = value;
			}
		}

		public virtual DateTime? Interviewdate
		{
			get { return this.m_interviewdate; }
			set
			{
				// Changed when exactly one side has a value, or when both have values that differ.
				// Null to null is no change; null to a date, or a date to null, is a change.
				// DateTime equality compares ticks and ignores Kind, so equal ticks marked Local
				// versus Utc count as unchanged.
				this.m_isChanged |= (this.m_interviewdate.HasValue != value.HasValue || (this.m_interviewdate.HasValue && this.m_interviewdate.Value != value.Value)); 
				this.m_interviewdate = value;
			}
		}

		public virtual string Movementtype
		{
			get { return this.m_movementtype; }
			set
			{
				this.m_isChanged |= (this.m_movementtype != value); 
				this.m_movementtype = value;
			}
		}

		public virtual string Remarks
		{
			get { return this.m_remarks; }
			set
			{
				this.m_isChanged |= (this.m_remarks != value); 
				this.m_remarks = value;
			}
		}

		public virtual string CandidatemovementGuid
		{
			get { return this.m_candidatemovement_guid; }
			set
			{
				// The identifier is kept as text and compared ordinally, so a difference only in
				// letter case counts as a change.
				this.m_isChanged |= (this.m_candidatemovement_guid != value); 
				this.m_candidatemovement_guid = value;
			}
		}

		public virtual string ReceiverGuid
		{
			get { return this.m_receiver_guid; }
			set
			{
				this.m_isChanged |= (this.m_receiver_guid != value); 
				this.m_receiver_guid = value;
			}
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
			}
		}

		public virtual DateTime? Movementdate
		{
			get { return this.m_movementdate; }
			set
			{
				// Same presence-then-value test as Interviewdate.
				this.m_isChanged |= (this.m_movementdate.HasValue != value.HasValue || (this.m_movementdate.HasValue && this.m_movementdate.Value != value.Value)); 
				this.m_movementdate = value;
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
			// Also sets the change flag, so an object with no edited fields still reports
			// IsChanged once it is marked deleted.
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_candidatemovement_pid;
		private TblRcrShortList m_shortlist_fid;
		private int m_sender_user_fid;
		private int m_receiver_user_fid;
		private int m_level;
		private int m_wfstatusdetail_fid;
		private string m_action;
		private DateTime? m_interviewdate;
		private string m_movementtype;
		private string m_remarks;
		private string m_candidatemovement_guid;
		private string m_receiver_guid;
		private int m_company_fid;
		private DateTime? m_movementdate;
	}
}
