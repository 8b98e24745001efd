/*
 * Holds one asset record whose setters track edits. Each setter ORs "new value differs from
 * stored" into one shared change flag, and MarkAsDeleted sets both the delete and change flags.
 * The constructor writes the fields directly, so a new instance starts unchanged and holds a
 * non-null TblAssetgroup placeholder.
 */
using System;
namespace EasyPayDomain
{
	[Serializable]
	public class TblAsset
	{
		public TblAsset()
		{
			this.m_company_fid = 0;
			this.m_asset_pid = 0;
			this.m_assetgroup_fid = new TblAssetgroup();
			this.m_assetcode = string.Empty;
			this.m_assetname = string.Empty;
			this.m_assetdetails = string.Empty;
			this.m_approxassetvalue = 0;
		}

		public virtual int CompanyFid
		{
			get { return this.m_company_fid; }
			set
			{
				// The compound OR makes the flag sticky: once true, assigning the original value
				// back does not clear it, and assigning an equal value never sets it.
				this.m_isChanged |= (this.m_company_fid != value); 
				this.m_company_fid = value;
			}
		}

		public virtual int AssetPid
		{
			get { return this.m_asset_pid; }
			set
			{
				this.m_isChanged |= (this.m_asset_pid != value); 
				this.m_asset_pid = value;
			}
		}

		public virtual TblAssetgroup AssetgroupFid
		{
			get { return this.m_assetgroup_fid; }
			set
			{
				// Uses TblAssetgroup's != operator, which is reference inequality unless that type
				// overloads it, so assigning a different instance with identical content still
				// marks a change.
				this.m_isChanged |= (this.m_assetgroup_fid != value); 
				this.m_assetgroup_fid = value;
			}
		}

		public virtual string Assetcode
		{
			get { return this.m_assetcode; }
			set
			{
				this.m_isChanged |= (this.m_assetcode != value); 
				this.m_assetcode = value;
			}
		}

		public virtual string Assetname
		{
			get { return this.m_assetname; }
			set
			{
				this.m_isChanged |= (this.m_assetname != value); 
				this.m_assetname = value;
			}
		}

		public virtual string Assetdetails
		{
			get { return this.m_assetdetails; }
			set
			{
				this.m_isChanged |= (this.m_assetdetails != value); 
				this.m_assetdetails = value;
			}
		}

		public virtual double Approxassetvalue
		{
			get { return this.m_approxassetvalue; }
			set
			{
				// Plain double inequality: NaN never equals itself, so assigning NaN over NaN
				// marks a change, while 0.0 and -0.0 compare equal.
				this.m_isChanged |= (this.m_approxassetvalue != value); 
				this.m_approxassetvalue = value;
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
		private int m_asset_pid;
		private TblAssetgroup m_assetgroup_fid;
		private string m_assetcode;
		private string m_assetname;
		private string m_assetdetails;
		private double m_approxassetvalue;
	}
}
