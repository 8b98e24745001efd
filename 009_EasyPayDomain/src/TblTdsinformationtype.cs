/*
 * Holds a type label with a key and a value, all strings, plus its own integer id; unlike the
 * other entity classes here it carries no company id. Each setter ORs a content comparison into a
 * shared changed flag, which only moves from false to true. MarkAsDeleted sets both that flag and
 * the deleted flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblTdsinformationtype
    {
        #region Constructors

        /// <summary>
        /// All three strings start empty, not null, and are set without the setters, so IsChanged
        /// begins false.
        /// </summary>
        public TblTdsinformationtype()
        {
            m_tdsinformationtype_pid  = 0;
            m_tdsinformationtype  = string.Empty;
            m_key  = string.Empty;
            m_value  = string.Empty;
        }

        #endregion

        #region Public Properties

        public virtual int TdsinformationtypePid
        {
            get { return m_tdsinformationtype_pid; }
            set
            {
                m_isChanged |= !m_tdsinformationtype_pid.Equals(value);
                m_tdsinformationtype_pid = value;
            }
        }

        public virtual string Tdsinformationtype
        {
            get { return m_tdsinformationtype; }
            set
            {
                m_isChanged |= m_tdsinformationtype!=value;
                m_tdsinformationtype = value;
            }
        }

        public virtual string Key
        {
            get { return m_key; }
            set
            {
                // Assigning the same text again is no change, since string != compares content;
                // null over empty is a change.
                m_isChanged |= m_key!=value;
                m_key = value;
            }
        }

        public virtual string Value
        {
            get { return m_value; }
            set
            {
                m_isChanged |= m_value!=value;
                m_value = value;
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

        private int m_tdsinformationtype_pid;
        private string m_tdsinformationtype;
        private string m_key;
        private string m_value;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
