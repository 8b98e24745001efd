/*
 * Holds one industry record for a company: its own id, a linked master-industry object, a display
 * name and a company id. Each setter turns on a sticky change flag when the value differs, and
 * MarkAsDeleted sets that flag together with the deleted flag. No member clears either flag.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// POCO for TblRcrIndustry.
    /// </summary>
    [Serializable]
    public class TblRcrIndustry
    {
        /// <summary>
        /// The master industry object is created here, so MasterIndustryFid is not null on a new
        /// instance. The ids start at 0 and the display name starts empty.
        /// </summary>
        public TblRcrIndustry()
        {
            m_industry_pid = 0;
            m_master_industry_fid = new TblRcrMasterIndustry();
            m_industrydisplayname = String.Empty;
            m_company_fid = 0;
        }

        public virtual int IndustryPid
        {
            get { return m_industry_pid; }
            set
            {
                m_isChanged |= (m_industry_pid != value);
                m_industry_pid = value;
            }
        }

        public virtual TblRcrMasterIndustry MasterIndustryFid
        {
            get { return m_master_industry_fid; }
            set
            {
                m_isChanged |= (m_master_industry_fid != value);
                m_master_industry_fid = value;
            }
        }

        /// <summary>
        /// The display name is kept apart from MasterIndustryFid. Setting one does not read from or
        /// update the other.
        /// </summary>
        public virtual string Industrydisplayname
        {
            get { return m_industrydisplayname; }
            set
            {
                m_isChanged |= (m_industrydisplayname != value);
                m_industrydisplayname = value;
            }
        }

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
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

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_industry_pid;
        private TblRcrMasterIndustry m_master_industry_fid;
        private string m_industrydisplayname;
        private int m_company_fid;
        #endregion private

    }
}
