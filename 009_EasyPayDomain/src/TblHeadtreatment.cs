/*
 * Holds a head treatment entry keyed by a string HeadtreatmentPid, with a name and a sort order
 * number, plus sticky change and deletion flags that the setters and MarkAsDeleted raise.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblHeadtreatment

    /// <summary>
    /// POCO for TblHeadtreatment.
    /// </summary>

    [Serializable]
    public class TblHeadtreatment
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private string m_headtreatment_pid;
        private string m_headtreatmentname;
        private int m_sortorderno;

        #endregion

        #region Constructors

        /// <summary>
        /// The key starts as string.Empty because HeadtreatmentPid is a string here, not an int.
        /// </summary>
        public TblHeadtreatment()
        {
			m_headtreatment_pid = string.Empty;
			m_headtreatmentname = string.Empty;
			m_sortorderno = 0;
        }

        #endregion

        #region Public Properties

				public virtual string HeadtreatmentPid
				{
					get { return m_headtreatment_pid; }
					// Changing the key from string.Empty to any non-empty text, or to null, counts
					// as a change.
					set { m_isChanged |= (m_headtreatment_pid != value); m_headtreatment_pid = value; }
				}

				public virtual string Headtreatmentname
				{
					get { return m_headtreatmentname; }
					set { m_isChanged |= (m_headtreatmentname != value); m_headtreatmentname = value; }
				}

				public virtual int Sortorderno
				{
					get { return m_sortorderno; }
					set { m_isChanged |= (m_sortorderno != value); m_sortorderno = value; }
				}


        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets IsDeleted and IsChanged together; neither can be cleared afterwards.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion
    }
    #endregion
}
