/*
 * Links a company to a year master record by integer ids and carries a lock flag for the period.
 * Every setter compares the new value with the old and ORs the result into one changed flag, so
 * IsChanged stays true once any field really differs. MarkAsDeleted sets it together with the
 * deleted flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblTdsyear
    {
        #region Constructors

        public TblTdsyear()
        {
            m_company_fid  = 0;
            m_tdsyear_pid  = 0;
            m_tdsyearmaster_fid  = 0;
            // A new year starts unlocked, so setting false on a fresh object is not a change.
            m_isperiodlocked  = false;
        }

        #endregion

        #region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= !m_company_fid.Equals(value);
                m_company_fid = value;
            }
        }

        public virtual int TdsyearPid
        {
            get { return m_tdsyear_pid; }
            set
            {
                m_isChanged |= !m_tdsyear_pid.Equals(value);
                m_tdsyear_pid = value;
            }
        }

        public virtual int TdsyearmasterFid
        {
            get { return m_tdsyearmaster_fid; }
            set
            {
                m_isChanged |= !m_tdsyearmaster_fid.Equals(value);
                m_tdsyearmaster_fid = value;
            }
        }

        public virtual System.Boolean IsPeriodLocked
        {
            get { return m_isperiodlocked; }
            set
            {
                // The lock is just a stored flag: no member shown checks it, so the other setters
                // still work while IsPeriodLocked is true, and unlocking again leaves IsChanged
                // true.
                m_isChanged |= !m_isperiodlocked.Equals(value);
                m_isperiodlocked = value;
            }
        }

        public virtual System.Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual System.Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion

        #region Private Members

        private int m_company_fid;
        private int m_tdsyear_pid;
        private int m_tdsyearmaster_fid;
        private System.Boolean m_isperiodlocked;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
