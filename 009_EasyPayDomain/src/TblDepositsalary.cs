/*
 * Holds one deposit record: payment instrument details, the individual tax amounts, a gross
 * amount, and references to a TAN registration, a TDS year and a paying bank object. Like the
 * other domain objects, each setter compares the new value with the old one and ORs the result
 * into m_isChanged, and MarkAsDeleted sets both flags. The amounts are plain doubles, and the
 * class neither sums nor checks them.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblDepositsalary
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblDepositsalary()
        {
            m_company_fid = 0;
            m_depositsalary_pid = 0;
            // Reference fields start as new empty objects rather than null, so TanregistrationFid,
            // TdsyearFid and PaidinTdsBankFid can be dereferenced straight after construction.
            // DrawnonBankbranchFid, by contrast, is a plain int that starts at 0.
            m_tanregistration_fid = new TblTanregistration();
            m_tdsyear_fid = new TblTdsyear();
            // String fields start as string.Empty, not null, so assigning null later counts as a
            // change because "" != null is true.
            m_paymentmode = string.Empty;
            m_dateofinstrument = null;
            m_instrumentno = string.Empty;
            m_dateofdeposit = null;
            m_incometax = 0;
            m_educess = 0;
            m_surcharge = 0;
            m_interest = 0;
            m_othertax = 0;
            // GrossAmount is set separately from the parts above. With Incometax 1000, Educess 30
            // and the rest 0, GrossAmount stays 0 until a caller assigns 1030 itself.
            m_grossamount = 0;
            m_challanno = string.Empty;
            m_challantype = string.Empty;
            m_transfervoucher = false;
            m_drawnon_bankbranch_fid = 0;
            m_paidin_tdsbank_fid = new TblEmployertdsbank();
        }
        #endregion
        #region private variables

        private int m_company_fid;
        private int m_depositsalary_pid;
        private TblTanregistration m_tanregistration_fid;
        private TblTdsyear m_tdsyear_fid;
        private string m_paymentmode;
        private System.Nullable<System.DateTime> m_dateofinstrument;
        private string m_instrumentno;
        private System.Nullable<System.DateTime> m_dateofdeposit;
        private double m_incometax;
        private double m_educess;
        private double m_surcharge;
        private double m_interest;
        private double m_othertax;
        private double m_grossamount;
        private string m_challanno;
        private string m_challantype;
        private bool m_transfervoucher;
        private int m_drawnon_bankbranch_fid;
        private TblEmployertdsbank m_paidin_tdsbank_fid;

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
        

        public virtual int DepositsalaryPid
        {
            get { return m_depositsalary_pid;}
            set
            {
                this.m_isChanged |= (m_depositsalary_pid != value); m_depositsalary_pid = value;
            }
        }
        

        public virtual TblTanregistration TanregistrationFid
        {
            get { return m_tanregistration_fid;}
            set
            {
                this.m_isChanged |= (m_tanregistration_fid != value); m_tanregistration_fid = value;
            }
        }
        

        public virtual TblTdsyear TdsyearFid
        {
            get { return m_tdsyear_fid;}
            set
            {
                this.m_isChanged |= (m_tdsyear_fid != value); m_tdsyear_fid = value;
            }
        }
        

        public virtual string Paymentmode
        {
            get { return m_paymentmode;}
            set
            {
                // String != compares contents, so assigning a different string instance with the
                // same text does not flag a change.
                this.m_isChanged |= (m_paymentmode != value); m_paymentmode = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Dateofinstrument
        {
            get { return m_dateofinstrument;}
            set
            {
                this.m_isChanged |= (m_dateofinstrument != value); m_dateofinstrument = value;
            }
        }
        

        public virtual string Instrumentno
        {
            get { return m_instrumentno;}
            set
            {
                this.m_isChanged |= (m_instrumentno != value); m_instrumentno = value;
            }
        }
        

        public virtual System.Nullable<System.DateTime> Dateofdeposit
        {
            get { return m_dateofdeposit;}
            set
            {
                this.m_isChanged |= (m_dateofdeposit != value); m_dateofdeposit = value;
            }
        }
        

        public virtual double Incometax
        {
            get { return m_incometax;}
            set
            {
                this.m_isChanged |= (m_incometax != value); m_incometax = value;
            }
        }
        

        public virtual double Educess
        {
            get { return m_educess;}
            set
            {
                this.m_isChanged |= (m_educess != value); m_educess = value;
            }
        }
        

        public virtual double Surcharge
        {
            get { return m_surcharge;}
            set
            {
                this.m_isChanged |= (m_surcharge != value); m_surcharge = value;
            }
        }
        

        public virtual double Interest
        {
            get { return m_interest;}
            set
            {
                this.m_isChanged |= (m_interest != value); m_interest = value;
            }
        }
        

        public virtual double OtherTax
        {
            get { return m_othertax;}
            set
            {
                this.m_isChanged |= (m_othertax != value); m_othertax = value;
            }
        }
        

        public virtual double GrossAmount
        {
            get { return m_grossamount;}
            set
            {
                // Doubles compare exactly, so 1030.0 and a computed 1029.9999999 differ;
                // recalculating an amount can mark the object changed even when it displays the
                // same.
                this.m_isChanged |= (m_grossamount != value); m_grossamount = value;
            }
        }
        

        public virtual string ChallanNo
        {
            get { return m_challanno;}
            set
            {
                this.m_isChanged |= (m_challanno != value); m_challanno = value;
            }
        }
        

        public virtual string Challantype
        {
            get { return m_challantype;}
            set
            {
                this.m_isChanged |= (m_challantype != value); m_challantype = value;
            }
        }
        

        public virtual bool Transfervoucher
        {
            get { return m_transfervoucher;}
            set
            {
                this.m_isChanged |= (m_transfervoucher != value); m_transfervoucher = value;
            }
        }
        

        public virtual int DrawnonBankbranchFid
        {
            get { return m_drawnon_bankbranch_fid;}
            set
            {
                this.m_isChanged |= (m_drawnon_bankbranch_fid != value); m_drawnon_bankbranch_fid = value;
            }
        }
        

        public virtual TblEmployertdsbank PaidinTdsBankFid
        {
            get { return m_paidin_tdsbank_fid;}
            set
            {
                // The comparison goes through TblEmployertdsbank's != operator, which is reference
                // identity unless overloaded, so swapping in a copy that looks equal may still
                // mark a change.
                this.m_isChanged |= (m_paidin_tdsbank_fid != value); m_paidin_tdsbank_fid = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        /// <summary>
        /// Sets the changed flag too, so a save routine scanning IsChanged sees the deletion.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
