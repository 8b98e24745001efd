/*
 * Describes one TblHeadlist entry of a company, linking it to a TblHeadtype object and a
 * TblHeadnature object and giving it an integer sort position. Unlike most records here, its own
 * key is a String that starts as an empty string rather than 0. Setters raise a sticky change flag
 * when a value differs from the stored one. MarkAsDeleted raises that flag along with the delete
 * flag.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblHeadlist
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private String m_headlist_pid;
        private String m_headlistname;
        private TblHeadtype m_headtype_fid;
        private TblHeadnature m_headnature_fid;
        private Int32 m_sortorderno;
        // --------------
        public TblHeadlist()
        {
            m_company_fid = 0;
            m_headlist_pid = string.Empty;
            m_headlistname = string.Empty;
            // The nested objects are created here, so HeadtypeFid and HeadnatureFid are not null
            // on a new instance.
            m_headtype_fid = new TblHeadtype();
            m_headnature_fid = new TblHeadnature();
            m_sortorderno = 0;
        }
        // ----------


        // ----------
        public virtual Int32 CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged = m_isChanged || m_company_fid != value;
                m_company_fid = value;
            }
        }

        public virtual String HeadlistPid
        {
            get { return m_headlist_pid; }
            set
            {
                // String != is an ordinal, case-sensitive comparison, so changing the key from "a"
                // to "A" counts as a change.
                m_isChanged = m_isChanged || m_headlist_pid != value;
                m_headlist_pid = value;
            }
        }

        public virtual String Headlistname
        {
            get { return m_headlistname; }
            set
            {
                m_isChanged = m_isChanged || m_headlistname != value;
                m_headlistname = value;
            }
        }

        public virtual TblHeadtype HeadtypeFid
        {
            get { return m_headtype_fid; }
            set
            {
                m_isChanged = m_isChanged || m_headtype_fid != value;
                m_headtype_fid = value;
            }
        }

        public virtual TblHeadnature HeadnatureFid
        {
            get { return m_headnature_fid; }
            set
            {
                m_isChanged = m_isChanged || m_headnature_fid != value;
                m_headnature_fid = value;
            }
        }

        public virtual Int32 Sortorderno
        {
            get { return m_sortorderno; }
            set
            {
                m_isChanged = m_isChanged || m_sortorderno != value;
                // Any Int32 is accepted, including negatives and values already used by other
                // rows; no ordering is enforced here.
                m_sortorderno = value;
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
