/*
 * Holds a currency record, made of two int ids plus code and name strings. It uses per-setter
 * change detection and a deletion mark that also flags the record as changed.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblCurrency
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblCurrency()
        {
            m_company_fid = 0;
            m_currency_pid = 0;
            // Strings start empty rather than null. Because string != compares by value and null
            // differs from empty, assigning null later counts as a change.
            m_currencycode = string.Empty;
            m_currencyname = string.Empty;
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        private int m_currency_pid;
        public virtual int CurrencyPid
        {
            get { return m_currency_pid; }
            set
            {
                m_isChanged |= (m_currency_pid != value);
                m_currency_pid = value;
            }
        }
        private String m_currencycode;
        public virtual String Currencycode
        {
            get { return m_currencycode; }
            set
            {
                // String inequality is ordinal and case-sensitive, so changing "abc" to "ABC"
                // flags a change, while assigning an equal string built elsewhere does not.
                m_isChanged |= (m_currencycode != value);
                m_currencycode = value;
            }
        }
        private String m_currencyname;
        public virtual String Currencyname
        {
            get { return m_currencyname; }
            set
            {
                m_isChanged |= (m_currencyname != value);
                m_currencyname = value;
            }
        }
        public virtual Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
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
