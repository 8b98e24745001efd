/*
 * Holds one bank branch record as a set of properties and tracks whether it has been edited or
 * flagged for removal. Each setter compares the incoming value with the stored one and ORs the
 * result into a shared change flag, so the flag only moves from false to true; nothing in the
 * class clears it. The constructor writes fields directly, so a new instance reports no change,
 * and MarkAsDeleted sets both flags at once.
 */
using System;
namespace EasyPayDomain
{
    /// <summary>
    /// With the Serializable attribute, standard serialization copies private fields, so the change
    /// and delete flags travel with the field values.
    /// </summary>
    [Serializable]
    public class TblBankbranch
    {
        /// <summary>
        /// Starts false through the default value, since the constructor never assigns it; raised
        /// by any setter that receives a different value and by MarkAsDeleted.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Only MarkAsDeleted sets this, and nothing in this class sets it back to false.
        /// </summary>
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_bankbranch_pid;
        /// <summary>
        /// Holds an object, not a number; the constructor fills it with a new TblBank so the getter
        /// does not return null on a fresh instance, though the setter accepts null.
        /// </summary>
        private TblBank m_bank_fid;
        private string m_bankbranchcode;
        private string m_bankbranchname;
        private string m_bankbranchaddress;
        private string m_bankbranchtelephone;
        private string m_micrcode;
        private string m_bsrcode;
        private string m_userno;
        private string m_ifscode;
        private bool m_foreignbranch;
        private string m_swiftcode;
        private string m_bsbcode;

        public TblBankbranch()
        {
            m_company_fid = 0;
            m_bankbranch_pid = 0;
            m_bank_fid = new TblBank(); 
            // Strings start empty rather than null, so a fresh record returns "" and a later set
            // to "" counts as no change.
            m_bankbranchcode = string.Empty;
            m_bankbranchname = string.Empty;
            m_bankbranchaddress = string.Empty;
            m_bankbranchtelephone = string.Empty;
            m_micrcode = string.Empty;
            m_bsrcode = string.Empty;
            m_userno = string.Empty;
            m_ifscode = string.Empty;
            m_foreignbranch = false;
            m_swiftcode = string.Empty;
            m_bsbcode = string.Empty;
        } 

        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                // The compound OR keeps the flag set once raised: CompanyFid going from 0 to 5 and
                // then back to 0 still leaves IsChanged true.
                m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        public virtual int BankbranchPid
        {
            get
            {
                return m_bankbranch_pid;
            }
            set
            {
                m_isChanged |= (m_bankbranch_pid != value); m_bankbranch_pid = value;
            }
        }
        public virtual TblBank BankFid
        {
            get
            {
                return m_bank_fid;
            }
            set
            {
                // Compares identity, not contents: assigning a different TblBank with identical
                // data still marks the record changed, while reassigning the same instance does
                // not.
                m_isChanged |= (!ReferenceEquals(m_bank_fid, value)); m_bank_fid = value;
            }
        }
        public virtual string Bankbranchcode
        {
            get
            {
                return m_bankbranchcode;
            }
            set
            {
                // String != compares characters, so "AB" replaced by a separately built "AB" is
                // not a change, while going from "" to null is a change.
                m_isChanged |= (m_bankbranchcode != value); m_bankbranchcode = value;
            }
        }
        public virtual string Bankbranchname
        {
            get
            {
                return m_bankbranchname;
            }
            set
            {
                m_isChanged |= (m_bankbranchname != value); m_bankbranchname = value;
            }
        }
        public virtual string Bankbranchaddress
        {
            get
            {
                return m_bankbranchaddress;
            }
            set
            {
                m_isChanged |= (m_bankbranchaddress != value); m_bankbranchaddress = value;
            }
        }
        public virtual string Bankbranchtelephone
        {
            get
            {
                return m_bankbranchtelephone;
            }
            set
            {
                m_isChanged |= (m_bankbranchtelephone != value); m_bankbranchtelephone = value;
            }
        }
        public virtual string Micrcode
        {
            get
            {
                return m_micrcode;
            }
            set
            {
                m_isChanged |= (m_micrcode != value); m_micrcode = value;
            }
        }
        public virtual string Bsrcode
        {
            get
            {
                return m_bsrcode;
            }
            set
            {
                m_isChanged |= (m_bsrcode != value); m_bsrcode = value;
            }
        }
        public virtual string Userno
        {
            get
            {
                return m_userno;
            }
            set
            {
                m_isChanged |= (m_userno != value); m_userno = value;
            }
        }
        public virtual string Ifscode
        {
            get
            {
                return m_ifscode;
            }
            set
            {
                m_isChanged |= (m_ifscode != value); m_ifscode = value;
            }
        }
        public virtual bool Foreignbranch
        {
            get
            {
                return m_foreignbranch;
            }
            set
            {
                m_isChanged |= (m_foreignbranch != value); m_foreignbranch = value;
            }
        }
        public virtual string Swiftcode
        {
            get
            {
                return m_swiftcode;
            }
            set
            {
                m_isChanged |= (m_swiftcode != value); m_swiftcode = value;
            }
        }
        public virtual string Bsbcode
        {
            get
            {
                return m_bsbcode;
            }
            set
            {
                m_isChanged |= (m_bsbcode != value); m_bsbcode = value;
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
            // Marks for deletion without touching any field, so the record's data stays readable
            // and IsChanged reads true afterwards.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
