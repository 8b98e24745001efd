/*
 * Holds one setting row that ties an integer salary head key to a string head list key, for a
 * given TblTdsyear and TblTanregistration under a company. Setters OR any difference into
 * m_isChanged. MarkAsDeleted raises both IsChanged and IsDeleted, and no member of this class
 * lowers them.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblTdssetting
    { 
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_tdssetting_pid;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		/// <summary>
		/// The salary head is an int key but the head list key is a string, so their setters
		/// compare differently: numbers by value, strings by their characters.
		/// </summary>
		private int m_salaryhead_fid;
        private string m_tdsheadlist_fid;
        /// <summary>
        /// Direct field assignment keeps IsChanged false on a new row. The year and registration
        /// start as fresh empty objects rather than null.
        /// </summary>
        public TblTdssetting()
		{
            m_company_fid = 0;
            m_tdssetting_pid = 0;
            m_tdsyear_fid = new TblTdsyear();
            m_tanregistration_fid = new TblTanregistration();
            m_salaryhead_fid = 0;
            m_tdsheadlist_fid = Convert.ToString(string.Empty);
		}
        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value;
            }
        }
        public virtual int TdssettingPid
        {
            get
            {
                return m_tdssetting_pid;
            }
            set
            {
                m_isChanged |= !(m_tdssetting_pid == value);
                m_tdssetting_pid = value;
            }
        }
        public virtual TblTdsyear TdsyearFid
        {
            get
            {
                return m_tdsyear_fid;
            }
            set
            {
                // Replacing the year counts as a change whenever == reports the two unequal; for a
                // class without its own ==, that means any different reference.
                m_isChanged |= !(m_tdsyear_fid == value);
                m_tdsyear_fid = value;
            }
        }
        public virtual TblTanregistration TanregistrationFid
        {
            get
            {
                return m_tanregistration_fid;
            }
            set
            {
                m_isChanged |= !(m_tanregistration_fid == value);
                m_tanregistration_fid = value;
            }
        }
        public virtual int SalaryheadFid
        {
            get
            {
                return m_salaryhead_fid;
            }
            set
            {
                m_isChanged |= !(m_salaryhead_fid == value);
                m_salaryhead_fid = value;
            }
        }
        public virtual string TdsheadlistFid
        {
            get
            {
                return m_tdsheadlist_fid;
            }
            set
            {
                m_isChanged |= !((m_tdsheadlist_fid == value));
                m_tdsheadlist_fid = value;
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
