/*
 * Holds one master skill: an id, a name and an int specialisation id. Each setter turns on a
 * sticky change flag when the value differs, and MarkAsDeleted sets that flag together with the
 * deleted flag.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// POCO for TblRcrMasterSkill.
    /// </summary>
    [Serializable]
    public class TblRcrMasterSkill
    {
        /// <summary>
        /// No linked objects are created here, because the specialisation is only an int id that
        /// starts at 0.
        /// </summary>
        public TblRcrMasterSkill()
        {
            m_master_skill_pid = 0;
            m_master_skillname = String.Empty;
            m_master_specialisation_fid = 0;
        }

        public virtual int MasterSkillPid
        {
            get { return m_master_skill_pid; }
            set
            {
                m_isChanged |= (m_master_skill_pid != value);
                m_master_skill_pid = value;
            }
        }

        public virtual string MasterSkillname
        {
            get { return m_master_skillname; }
            set
            {
                // The string != compares contents, so assigning an equal name does not set the
                // flag.
                m_isChanged |= (m_master_skillname != value);
                m_master_skillname = value;
            }
        }

        public virtual int MasterSpecialisationFid
        {
            get { return m_master_specialisation_fid; }
            set
            {
                m_isChanged |= (m_master_specialisation_fid != value);
                m_master_specialisation_fid = value;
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
        /// Nothing here resets either flag afterwards.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_master_skill_pid;
        private string m_master_skillname;
        private int m_master_specialisation_fid;
        #endregion private

    }
}
