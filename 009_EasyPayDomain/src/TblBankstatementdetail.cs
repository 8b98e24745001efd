/*
 * Holds one field definition of a bank statement layout as a serializable record and tracks
 * whether it has been edited or flagged for deletion. Each property setter compares the incoming
 * value with the stored one and ORs the result into a shared changed flag before storing, so the
 * flag turns true on the first real change and stays true. For example, setting Totalwidth from 0
 * to 0 leaves the flag false, from 0 to 12 sets it, and setting it back to 0 keeps it true.
 * Nothing here clears the flag, so any reset has to come from creating a new instance.
 * MarkAsDeleted raises both flags together.
 */
using System;

namespace EasyPayDomain {
    [System.Serializable]
    public class TblBankstatementdetail
    {
        #region Private data members

        /// <summary>
        /// Sticky dirty flag shared by every setter and by MarkAsDeleted; it starts false because
        /// bool fields default to false and the constructor never touches it.
        /// </summary>
        private bool m_isChanged;
        /// <summary>
        /// Only MarkAsDeleted writes this, and it only ever writes true.
        /// </summary>
        private bool m_isDeleted;
        private int m_bankstatementdetail_pid;
        private int m_company_fid;
        /// <summary>
        /// Held as an object reference, not as an integer key, so change detection on it works by
        /// identity rather than by content.
        /// </summary>
        private EasyPayDomain.TblBankstatement m_bankstatement_fid;
        private string m_statementsection;
        private string m_fielddefinition;
        private string m_fieldtype;
        private int m_totalwidth;
        private string m_fillupcharacter;
        private string m_fieldalignment;
        private string m_endcharacter;
        private bool m_removedecimal;
        private bool m_formattodecimal;
        private int m_formattodecimaldigits;
        private int m_sortorder;
        private int m_useendcharacter;
        private bool m_employeeandemployersame;
        private bool m_employeeandemployernotsame;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblBankstatementdetail class
        /// </summary>
        public TblBankstatementdetail()
        {
            m_bankstatementdetail_pid = 0;
            m_company_fid = 0;
            // Fields are assigned directly here rather than through the properties, so a freshly
            // built instance reports IsChanged as false even though every field has just been set.
            m_bankstatement_fid = new EasyPayDomain.TblBankstatement();
            m_statementsection = string.Empty;
            m_fielddefinition = string.Empty;
            m_fieldtype = string.Empty;
            m_totalwidth = 0;
            m_fillupcharacter = string.Empty;
            m_fieldalignment = string.Empty;
            m_endcharacter = string.Empty;
            m_removedecimal = false;
            m_formattodecimal = false;
            m_formattodecimaldigits = 0;
            m_sortorder = 0;
            m_useendcharacter = 0;
            m_employeeandemployernotsame = false;
            m_employeeandemployersame = false;
            
        }
        #endregion

        #region	Public Properties

