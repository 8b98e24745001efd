/*
 * Holds one utility master entry for a company: code, name, type and display group strings, an
 * activation flag, a sort order and a rights id. Every setter ORs "old != new" into m_isChanged,
 * so the flag becomes true on the first real edit and stays true, and MarkAsDeleted sets both
 * flags. The class stores the values without validating or ordering them.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblUtilitymaster
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblUtilitymaster()
        {
            m_company_fid = 0;
            m_um_pid = 0;
            // The four strings start empty rather than null, so string operations on a new object
            // do not throw; the class does not require Code to be unique.
            m_code = string.Empty;
            m_name = string.Empty;
            m_type = string.Empty;
            m_displaygroup = string.Empty;
            m_activated = false;
            m_sortorder = 0;
            m_rights_fid = 0;
        }
        #endregion
        #region private variables

        private int m_company_fid;
        private int m_um_pid;
        private string m_code;
        private string m_name;
        private string m_type;
        private string m_displaygroup;
        private bool m_activated;
        private double m_sortorder;
        private int m_rights_fid;

        #endregion

        #region public properties
        

        public virtual int CompanyFid
        {
            get { return m_company_fid;}
            set
            {
                this.m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        

        public virtual int UmPid
        {
            get { return m_um_pid;}
            set
            {
                this.m_isChanged |= (m_um_pid != value); m_um_pid = value;
            }
        }
        

        public virtual string Code
        {
            get { return m_code;}
            set
            {
                this.m_isChanged |= (m_code != value); m_code = value;
            }
        }
        

        public virtual string Name
        {
            get { return m_name;}
            set
            {
                this.m_isChanged |= (m_name != value); m_name = value;
            }
        }
        

        public virtual string Type
        {
            get { return m_type;}
            set
            {
                this.m_isChanged |= (m_type != value); m_type = value;
            }
        }
        

        public virtual string Displaygroup
        {
            get { return m_displaygroup;}
            set
            {
                this.m_isChanged |= (m_displaygroup != value); m_displaygroup = value;
            }
        }
        

        public virtual bool Activated
        {
            get { return m_activated;}
            set
            {
                // Entries start deactivated, so setting false on a new object is no change, while
                // setting true marks one.
                this.m_isChanged |= (m_activated != value); m_activated = value;
            }
        }
        

        public virtual double Sortorder
        {
            get { return m_sortorder;}
            set
            {
                // The sort order is a double, so a fractional value such as 1.5 can place an entry
                // between 1 and 2; no ordering is applied here.
                this.m_isChanged |= (m_sortorder != value); m_sortorder = value;
            }
        }
        

        public virtual int RightsFid
        {
            get { return m_rights_fid;}
            set
            {
                // Starts at 0, and any int is accepted; the class does not look the value up.
                this.m_isChanged |= (m_rights_fid != value); m_rights_fid = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        /// <summary>
        /// After this call IsDeleted is true for good, and Activated and the other values keep
        /// their contents.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
