/*
 * Holds an employer's payment setup: payment mode and bank branch objects, account number, user
 * number, ledger folio text and a default-bank flag. Each setter compares the incoming value to
 * the stored one and ORs the result into one changed flag, which never resets. MarkAsDeleted marks
 * the record deleted and changed together.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblEmployerpaymentinformation {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_employerpaymentinformation_pid;
        private TblPaymentmode m_paymentmode_fid;
        private TblBankbranch m_bankbranch_fid;
        private System.String m_bankaccountno;
        private System.String m_userno;
        private System.String m_ledgerfolio;
        private bool m_defaultbankforpayment;
        /// <summary>
        /// Starts the two object links as new empty instances and the strings as empty, so reading
        /// BankbranchFid or Bankaccountno on a new record never yields null. IsChanged stays false
        /// because the fields are written directly.
        /// </summary>
        public TblEmployerpaymentinformation() {
            m_company_fid = 0;
            m_employerpaymentinformation_pid = 0;
            m_paymentmode_fid = new TblPaymentmode();
            m_bankbranch_fid = new TblBankbranch();
            m_bankaccountno = string.Empty;
            m_userno = string.Empty;
            m_ledgerfolio = string.Empty;
            m_defaultbankforpayment = false;
        }
        public virtual int CompanyFid {
            get { return m_company_fid; }
            set {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        public virtual int EmployerpaymentinformationPid {
            get { return m_employerpaymentinformation_pid; }
            set {
                m_isChanged |= (m_employerpaymentinformation_pid != value);
                m_employerpaymentinformation_pid = value;
            }
        }
        public virtual TblPaymentmode PaymentmodeFid {
            get { return m_paymentmode_fid; }
            set {
                // Whether a different TblPaymentmode counts as a change depends on how != applies
                // to that type, which is defined outside this class.
                m_isChanged |= (m_paymentmode_fid != value);
                m_paymentmode_fid = value;
            }
        }
        public virtual TblBankbranch BankbranchFid {
            get { return m_bankbranch_fid; }
            set {
                m_isChanged |= (m_bankbranch_fid != value);
                m_bankbranch_fid = value;
            }
        }
        public virtual System.String Bankaccountno {
            get { return m_bankaccountno; }
            set {
                // Text comparison: replacing an account number with an identical string leaves
                // IsChanged untouched, while any differing character marks it.
                m_isChanged |= (m_bankaccountno != value);
                m_bankaccountno = value;
            }
        }
        public virtual System.String Userno {
            get { return m_userno; }
            set {
                m_isChanged |= (m_userno != value);
                m_userno = value;
            }
        }
        public virtual System.String Ledgerfolio {
            get { return m_ledgerfolio; }
            set {
                m_isChanged |= (m_ledgerfolio != value);
                m_ledgerfolio = value;
            }
        }
        public virtual bool Defaultbankforpayment {
            get { return m_defaultbankforpayment; }
            set {
                // A change from false to true, or back, marks the record changed, and switching
                // back does not undo the mark.
                m_isChanged |= (m_defaultbankforpayment != value);
                m_defaultbankforpayment = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Deletion is only a mark: the payment mode, branch and text fields keep their values and
        /// remain readable.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
