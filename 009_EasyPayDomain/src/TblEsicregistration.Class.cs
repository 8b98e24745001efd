/*
 * Holds one ESIC registration record for a company and tracks whether it has been edited or marked
 * for deletion. The record has two integer keys, a registration number, a name and a local office,
 * and two full postal addresses: one for the principal employer and one for the registration.
 * Every public setter compares the incoming value with the stored one and ORs the result into a
 * shared change flag. MarkAsDeleted sets a separate deletion flag and the change flag. Callers
 * read these flags through IsChanged and IsDeleted. The class is marked Serializable, so both
 * flags travel with the field values when an instance is serialized by field.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// Class for TBL_ESICREGISTRATION Information
    /// </summary>
    [Serializable]
    public class TblEsicregistration
	{
    	#region Attributes
    	/// <summary>
    	/// Sticky dirty flag shared by every setter and by MarkAsDeleted. Nothing in this class
    	/// clears it, so once it is true it stays true for the life of the instance.
    	/// </summary>
    	private bool m_isChanged;
        /// <summary>
        /// Set only by MarkAsDeleted. It starts as false and no member of this class resets it.
        /// </summary>
        private bool m_isDeleted;
        /// <summary>
        /// The constructor sets both integer keys to 0, so a new instance reports 0 for them until
        /// a caller assigns a value.
        /// </summary>
        private int m_company_fid;
        private int m_esicregistration_pid;
        /// <summary>
        /// The constructor sets every string field to string.Empty rather than leaving it null, so
        /// the getters return "" on a new instance. A setter can still store null.
        /// </summary>
        private string m_esicregistrationno;
        private string m_esicregistrationname;
        private string m_esiclocaloffice;
        private string m_esicprincipleemployer;
        private string m_esicprincipleemployerdesignation;
        private string m_esicprincipleemployeraddress1;
        private string m_esicprincipleemployeraddress2;
        private string m_esicprincipleemployeraddress3;
        private string m_esicprincipleemployeraddress4;
        private string m_esicprincipleemployercity;
        private string m_esicprincipleemployerpincode;
        private string m_esicprincipleemployerstate;
        private string m_esicprincipleemployercountry;
        private string m_esicregistrationaddress1;
        private string m_esicregistrationaddress2;
        private string m_esicregistrationaddress3;
        private string m_esicregistrationaddress4;
        private string m_esicregistrationcity;
        private string m_esicregistrationpincode;
        private string m_esicregistrationstate;
        private string m_esicregistrationcountry;
        
    	#endregion
    	
    	#region Constructors
        /// <summary>
        /// The constructor assigns the fields directly rather than through the properties, so these
        /// defaults never trip the change flag and a new instance reports IsChanged as false.
        /// </summary>
        public TblEsicregistration()
		{
            m_company_fid = 0;
            m_esicregistration_pid = 0;
            m_esicregistrationno = string.Empty;
            m_esicregistrationname = string.Empty;
            m_esiclocaloffice = string.Empty;
            m_esicprincipleemployer = string.Empty;
            m_esicprincipleemployerdesignation = string.Empty;
            m_esicprincipleemployeraddress1 = string.Empty;
            m_esicprincipleemployeraddress2 = string.Empty;
            m_esicprincipleemployeraddress3 = string.Empty;
            m_esicprincipleemployeraddress4 = string.Empty;
            m_esicprincipleemployercity = string.Empty;
            m_esicprincipleemployerpincode = string.Empty;
            m_esicprincipleemployerstate = string.Empty;
            m_esicprincipleemployercountry = string.Empty;
            m_esicregistrationaddress1 = string.Empty;
            m_esicregistrationaddress2 = string.Empty;
            m_esicregistrationaddress3 = string.Empty;
            m_esicregistrationaddress4 = string.Empty;
            m_esicregistrationcity = string.Empty;
            m_esicregistrationpincode = string.Empty;
            m_esicregistrationstate = string.Empty;
            m_esicregistrationcountry = string.Empty;
		}
    	#endregion
    	
    	#region Public Properties
    	public virtual int CompanyFid
        {
            get { return m_company_fid; }
            // Uses |= so that an assignment of an equal value cannot clear an earlier change. For
            // example, with CompanyFid at 0, setting 5 makes the flag true, and setting 0 again
            // leaves it true.
            set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
        }

        public virtual int EsicregistrationPid
        {
            get { return m_esicregistration_pid; }
            // The key is tracked like any other field, so assigning a new key counts as a change.
            set { m_isChanged |= (m_esicregistration_pid != value); m_esicregistration_pid = value; }
        }

        public virtual string Esicregistrationno
        {
            get { return m_esicregistrationno; }
            // String != compares by value, so assigning an equal but separate string does not mark
            // the record changed. Assigning null when the field holds "" does mark it, because
            // null != "" is true.
            set { m_isChanged |= (m_esicregistrationno != value); m_esicregistrationno = value; }
        }

        public virtual string Esicregistrationname
        {
            get { return m_esicregistrationname; }
            set { m_isChanged |= (m_esicregistrationname != value); m_esicregistrationname = value; }
        }

        public virtual string Esiclocaloffice
        {
            get { return m_esiclocaloffice; }
            // Follows the same compare-then-assign pattern, so the comparison must stay before the
            // assignment or the flag would compare the new value with itself.
            set { m_isChanged |= (m_esiclocaloffice != value); m_esiclocaloffice = value; }
        }

        public virtual string Esicprincipleemployer
        {
            get { return m_esicprincipleemployer; }
            set { m_isChanged |= (m_esicprincipleemployer != value); m_esicprincipleemployer = value; }
        }

        public virtual string Esicprincipleemployerdesignation
        {
            get { return m_esicprincipleemployerdesignation; }
            set { m_isChanged |= (m_esicprincipleemployerdesignation != value); m_esicprincipleemployerdesignation = value; }
        }

        public virtual string Esicprincipleemployeraddress1
        {
            get { return m_esicprincipleemployeraddress1; }
            // The four address lines are tracked separately. Editing any one of them sets the same
            // single flag, and IsChanged does not show which field changed.
            set { m_isChanged |= (m_esicprincipleemployeraddress1 != value); m_esicprincipleemployeraddress1 = value; }
        }

        public virtual string Esicprincipleemployeraddress2
        {
            get { return m_esicprincipleemployeraddress2; }
            set { m_isChanged |= (m_esicprincipleemployeraddress2 != value); m_esicprincipleemployeraddress2 = value; }
        }

        public virtual string Esicprincipleemployeraddress3
        {
            get { return m_esicprincipleemployeraddress3; }
            set { m_isChanged |= (m_esicprincipleemployeraddress3 != value); m_esicprincipleemployeraddress3 = value; }
        }

        public virtual string Esicprincipleemployeraddress4
        {
            get { return m_esicprincipleemployeraddress4; }
            set { m_isChanged |= (m_esicprincipleemployeraddress4 != value); m_esicprincipleemployeraddress4 = value; }
        }

        public virtual string Esicprincipleemployercity
        {
            get { return m_esicprincipleemployercity; }
            set { m_isChanged |= (m_esicprincipleemployercity != value); m_esicprincipleemployercity = value; }
        }

        public virtual string Esicprincipleemployerpincode
        {
            get { return m_esicprincipleemployerpincode; }
            set { m_isChanged |= (m_esicprincipleemployerpincode != value); m_esicprincipleemployerpincode = value; }
        }

        public virtual string Esicprincipleemployerstate
        {
            get { return m_esicprincipleemployerstate; }
            set { m_isChanged |= (m_esicprincipleemployerstate != value); m_esicprincipleemployerstate = value; }
        }

        public virtual string Esicprincipleemployercountry
        {
            get { return m_esicprincipleemployercountry; }
            set { m_isChanged |= (m_esicprincipleemployercountry != value); m_esicprincipleemployercountry = value; }
        }

        public virtual string Esicregistrationaddress1
        {
            get { return m_esicregistrationaddress1; }
            // The registration address block mirrors the principal employer block field for field.
            // The two blocks are stored independently, and copying one into the other goes through
            // the setters and sets the flag.
            set { m_isChanged |= (m_esicregistrationaddress1 != value); m_esicregistrationaddress1 = value; }
        }

        public virtual string Esicregistrationaddress2
        {
            get { return m_esicregistrationaddress2; }
            set { m_isChanged |= (m_esicregistrationaddress2 != value); m_esicregistrationaddress2 = value; }
        }

        public virtual string Esicregistrationaddress3
        {
            get { return m_esicregistrationaddress3; }
            set { m_isChanged |= (m_esicregistrationaddress3 != value); m_esicregistrationaddress3 = value; }
        }

        public virtual string Esicregistrationaddress4
        {
            get { return m_esicregistrationaddress4; }
            set { m_isChanged |= (m_esicregistrationaddress4 != value); m_esicregistrationaddress4 = value; }
        }

        public virtual string Esicregistrationcity
        {
            get { return m_esicregistrationcity; }
            set { m_isChanged |= (m_esicregistrationcity != value); m_esicregistrationcity = value; }
        }

        public virtual string Esicregistrationpincode
        {
            get { return m_esicregistrationpincode; }
            // The pincode is stored as a string with no format check, so any text, including empty
            // text, is accepted.
            set { m_isChanged |= (m_esicregistrationpincode != value); m_esicregistrationpincode = value; }
        }

        public virtual string Esicregistrationstate
        {
            get { return m_esicregistrationstate; }
            set { m_isChanged |= (m_esicregistrationstate != value); m_esicregistrationstate = value; }
        }

        public virtual string Esicregistrationcountry
        {
            get { return m_esicregistrationcountry; }
            // All properties are virtual. An override that does not call the base setter skips
            // this change tracking.
            set { m_isChanged |= (m_esicregistrationcountry != value); m_esicregistrationcountry = value; }
        }
    	#endregion

        #region Helper Properties
        /// <summary>
        /// Is this instance have any change?
        /// </summary>
        /// <returns>State of change</returns>
        public virtual bool IsChanged
        {
            // Returns true after any effective setter change or after MarkAsDeleted, even if each
            // value was later set back to its original.
            get { return this.m_isChanged; }
        }

        /// <summary>
        /// Is this instance be deleted?
        /// </summary>
        /// <returns>State of deletion</returns>
        public virtual bool IsDeleted
        {
            // Reports only the deletion flag. The field values stay as they were, so a deleted
            // instance can still be read.
            get { return this.m_isDeleted; }
        }

        /// <summary>
        /// Mark this instance as deleted but not save to db.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Deletion is recorded only in memory. The record's fields are left untouched.
            m_isDeleted = true;
            // Also raising the change flag lets a caller that checks only IsChanged still see a
            // pending deletion.
            m_isChanged = true;
        }

        #endregion
	}
}
