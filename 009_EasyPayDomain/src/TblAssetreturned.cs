/*
 * Holds one returned-asset record: its key, company, the issue it settles, return date, quantity
 * returned, damages worth and remarks, plus a change flag and a deletion flag for whatever stores
 * it. Every setter ORs into m_isChanged only when the new value differs, so the flag is false
 * after construction and stays true once set; nothing in the class clears it. MarkAsDeleted sets
 * both flags, so IsChanged alone does not tell an edit from a deletion.
 */
using System;

 namespace EasyPayDomain
 {
 
                
[Serializable]
public class TblAssetreturned
{

	public TblAssetreturned()
	{
	   m_assetreturned_pid = 0;
	   m_company_fid = 0;
	   // A fresh TblAssetissue is created so AssetissueFid is not null on a new object until a
	   // caller assigns null.
	   m_assetissue_fid = new TblAssetissue();
	   m_dateofreturning = null;
	   m_assetquantityreturned = 0;
	   m_assetreturnedremarks = String.Empty;
		m_totaldamagesworth=0;
	}
	
	/// <summary>
	/// This is primary key of table.
	/// </summary>
	public virtual int AssetreturnedPid
	{
		get{ return m_assetreturned_pid; }
		set
		{
			m_isChanged |= (m_assetreturned_pid != value);
			m_assetreturned_pid = value;
		}
	}
	
	public virtual int CompanyFid
	{
		get{ return m_company_fid; }
		set
		{
			m_isChanged |= (m_company_fid != value);
			m_company_fid = value;
		}
	}	

	public virtual TblAssetissue AssetissueFid
	{
		get
		{
			return m_assetissue_fid;
		}
		set
		{
			m_isChanged |= (m_assetissue_fid != value);
			m_assetissue_fid = value;
		}
	}
	
	public virtual System.DateTime? Dateofreturning
	{
		get{ return m_dateofreturning; }
		set
		{
			m_isChanged |= (m_dateofreturning != value);
			m_dateofreturning = value;
		}
	}
			
	public virtual double Assetquantityreturned
	{
		get{ return m_assetquantityreturned; }
		set
		{
			// With double, NaN != NaN is true, so assigning NaN marks the record changed even when
			// it already holds NaN.
			m_isChanged |= (m_assetquantityreturned != value);
			m_assetquantityreturned = value;
		}
	}
	
	public virtual double TotalDamagesWorth
	{
		get { return m_totaldamagesworth; }
		set
		{
			m_isChanged |= (m_totaldamagesworth != value);
			m_totaldamagesworth = value;
		}
	}
	
	public virtual String Assetreturnedremarks
	{
		get{ return m_assetreturnedremarks; }
		set
		{
			m_isChanged |= (m_assetreturnedremarks != value);
			m_assetreturnedremarks = value;
		}
	}				
	
	/// <summary>
	/// Gets true if propery has been changed otherwise false.
	/// </summary>
	public virtual bool IsChanged
	{
	   get { return m_isChanged; }
	}
				
	/// <summary>
	/// Gets true if propery has been deleted otherwise false.
	/// </summary>
	public virtual bool IsDeleted
	{
	   get { return m_isDeleted; }
	}

	public virtual void MarkAsDeleted()
	{
			m_isDeleted = true;
			m_isChanged = true;
	}			

			  private bool m_isChanged;
	private bool m_isDeleted;
	
	private int m_assetreturned_pid;
	private int	m_company_fid;
	
	private TblAssetissue m_assetissue_fid;
	
	private System.DateTime? m_dateofreturning;
	
	private double m_assetquantityreturned;
	
	private string		m_assetreturnedremarks;
	
	private double m_totaldamagesworth;
}
}
