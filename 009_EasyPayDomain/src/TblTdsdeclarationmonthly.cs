/*
 * Holds one monthly entry tied to a TblTdsdeclaration: company and own ids, a Monthvalpartno
 * string, and declared and made values as doubles. Every setter folds a value-differs test into
 * one changed flag, and MarkAsDeleted sets it with the deleted flag; neither flag is ever cleared
 * here.
 */
using System;

namespace EasyPayDomain
{
	[Serializable()]
	public class TblTdsdeclarationmonthly 
	{
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid  = 0;
		private int m_tdsdeclarationmonthly_pid  = 0;
		/// <summary>
		/// A new TblTdsdeclaration is constructed for every instance, so the reference is non-null
		/// until replaced.
		/// </summary>
		private TblTdsdeclaration m_tdsdeclaration_fid  = new TblTdsdeclaration();
		private string m_monthvalpartno  = string.Empty;
		private double m_tdsdeclarationmonthlydeclaredvalue  = 0;
		private double m_tdsdeclarationmonthlymadevalue  = 0;
		
		public TblTdsdeclarationmonthly() {}
		
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			set
			{
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
			
		}
		
		public virtual int TdsdeclarationmonthlyPid
		{
			get { return m_tdsdeclarationmonthly_pid; }
			set
			{
				m_isChanged |= (m_tdsdeclarationmonthly_pid != value);
				m_tdsdeclarationmonthly_pid = value;
			}
			
		}
		
		public virtual TblTdsdeclaration TdsdeclarationFid
		{
			get { return m_tdsdeclaration_fid; }
			set
			{
				m_isChanged |= (m_tdsdeclaration_fid != value);
				m_tdsdeclaration_fid = value;
			}
			
		}
		
		public virtual string Monthvalpartno
		{
			get { return m_monthvalpartno; }
			set
			{
				// String inequality is ordinal on contents, so "04" and "4" differ, and assigning
				// either over the other raises the flag.
				m_isChanged |= (m_monthvalpartno != value);
				m_monthvalpartno = value;
			}
			
		}
		
		public virtual double Tdsdeclarationmonthlydeclaredvalue
		{
			get { return m_tdsdeclarationmonthlydeclaredvalue; }
			set
			{
				// Declared and made values are independent doubles: a declared 5000 and a made
				// 3000 are stored as they are, and no difference between them is kept.
				m_isChanged |= (m_tdsdeclarationmonthlydeclaredvalue != value);
				m_tdsdeclarationmonthlydeclaredvalue = value;
			}
			
		}
		
		public virtual double Tdsdeclarationmonthlymadevalue
		{
			get { return m_tdsdeclarationmonthlymadevalue; }
			set
			{
				m_isChanged |= (m_tdsdeclarationmonthlymadevalue != value);
				m_tdsdeclarationmonthlymadevalue = value;
			}
			
		}
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
