using System;

namespace EasyPayDomain
{
	/// <summary>
	/// TblMonthholiday object for NHibernate mapped table 'mas_monthholiday'.
	/// </summary>
	[Serializable]
	public class TblMonthholiday 
	{
		#region Members

		/// <summary>
		/// The value for the IsChanged property.
		/// true if any value was changed
		/// </summary>
		private bool m_isChanged;
		
		/// <summary>
		/// The value for the IsDeleted property.
		/// true if this <c>TblMonthholiday</c> object is deleted
		/// </summary>
		private bool m_isDeleted;

		/// <summary>
		/// The value for the CompanyFid property.
		/// </summary>
		/// <remarks>
		/// FK : Ref to Pid column in the Tblcompany Table
		/// length: 10
		/// </remarks>
		private int m_company_fid;

		/// <summary>
		/// The value for the MonthholidayPid property.
		/// </summary>
		/// <value>
		/// The value for the MonthholidayPid property.
		/// </value>
		private int m_monthholiday_pid;

		/// <summary>
		/// The value for the MonthFid property.
		/// </summary>
		private TblMonth m_month_fid;

		/// <summary>
		/// The value for the BranchFid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		private int m_branch_fid;

		/// <summary>
		/// The value for the GradeFid property.
		/// </summary>
		/// <remarks>
		/// length: 10
		/// </remarks>
		private int m_grade_fid;

		/// <summary>
		/// The value for the Monthholidayvalue property.
		/// </summary>
		private double m_monthholidayvalue;

		/// <summary>
		/// The value for the Holidaytype property.
		/// </summary>
		/// <remarks>
		/// 
        /// length: 50
		/// </remarks>
		private string m_holidaytype;

		#endregion

		#region Constructors

		/// <summary> 
		/// Default constructor for TblMonthholiday.
		/// </summary>

		public TblMonthholiday()
		{
			// Direct assignment keeps IsChanged false. A placeholder month keeps MonthFid
			// non-null, and the strings start empty.
			m_company_fid = 0;
			m_monthholiday_pid = 0;
			m_month_fid = new TblMonth();
			m_branch_fid = 0;
			m_grade_fid = 0;
			m_monthholidayvalue = 0.0;
			m_holidaytype = string.Empty;
		}

		#endregion

		#region Public Properties
        public virtual int CompanyFid
		{
            get { return m_company_fid; }
            set
			{
                // |= only ever turns the flag on.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
			}
		}
		
        public virtual int MonthholidayPid
		{
            get { return m_monthholiday_pid; }
            set
			{
                m_isChanged |= (m_monthholiday_pid != value);
                m_monthholiday_pid = value;
			}
		}
		
        public virtual TblMonth MonthFid
		{
            get { return m_month_fid; }
            set
			{
                // The comparison uses the != operator of TblMonth. A different instance may count
                // as a change.
                m_isChanged |= (m_month_fid != value);
                m_month_fid = value;
			}
		}
		
        public virtual int BranchFid
		{
            get { return m_branch_fid; }
            set
			{
                m_isChanged |= (m_branch_fid != value);
                m_branch_fid = value;
			}
		}
		
        public virtual int GradeFid
		{
            get { return m_grade_fid; }
            set
			{
                m_isChanged |= (m_grade_fid != value);
                m_grade_fid = value;
			}
		}
		
        public virtual double Monthholidayvalue
		{
            get { return m_monthholidayvalue; }
            set
			{
                // NaN always compares unequal, so assigning it marks a change. No range is
                // enforced on the holiday value.
                m_isChanged |= (m_monthholidayvalue != value);
                m_monthholidayvalue = value;
			}
		}
		
        public virtual string Holidaytype
		{
            get { return m_holidaytype; }
            set
			{
                // String comparison is by content. Equal text is not a change, but null versus
                // empty is.
                m_isChanged |= (m_holidaytype != value);
                m_holidaytype = value;
			}
		}
	
		/// <summary>
		/// true if any value was changed
		/// </summary>
		public virtual bool IsChanged
		{
			// This flag is sticky for the life of the object.
			get { return m_isChanged; }
		}
		
		/// <summary>
		/// true if this <c>TblMonthholiday</c> object is deleted
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
		
		/// <summary>
		/// Mark this <c>TblMonthholiday</c> object as deleted
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			// Only flags the record as deleted. IsChanged is set so the deletion shows as a
			// change.
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
