/*
 * Holds an address and coordinates for a cost center, with a non-null TblCostcenter placeholder
 * built in the constructor. Each setter ORs an inequality test into the change flag, and
 * MarkAsDeleted sets both the delete and change flags; no setter clears them.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblCostCenterLatLong
	{
		public TblCostCenterLatLong()
		{
			this.m_company_fid = 0;
			this.m_costcenter_latlong_pid = 0;
			this.m_costcenter_fid = new TblCostcenter();
			this.m_Address = string.Empty;
			this.m_Latitude = string.Empty;
			this.m_Longitude = string.Empty;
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

		public virtual int CostcenterLatLongPid
		{
			get { return this.m_costcenter_latlong_pid; }
			set
			{
				this.m_isChanged |= (this.m_costcenter_latlong_pid != value); 
				this.m_costcenter_latlong_pid = value;
			}
		}

		public virtual TblCostcenter CostCenterFid
		{
			get { return this.m_costcenter_fid; }
			set
			{
				// Relies on TblCostcenter's != operator, which is reference inequality unless that
				// type overloads it.
				this.m_isChanged |= (this.m_costcenter_fid != value); 
				this.m_costcenter_fid = value;
			}
		}
		
		public virtual string Latitude
		{
			get { return this.m_Latitude; }
			set
			{
				// Coordinates are text, so the comparison is textual: replacing "12.5" with
				// "12.50" counts as a change although the number is the same.
				this.m_isChanged |= (this.m_Latitude != value); 
				this.m_Latitude = value;
			}
		}
		
		public virtual string Longitude
		{
			get { return this.m_Longitude; }
			set
			{
				this.m_isChanged |= (this.m_Longitude != value); 
				this.m_Longitude = value;
			}
		}

		public virtual string Address
		{
			get { return this.m_Address; }
			set
			{
				this.m_isChanged |= (this.m_Address != value); 
				this.m_Address = value;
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

		/// <summary>
		/// Set only by the setters and MarkAsDeleted; the constructor writes the fields directly,
		/// so a new instance reports IsChanged false.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_costcenter_latlong_pid;
		private TblCostcenter m_costcenter_fid;
		private string m_Latitude;
		private string m_Longitude;
		private string m_Address;
	}
}
