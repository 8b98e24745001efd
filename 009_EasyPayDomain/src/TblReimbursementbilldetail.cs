/*
 * Holds one line of a reimbursement bill: the parent TblReimbursementbill object, a ledger id and
 * an amount, for a company. Setters record edits by ORing "old != new" into m_isChanged.
 * MarkAsDeleted raises both flags, so a save routine can tell removals from updates through
 * IsDeleted.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblReimbursementbilldetail
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblReimbursementbilldetail()
        {
            m_company_fid = 0;
            m_reimbursementbilldetail_pid = 0;
            // The parent bill is created empty so that ReimbursementbillFid is not null on a new
            // detail; the ledger id is a plain int starting at 0.
            m_reimbursementbill_fid = new TblReimbursementbill();
            m_reimbursementledger_fid = 0;
            m_reimbursementbillamount = 0;
        }
        #endregion
        #region private variables

        private int m_company_fid;
        private int m_reimbursementbilldetail_pid;
        private TblReimbursementbill m_reimbursementbill_fid;
        private int m_reimbursementledger_fid;
        private double m_reimbursementbillamount;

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
        

        public virtual int ReimbursementbilldetailPid
        {
            get { return m_reimbursementbilldetail_pid;}
            set
            {
                this.m_isChanged |= (m_reimbursementbilldetail_pid != value); m_reimbursementbilldetail_pid = value;
            }
        }
        

        public virtual TblReimbursementbill ReimbursementbillFid
        {
            get { return m_reimbursementbill_fid;}
            set
            {
                // Assigning the same instance again is no change. A different instance is compared
                // through TblReimbursementbill's != operator, which is reference identity unless
                // it is overloaded.
                this.m_isChanged |= (m_reimbursementbill_fid != value); m_reimbursementbill_fid = value;
            }
        }
        

        public virtual int ReimbursementledgerFid
        {
            get { return m_reimbursementledger_fid;}
            set
            {
                this.m_isChanged |= (m_reimbursementledger_fid != value); m_reimbursementledger_fid = value;
            }
        }
        

        public virtual double Reimbursementbillamount
        {
            get { return m_reimbursementbillamount;}
            set
            {
                // Any double is stored, including negatives. Setting 0.1 + 0.2 over a stored 0.3
                // marks a change, because the two doubles differ by rounding.
                this.m_isChanged |= (m_reimbursementbillamount != value); m_reimbursementbillamount = value;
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
