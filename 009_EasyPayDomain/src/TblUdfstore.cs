/*
 * Stores one string value against a TblUdf link and an integer entity id, within a company. It
 * follows the same change-tracking scheme as the other entities: setters raise a dirty flag on
 * real differences, and only MarkAsDeleted raises the deleted flag. The constructor starts ids at
 * 0, the link as a new empty TblUdf, and the value as an empty string.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblUdfstore
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_udfstore_pid;
        /// <summary>
        /// This is a bare int, so the store does not hold the entity object; 0 is the default until
        /// set.
        /// </summary>
        private int m_entity_fid;
        private TblUdf m_udf_fid;
        /// <summary>
        /// Every value is kept as a string, whatever it represents, and the setter stores any text,
        /// null included.
        /// </summary>
        private String m_udfvalue;
    
        public TblUdfstore()
        {
            m_company_fid = 0;
            m_udfstore_pid = 0;
            m_entity_fid = 0;
            m_udf_fid = new TblUdf();
            m_udfvalue = String.Empty;
        }
    
    
        public virtual int CompanyFid
        {
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
            get
            {
                return m_company_fid;
            }
        }
        public virtual int UdfstorePid
        {
            set
            {
                m_isChanged |= (m_udfstore_pid != value);
                m_udfstore_pid = value;
            }
            get
            {
                return m_udfstore_pid;
            }
        }
        public virtual int EntityFid
        {
            set
            {
                m_isChanged |= (m_entity_fid != value);
                m_entity_fid = value;
            }
            get
            {
                return m_entity_fid;
            }
        }
        public virtual TblUdf UdfFid
        {
            set
            {
                // Replacing the TblUdf link counts as a change under that type's !=; without an
                // overload, two separate instances are unequal even when their data match.
                m_isChanged |= (m_udf_fid != value);
                m_udf_fid = value;
            }
            get
            {
                return m_udf_fid;
            }
        }
        public virtual String Udfvalue
        {
            set
            {
                m_isChanged |= (m_udfvalue != value);
                m_udfvalue = value;
            }
            get
            {
                return m_udfvalue;
            }
        }
    
        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
        }
        public virtual bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }
    
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }

}
