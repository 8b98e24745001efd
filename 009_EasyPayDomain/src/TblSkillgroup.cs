/*
 * Keeps a skill group's company id, own id, code and name, and tracks edits through one changed
 * flag that each setter ORs with a comparison of old and new value. Because the flag is only ever
 * set, changing a name from A to B and back to A still leaves IsChanged true. MarkAsDeleted sets
 * both the deleted and the changed flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblSkillgroup
    {
        #region Constructors

        /// <summary>
        /// Assigned straight to fields, so construction itself never marks the object as changed.
        /// </summary>
        public TblSkillgroup()
        {
            m_company_fid  = 0;
            m_skillgroup_pid  = 0;
            m_skillgroupcode  = string.Empty;
            m_skillgroupname  = string.Empty;
        }

        #endregion

        #region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= !m_company_fid.Equals(value);
                m_company_fid = value;
            }
        }

        public virtual int SkillgroupPid
        {
            get { return m_skillgroup_pid; }
            set
            {
                m_isChanged |= !m_skillgroup_pid.Equals(value);
                m_skillgroup_pid = value;
            }
        }

        public virtual string Skillgroupcode
        {
            get { return m_skillgroupcode; }
            set
            {
                m_isChanged |= m_skillgroupcode!=value;
                m_skillgroupcode = value;
            }
        }

        public virtual string Skillgroupname
        {
            get { return m_skillgroupname; }
            set
            {
                m_isChanged |= m_skillgroupname!=value;
                m_skillgroupname = value;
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

        /// <summary>
        /// Deletion is only a flag here; values stay readable and writable after it, and nothing
        /// shown clears it.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion

        #region Private Members

        private int m_company_fid;
        private int m_skillgroup_pid;
        private string m_skillgroupcode;
        private string m_skillgroupname;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
