/*
 * Holds one company's cost category, with its code, name and type, as a serializable object that
 * tracks changes. Each property setter compares the stored value with the new one and ORs the
 * result into a single changed flag. That flag turns true on the first real change and then stays
 * true, while writing the same value leaves it alone. MarkAsDeleted sets both the deleted and the
 * changed flags, and no member here clears either one.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblCostcategory
	{
		#region Class Constructor

		public TblCostcategory()
		{
			m_company_fid = 0;
			m_costcategory_pid = 0;
			m_costcategorycode = string.Empty;
			m_costcategoryname = string.Empty;
			m_type = string.Empty;
		}

		#endregion

		#region Class Properties

		public virtual int CompanyFid
		{
			get
			{
				return m_company_fid;
			}
			set
			{
				// Strings compare by value, so assigning an equal string held in another instance,
				// for example "A" read again, does not mark the object changed.
				m_isChanged |= (m_company_fid != value);
				m_company_fid = value;
			}
		}

		public virtual int CostcategoryPid
		{
			get
			{
				return m_costcategory_pid;
			}
			set
			{
				m_isChanged |= (m_costcategory_pid != value);
				m_costcategory_pid = value;
			}
		}

		public virtual string Costcategorycode
		{
			get
			{
				return m_costcategorycode;
			}
			set
			{
				m_isChanged |= (m_costcategorycode != value);
				m_costcategorycode = value;
			}
		}

		public virtual string Costcategoryname
		{
			get
			{
				return m_costcategoryname;
			}
			set
			{
				m_isChanged |= (m_costcategoryname != value);
				m_costcategoryname = value;
			}
		}

		public virtual string Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_isChanged |= (m_type != value);
				m_type = value;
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

		#endregion

		#region Class Public Methods

		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}

		#endregion

		#region Class Members

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_costcategory_pid;
		private string m_costcategorycode;
		private string m_costcategoryname;
		private string m_type;

		#endregion
	}
}
