/*
 * Holds one skill row: a numeric id, linked TblRcrMasterSkill and TblRcrSpecialisation objects, a
 * display name and a company number. It uses a sticky changed flag raised by setters on real
 * differences and a deletion marker set by MarkAsDeleted.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblRcrSkill {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_skill_pid;
        private TblRcrMasterSkill m_master_skill_fid;
        private string m_skilldisplayname;
        private TblRcrSpecialisation m_specialisation_fid;
        private int m_company_fid;
        
        public TblRcrSkill()
        {
            m_skill_pid = 0;
            // Both linked objects are created fresh per instance, so two new TblRcrSkill objects
            // never share a master skill or specialisation object until a caller assigns one.
            m_master_skill_fid = new TblRcrMasterSkill();
            m_skilldisplayname = string.Empty;
            m_specialisation_fid = new TblRcrSpecialisation();
            m_company_fid = 0;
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
        
        public virtual TblRcrMasterSkill MasterSkillFid
        {
            get { return m_master_skill_fid; }
            set 
            { 
                // Reassigning the same TblRcrMasterSkill instance does not mark a change. Whether
                // a different but equal instance does depends on that type's == operator.
                m_isChanged |= !(m_master_skill_fid == value);
                m_master_skill_fid = value; 
            }
        }
        
        public virtual string Skilldisplayname
        {
            get { return m_skilldisplayname; }
            set 
            { 
                // An equal string from another source is no change, since string == compares
                // contents.
                m_isChanged |= !(m_skilldisplayname == value);
                m_skilldisplayname = value; 
            }
        }
        
        public virtual TblRcrSpecialisation SpecialisationFid
        {
            get { return m_specialisation_fid; }
            set 
            { 
                m_isChanged |= !(m_specialisation_fid == value);
                m_specialisation_fid = value; 
            }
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
            // Calling this repeatedly has the same effect as calling it once.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
