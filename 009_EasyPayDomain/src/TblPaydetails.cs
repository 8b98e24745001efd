/*
 * Holds one pay details record: a link to a TblPaymaster object, a branch id, a date range, a day
 * count, gross, deduction and net amounts, and an int that names a parent record. Setters track
 * edits by ORing "old != new" into m_isChanged, and MarkAsDeleted flags the object as both deleted
 * and changed. The amounts are stored independently, and nothing here derives one from another.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblPaydetails
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblPaydetails()
        {
            m_company_fid = 0;
            m_paydetails_pid = 0;
            // A new TblPaymaster is created so that PaymasterFid is not null on a fresh object.
            m_paymaster_fid = new TblPaymaster();
            m_paydetailsbranch_fid = 0;
            // Both dates start null. The class does not require the from date to come before the
            // to date, and it does not relate Paydetailsdays to the range.
            m_paydetailsfromdate = null;
            m_paydetailstodate = null;
            m_paydetailsdays = 0;
            m_grosssalary = 0;
            m_totaldeductions = 0;
            // Net pay starts at 0 and is never computed: setting Grosssalary to 20000 and
            // Totaldeductions to 2000 leaves Netpay at 0 until a caller writes 18000.
            m_netpay = 0;
            // Starts at 0. The class puts no limit on this value and does not stop a record from
            // naming its own PaydetailsPid.
            m_parentpaydetailsid = 0;
        }
        #endregion
        #region private variables

        private int m_company_fid;
        private int m_paydetails_pid;
        private TblPaymaster m_paymaster_fid;
        private int m_paydetailsbranch_fid;
        private System.Nullable<System.DateTime> m_paydetailsfromdate;
        private System.Nullable<System.DateTime> m_paydetailstodate;
        private double m_paydetailsdays;
        private double m_grosssalary;
        private double m_totaldeductions;
        private double m_netpay;
        private int m_parentpaydetailsid;

        #endregion

        #region public properties
        

        public virtual int CompanyFid
        {
            get { return m_company_fid;}
            set
            {
                this.m_isChanged |= (m_company_fid != value); m_company_fid = value;
            }
        }
        

        public virtual int PaydetailsPid
        {
            get { return m_paydetails_pid;}
            set
            {
                this.m_isChanged |= (m_paydetails_pid != value); m_paydetails_pid = value;
            }
        }
        

        public virtual TblPaymaster PaymasterFid
        {
            get { return m_paymaster_fid;}
            set
            {
                this.m_isChanged |= (m_paymaster_fid != value); m_paymaster_fid = value;
            }
        }
        

        public virtual int PaydetailsbranchFid
        {
            get { return m_paydetailsbranch_fid;}
            set
            {
                this.m_isChanged |= (m_paydetailsbranch_fid != value); m_paydetailsbranch_fid = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Paydetailsfromdate
        {
            get { return m_paydetailsfromdate;}
            set
            {
                this.m_isChanged |= (m_paydetailsfromdate != value); m_paydetailsfromdate = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Paydetailstodate
        {
            get { return m_paydetailstodate;}
            set
            {
                this.m_isChanged |= (m_paydetailstodate != value); m_paydetailstodate = value;
            }
        }
        

        public virtual double Paydetailsdays
        {
            get { return m_paydetailsdays;}
            set
            {
                // Days is a double, so part days such as 15.5 can be stored.
                this.m_isChanged |= (m_paydetailsdays != value); m_paydetailsdays = value;
            }
        }
        

        public virtual double Grosssalary
        {
            get { return m_grosssalary;}
            set
            {
                this.m_isChanged |= (m_grosssalary != value); m_grosssalary = value;
            }
        }
        

        public virtual double Totaldeductions
        {
            get { return m_totaldeductions;}
            set
            {
                this.m_isChanged |= (m_totaldeductions != value); m_totaldeductions = value;
            }
        }
        

        public virtual double Netpay
        {
            get { return m_netpay;}
            set
            {
                this.m_isChanged |= (m_netpay != value); m_netpay = value;
            }
        }
        

        public virtual int Parentpaydetailsid
        {
            get { return m_parentpaydetailsid;}
            set
            {
                this.m_isChanged |= (m_parentpaydetailsid != value); m_parentpaydetailsid = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
