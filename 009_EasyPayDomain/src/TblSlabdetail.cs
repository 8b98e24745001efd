/*
 * Holds one amount band of a TblSlab, running from Fromamount up to Uptoamount, with a company id
 * and an integer key. Setters OR a difference test into a sticky change flag, and MarkAsDeleted
 * sets both flags.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblSlabdetail
	{
		public TblSlabdetail()
		{
			this.m_company_fid = 0;
			this.m_slabdetail_pid = 0;
			// The parent slab starts as a new TblSlab placeholder, and it is compared with
			// TblSlab's != operator.
			this.m_slab_fid = new TblSlab();
			this.m_fromamount = 0;
			this.m_uptoamount = 0;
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

		public virtual int SlabdetailPid
		{
			get { return this.m_slabdetail_pid; }
			set
			{
				this.m_isChanged |= (this.m_slabdetail_pid != value); 
				this.m_slabdetail_pid = value;
			}
		}

		public virtual TblSlab SlabFid
		{
			get { return this.m_slab_fid; }
			set
			{
				this.m_isChanged |= (this.m_slab_fid != value); 
				this.m_slab_fid = value;
			}
		}

		public virtual double Fromamount
		{
			get { return this.m_fromamount; }
			set
			{
				// Double comparison: 0.0 and -0.0 are equal, so assigning -0.0 to a new instance
				// leaves IsChanged false; nothing keeps Fromamount at or below Uptoamount.
				this.m_isChanged |= (this.m_fromamount != value); 
				this.m_fromamount = value;
			}
		}

		public virtual double Uptoamount
		{
			get { return this.m_uptoamount; }
			set
			{
				this.m_isChanged |= (this.m_uptoamount != value); 
				this.m_uptoamount = value;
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
		private int m_company_fid;
		private int m_slabdetail_pid;
		private TblSlab m_slab_fid;
		private double m_fromamount;
		private double m_uptoamount;
	}
}
