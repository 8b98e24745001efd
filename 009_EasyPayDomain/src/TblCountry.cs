/*
 * Carries one country's number and name and flags itself as changed when a setter receives a value
 * different from the stored one; MarkAsDeleted raises both the delete and change flags, and
 * nothing here lowers either.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblCountry
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_country_pid;
        private String m_countryname;
        // --------------
        public TblCountry()
        {
            m_country_pid = 0;
            m_countryname = string.Empty;
        }
        // ----------


        // ----------
        public virtual Int32 CountryPid
        {
            get { return m_country_pid; }
            set
            {
                m_isChanged = m_isChanged || m_country_pid != value;
                m_country_pid = value;
            }
        }

        public virtual String Countryname
        {
            get { return m_countryname; }
            set
            {
                // String != compares contents, so assigning an equal but separately built string
                // leaves the flag as it was.
                m_isChanged = m_isChanged || m_countryname != value;
                m_countryname = value;
            }
        }




        // -----------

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
