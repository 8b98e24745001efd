using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblSalaryheadsfrequency
    {
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblSalaryheadsfrequency()
        {
            m_company_fid = 0;
            m_salaryheadsfrequency_pid = 0;
            // Creating this record also runs the TblCtDetails constructor, so the reference is
            // non-null on a new instance.
            m_ctdetails_fid = new TblCtDetails();
            m_monthvalpartno = string.Empty;
            // Defaults to false. The setter flags a change only on an actual toggle, so setting
            // false on a new record leaves IsChanged false.
            m_frequencyapplicable = false;
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                // Holds a Salaryheadsfrequency record pointing at a TblCtDetails object, with a
                // Monthvalpartno string and an applicability switch. It also carries the shared
                // change and deletion flags.
                m_company_fid = value;
            }
        }
        private int m_salaryheadsfrequency_pid;
        public virtual int SalaryheadsfrequencyPid
        {
            get { return m_salaryheadsfrequency_pid; }
            set
            {
                m_isChanged |= (m_salaryheadsfrequency_pid != value);
                m_salaryheadsfrequency_pid = value;
            }
        }
        private TblCtDetails m_ctdetails_fid;
        public virtual TblCtDetails CtdetailsFid
        {
            get { return m_ctdetails_fid; }
            set
            {
                // Compared with the != operator of TblCtDetails, so a change to the referenced
                // object's contents does not show up in this record's flag.
                m_isChanged |= (m_ctdetails_fid != value);
                m_ctdetails_fid = value;
            }
        }
        private String m_monthvalpartno;
        public virtual String Monthvalpartno
        {
            get { return m_monthvalpartno; }
            set
            {
                m_isChanged |= (m_monthvalpartno != value);
                m_monthvalpartno = value;
            }
        }
        private Boolean m_frequencyapplicable;
        public virtual Boolean Frequencyapplicable
        {
            get { return m_frequencyapplicable; }
            set
            {
                m_isChanged |= (m_frequencyapplicable != value);
                m_frequencyapplicable = value;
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
