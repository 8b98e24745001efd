/*
 * Holds one row's values (a company id, its own id, a name and a salary payment id) and records
 * whether any of them has been altered or the row flagged for deletion. Each setter compares the
 * incoming value with the stored one and ORs the result into a shared changed flag, so the flag
 * only ever goes from false to true. MarkAsDeleted sets both flags.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblCt
    {
        #region Constructors

        /// <summary>
        /// Fields are set directly rather than through the properties, so a freshly built object
        /// reports IsChanged as false.
        /// </summary>
        public TblCt()
        {
            m_company_fid  = 0;
            m_ct_pid  = 0;
            m_ctname  = string.Empty;
            m_salarypayment_fid  = 0;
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

        public virtual int CtPid
        {
            get { return m_ct_pid; }
            set
            {
                m_isChanged |= !m_ct_pid.Equals(value);
                m_ct_pid = value;
            }
        }

        public virtual string Ctname
        {
            get { return m_ctname; }
            set
            {
                // String != compares contents, so assigning an equal string does not flag a
                // change, but assigning null over the initial empty string does.
                m_isChanged |= m_ctname!=value;
                m_ctname = value;
            }
        }

        public virtual int SalarypaymentFid
        {
            get { return m_salarypayment_fid; }
            set
            {
                m_isChanged |= !m_salarypayment_fid.Equals(value);
                m_salarypayment_fid = value;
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
        private int m_ct_pid;
        private string m_ctname;
        private int m_salarypayment_fid;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
