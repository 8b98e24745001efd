/*
 * Stores a question group for a company with a name and a description; its setters OR any real
 * change into the IsChanged flag, and MarkAsDeleted sets IsDeleted and IsChanged.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblQuestiongroup

    /// <summary>
    /// POCO for TblQuestiongroup.
    /// </summary>

    [Serializable]
    public class TblQuestiongroup
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_questiongroup_pid;
        private string m_questiongroupname;
        private string m_questiongroupdescription;

        #endregion

        #region Constructors

        /// <summary>
        /// The name and description start as string.Empty rather than null, and the direct field
        /// writes keep a new instance unchanged.
        /// </summary>
        public TblQuestiongroup()
        {
			m_company_fid = 0;
			m_questiongroup_pid = 0;
			m_questiongroupname = string.Empty;
			m_questiongroupdescription = string.Empty;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int QuestiongroupPid
				{
					get { return m_questiongroup_pid; }
					set { m_isChanged |= (m_questiongroup_pid != value); m_questiongroup_pid = value; }
				}

				public virtual string Questiongroupname
				{
					get { return m_questiongroupname; }
					// Equality is by content: writing the same text again is no change, but null
					// replacing string.Empty is one. Once set, the flag stays true even if the old
					// name is restored.
					set { m_isChanged |= (m_questiongroupname != value); m_questiongroupname = value; }
				}

				public virtual string Questiongroupdescription
				{
					get { return m_questiongroupdescription; }
					set { m_isChanged |= (m_questiongroupdescription != value); m_questiongroupdescription = value; }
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
        /// One-way; no member lowers either flag.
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
