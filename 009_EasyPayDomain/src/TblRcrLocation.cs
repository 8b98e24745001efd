/*
 * Describes a location with a code, name, country, company, client and a parent location given
 * only by its integer key. Every setter ORs a difference test into the shared m_isChanged flag,
 * and MarkAsDeleted sets both flags; the class never clears either, so a reused instance keeps
 * reporting earlier edits.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRcrLocation
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_location_pid;
        private int m_parentlocation_fid;
        private string m_locationname;
        private TblCountry m_country_fid;
        private int m_company_fid;
        private string m_locationcode;
        private int m_client_fid;
        public TblRcrLocation()
        {
            m_location_pid = 0;
            // The parent key starts at zero; the class does not check that it names an existing
            // location or that it differs from LocationPid, so a location can be given its own key
            // as parent.
            m_parentlocation_fid = 0;
            m_locationname = string.Empty;
            // Country starts as a new TblCountry instance rather than null, while the integer keys
            // start at zero.
            m_country_fid = new TblCountry();
            m_company_fid = 0;
            m_locationcode = string.Empty;
            m_client_fid = 0;
        }

        /// <summary>
        /// This is primary key of table.
        /// </summary>
        public virtual int LocationPid
        {
            get { return m_location_pid; }
            set
            {
                m_isChanged |= (m_location_pid != value);
                m_location_pid = value;
            }
        }

        public virtual int ParentlocationFid
        {
            get { return m_parentlocation_fid; }
            set
            {
                m_isChanged |= (m_parentlocation_fid != value);
                m_parentlocation_fid = value;
            }
        }

        public virtual String Locationname
        {
            get { return m_locationname; }
            set
            {
                m_isChanged |= (m_locationname != value);
                m_locationname = value;
            }
        }

        public virtual TblCountry CountryFid
        {
            get
            {
                return m_country_fid;
            }
            set
            {
                // The country is compared with the != operator of TblCountry; without an overload
                // that is reference comparison, so assigning an equal but separate instance marks
                // the location changed.
                m_isChanged |= (m_country_fid != value);
                m_country_fid = value;
            }
        }

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        public virtual String Locationcode
        {
            get { return m_locationcode; }
            set
            {
                m_isChanged |= (m_locationcode != value);
                m_locationcode = value;
            }
        }

        public virtual int ClientFid
        {
            get { return m_client_fid; }
            set
            {
                m_isChanged |= (m_client_fid != value);
                m_client_fid = value;
            }
        }

        /// <summary>
        /// Gets true if propery has been changed otherwise false.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets true if propery has been deleted otherwise false.
        /// </summary>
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
