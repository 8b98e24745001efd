/*
 * Holds one rating definition of a company, with code, name and details text that all start as
 * empty strings and integer keys that start at 0. Each setter compares the old and new values and
 * sets the change flag when they differ, leaving it set from then on. MarkAsDeleted flags the
 * object as both deleted and changed.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblRating
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_rating_pid;
        private String m_ratingcode;
        private String m_ratingname;
        private String m_ratingdetails;
        // --------------
        public TblRating()
        {
            m_company_fid = 0;
            m_rating_pid = 0;
            m_ratingcode = string.Empty;
            m_ratingname = string.Empty;
            m_ratingdetails = string.Empty;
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

        public virtual Int32 RatingPid
        {
            get { return m_rating_pid; }
            set
            {
                m_isChanged = m_isChanged || m_rating_pid != value;
                m_rating_pid = value;
            }
        }

        public virtual String Ratingcode
        {
            get { return m_ratingcode; }
            set
            {
                // Assigning null to a field that holds an empty string counts as a change, because
                // string != treats null and empty as different.
                m_isChanged = m_isChanged || m_ratingcode != value;
                m_ratingcode = value;
            }
        }

        public virtual String Ratingname
        {
            get { return m_ratingname; }
            set
            {
                m_isChanged = m_isChanged || m_ratingname != value;
                m_ratingname = value;
            }
        }

        public virtual String Ratingdetails
        {
            get { return m_ratingdetails; }
            set
            {
                // Assigning the same details text twice can raise the flag only on the first
                // assignment, and only if that text differed from what was stored.
                m_isChanged = m_isChanged || m_ratingdetails != value;
                m_ratingdetails = value;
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