        /// <summary>
        /// Gets or sets BankstatementdetailPid 
        /// </summary>
        public virtual int BankstatementdetailPid
        {
            get { return m_bankstatementdetail_pid; }
            set
            {
                // Assigning the value already held is a no-op for the flag: 0 != 0 is false, and
                // OR-ing false leaves the flag as it was.
                m_isChanged |= (m_bankstatementdetail_pid != value);
                m_bankstatementdetail_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets CompanyFid 
        /// </summary>
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets BankstatementFid 
        /// </summary>
        public virtual EasyPayDomain.TblBankstatement BankstatementFid
        {
            get { return m_bankstatement_fid; }
            set
            {
                // The casts force reference comparison: assigning a different TblBankstatement
                // instance with identical contents still marks the record changed, while
                // reassigning the same instance does not.
                m_isChanged |= ((object)m_bankstatement_fid != (object)value);
                m_bankstatement_fid = value;
            }
        }

        /// <summary>
        /// Gets or sets Statementsection 
        /// </summary>
        public virtual string Statementsection
        {
            get { return m_statementsection; }
            set
            {
                // String != compares by value, so an equal string from another source does not
                // mark a change, but replacing the initial empty string with null does.
                m_isChanged |= (m_statementsection != value);
                m_statementsection = value;
            }
        }

        /// <summary>
        /// Gets or sets Fielddefinition 
        /// </summary>
        public virtual string Fielddefinition
        {
            get { return m_fielddefinition; }
            set
            {
                m_isChanged |= (m_fielddefinition != value);
                m_fielddefinition = value;
            }
        }

        /// <summary>
        /// Gets or sets Fieldtype 
        /// </summary>
        public virtual string Fieldtype
        {
            get { return m_fieldtype; }
            set
            {
                m_isChanged |= (m_fieldtype != value);
                m_fieldtype = value;
            }
        }

        /// <summary>
        /// Gets or sets Totalwidth 
        /// </summary>
        public virtual int Totalwidth
        {
            get { return m_totalwidth; }
            set
            {
                // Worked trace: with the flag false, setting 0 then 20 then 0 gives false, then
                // true, then still true, because the OR never lowers it.
                m_isChanged |= (m_totalwidth != value);
                m_totalwidth = value;
            }
        }

        /// <summary>
        /// Gets or sets Fillupcharacter 
        /// </summary>
        public virtual string Fillupcharacter
        {
            get { return m_fillupcharacter; }
            set
            {
                m_isChanged |= (m_fillupcharacter != value);
                m_fillupcharacter = value;
            }
        }

        /// <summary>
        /// Gets or sets Fieldalignment 
        /// </summary>
        public virtual string Fieldalignment
        {
            get { return m_fieldalignment; }
            set
            {
                m_isChanged |= (m_fieldalignment != value);
                m_fieldalignment = value;
            }
        }

        /// <summary>
        /// Gets or sets Endcharacter 
        /// </summary>
        public virtual string Endcharacter
        {
            get { return m_endcharacter; }
            set
            {
                m_isChanged |= (m_endcharacter != value);
                m_endcharacter = value;
            }
        }

        /// <summary>
        /// Gets or sets Removedecimal 
        /// </summary>
        public virtual bool Removedecimal
        {
            get { return m_removedecimal; }
            set
            {
                // Removedecimal and Formattodecimal are stored independently; nothing in this
                // class stops both from being true at once.
                m_isChanged |= (m_removedecimal != value);
                m_removedecimal = value;
            }
        }

        /// <summary>
        /// Gets or sets Formattodecimal 
        /// </summary>
        public virtual bool Formattodecimal
        {
            get { return m_formattodecimal; }
            set
            {
                m_isChanged |= (m_formattodecimal != value);
                m_formattodecimal = value;
            }
        }

        /// <summary>
        /// Gets or sets EmployeeAndEmployerSame 
        /// </summary>
        public virtual bool EmployeeAndEmployerSame
        {
            get { return m_employeeandemployersame; }
            set
            {
                // This flag and EmployeeAndEmployerNotSame are separate fields with no link
                // between them, so both can be true, or both false, as the constructor leaves
                // them.
                m_isChanged |= (m_employeeandemployersame != value);
                m_employeeandemployersame = value;
            }
        }
        /// <summary>
        /// Gets or sets EmployeeAndEmployerNotSame 
        /// </summary>
        public virtual bool EmployeeAndEmployerNotSame
        {
            get { return m_employeeandemployernotsame; }
            set
            {
                m_isChanged |= (m_employeeandemployernotsame != value);
                m_employeeandemployernotsame = value;
            }
        }

        /// <summary>
        /// Gets or sets Formattodecimaldigits 
        /// </summary>
        public virtual int Formattodecimaldigits
        {
            get { return m_formattodecimaldigits; }
            set
            {
                // Plain integer with no range check; negative values are stored and tracked like
                // any other.
                m_isChanged |= (m_formattodecimaldigits != value);
                m_formattodecimaldigits = value;
            }
        }

        /// <summary>
        /// Gets or sets Sortorder 
        /// </summary>
        public virtual int Sortorder
        {
            get { return m_sortorder; }
            set
            {
                // Stored as given; this class does not check uniqueness or ordering across sibling
                // detail records.
                m_isChanged |= (m_sortorder != value);
                m_sortorder = value;
            }
        }

        /// <summary>
        /// Gets or sets Useendcharacter 
        /// </summary>
        public virtual int Useendcharacter
        {
            get { return m_useendcharacter; }
            set
            {
                // Held as an int rather than a bool, so any integer value is accepted and compared
                // exactly.
                m_isChanged |= (m_useendcharacter != value);
                m_useendcharacter = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Reflects only setter calls that changed a value, plus MarkAsDeleted; the state set
            // up in the constructor does not count as a change.
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets a value indicating whether this object is deleted
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        #endregion
			
        #region		Public methods

        /// <summary>
        /// Marks the object to delete.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // The changed flag is raised as well, so code that looks only at IsChanged still picks
            // up the deletion; nothing in this class reverses either flag.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
