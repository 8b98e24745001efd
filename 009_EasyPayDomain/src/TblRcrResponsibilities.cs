/*
 * Holds one responsibility row: a numeric id, a linked TblRcrJobtitle object, a group number, a
 * description, a company number and a sort position. Setters record real changes in a sticky
 * changed flag, and MarkAsDeleted flags the row for deletion as well as change.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblRcrResponsibilities {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_responsibilities_pid;
        /// <summary>
        /// The job title is held as an object while the group is a plain int, so their setters
        /// compare differently: one uses TblRcrJobtitle's == operator, the other compares by value.
        /// </summary>
        private TblRcrJobtitle m_jobtitle_fid;
        private int m_responsibilitiesgroup_fid;
        private string m_description;
        private int m_company_fid;
        private int m_sortorder;
        
        public TblRcrResponsibilities()
        {
            m_responsibilities_pid = 0;
            // The constructor creates a default TblRcrJobtitle, so JobtitleFid is not null on a
            // new object.
            m_jobtitle_fid = new TblRcrJobtitle();
            m_responsibilitiesgroup_fid = 0;
            m_description = string.Empty;
            m_company_fid = 0;
            m_sortorder = 0;
        }
        
        public virtual int ResponsibilitiesPid
        {
            get { return m_responsibilities_pid; }
            set 
            { 
                m_isChanged |= !(m_responsibilities_pid == value);
                m_responsibilities_pid = value; 
            }
        }
        
        public virtual TblRcrJobtitle JobtitleFid
        {
            get { return m_jobtitle_fid; }
            set 
            { 
                m_isChanged |= !(m_jobtitle_fid == value);
                m_jobtitle_fid = value; 
            }
        }
        
        public virtual int ResponsibilitiesGroupFid
        {
            get { return m_responsibilitiesgroup_fid; }
            set 
            { 
                m_isChanged |= !(m_responsibilitiesgroup_fid == value);
                m_responsibilitiesgroup_fid = value; 
            }
        }
        
        public virtual string Description
        {
            get { return m_description; }
            set 
            { 
                // Null and string.Empty differ here, so assigning null to a fresh description
                // marks the row changed.
                m_isChanged |= !(m_description == value);
                m_description = value; 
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
        
        public virtual int Sortorder
        {
            get { return m_sortorder; }
            set 
            { 
                // Sortorder starts at 0 and accepts any int, including negatives and duplicates;
                // nothing here keeps values unique.
                m_isChanged |= !(m_sortorder == value);
                m_sortorder = value; 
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
