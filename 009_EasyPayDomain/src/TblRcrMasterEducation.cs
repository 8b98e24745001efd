/*
 * Holds a master education entry, an int key and a name; its setters OR any real change into
 * IsChanged, and MarkAsDeleted sets IsDeleted and IsChanged, with no company field on this type.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblRcrMasterEducation

    /// <summary>
    /// POCO for TblRcrMasterEducation.
    /// </summary>

    [Serializable]
    public class TblRcrMasterEducation
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_master_education_pid;
        private string m_master_educationname;

        #endregion

        #region Constructors

        /// <summary>
        /// The key starts at 0 and the name empty, both written directly so a new instance reports
        /// no change.
        /// </summary>
        public TblRcrMasterEducation()
        {
			m_master_education_pid = 0;
			m_master_educationname = string.Empty;
        }

        #endregion

        #region Public Properties

				public virtual int MasterEducationPid
				{
					get { return m_master_education_pid; }
					set { m_isChanged |= (m_master_education_pid != value); m_master_education_pid = value; }
				}

				public virtual string MasterEducationName
				{
					get { return m_master_educationname; }
					// A name equal in content to the stored one is no change, but replacing it
					// with null is one.
					set { m_isChanged |= (m_master_educationname != value); m_master_educationname = value; }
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
        /// Sets both flags; nothing in the class resets them.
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
