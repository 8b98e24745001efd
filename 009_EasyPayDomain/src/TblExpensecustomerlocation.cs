/*
 * Holds one named location tied to a TblExpensecustomer object, with setters that OR any real
 * change into a shared flag and a MarkAsDeleted that sets both delete and change flags; the
 * constructor writes fields directly, so a new instance starts unchanged.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
    public class TblExpensecustomerlocation
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_expensecustomerlocation_pid;
        private TblExpensecustomer m_expensecustomer_fid;
        private string m_expensecustomerlocationname;

        public TblExpensecustomerlocation()
        {
            m_company_fid = 0;
            m_expensecustomerlocation_pid = 0;
            // Filled with a new TblExpensecustomer here, so the link is not null until a caller
            // assigns null.
            m_expensecustomer_fid = new TblExpensecustomer(); 
            m_expensecustomerlocationname = string.Empty;
        } 

        public virtual int CompanyFid
        {
            get
            {
                return m_company_fid;
            }
            set
            {
                m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        public virtual int ExpensecustomerlocationPid
        {
            get
            {
                return m_expensecustomerlocation_pid;
            }
            set
            {
                m_isChanged |= (m_expensecustomerlocation_pid != value); m_expensecustomerlocation_pid = value;
            }
        }
        public virtual TblExpensecustomer ExpensecustomerFid
        {
            get
            {
                return m_expensecustomer_fid;
            }
            set
            {
                // Identity comparison: another customer object carrying the same data still raises
                // the flag.
                m_isChanged |= (!ReferenceEquals(m_expensecustomer_fid, value)); m_expensecustomer_fid = value;
            }
        }
        public virtual string Expensecustomerlocationname
        {
            get
            {
                return m_expensecustomerlocationname;
            }
            set
            {
                // Value comparison for strings: "North" to "North" leaves the flag alone, while ""
                // to null raises it.
                m_isChanged |= (m_expensecustomerlocationname != value); m_expensecustomerlocationname = value;
            }
        }
        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
        }

        public virtual bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        public virtual void MarkAsDeleted()
        {
            // The data stays in place; only the two flags change.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
