/*
 * Holds one TDS declaration row: a company number, a numeric id, linked TblTdsyear,
 * TblTanregistration and TblEmployee objects, a text list reference, and two date/amount pairs
 * with remarks. Setters raise a sticky changed flag only when the new value differs, and
 * MarkAsDeleted sets the deletion and change flags together. The two amounts and their dates are
 * stored independently, so nothing here derives one from the other or requires a date when an
 * amount is set.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblTdsdeclaration {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_tdsdeclaration_pid;
        private TblTdsyear m_tdsyear_fid;
        private TblTanregistration m_tanregistration_fid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// Unlike the other links, this one is a string, compared by content rather than by object
        /// identity.
        /// </summary>
        private string m_tdsdeclarationlist_fid;
        private DateTime? m_dateofdeclared;
        /// <summary>
        /// Amounts are double, so 0.1 + 0.2 is not exactly 0.3. A value reached by arithmetic may
        /// differ in the last bits and mark the record changed even when it prints the same.
        /// </summary>
        private double m_declaredvalue;
        private DateTime? m_dateofmade;
        private double m_madevalue;
        private string m_tdsdeclarationremarks;
        
        public TblTdsdeclaration()
        {
            m_company_fid = 0;
            m_tdsdeclaration_pid = 0;
            // Three linked objects are created per instance, so none of those three properties is
            // null on a new declaration.
            m_tdsyear_fid = new TblTdsyear();
            m_tanregistration_fid = new TblTanregistration();
            m_employee_fid = new TblEmployee();
            m_tdsdeclarationlist_fid = string.Empty;
            m_dateofdeclared = null;
            // With 0.0 and null as starting values, a new declaration has no dates and zero
            // amounts and still reports IsChanged as false.
            m_declaredvalue = 0.0;
            m_dateofmade = null;
            m_madevalue = 0.0;
            m_tdsdeclarationremarks = string.Empty;
        }
        
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set 
            { 
                m_isChanged |= !(m_company_fid == value);
                m_company_fid = value; 
            }
        }
        
        public virtual int TdsdeclarationPid
        {
            get { return m_tdsdeclaration_pid; }
            set 
            { 
                m_isChanged |= !(m_tdsdeclaration_pid == value);
                m_tdsdeclaration_pid = value; 
            }
        }
        
        public virtual TblTdsyear TdsyearFid
        {
            get { return m_tdsyear_fid; }
            set 
            { 
                m_isChanged |= !(m_tdsyear_fid == value);
                m_tdsyear_fid = value; 
            }
        }
        
        public virtual TblTanregistration TanregistrationFid
        {
            get { return m_tanregistration_fid; }
            set 
            { 
                m_isChanged |= !(m_tanregistration_fid == value);
                m_tanregistration_fid = value; 
            }
        }
        
        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set 
            { 
                m_isChanged |= !(m_employee_fid == value);
                m_employee_fid = value; 
            }
        }
        
        public virtual string TdsdeclarationlistFid
        {
            get { return m_tdsdeclarationlist_fid; }
            set 
            { 
                m_isChanged |= !(m_tdsdeclarationlist_fid == value);
                m_tdsdeclarationlist_fid = value; 
            }
        }
        
        public virtual DateTime? Dateofdeclared
        {
            get { return m_dateofdeclared; }
            set 
            { 
                // Clearing a set date by assigning null counts as a change; assigning null while
                // it is already null does not.
                m_isChanged |= !(m_dateofdeclared == value);
                m_dateofdeclared = value; 
            }
        }
        
        public virtual double Declaredvalue
        {
            get { return m_declaredvalue; }
            set 
            { 
                // Under double ==, NaN never equals NaN, so assigning NaN marks a change every
                // time. 0.0 and -0.0 compare equal, so switching between them is no change.
                m_isChanged |= !(m_declaredvalue == value);
                m_declaredvalue = value; 
            }
        }
        
        public virtual DateTime? Dateofmade
        {
            get { return m_dateofmade; }
            set 
            { 
                m_isChanged |= !(m_dateofmade == value);
                m_dateofmade = value; 
            }
        }
        
        public virtual double Madevalue
        {
            get { return m_madevalue; }
            set 
            { 
                m_isChanged |= !(m_madevalue == value);
                m_madevalue = value; 
            }
        }
        
        public virtual string Tdsdeclarationremarks
        {
            get { return m_tdsdeclarationremarks; }
            set 
            { 
                m_isChanged |= !(m_tdsdeclarationremarks == value);
                m_tdsdeclarationremarks = value; 
            }
        }
        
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
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
