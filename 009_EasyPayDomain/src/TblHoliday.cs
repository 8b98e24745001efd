/*
 * Stores one holiday of a company: name, remarks and type text, an optional date, and an Int32
 * link held in RightsFid. Unlike the records that embed objects, every link here is an Int32 and
 * every text field starts empty, so a new instance holds no nested objects. Each setter turns on a
 * shared change flag when the new value differs from the stored one. MarkAsDeleted turns on both
 * the change and delete flags, and neither is turned off anywhere in this class.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblHoliday
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        private Int32 m_company_fid;
        private Int32 m_holiday_pid;
        private String m_holidayname;
        private String m_holidayremarks;
        /// <summary>
        /// Nullable and null at construction; assigning null again is not a change, while assigning
        /// any date is.
        /// </summary>
        private DateTime? m_holidaydate;
        /// <summary>
        /// Held as free text, and this class enforces no set of allowed values.
        /// </summary>
        private String m_holidaytype;
        private Int32 m_rights_fid;
        // --------------
        public TblHoliday()
        {
            m_company_fid = 0;
            m_holiday_pid = 0;
            m_holidayname = string.Empty;
            m_holidayremarks = string.Empty;
            m_holidaydate = null;
            m_holidaytype = string.Empty;
            m_rights_fid = 0;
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

        public virtual Int32 HolidayPid
        {
            get { return m_holiday_pid; }
            set
            {
                m_isChanged = m_isChanged || m_holiday_pid != value;
                m_holiday_pid = value;
            }
        }

        public virtual String Holidayname
        {
            get { return m_holidayname; }
            set
            {
                m_isChanged = m_isChanged || m_holidayname != value;
                m_holidayname = value;
            }
        }

        public virtual String Holidayremarks
        {
            get { return m_holidayremarks; }
            set
            {
                m_isChanged = m_isChanged || m_holidayremarks != value;
                m_holidayremarks = value;
            }
        }

        public virtual DateTime? Holidaydate
        {
            get { return m_holidaydate; }
            set
            {
                m_isChanged = m_isChanged || m_holidaydate != value;
                m_holidaydate = value;
            }
        }

        public virtual String Holidaytype
        {
            get { return m_holidaytype; }
            set
            {
                m_isChanged = m_isChanged || m_holidaytype != value;
                m_holidaytype = value;
            }
        }

        public virtual Int32 RightsFid
        {
            get { return m_rights_fid; }
            set
            {
                // On a new instance, assigning 0 leaves IsChanged false because the field already
                // holds 0.
                m_isChanged = m_isChanged || m_rights_fid != value;
                m_rights_fid = value;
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
            // Deletion is one-way here: no method clears IsDeleted once it has been set.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
