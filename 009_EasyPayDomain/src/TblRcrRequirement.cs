/*
 * Holds a requirement record tied to a job-title object, with a group id, description, keyword
 * text, sort position, and company and entity ids. Setters flag a change only when the value
 * differs, MarkAsDeleted flags both deletion and change, and the constructor sets defaults without
 * touching the flags.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRcrRequirement
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblRcrRequirement()
        {
            m_requirement_pid = 0;
            // Job title starts as a new TblRcrJobtitle instance, so the reference is non-null
            // before any assignment.
            m_jobtitle_fid = new TblRcrJobtitle();
            m_requirementgroup_fid = 0;
            m_requirementdescription = string.Empty;
            m_keywords = string.Empty;
            // Sort order defaults to 0 like all the int ids. The class does not enforce uniqueness
            // or ordering among records.
            m_sortorder = 0;
            m_company_fid = 0;
            m_entity_fid = 0;
        }
        private int m_requirement_pid;
        public virtual int RequirementPid
        {
            get { return m_requirement_pid; }
            set
            {
                m_isChanged |= (m_requirement_pid != value);
                m_requirement_pid = value;
            }
        }
        private TblRcrJobtitle m_jobtitle_fid;
        public virtual TblRcrJobtitle JobtitleFid
        {
            get { return m_jobtitle_fid; }
            set
            {
                // Decided by the != operator of TblRcrJobtitle. Edits made inside the referenced
                // job title do not set this record's flag.
                m_isChanged |= (m_jobtitle_fid != value);
                m_jobtitle_fid = value;
            }
        }
        private int m_requirementgroup_fid;
        public virtual int RequirementgroupFid
        {
            get { return m_requirementgroup_fid; }
            set
            {
                m_isChanged |= (m_requirementgroup_fid != value);
                m_requirementgroup_fid = value;
            }
        }
        private String m_requirementdescription;
        public virtual String Requirementdescription
        {
            get { return m_requirementdescription; }
            set
            {
                m_isChanged |= (m_requirementdescription != value);
                m_requirementdescription = value;
            }
        }
        private String m_keywords;
        public virtual String Keywords
        {
            get { return m_keywords; }
            set
            {
                // Keywords is a single string compared as a whole, so reordering the same words,
                // e.g. "a,b" to "b,a", counts as a change.
                m_isChanged |= (m_keywords != value);
                m_keywords = value;
            }
        }
        private int m_sortorder;
        public virtual int Sortorder
        {
            get { return m_sortorder; }
            set
            {
                // Changing 0 to 3 sets the flag. Setting 3 again afterwards leaves it as it is,
                // and setting the value back to 0 does not clear it.
                m_isChanged |= (m_sortorder != value);
                m_sortorder = value;
            }
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        private int m_entity_fid;
        public virtual int EntityFid
        {
            get { return m_entity_fid; }
            set
            {
                m_isChanged |= (m_entity_fid != value);
                m_entity_fid = value;
            }
        }
        public virtual Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual Boolean IsDeleted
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
