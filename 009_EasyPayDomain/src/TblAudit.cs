/*
 * Carries one audit entry: which entity (id, code, description, type, link) had which action,
 * when, by which user and for which company, plus the last action and its date. Setters flip the
 * shared m_isChanged flag only on a real difference, so assigning a string equal in value to the
 * stored one does not count as a change. The constructor writes fields directly, leaving IsChanged
 * false; MarkAsDeleted raises both IsDeleted and IsChanged, and no member resets either.
 */
using System;

 namespace EasyPayDomain
 {
 
                
[Serializable]
public class TblAudit
{

	public TblAudit()
	{
	   // Every text field starts as an empty string rather than null, so callers can call string
	   // methods on them until someone assigns null.
	   m_company_fid = 0;
	   m_audit_pid = 0;
	   m_entityid = String.Empty;
	   m_entitycode = String.Empty;
	   m_entitydescription = String.Empty;
	   m_entityaction = String.Empty;
	   // Both dates start null, so an unsaved entry has no Actiondate or Lastactiondate until one
	   // is set.
	   m_actiondate = null;
	   m_entitytype = String.Empty;
	   m_entitylink = String.Empty;
	   m_lastaction = String.Empty;
	   m_lastactiondate = null;
		m_user_fid=0;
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

	/// <summary>
	/// This is primary key of table.
	/// </summary>
	public virtual int AuditPid
	{
		get{ return m_audit_pid; }
		set
		{
			m_isChanged |= (m_audit_pid != value);
			m_audit_pid = value;
		}
	}
	
	public virtual String Entityid
	{
		get{ return m_entityid; }
		set
		{
			// Entityid is a string, unlike the integer keys, so its comparison is by value and
			// case-sensitive: changing "A1" to "a1" marks the entry changed.
			m_isChanged |= (m_entityid != value);
			m_entityid = value;
		}
	}				
	
	public virtual String EntityCode
	{
		get{ return m_entitycode; }
		set
		{
			m_isChanged |= (m_entitycode != value);
			m_entitycode = value;
		}
	}				
	
	public virtual String EntityDescription
	{
		get{ return m_entitydescription; }
		set
		{
			m_isChanged |= (m_entitydescription != value);
			m_entitydescription = value;
		}
	}				
	
	public virtual String Entityaction
	{
		get{ return m_entityaction; }
		set
		{
			m_isChanged |= (m_entityaction != value);
			m_entityaction = value;
		}
	}				
	
	public virtual System.DateTime? Actiondate
	{
		get{ return m_actiondate; }
		set
		{
			// The lifted != on DateTime? treats null to null as no change, while null to a date or
			// a date to null is a change; setting a date over the initial null makes IsChanged
			// true.
			m_isChanged |= (m_actiondate != value);
			m_actiondate = value;
		}
	}
	
	public virtual String Entitytype
	{
		get{ return m_entitytype; }
		set
		{
			m_isChanged |= (m_entitytype != value);
			m_entitytype = value;
		}
	}				
	
	public virtual String Entitylink
	{
		get{ return m_entitylink; }
		set
		{
			m_isChanged |= (m_entitylink != value);
			m_entitylink = value;
		}
	}				
	
	public virtual String Lastaction
	{
		get{ return m_lastaction; }
		set
		{
			m_isChanged |= (m_lastaction != value);
			m_lastaction = value;
		}
	}				
	
	public virtual System.DateTime? Lastactiondate
	{
		get{ return m_lastactiondate; }
		set
		{
			m_isChanged |= (m_lastactiondate != value);
			m_lastactiondate = value;
		}
	}
	
	public virtual int UserFid
	{
		get{ return m_user_fid; }
		set
		{
			m_isChanged |= (m_user_fid != value);
			m_user_fid = value;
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
	
	private int			m_company_fid;
	
	private int m_audit_pid;
	
	private string		m_entityid;
	
	private string		m_entitycode;
	
	private string		m_entitydescription;
	
	private string		m_entityaction;
	
	private System.DateTime? m_actiondate;
	
	private string		m_entitytype;
	
	private string		m_entitylink;
	
	private string		m_lastaction;
	
	private System.DateTime? m_lastactiondate;
	
	private int		m_user_fid;
}
}
