/*
 * Holds one bonus detail value row, linking a bonus detail object and a month object to a planned
 * and an actual month salary value, with change and delete tracking. Setters feed a shared
 * m_isChanged flag that only turns on, and MarkAsDeleted sets it along with m_isDeleted.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblBonusdetailvalue
	{
		public TblBonusdetailvalue()
		{
			m_companyFid = 0;
			m_bonusdetailvaluesPid = 0;
			// The linked objects start as new default instances rather than null, so reading
			// BonusdetailFid or MonthFid returns an object until a caller assigns null.
			m_bonusdetailFid = new TblBonusdetail();
			m_monthFid = new TblMonth();
			m_bonusmonthsalaryvalue = 0;
            m_actualbonusmonthsalaryvalue = 0;
		}

		#region Public Properties
		public virtual int CompanyFid
		{
			get { return m_companyFid; }
			set
			{
				m_isChanged |= (m_companyFid != value);
				m_companyFid = value;
			}
		}

		public virtual int BonusdetailvaluesPid
		{
			get { return m_bonusdetailvaluesPid; }
			set
			{
				m_isChanged |=
					(m_bonusdetailvaluesPid != value);
				m_bonusdetailvaluesPid = value;
			}
		}

		public virtual TblBonusdetail BonusdetailFid
		{
			get { return m_bonusdetailFid; }
			set
			{
				// For object-typed properties, != uses the type's own operator. That is reference
				// identity unless TblBonusdetail overloads it, so a different instance with the
				// same contents still flags a change.
				m_isChanged |= (m_bonusdetailFid != value);
				m_bonusdetailFid = value;
			}
		}

		public virtual TblMonth MonthFid
		{
			get { return m_monthFid; }
			set
			{
				m_isChanged |= (m_monthFid != value);
				m_monthFid = value;
			}
		}

		public virtual double Bonusmonthsalaryvalue
		{
			get { return m_bonusmonthsalaryvalue; }
			set
			{
				// Double != is true for NaN against NaN, so assigning NaN always flags a change
				// even when NaN is already stored.
				m_isChanged |=
					(m_bonusmonthsalaryvalue != value);
				m_bonusmonthsalaryvalue = value;
			}
		}

		public virtual double Actualbonusmonthsalaryvalue
		{
			get { return m_actualbonusmonthsalaryvalue; }
			set
			{
				m_isChanged |=
					(m_actualbonusmonthsalaryvalue != value);
				m_actualbonusmonthsalaryvalue = value;
			}
		}

		/// <summary>
		/// Returns "true" if the object has been modified.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return m_isChanged; }
		}

		/// <summary>
		/// Returns "true" if the object has been marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return m_isDeleted; }
		}
        #endregion
		#region Protected Members
		private bool m_isChanged;
		private bool m_isDeleted;

		private int m_companyFid;
		private int m_bonusdetailvaluesPid;
		private TblBonusdetail m_bonusdetailFid;
		private TblMonth m_monthFid;
		private double m_bonusmonthsalaryvalue;
        private double m_actualbonusmonthsalaryvalue;

        #endregion
		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
    }
}
