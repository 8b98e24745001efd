/*
 * Holds one bank record as a mutable, serializable object that tracks whether it has been modified
 * or flagged for removal. Each property setter compares the incoming value with the stored one
 * and, if they differ, turns on a shared change flag that nothing in this class turns off again.
 * MarkAsDeleted raises both the delete flag and the change flag, so code that looks only at
 * IsChanged still sees a deleted object. The constructor fills the string fields with empty
 * strings, so the text fields of a new instance are not null.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblBank
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_bank_pid;
        private String m_bankcode;
        private String m_bankname;
        private String m_bankhoaddress;
        /// <summary>
        /// Not set in the constructor, so a new object starts at the Int32 default of 0.
        /// </summary>
        private Int32 m_accountwidth;
        // --------------
        public TblBank()
        {
            m_company_fid = 0;
            m_bank_pid = 0;
            m_bankcode = string.Empty;
            m_bankname = string.Empty;
            m_bankhoaddress = string.Empty;
        }
        // ----------


        // ----------
        public virtual Int32 CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                // The OR keeps the flag sticky: changing the value to 5 and then back to the
                // original still leaves IsChanged true.
                m_isChanged = m_isChanged || m_company_fid != value;
                m_company_fid = value;
            }
        }

        public virtual Int32 BankPid
        {
            get { return m_bank_pid; }
            set
            {
                m_isChanged = m_isChanged || m_bank_pid != value;
                m_bank_pid = value;
            }
        }

        public virtual String Bankcode
        {
            get { return m_bankcode; }
            set
            {
                m_isChanged = m_isChanged || m_bankcode != value;
                m_bankcode = value;
            }
        }

        public virtual String Bankname
        {
            get { return m_bankname; }
            set
            {
                m_isChanged = m_isChanged || m_bankname != value;
                m_bankname = value;
            }
        }

        public virtual String BankhOaddress
        {
            get { return m_bankhoaddress; }
            set
            {
                m_isChanged = m_isChanged || m_bankhoaddress != value;
                m_bankhoaddress = value;
            }
        }

        public virtual Int32 Accountwidth
        {
            get { return m_accountwidth; }
            set
            {
                m_isChanged = m_isChanged || m_accountwidth != value;
                m_accountwidth = value;
            }
        }




        // -----------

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
