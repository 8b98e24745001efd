/*
 * Holds a ptax registration record with name, number, address text, a form string and a linked
 * TblSlab. Every setter compares the new value with the stored one and ORs the result into one
 * change flag shared by all properties, so IsChanged tells whether any field was edited since
 * construction. MarkAsDeleted sets the delete flag and the change flag together, and nothing here
 * resets either flag.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblPtaxregistration
	{
		public TblPtaxregistration()
		{
			// The constructor assigns fields rather than properties, so these defaults do not
			// raise the change flag; every string starts empty, not null.
			this.m_company_fid = 0;
			this.m_ptaxregistration_pid = 0;
			this.m_ptaxregistrationname = string.Empty;
			this.m_ptaxregistrationno = string.Empty;
			this.m_ptaxregistrationaddress1 = string.Empty;
			this.m_ptaxregistrationaddress2 = string.Empty;
			this.m_ptaxregistrationaddress3 = string.Empty;
			this.m_ptaxregistrationaddress4 = string.Empty;
			this.m_ptaxregistrationcity = string.Empty;
			this.m_ptaxregistrationpincode = string.Empty;
			this.m_ptaxregistrationstate = string.Empty;
			this.m_ptaxregistrationcountry = string.Empty;
			// A new TblSlab rather than null, so PtaxSlabFid can be dereferenced on a fresh
			// instance; edits inside that object are tracked by its own flag, not this one.
			this.m_ptax_slab_fid = new TblSlab();
			this.m_ptaxform = string.Empty;
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				// The |= keeps the flag true once set: changing CompanyFid from 0 to 5 and back to
				// 0 still leaves IsChanged true.
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
			}
		}

		public virtual int PtaxregistrationPid
		{
			get { return this.m_ptaxregistration_pid; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistration_pid != value); 
				this.m_ptaxregistration_pid = value;
			}
		}

		public virtual string Ptaxregistrationname
		{
			get { return this.m_ptaxregistrationname; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationname != value); 
				this.m_ptaxregistrationname = value;
			}
		}

		public virtual string Ptaxregistrationno
		{
			get { return this.m_ptaxregistrationno; }
			set
			{
				// Value comparison on strings: setting the same text again leaves the flag as it
				// was, but setting null where empty is stored counts as a change.
				this.m_isChanged |= (this.m_ptaxregistrationno != value); 
				this.m_ptaxregistrationno = value;
			}
		}

		public virtual string Ptaxregistrationaddress1
		{
			get { return this.m_ptaxregistrationaddress1; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationaddress1 != value); 
				this.m_ptaxregistrationaddress1 = value;
			}
		}

		public virtual string Ptaxregistrationaddress2
		{
			get { return this.m_ptaxregistrationaddress2; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationaddress2 != value); 
				this.m_ptaxregistrationaddress2 = value;
			}
		}

		public virtual string Ptaxregistrationaddress3
		{
			get { return this.m_ptaxregistrationaddress3; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationaddress3 != value); 
				this.m_ptaxregistrationaddress3 = value;
			}
		}

		public virtual string Ptaxregistrationaddress4
		{
			get { return this.m_ptaxregistrationaddress4; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationaddress4 != value); 
				this.m_ptaxregistrationaddress4 = value;
			}
		}

		public virtual string Ptaxregistrationcity
		{
			get { return this.m_ptaxregistrationcity; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationcity != value); 
				this.m_ptaxregistrationcity = value;
			}
		}

		public virtual string Ptaxregistrationpincode
		{
			get { return this.m_ptaxregistrationpincode; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationpincode != value); 
				this.m_ptaxregistrationpincode = value;
			}
		}

		public virtual string Ptaxregistrationstate
		{
			get { return this.m_ptaxregistrationstate; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationstate != value); 
				this.m_ptaxregistrationstate = value;
			}
		}

		public virtual string Ptaxregistrationcountry
		{
			get { return this.m_ptaxregistrationcountry; }
			set
			{
				this.m_isChanged |= (this.m_ptaxregistrationcountry != value); 
				this.m_ptaxregistrationcountry = value;
			}
		}

		public virtual TblSlab PtaxSlabFid
		{
			get { return this.m_ptax_slab_fid; }
			set
			{
				// TblSlab comparison goes through that type's != operator, which is reference
				// inequality unless overloaded, so a different instance with equal content counts
				// as a change.
				this.m_isChanged |= (this.m_ptax_slab_fid != value); 
				this.m_ptax_slab_fid = value;
			}
		}

		public virtual string Ptaxform
		{
			get { return this.m_ptaxform; }
			set
			{
				this.m_isChanged |= (this.m_ptaxform != value); 
				this.m_ptaxform = value;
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

		/// <summary>
		/// Only marks the object and removes nothing itself; no method clears IsDeleted once it is
		/// set.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			this.m_isDeleted = true;
			this.m_isChanged = true;
		}

		/// <summary>
		/// Both flags are instance fields covered by [Serializable], so formatter-based
		/// serialization carries them along with the data.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_ptaxregistration_pid;
		private string m_ptaxregistrationname;
		private string m_ptaxregistrationno;
		private string m_ptaxregistrationaddress1;
		private string m_ptaxregistrationaddress2;
		private string m_ptaxregistrationaddress3;
		private string m_ptaxregistrationaddress4;
		private string m_ptaxregistrationcity;
		private string m_ptaxregistrationpincode;
		private string m_ptaxregistrationstate;
		private string m_ptaxregistrationcountry;
		private TblSlab m_ptax_slab_fid;
		private string m_ptaxform;
	}
}
