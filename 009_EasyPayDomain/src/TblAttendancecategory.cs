/*
 * Holds the settings of one attendance category: integer company and entry keys, code, name and
 * display texts, a sort order, and a set of boolean switches. Every setter compares the incoming
 * value with the stored one and ORs any difference into m_isChanged. IsChanged exposes that flag,
 * and MarkAsDeleted raises it along with IsDeleted. The class applies no rule between its
 * switches; for example, Notapplicabletomale and Notapplicabletofemale can both be true at once,
 * and nothing here rejects it.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblAttendancecategory
    {
        /// <summary>
        /// Set by any setter that receives a different value; no member of this class sets it back
        /// to false.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_attendancecategory_pid;
        private string m_attendancecategorycode;
        private string m_attendancecategoryname;
        private string m_attendancecategorydisplaycode;
        private string m_attendancecategorydisplayname;
        private bool m_categoryisleave;
        /// <summary>
        /// Starts false like every switch here, so a new category reports Categoryactivated false
        /// until a caller sets it true.
        /// </summary>
        private bool m_categoryactivated;
        private bool m_notapplicabletomale;
        private bool m_notapplicabletofemale;
        private bool m_compensatorytype;
        private bool m_enablehalfvalues;
        private bool m_enableworkflow;
        /// <summary>
        /// Not assigned in the constructor, but as a bool field it still starts false.
        /// </summary>
        private bool m_optionalholiday;
        /// <summary>
        /// Stored as given, with no range or uniqueness check, so two categories may share a sort
        /// order and negative values are accepted.
        /// </summary>
        private int m_attendancecategorysortorder;
        private bool m_break1;
        private bool m_break2;
        private bool m_break3;
        private bool m_delay;
        /// <summary>
        /// Assigns the fields directly instead of through the setters, so a new category starts
        /// with IsChanged false. The four text fields start empty rather than null, so callers can
        /// call string methods on them until someone assigns null.
        /// </summary>
        public TblAttendancecategory()
        {
            m_company_fid = 0;
            m_attendancecategory_pid = 0;
            m_attendancecategorycode = Convert.ToString(string.Empty);
            m_attendancecategoryname = Convert.ToString(string.Empty);
            m_attendancecategorydisplaycode = Convert.ToString(string.Empty);
            m_attendancecategorydisplayname = Convert.ToString(string.Empty);
            m_categoryisleave = false;
            m_categoryactivated = false;
            m_notapplicabletomale = false;
            m_notapplicabletofemale = false;
            m_compensatorytype = false;
            m_enablehalfvalues = false;
            m_enableworkflow = false;
            m_attendancecategorysortorder = 0;
            m_break1 = false;
            m_break2 = false;
            m_break3 = false;
            m_delay = false;
        }
        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value;
            }
        }
        public virtual int AttendancecategoryPid
        {
            get
            {
                return m_attendancecategory_pid;
            }
            set
            {
                m_isChanged |= !(m_attendancecategory_pid == value);
                m_attendancecategory_pid = value;
            }
        }
        public virtual string Attendancecategorycode
        {
            get
            {
                return m_attendancecategorycode;
            }
            set
            {
                // String == compares characters ordinally, so "abc" and "ABC" count as different
                // and flag a change. Assigning a separate string with the same characters does
                // not.
                m_isChanged |= !((m_attendancecategorycode == value));
                m_attendancecategorycode = value;
            }
        }
        public virtual string Attendancecategoryname
        {
            get
            {
                return m_attendancecategoryname;
            }
            set
            {
                m_isChanged |= !((m_attendancecategoryname == value));
                m_attendancecategoryname = value;
            }
        }
        /// <summary>
        /// The display code and name are kept apart from the code and name; setting one pair never
        /// copies into the other.
        /// </summary>
        public virtual string Attendancecategorydisplaycode
        {
            get
            {
                return m_attendancecategorydisplaycode;
            }
            set
            {
                m_isChanged |= !((m_attendancecategorydisplaycode == value));
                m_attendancecategorydisplaycode = value;
            }
        }
        public virtual string Attendancecategorydisplayname
        {
            get
            {
                return m_attendancecategorydisplayname;
            }
            set
            {
                m_isChanged |= !((m_attendancecategorydisplayname == value));
                m_attendancecategorydisplayname = value;
            }
        }
        public virtual bool Categoryisleave
        {
            get
            {
                return m_categoryisleave;
            }
            set
            {
                // Assigning the value already held leaves the flag untouched, so setting false on
                // a new instance keeps IsChanged false.
                m_isChanged |= !(m_categoryisleave == value);
                m_categoryisleave = value;
            }
        }
        public virtual bool Categoryactivated
        {
            get
            {
                return m_categoryactivated;
            }
            set
            {
                m_isChanged |= !(m_categoryactivated == value);
                m_categoryactivated = value;
            }
        }
        public virtual bool Notapplicabletomale
        {
            get
            {
                return m_notapplicabletomale;
            }
            set
            {
                m_isChanged |= !(m_notapplicabletomale == value);
                m_notapplicabletomale = value;
            }
        }
        public virtual bool Notapplicabletofemale
        {
            get
            {
                return m_notapplicabletofemale;
            }
            set
            {
                m_isChanged |= !(m_notapplicabletofemale == value);
                m_notapplicabletofemale = value;
            }
        }
        public virtual bool Compensatorytype
        {
            get
            {
                return m_compensatorytype;
            }
            set
            {
                m_isChanged |= !(m_compensatorytype == value);
                m_compensatorytype = value;
            }
        }
        public virtual bool Enablehalfvalues
        {
            get
            {
                return m_enablehalfvalues;
            }
            set
            {
                m_isChanged |= !(m_enablehalfvalues == value);
                m_enablehalfvalues = value;
            }
        }
        public virtual bool Enableworkflow
        {
            get
            {
                return m_enableworkflow;
            }
            set
            {
                m_isChanged |= !(m_enableworkflow == value);
                m_enableworkflow = value;
            }
        }
        public virtual int Attendancecategorysortorder
        {
            get
            {
                return m_attendancecategorysortorder;
            }
            set
            {
                // Example: a new instance holds 0. Setting 3 raises the flag, and setting 0 again
                // afterwards leaves it raised, since the OR can only add true.
                m_isChanged |= !(m_attendancecategorysortorder == value);
                m_attendancecategorysortorder = value;
            }
        }
        public virtual bool OptionalHoliday
        {
            get
            {
                return m_optionalholiday;
            }
            set
            {
                m_isChanged |= !(m_optionalholiday == value);
                m_optionalholiday = value;
            }
        }
        /// <summary>
        /// Break1, Break2 and Break3 are three separate switches with no link between them; setting
        /// one leaves the others as they are.
        /// </summary>
        public virtual bool Break1
        {
            get
            {
                return m_break1;
            }
            set
            {
                m_isChanged |= !(m_break1 == value);
                m_break1 = value;
            }
        }
        public virtual bool Break2
        {
            get
            {
                return m_break2;
            }
            set
            {
                m_isChanged |= !(m_break2 == value);
                m_break2 = value;
            }
        }
        public virtual bool Break3
        {
            get
            {
                return m_break3;
            }
            set
            {
                m_isChanged |= !(m_break3 == value);
                m_break3 = value;
            }
        }
        public virtual bool Delay
        {
            get
            {
                return m_delay;
            }
            set
            {
                m_isChanged |= !(m_delay == value);
                m_delay = value;
            }
        }
        /// <summary>
        /// A read-only view of the shared flag. It has no public setter, so callers cannot clear it
        /// on this object.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        /// <summary>
        /// Raises IsChanged as well, so code that checks only IsChanged still sees a deleted
        /// category. The field values stay as they were.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
