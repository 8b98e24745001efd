/*
 * Holds one shift row: company number, numeric id, code and name, two weekly-off day/instance
 * pairs, two partial-day day/instance pairs, and boolean switches for fixed weekly offs, partial
 * days, fixed partial days, intermediate punches, three adjustment options and a default-global
 * marker. Each setter compares and ORs any difference into a sticky changed flag, and
 * MarkAsDeleted sets the deletion and change flags together. No member ties any switch to any
 * other property; setting one never clears, fills or validates another.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblShift {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_shift_pid;
        private string m_shiftcode;
        private string m_shiftname;
        /// <summary>
        /// The enable switches are independent of the paired string fields, so turning
        /// EnableFixedweeklyoffs off leaves Weeklyoff1 and Weeklyoff2 as they were.
        /// </summary>
        private bool m_enable_fixedweeklyoffs;
        private string m_weeklyoff1;
        /// <summary>
        /// Each day field has a separate instance string; both are free text and are neither parsed
        /// nor checked against each other.
        /// </summary>
        private string m_weeklyoff1_instance;
        private string m_weeklyoff2;
        private string m_weeklyoff2_instance;
        private bool m_enable_partialday;
        private bool m_enable_fixedpartialdays;
        private string m_partialday1;
        private string m_partialday1_instance;
        private string m_partialday2;
        private string m_partialday2_instance;
        private bool m_includeintermediatepunch;
        private bool m_adjustlatecometolatego;
        private bool m_adjustearlycometoearlygo;
        private bool m_adjustallextratoalllate;
        private bool m_defaultglobalshift;
        
        public TblShift()
        {
            m_company_fid = 0;
            m_shift_pid = 0;
            m_shiftcode = string.Empty;
            m_shiftname = string.Empty;
            // The false assignments match bool's default and change nothing, but they keep every
            // field's starting value visible. m_isChanged and m_isDeleted are left at their
            // default of false.
            m_enable_fixedweeklyoffs = false;
            m_weeklyoff1 = string.Empty;
            m_weeklyoff1_instance = string.Empty;
            m_weeklyoff2 = string.Empty;
            m_weeklyoff2_instance = string.Empty;
            // The two partial-day switches can be set in any combination here, including the fixed
            // one on while the general one is off.
            m_enable_partialday = false;
            m_enable_fixedpartialdays = false;
            m_partialday1 = string.Empty;
            m_partialday1_instance = string.Empty;
            m_partialday2 = string.Empty;
            m_partialday2_instance = string.Empty;
            m_includeintermediatepunch = false;
            m_adjustlatecometolatego = false;
            m_adjustearlycometoearlygo = false;
            m_adjustallextratoalllate = false;
            m_defaultglobalshift = false;
        }
        
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set 
            { 
                // On a new shift, setting CompanyFid to 0 leaves IsChanged false because 0 == 0.
                // Setting it to 3 sets the flag, and setting 0 again later does not clear it.
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value; 
            }
        }
        
        public virtual int ShiftPid
        {
            get { return m_shift_pid; }
            set 
            { 
                m_isChanged |= !(m_shift_pid == value);
                m_shift_pid = value; 
            }
        }
        
        public virtual string Shiftcode
        {
            get { return m_shiftcode; }
            set 
            { 
                m_isChanged |= !(m_shiftcode == value);
                m_shiftcode = value; 
            }
        }
        
        public virtual string Shiftname
        {
            get { return m_shiftname; }
            set 
            { 
                m_isChanged |= !(m_shiftname == value);
                m_shiftname = value; 
            }
        }
        
        public virtual bool EnableFixedweeklyoffs
        {
            get { return m_enable_fixedweeklyoffs; }
            set 
            { 
                // For bool fields the test is a plain value comparison, so toggling true then
                // false ends at the original value but leaves IsChanged true.
                m_isChanged |= !(m_enable_fixedweeklyoffs == value);
                m_enable_fixedweeklyoffs = value; 
            }
        }
        
        public virtual string Weeklyoff1
        {
            get { return m_weeklyoff1; }
            set 
            { 
                // String comparison is ordinal, so "abc" and "ABC" differ and changing only letter
                // case marks the shift changed.
                m_isChanged |= !(m_weeklyoff1 == value);
                m_weeklyoff1 = value; 
            }
        }
        
        public virtual string Weeklyoff1Instance
        {
            get { return m_weeklyoff1_instance; }
            set 
            { 
                m_isChanged |= !(m_weeklyoff1_instance == value);
                m_weeklyoff1_instance = value; 
            }
        }
        
        public virtual string Weeklyoff2
        {
            get { return m_weeklyoff2; }
            set 
            { 
                m_isChanged |= !(m_weeklyoff2 == value);
                m_weeklyoff2 = value; 
            }
        }
        
        public virtual string Weeklyoff2Instance
        {
            get { return m_weeklyoff2_instance; }
            set 
            { 
                m_isChanged |= !(m_weeklyoff2_instance == value);
                m_weeklyoff2_instance = value; 
            }
        }
        
        public virtual bool EnablePartialday
        {
            get { return m_enable_partialday; }
            set 
            { 
                m_isChanged |= !(m_enable_partialday == value);
                m_enable_partialday = value; 
            }
        }
        
        public virtual bool EnableFixedpartialdays
        {
            get { return m_enable_fixedpartialdays; }
            set 
            { 
                m_isChanged |= !(m_enable_fixedpartialdays == value);
                m_enable_fixedpartialdays = value; 
            }
        }
        
        public virtual string Partialday1
        {
            get { return m_partialday1; }
            set 
            { 
                m_isChanged |= !(m_partialday1 == value);
                m_partialday1 = value; 
            }
        }
        
        public virtual string Partialday1Instance
        {
            get { return m_partialday1_instance; }
            set 
            { 
                m_isChanged |= !(m_partialday1_instance == value);
                m_partialday1_instance = value; 
            }
        }
        
        public virtual string Partialday2
        {
            get { return m_partialday2; }
            set 
            { 
                m_isChanged |= !(m_partialday2 == value);
                m_partialday2 = value; 
            }
        }
        
        public virtual string Partialday2Instance
        {
            get { return m_partialday2_instance; }
            set 
            { 
                m_isChanged |= !(m_partialday2_instance == value);
                m_partialday2_instance = value; 
            }
        }
        
        public virtual bool Includeintermediatepunch
        {
            get { return m_includeintermediatepunch; }
            set 
            { 
                m_isChanged |= !(m_includeintermediatepunch == value);
                m_includeintermediatepunch = value; 
            }
        }
        
        public virtual bool Adjustlatecometolatego
        {
            get { return m_adjustlatecometolatego; }
            set 
            { 
                // The three adjustment switches are independent bools; several may be true at
                // once, and no precedence among them is defined here.
                m_isChanged |= !(m_adjustlatecometolatego == value);
                m_adjustlatecometolatego = value; 
            }
        }
        
        public virtual bool Adjustearlycometoearlygo
        {
            get { return m_adjustearlycometoearlygo; }
            set 
            { 
                m_isChanged |= !(m_adjustearlycometoearlygo == value);
                m_adjustearlycometoearlygo = value; 
            }
        }
        
        public virtual bool Adjustallextratoalllate
        {
            get { return m_adjustallextratoalllate; }
            set 
            { 
                m_isChanged |= !(m_adjustallextratoalllate == value);
                m_adjustallextratoalllate = value; 
            }
        }
        
        /// <summary>
        /// This is a per-object flag; nothing here stops several shifts, even with the same company
        /// number, from all having it set to true.
        /// </summary>
        public virtual bool Defaultglobalshift
        {
            get { return m_defaultglobalshift; }
            set 
            { 
                m_isChanged |= !(m_defaultglobalshift == value);
                m_defaultglobalshift = value; 
            }
        }
        
        /// <summary>
        /// This reports whether any setter saw a differing value or MarkAsDeleted ran since
        /// construction. It does not compare current values with the starting ones.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }
        
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        
        public virtual void MarkAsDeleted()
        {
            // Deleting does not reset or alter any property values, so the deleted shift's data
            // remains readable.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
