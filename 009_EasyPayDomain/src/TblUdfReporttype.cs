/*
 * Holds one report type as a string key and a name. IsChanged is raised by any setter that
 * receives different text and by MarkAsDeleted, which also raises IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblUdfReporttype
    {

        private bool m_isChanged;
        private bool m_isDeleted;
        /// <summary>
        /// The key is a string, not an int as in the other classes here, so a new instance starts
        /// with an empty key rather than 0.
        /// </summary>
        private string m_udfreporttype_pid;
        private string m_udfreporttypename;
        public TblUdfReporttype()
        {
            m_udfreporttype_pid = Convert.ToString(string.Empty);
            m_udfreporttypename = Convert.ToString(string.Empty);
        }
        public virtual string UdfReporttypePid
        {
            get
            {
                return m_udfreporttype_pid;
            }
            set
            {
                // Assigning null where an empty string is held counts as a change.
                m_isChanged |= !((m_udfreporttype_pid == value));
                m_udfreporttype_pid = value;
            }
        }
        public virtual string UdfReporttypeName
        {
            get
            {
                return m_udfreporttypename;
            }
            set
            {
                m_isChanged |= !((m_udfreporttypename == value));
                m_udfreporttypename = value;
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
