/*
 * Ties a holiday object to a company, branch and grade, with its own integer key in
 * HolidayapplicableFid. Setters OR each detected difference into a change flag that nothing
 * resets. MarkAsDeleted raises both the delete and change flags.
 */
using System;

namespace EasyPayDomain {
	[System.Serializable()]
	public class TblHolidayapplicable {
		#region Constructor

		public TblHolidayapplicable()
		{
			m_company_fid = 0;
			m_holidayapplicable_fid = 0;
			// A new empty TblHoliday is assigned, so HolidayFid is non-null from construction.
			m_holiday_fid = new TblHoliday();
			m_branch_fid = 0;
			m_grade_fid = 0;
		}
		#endregion

		public virtual int CompanyFid {
			get { return m_company_fid; }
			set
			{
				m_isChanged |= !(m_company_fid.Equals(value)); m_company_fid = value;
			}
		}




		public virtual int HolidayapplicableFid {
			get { return m_holidayapplicable_fid; }
			set
			{
				m_isChanged |= !(m_holidayapplicable_fid.Equals(value)); m_holidayapplicable_fid = value;
			}
		}




		public virtual TblHoliday HolidayFid {
			get { return m_holiday_fid; }
			set
			{
				// This is an identity comparison: a different TblHoliday instance, even one with
				// equal contents, sets IsChanged, while reassigning the same reference does not.
				m_isChanged |= !(object.ReferenceEquals(m_holiday_fid, value)); m_holiday_fid = value;
			}
		}




		public virtual int BranchFid {
			get { return m_branch_fid; }
			set
			{
				m_isChanged |= !(m_branch_fid.Equals(value)); m_branch_fid = value;
			}
		}




		public virtual int GradeFid {
			get { return m_grade_fid; }
			set
			{
				m_isChanged |= !(m_grade_fid.Equals(value)); m_grade_fid = value;
			}
		}




		#region Private Attributes

		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_company_fid;
		private int m_holidayapplicable_fid;
		private TblHoliday m_holiday_fid;
		private int m_branch_fid;
		private int m_grade_fid;
		#endregion

		#region Independent/Non Changeable Properties

		public virtual bool IsChanged {
			get { return m_isChanged; }
		}

		public virtual bool IsDeleted {
			get { return m_isDeleted; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Deletion is only a flag. Both flags stay set for the life of the object, since no method
		/// clears them.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
		#endregion
	}
}
