/*
 * Holds a Payrollcalcbase record whose key and name are both strings. It uses the same sticky
 * change flag and deletion mark as the other record types.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblPayrollcalcbase
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblPayrollcalcbase()
        {
            // The key is a string that starts empty, so a new record's key is "" rather than 0.
            // Assigning null or any non-empty key flags a change.
            m_payrollcalcbase_pid = string.Empty;
            m_payrollcalcbasename = string.Empty;
        }
        private String m_payrollcalcbase_pid;
        public virtual String PayrollcalcbasePid
        {
            get { return m_payrollcalcbase_pid; }
            set
            {
                m_isChanged |= (m_payrollcalcbase_pid != value);
                m_payrollcalcbase_pid = value;
            }
        }
        private String m_payrollcalcbasename;
        public virtual String Payrollcalcbasename
        {
            get { return m_payrollcalcbasename; }
            set
            {
                m_isChanged |= (m_payrollcalcbasename != value);
                m_payrollcalcbasename = value;
            }
        }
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
