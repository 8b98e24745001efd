/*
 * Holds one employment entry of a TblRcrCandidateResume: employer, designation, details and an
 * optional from-to period. Setters OR a difference test into one change flag shared by every
 * property. The nullable dates are compared first by presence and then by value. MarkAsDeleted
 * sets the delete and change flags together.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblRcrWorkExperience
	{
		public TblRcrWorkExperience()
		{
			this.m_workexperience_pid = 0;
			// Non-null resume placeholder; replacing it with another instance is judged by
			// TblRcrCandidateResume's != operator, which is reference inequality unless
			// overloaded.
			this.m_candidateresume_fid = new TblRcrCandidateResume();
			this.m_employername = string.Empty;
			this.m_periodfrom = (DateTime?)null;
			this.m_periodto = (DateTime?)null;
			this.m_details = string.Empty;
			this.m_designation = string.Empty;
		}

		public virtual int WorkExperiencePid
		{
			get { return this.m_workexperience_pid; }
			set
			{
				this.m_isChanged |= (this.m_workexperience_pid != value); 
				this.m_workexperience_pid = value;
			}
		}

		public virtual TblRcrCandidateResume CandidateResumeFid
		{
			get { return this.m_candidateresume_fid; }
			set
			{
				this.m_isChanged |= (this.m_candidateresume_fid != value); 
				this.m_candidateresume_fid = value;
			}
		}

		public virtual string Employername
		{
			get { return this.m_employername; }
			set
			{
				this.m_isChanged |= (this.m_employername != value); 
				this.m_employername = value;
			}
		}

		public virtual DateTime? Periodfrom
		{
			get { return this.m_periodfrom; }
			set
			{
				// Example: with null stored, assigning a date gives a HasValue mismatch, so
				// changed; with a date stored, assigning the same date is false on both tests, so
				// unchanged.
				this.m_isChanged |= (this.m_periodfrom.HasValue != value.HasValue || (this.m_periodfrom.HasValue && this.m_periodfrom.Value != value.Value)); 
				this.m_periodfrom = value;
			}
		}

		public virtual DateTime? Periodto
		{
			get { return this.m_periodto; }
			set
			{
				// No ordering against Periodfrom is enforced, and a null Periodto is accepted.
				this.m_isChanged |= (this.m_periodto.HasValue != value.HasValue || (this.m_periodto.HasValue && this.m_periodto.Value != value.Value)); 
				this.m_periodto = value;
			}
		}

		public virtual string Details
		{
			get { return this.m_details; }
			set
			{
				// Value comparison, in which null and empty count as different.
				this.m_isChanged |= (this.m_details != value); 
				this.m_details = value;
			}
		}

		public virtual string Designation
		{
			get { return this.m_designation; }
			set
			{
				this.m_isChanged |= (this.m_designation != value); 
				this.m_designation = value;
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
		private int m_workexperience_pid;
		private TblRcrCandidateResume m_candidateresume_fid;
		private string m_employername;
		private DateTime? m_periodfrom;
		private DateTime? m_periodto;
		private string m_details;
		private string m_designation;
	}
}
