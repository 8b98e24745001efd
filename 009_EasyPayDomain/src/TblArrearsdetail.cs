/*
 * Holds one row linking a company id, a TblArrears object and a TblEmployee object, and records
 * whether any of them changed or the row was marked deleted. Each setter raises IsChanged only
 * when the new value differs from the stored one. The two object properties compare with ==, which
 * for a class without its own == operator compares references, so swapping in a different instance
 * with matching contents still flags a change.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblArrearsdetail
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_arrearsdetail_pid;
        private int m_company_fid;
        private TblArrears m_arrears_fid;
        private TblEmployee m_employee_fid;
        /// <summary>
        /// Assigns the fields directly rather than through the setters, so a new instance reports
        /// IsChanged false. The two objects start as fresh empty instances, not null.
        /// </summary>
        public TblArrearsdetail()
        {
            m_arrearsdetail_pid = 0;
            m_company_fid = 0;
            m_arrears_fid = new TblArrears();
            m_employee_fid = new TblEmployee();
        }
        public virtual int ArrearsdetailPid
        {
            get
            {
                return m_arrearsdetail_pid;
            }
            set
            {
                // Once true, the flag stays true: setting 5 and then 0 again leaves IsChanged
                // true.
                m_isChanged |= !(m_arrearsdetail_pid == value);
                m_arrearsdetail_pid = value;
            }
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
        public virtual TblArrears ArrearsFid
        {
            get
            {
                return m_arrears_fid;
            }
            set
            {
                m_isChanged |= !(m_arrears_fid == value);
                m_arrears_fid = value;
            }
        }
        public virtual TblEmployee EmployeeFid
        {
            get
            {
                return m_employee_fid;
            }
            set
            {
                m_isChanged |= !(m_employee_fid == value);
                m_employee_fid = value;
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
