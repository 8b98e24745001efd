/*
 * Holds an entry with a string key, a name and a sort order number; setters only ever raise a
 * shared change flag, and MarkAsDeleted sets both it and the delete flag.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblHeadcalcstyle
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        /// <summary>
        /// Unlike the integer keys in the other records here, this key is a string and starts
        /// empty, and there is no company field beside it.
        /// </summary>
        private string m_headcalcstyle_pid;
        private string m_headcalcstylename;
        private int m_sortorderno;

        public TblHeadcalcstyle()
        {
            m_headcalcstyle_pid = string.Empty;
            m_headcalcstylename = string.Empty;
            m_sortorderno = 0;
        } 

        public virtual string HeadcalcstylePid
        {
            get
            {
                return m_headcalcstyle_pid;
            }
            set
            {
                // Compares text by value, so setting the same key string again leaves IsChanged
                // false on a new instance.
                m_isChanged |= (m_headcalcstyle_pid != value); m_headcalcstyle_pid = value;
            }
        }
        public virtual string Headcalcstylename
        {
            get
            {
                return m_headcalcstylename;
            }
            set
            {
                m_isChanged |= (m_headcalcstylename != value); m_headcalcstylename = value;
            }
        }
        public virtual int Sortorderno
        {
            get
            {
                return m_sortorderno;
            }
            set
            {
                // Any int is stored; equal values such as 0 to 0 do not count as a change.
                m_isChanged |= (m_sortorderno != value); m_sortorderno = value;
            }
        }
        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
        }

        public virtual bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
