/*
 * Holds one Lwf registration for a company. It keeps a name, a registration number, a class, four
 * address lines, city, pincode, state and country as strings, an Lwfform string, and two TblSlab
 * references, LwfSlabFid and LwfEmployerslabFid. Every setter compares the new value with the
 * stored one and ORs the outcome into a single change flag, so one altered address line is enough
 * to make IsChanged true for the whole record. MarkAsDeleted sets that flag along with IsDeleted,
 * and no member of the class clears them.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblLwfregistration

    /// <summary>
    /// POCO for TblLwfregistration.
    /// </summary>

    [Serializable]
    public class TblLwfregistration
    {
        #region Private Variables

        /// <summary>
        /// Becomes true on the first setter call that stores a different value and then stays true;
        /// for example, changing Lwfregistrationcity from string.Empty to some text and back still
        /// leaves it true.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_lwfregistration_pid;
        private string m_lwfregistrationname;
        private string m_lwfregistrationno;
        private string m_lwfclass;
        private string m_lwfregistrationaddress1;
        private string m_lwfregistrationaddress2;
        private string m_lwfregistrationaddress3;
        private string m_lwfregistrationaddress4;
        private string m_lwfregistrationcity;
        private string m_lwfregistrationpincode;
        private string m_lwfregistrationstate;
        private string m_lwfregistrationcountry;
        private TblSlab m_lwf_slab_fid;
        private string m_lwfform;
        private TblSlab m_lwf_employerslab_fid;

        #endregion

        #region Constructors

        /// <summary>
        /// Every string starts as string.Empty and each slab field gets its own new TblSlab, so the
        /// two slab references start as separate objects; the direct field writes keep IsChanged
        /// false.
        /// </summary>
        public TblLwfregistration()
        {
			m_company_fid = 0;
			m_lwfregistration_pid = 0;
			m_lwfregistrationname = string.Empty;
			m_lwfregistrationno = string.Empty;
			m_lwfclass = string.Empty;
			m_lwfregistrationaddress1 = string.Empty;
			m_lwfregistrationaddress2 = string.Empty;
			m_lwfregistrationaddress3 = string.Empty;
			m_lwfregistrationaddress4 = string.Empty;
			m_lwfregistrationcity = string.Empty;
			m_lwfregistrationpincode = string.Empty;
			m_lwfregistrationstate = string.Empty;
			m_lwfregistrationcountry = string.Empty;
			m_lwf_slab_fid = new TblSlab();
			m_lwfform = string.Empty;
			m_lwf_employerslab_fid = new TblSlab();
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int LwfregistrationPid
				{
					get { return m_lwfregistration_pid; }
					set { m_isChanged |= (m_lwfregistration_pid != value); m_lwfregistration_pid = value; }
				}

				public virtual string Lwfregistrationname
				{
					get { return m_lwfregistrationname; }
					set { m_isChanged |= (m_lwfregistrationname != value); m_lwfregistrationname = value; }
				}

				public virtual string Lwfregistrationno
				{
					get { return m_lwfregistrationno; }
					set { m_isChanged |= (m_lwfregistrationno != value); m_lwfregistrationno = value; }
				}

				public virtual string Lwfclass
				{
					get { return m_lwfclass; }
					set { m_isChanged |= (m_lwfclass != value); m_lwfclass = value; }
				}

				public virtual string Lwfregistrationaddress1
				{
					get { return m_lwfregistrationaddress1; }
					set { m_isChanged |= (m_lwfregistrationaddress1 != value); m_lwfregistrationaddress1 = value; }
				}

				public virtual string Lwfregistrationaddress2
				{
					get { return m_lwfregistrationaddress2; }
					set { m_isChanged |= (m_lwfregistrationaddress2 != value); m_lwfregistrationaddress2 = value; }
				}

				public virtual string Lwfregistrationaddress3
				{
					get { return m_lwfregistrationaddress3; }
					set { m_isChanged |= (m_lwfregistrationaddress3 != value); m_lwfregistrationaddress3 = value; }
				}

				public virtual string Lwfregistrationaddress4
				{
					get { return m_lwfregistrationaddress4; }
					set { m_isChanged |= (m_lwfregistrationaddress4 != value); m_lwfregistrationaddress4 = value; }
				}

				public virtual string Lwfregistrationcity
				{
					get { return m_lwfregistrationcity; }
					set { m_isChanged |= (m_lwfregistrationcity != value); m_lwfregistrationcity = value; }
				}

				public virtual string Lwfregistrationpincode
				{
					get { return m_lwfregistrationpincode; }
					// The pincode is a string, so leading zeros and any text are kept as given;
					// comparison is by content, and null and string.Empty count as different.
					set { m_isChanged |= (m_lwfregistrationpincode != value); m_lwfregistrationpincode = value; }
				}

				public virtual string Lwfregistrationstate
				{
					get { return m_lwfregistrationstate; }
					set { m_isChanged |= (m_lwfregistrationstate != value); m_lwfregistrationstate = value; }
				}

				public virtual string Lwfregistrationcountry
				{
					get { return m_lwfregistrationcountry; }
					set { m_isChanged |= (m_lwfregistrationcountry != value); m_lwfregistrationcountry = value; }
				}

				public virtual TblSlab LwfSlabFid
				{
					get { return m_lwf_slab_fid; }
					// Assigning the same TblSlab instance again is no change. If one object is
					// assigned to both LwfSlabFid and LwfEmployerslabFid, the two properties share
					// it, so an edit made through one shows through the other.
					set { m_isChanged |= (m_lwf_slab_fid != value); m_lwf_slab_fid = value; }
				}

				public virtual string Lwfform
				{
					get { return m_lwfform; }
					set { m_isChanged |= (m_lwfform != value); m_lwfform = value; }
				}

				public virtual TblSlab LwfEmployerslabFid
				{
					get { return m_lwf_employerslab_fid; }
					set { m_isChanged |= (m_lwf_employerslab_fid != value); m_lwf_employerslab_fid = value; }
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
        /// Sets IsDeleted and IsChanged; the field values are left untouched.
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
