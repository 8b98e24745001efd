/*
 * Holds one expense-customer row of a company number, a numeric id and a name. Each setter raises
 * a changed flag only when the stored value actually differs, and only MarkAsDeleted sets the
 * deleted flag.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblExpensecustomer {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_expensecustomer_pid;
        private string m_expensecustomername;
        
        public TblExpensecustomer()
        {
            m_company_fid = 0;
            m_expensecustomer_pid = 0;
            m_expensecustomername = string.Empty;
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
        
        public virtual int ExpensecustomerPid
        {
            get { return m_expensecustomer_pid; }
            set 
            { 
                m_isChanged |= !(m_expensecustomer_pid == value);
                m_expensecustomer_pid = value; 
            }
        }
        
        public virtual string Expensecustomername
        {
            get { return m_expensecustomername; }
            set 
            { 
                // String == is ordinal and case-sensitive, so renaming "abc" to "Abc" marks a
                // change, while assigning an equal string object does not. Assigning null over the
                // initial empty string also counts as a change.
                m_isChanged |= !(m_expensecustomername == value);
                m_expensecustomername = value; 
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
            // This raises IsChanged too, so a deleted record reports changed even if no property
            // was ever set.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
