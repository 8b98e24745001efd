/*
 * Holds one skill row: a company number, a linked TblSkillgroup object, a numeric id, a code and a
 * name. Changes are tracked by comparison in each setter, and deletion is a one-way marker.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblSkill {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        /// <summary>
        /// This is the backing field of SkillgroupFid, and it is spelled m_skilgroup_fid, so
        /// searches for the property's spelling will not find it.
        /// </summary>
        private TblSkillgroup m_skilgroup_fid;
        private int m_skill_pid;
        private string m_skillcode;
        private string m_skillname;
        
        public TblSkill()
        {
            m_company_fid = 0;
            // A new TblSkillgroup per record keeps SkillgroupFid non-null on a fresh object.
            // Assigning null afterwards is allowed and counts as a change.
            m_skilgroup_fid = new TblSkillgroup();
            m_skill_pid = 0;
            m_skillcode = string.Empty;
            m_skillname = string.Empty;
        }
        
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set 
            { 
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value; 
            }
        }
        
        public virtual TblSkillgroup SkillgroupFid
        {
            get { return m_skilgroup_fid; }
            set 
            { 
                m_isChanged |= !(m_skilgroup_fid == value);
                m_skilgroup_fid = value; 
            }
        }
        
        public virtual int SkillPid
        {
            get { return m_skill_pid; }
            set 
            { 
                m_isChanged |= !(m_skill_pid == value);
                m_skill_pid = value; 
            }
        }
        
        public virtual string Skillcode
        {
            get { return m_skillcode; }
            set 
            { 
                // Skillcode and Skillname are not checked for uniqueness, length or emptiness; any
                // string, including null, is stored as given.
                m_isChanged |= !(m_skillcode == value);
                m_skillcode = value; 
            }
        }
        
        public virtual string Skillname
        {
            get { return m_skillname; }
            set 
            { 
                m_isChanged |= !(m_skillname == value);
                m_skillname = value; 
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
