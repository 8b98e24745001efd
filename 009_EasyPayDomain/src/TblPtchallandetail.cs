/*
 * Holds one Pt challan detail line that belongs to a TblPtchallan and carries FromValue, ToValue,
 * PtRate, PtCount and PtAmount, all as doubles. The class stores each number as given: it does not
 * check FromValue against ToValue and does not compute PtAmount from the other values. Setters OR
 * any real change into the IsChanged flag, and MarkAsDeleted sets it with IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblPtchallandetail

    /// <summary>
    /// POCO for TblPtchallandetail.
    /// </summary>

    [Serializable]
    public class TblPtchallandetail
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_ptchallandetail_pid;
        private TblPtchallan m_ptchallan_fid;
        private double m_fromvalue;
        private double m_tovalue;
        private double m_ptrate;
        private double m_ptcount;
        private double m_ptamount;

        #endregion

        #region Constructors

        /// <summary>
        /// The parent reference starts as a new empty TblPtchallan and every number starts at 0;
        /// these are written directly, so IsChanged stays false.
        /// </summary>
        public TblPtchallandetail()
        {
			m_company_fid = 0;
			m_ptchallandetail_pid = 0;
			m_ptchallan_fid = new TblPtchallan();
			m_fromvalue = 0;
			m_tovalue = 0;
			m_ptrate = 0;
			m_ptcount = 0;
			m_ptamount = 0;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int PtchallandetailPid
				{
					get { return m_ptchallandetail_pid; }
					set { m_isChanged |= (m_ptchallandetail_pid != value); m_ptchallandetail_pid = value; }
				}

				public virtual TblPtchallan PtchallanFid
				{
					get { return m_ptchallan_fid; }
					set { m_isChanged |= (m_ptchallan_fid != value); m_ptchallan_fid = value; }
				}

				public virtual double FromValue
				{
					get { return m_fromvalue; }
					// Under double comparison, 0 → 0.0 is no change, but assigning double.NaN
					// marks the record every time because NaN never equals itself.
					set { m_isChanged |= (m_fromvalue != value); m_fromvalue = value; }
				}

				public virtual double ToValue
				{
					get { return m_tovalue; }
					set { m_isChanged |= (m_tovalue != value); m_tovalue = value; }
				}

				public virtual double PtRate
				{
					get { return m_ptrate; }
					set { m_isChanged |= (m_ptrate != value); m_ptrate = value; }
				}

				public virtual double PtCount
				{
					get { return m_ptcount; }
					set { m_isChanged |= (m_ptcount != value); m_ptcount = value; }
				}

				public virtual double PtAmount
				{
					get { return m_ptamount; }
					set { m_isChanged |= (m_ptamount != value); m_ptamount = value; }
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

        #region Public Methods

        /// <summary>
        /// Sets both flags and keeps the numeric values.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion
    }
    #endregion
}
