/*
 * Holds one PF-registration row: a company number, a numeric id and fourteen text fields for name,
 * numbers, offices, account group and a four-line postal address with city, pincode, state and
 * country. Every setter follows one pattern: compare, OR the inequality into the changed flag,
 * then store. The flag never clears, so IsChanged means some field differed at some point since
 * construction, not that current values differ from the starting ones.
 */
using System;
namespace EasyPayDomain {
    /// <summary>
    /// [Serializable] covers the private flags too, so a serialized and restored copy keeps its
    /// IsChanged and IsDeleted state.
    /// </summary>
    [Serializable]
    public class TblPfregistration {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_pfregistration_pid;
        private string m_pfregistrationname;
        private string m_pfregistrationno;
        private string m_pfregionaloffice;
        private string m_pfsubaccountoffice;
        private string m_pfaccountgroup;
        private string m_pfbusinessno;
        private string m_pfregistrationaddress1;
        private string m_pfregistrationaddress2;
        private string m_pfregistrationaddress3;
        private string m_pfregistrationaddress4;
        private string m_pfregistrationcity;
        private string m_pfregistrationpincode;
        private string m_pfregistrationstate;
        private string m_pfregistrationcountry;
        
        /// <summary>
        /// Every string starts as string.Empty rather than null, so string members can be called on
        /// any property of a new object without a null check. A caller can still assign null later.
        /// </summary>
        public TblPfregistration()
        {
            m_company_fid = 0;
            m_pfregistration_pid = 0;
            m_pfregistrationname = string.Empty;
            m_pfregistrationno = string.Empty;
            m_pfregionaloffice = string.Empty;
            m_pfsubaccountoffice = string.Empty;
            m_pfaccountgroup = string.Empty;
            m_pfbusinessno = string.Empty;
            m_pfregistrationaddress1 = string.Empty;
            m_pfregistrationaddress2 = string.Empty;
            m_pfregistrationaddress3 = string.Empty;
            m_pfregistrationaddress4 = string.Empty;
            m_pfregistrationcity = string.Empty;
            m_pfregistrationpincode = string.Empty;
            m_pfregistrationstate = string.Empty;
            m_pfregistrationcountry = string.Empty;
        }
        
        /// <summary>
        /// Every member is virtual, so a derived type can override it. An override that does not
        /// call the base setter bypasses the change tracking.
        /// </summary>
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set 
            { 
                // Setting CompanyFid from 0 to 5 and back to 0 leaves IsChanged true, because the
                // flag is only ORed, never recomputed.
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value; 
            }
        }
        
        public virtual int PfregistrationPid
        {
            get { return m_pfregistration_pid; }
            set 
            { 
                // Changing the id only raises the same changed flag; no separate flag records that
                // the key itself moved.
                m_isChanged |= !(m_pfregistration_pid == value);
                m_pfregistration_pid = value; 
            }
        }
        
        public virtual string Pfregistrationname
        {
            get { return m_pfregistrationname; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationname == value);
                m_pfregistrationname = value; 
            }
        }
        
        public virtual string Pfregistrationno
        {
            get { return m_pfregistrationno; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationno == value);
                m_pfregistrationno = value; 
            }
        }
        
        public virtual string Pfregionaloffice
        {
            get { return m_pfregionaloffice; }
            set 
            { 
                m_isChanged |= !(m_pfregionaloffice == value);
                m_pfregionaloffice = value; 
            }
        }
        
        public virtual string Pfsubaccountoffice
        {
            get { return m_pfsubaccountoffice; }
            set 
            { 
                m_isChanged |= !(m_pfsubaccountoffice == value);
                m_pfsubaccountoffice = value; 
            }
        }
        
        public virtual string Pfaccountgroup
        {
            get { return m_pfaccountgroup; }
            set 
            { 
                m_isChanged |= !(m_pfaccountgroup == value);
                m_pfaccountgroup = value; 
            }
        }
        
        public virtual string Pfbusinessno
        {
            get { return m_pfbusinessno; }
            set 
            { 
                m_isChanged |= !(m_pfbusinessno == value);
                m_pfbusinessno = value; 
            }
        }
        
        public virtual string Pfregistrationaddress1
        {
            get { return m_pfregistrationaddress1; }
            set 
            { 
                // The four address lines are independent properties; nothing here requires them to
                // be filled in order or joins them.
                m_isChanged |= !(m_pfregistrationaddress1 == value);
                m_pfregistrationaddress1 = value; 
            }
        }
        
        public virtual string Pfregistrationaddress2
        {
            get { return m_pfregistrationaddress2; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationaddress2 == value);
                m_pfregistrationaddress2 = value; 
            }
        }
        
        public virtual string Pfregistrationaddress3
        {
            get { return m_pfregistrationaddress3; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationaddress3 == value);
                m_pfregistrationaddress3 = value; 
            }
        }
        
        public virtual string Pfregistrationaddress4
        {
            get { return m_pfregistrationaddress4; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationaddress4 == value);
                m_pfregistrationaddress4 = value; 
            }
        }
        
        public virtual string Pfregistrationcity
        {
            get { return m_pfregistrationcity; }
            set 
            { 
                // The comparison is ordinal and case-sensitive, so changing "abc" to "ABC" counts
                // as a change.
                m_isChanged |= !(m_pfregistrationcity == value);
                m_pfregistrationcity = value; 
            }
        }
        
        public virtual string Pfregistrationpincode
        {
            get { return m_pfregistrationpincode; }
            set 
            { 
                // The pincode is kept as text, so leading zeros and any non-digit characters
                // survive unchanged; nothing here checks the format.
                m_isChanged |= !(m_pfregistrationpincode == value);
                m_pfregistrationpincode = value; 
            }
        }
        
        public virtual string Pfregistrationstate
        {
            get { return m_pfregistrationstate; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationstate == value);
                m_pfregistrationstate = value; 
            }
        }
        
        public virtual string Pfregistrationcountry
        {
            get { return m_pfregistrationcountry; }
            set 
            { 
                m_isChanged |= !(m_pfregistrationcountry == value);
                m_pfregistrationcountry = value; 
            }
        }
        
        /// <summary>
        /// This is read-only; only the setters and MarkAsDeleted write the flag.
        /// </summary>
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
            // Deletion is one-way here: no member clears m_isDeleted. The changed flag is raised
            // with it, so a caller checking only IsChanged still sees the record.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
