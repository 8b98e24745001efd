/*
 * Holds a client record with its id, name, code and company id, and tracks in one flag whether any
 * setter ever received a different value. MarkAsDeleted sets that flag and the deleted flag, and
 * neither can be cleared.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblRcrClient {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_client_pid;
        private System.String m_clientname;
        private System.String m_clientcode;
        private int m_company_fid;
        /// <summary>
        /// All fields start at 0 or empty, written directly, so a new client reports IsChanged
        /// false.
        /// </summary>
        public TblRcrClient() {
            m_client_pid = 0;
            m_clientname = string.Empty;
            m_clientcode = string.Empty;
            m_company_fid = 0;
        }
        public virtual int ClientPid {
            get { return m_client_pid; }
            set {
                m_isChanged |= (m_client_pid != value);
                m_client_pid = value;
            }
        }
        public virtual System.String Clientname {
            get { return m_clientname; }
            set {
                // Text comparison: the same name assigned again does not count as a change.
                m_isChanged |= (m_clientname != value);
                m_clientname = value;
            }
        }
        public virtual System.String Clientcode {
            get { return m_clientcode; }
            set {
                m_isChanged |= (m_clientcode != value);
                m_clientcode = value;
            }
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Flags only; the name, code and ids stay readable after the mark.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
