/*
 * Holds one expense definition, with a code, a name, a salary head id and a flag for attaching
 * customer info, as a serializable object that tracks edits. Setters OR a value-differs test into
 * m_isChanged, and MarkAsDeleted sets the deleted and changed flags together.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblExpense
    {
		#region Member Variables
		private bool m_isChanged;
		private bool m_isDeleted;
        private int m_company_fid;
		private int m_expense_pid;
		private string m_expensecode;
		private string m_expensename;
		/// <summary>
		/// The salary head is a plain int id rather than a linked object, so nothing here checks
		/// that it refers to an existing head.
		/// </summary>
		private int m_salaryhead_fid;
        private bool m_attachcustomerinfo;
		#endregion

		#region Constructors

		public TblExpense()
		{
			m_company_fid = 0;
			m_expense_pid = 0;
			m_expensecode = string.Empty;
			m_expensename = string.Empty;
			m_salaryhead_fid = 0;
            m_attachcustomerinfo = false;
		}
		#endregion

		#region Public Properties
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
		public virtual int ExpensePid
		{
			get { return m_expense_pid; }
			set 
			{ 
				m_isChanged |= (m_expense_pid != value);
				m_expense_pid = value; 
			}
		}
		public virtual string Expensecode 
		{
			get { return m_expensecode; }
			set 
			{ 
				m_isChanged |= (m_expensecode != value);
				m_expensecode = value; 
			}
		}
		public virtual string Expensename 
		{
			get { return m_expensename; }
			set 
			{ 
				m_isChanged |= (m_expensename != value);
				m_expensename = value; 
			}
		}
		public virtual int SalaryheadFid
		{
			get { return m_salaryhead_fid; }
			set 
			{ 
				m_isChanged |= (m_salaryhead_fid != value);
				m_salaryhead_fid = value; 
			}
		}
        public virtual bool AttachCustomerInfo
		{
            get { return m_attachcustomerinfo; }
			set 
			{ 
                // Setting the flag to its current value leaves IsChanged untouched, while flipping
                // it sets IsChanged for good.
                m_isChanged |= (m_attachcustomerinfo != value);
                m_attachcustomerinfo = value; 
			}
		}
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}
		public virtual bool IsDeleted
		{
			get{ return m_isDeleted; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// No property values are reset; only the two flags change.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}		
		#endregion
	}
}
