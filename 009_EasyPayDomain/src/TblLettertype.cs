/*
 * Holds a letter type as a string key and a name. Each setter turns on a sticky change flag when
 * the new string differs in content, and MarkAsDeleted sets that flag together with the deleted
 * flag.
 */
using System;

namespace EasyPayDomain
{

    /// <summary>
    /// POCO for TblLettertype.
    /// </summary>
    [Serializable]
    public class TblLettertype
    {
        public TblLettertype()
        {
            // The key here is a string that starts empty, unlike the integer keys of the other
            // records, which start at 0.
            m_lettertype_pid = string.Empty;
            m_lettertypename = string.Empty;
        }

        public virtual string LettertypePid
        {
            get { return m_lettertype_pid; }
            set
            {
                m_isChanged |= (m_lettertype_pid != value);
                m_lettertype_pid = value;
            }
        }

        public virtual string Lettertypename
        {
            get { return m_lettertypename; }
            set
            {
                m_isChanged |= (m_lettertypename != value);
                m_lettertypename = value;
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

        /// <summary>
        /// Nothing here clears either flag once it is set.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private string m_lettertype_pid;
        private string m_lettertypename;
        #endregion private

    }
}
