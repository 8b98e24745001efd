/*
 * Holds one head-type row keyed by a string id rather than an int, plus a name, and tracks edits
 * and deletion with a sticky changed flag and a deleted flag.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblHeadtype {
        private bool m_isChanged;
        private bool m_isDeleted;
        private string m_headtype_pid;
        private string m_headtypename;
        
        public TblHeadtype()
        {
            // The id is text, so every comparison against it is ordinal and case-sensitive; "A1"
            // and "a1" are different ids.
            m_headtype_pid = string.Empty;
            m_headtypename = string.Empty;
        }
        
        public virtual string HeadtypePid
        {
            get { return m_headtype_pid; }
            set 
            { 
                m_isChanged |= !(m_headtype_pid == value);
                m_headtype_pid = value; 
            }
        }
        
        public virtual string Headtypename
        {
            get { return m_headtypename; }
            set 
            { 
                m_isChanged |= !(m_headtypename == value);
                m_headtypename = value; 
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
