/*
 * Holds one division row's fields and tracks edits to them. Each property setter compares the new
 * value with the stored one and ORs the result into a change flag, and MarkAsDeleted marks the row
 * as both deleted and changed. Neither flag has a public setter and nothing shown clears them, so
 * once set they stay true for the object's life.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblDivision
	{
		#region Member Variables
		
		/// <summary>
		/// Starts false and stays false after construction, because the constructor writes the
		/// fields directly instead of going through the setters.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_division_pid;
		private string m_divisioncode;
		private string m_divisionname;
        private int m_divisionadmin_employee_fid;

		#endregion

		#region Constructors

		public TblDivision()
		{
			m_company_fid = 0;
			m_division_pid = 0;
			m_divisioncode = String.Empty;
			m_divisionname = String.Empty;
			m_divisionadmin_employee_fid = 0;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// CompanyFid.
		/// </summary>
		public virtual int CompanyFid
		{
			get { return m_company_fid; }
			// Example: from 0, setting 5 makes IsChanged true, and setting 0 again leaves it true,
			// because |= can only turn the flag on.
			set { m_isChanged |= ( m_company_fid != value ); m_company_fid=value; }
		}

		/// <summary>
		/// DivisionPid.
		/// </summary>
		public virtual int DivisionPid
		{
			get { return m_division_pid; }
			set { m_isChanged |= ( m_division_pid != value ); m_division_pid=value; }
		}
		
		/// <summary>
		/// Divisioncode.
		/// </summary>
		public virtual string Divisioncode
		{
			get { return m_divisioncode; }
			set { m_isChanged |= ( m_divisioncode != value ); m_divisioncode=value; }
		}
		
		/// <summary>
		/// Divisionname.
		/// </summary>
		public virtual string Divisionname
		{
			get { return m_divisionname; }
			set { m_isChanged |= ( m_divisionname != value ); m_divisionname=value; }
		}


		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}

        /// <summary>
        /// DivisionAdminEmployeeFid.
        /// </summary>
        public virtual int DivisionAdminEmployeeFid
        {
            get { return m_divisionadmin_employee_fid; }
            set { m_isChanged |= (m_divisionadmin_employee_fid != value); m_divisionadmin_employee_fid = value; }
        }


        #endregion

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
