/*
 * Holds one employee payment-information record as plain properties. Each setter turns on a shared
 * change flag when the incoming value differs from the stored one. The constructor fills most
 * fields directly, not through the setters: strings become empty, numbers become zero, and the
 * three linked records become fresh objects. A new instance therefore reports IsChanged as false.
 * The flag only ever turns on, because nothing here resets it, so a clean instance means creating
 * or loading a new one. MarkAsDeleted raises the deleted and changed flags together.
 */
using System;

namespace EasyPayDomain
{

    /// <summary>
    /// POCO for TblEmployeepaymentinformation.
    /// </summary>
    [Serializable]
    public class TblEmployeepaymentinformation
    {
        /// <summary>
        /// Assigns fields directly, so none of these lines touches m_isChanged, which its field
        /// initializer has already set to false. EmployeeFid, PaymentmodeFid and BankbranchFid
        /// start as new objects and do not read null unless a caller later assigns null.
        /// </summary>
        public TblEmployeepaymentinformation()
        {
            m_company_fid = 0;
            m_employeepaymentinformation_pid = 0;
            m_employee_fid = new EasyPayDomain.TblEmployee();
            m_paymentmode_fid = new EasyPayDomain.TblPaymentmode();
            m_bankbranch_fid = new EasyPayDomain.TblBankbranch();
            m_bankaccountno = string.Empty;
            m_ecscode = string.Empty;
            m_userno = string.Empty;
            m_ledgerfolio = string.Empty;
            m_accounttype = string.Empty;
            // A null date of effect means none is set. The setter's lifted DateTime? comparison
            // treats null over null as unchanged and a date over null as a change.
            m_employeepaymentinformationdateofeffect = null;
            m_accountingcode = string.Empty;
            m_swiftcode = string.Empty;
            m_bankaccountname = string.Empty;
            m_transferratio = 0.0;
            m_transferfixedamount = false;
            m_transferamount = 0;
            m_employeepaymentinformationremarks = string.Empty;
            m_eraaccount = false;
            m_prioritynumber = 0;
            m_criticalamount = 0.0;
           
        }


        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                // The |= makes the flag sticky. Writing 5 over 3 sets it, and writing 3 back
                // afterwards leaves it true, because no member here clears it.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        public virtual int EmployeepaymentinformationPid
        {
            get { return m_employeepaymentinformation_pid; }
            set
            {
                m_isChanged |= (m_employeepaymentinformation_pid != value);
                m_employeepaymentinformation_pid = value;
            }
        }

        /// <summary>
        /// The constructor does not assign this field, so it starts at the int default of 0, the
        /// same as the ids the constructor does set.
        /// </summary>
        public virtual int EmployerpaymentinformationFid
        {
            get { return m_employerpaymentinformation_fid; }
            set
            {
                m_isChanged |= (m_employerpaymentinformation_fid != value);
                m_employerpaymentinformation_fid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                // For these object-valued properties, != uses whatever equality TblEmployee
                // defines. If it defines none, assigning a different object with identical
                // contents still counts as a change.
                m_isChanged |= (m_employee_fid != value);
                m_employee_fid = value;
            }
        }

        public virtual TblPaymentmode PaymentmodeFid
        {
            get { return m_paymentmode_fid; }
            set
            {
                m_isChanged |= (m_paymentmode_fid != value);
                m_paymentmode_fid = value;
            }
        }

        public virtual TblBankbranch BankbranchFid
        {
            get { return m_bankbranch_fid; }
            set
            {
                m_isChanged |= (m_bankbranch_fid != value);
                m_bankbranch_fid = value;
            }
        }

        public virtual string Bankaccountno
        {
            get { return m_bankaccountno; }
            set
            {
                // The string != compares contents, so an equal string built separately does not
                // mark the record changed. Assigning null over the initial empty string does mark
                // it.
                m_isChanged |= (m_bankaccountno != value);
                m_bankaccountno = value;
            }
        }

        public virtual string Ecscode
        {
            get { return m_ecscode; }
            set
            {
                m_isChanged |= (m_ecscode != value);
                m_ecscode = value;
            }
        }

        public virtual string Userno
        {
            get { return m_userno; }
            set
            {
                m_isChanged |= (m_userno != value);
                m_userno = value;
            }
        }

        public virtual string Ledgerfolio
        {
            get { return m_ledgerfolio; }
            set
            {
                m_isChanged |= (m_ledgerfolio != value);
                m_ledgerfolio = value;
            }
        }

        public virtual string Accounttype
        {
            get { return m_accounttype; }
            set
            {
                m_isChanged |= (m_accounttype != value);
                m_accounttype = value;
            }
        }

        public virtual DateTime? Employeepaymentinformationdateofeffect
        {
            get { return m_employeepaymentinformationdateofeffect; }
            set
            {
                m_isChanged |= (m_employeepaymentinformationdateofeffect != value);
                m_employeepaymentinformationdateofeffect = value;
            }
        }

        public virtual string Accountingcode
        {
            get { return m_accountingcode; }
            set
            {
                m_isChanged |= (m_accountingcode != value);
                m_accountingcode = value;
            }
        }

        public virtual string Swiftcode
        {
            get { return m_swiftcode; }
            set
            {
                m_isChanged |= (m_swiftcode != value);
                m_swiftcode = value;
            }
        }

        public virtual string Bankaccountname
        {
            get { return m_bankaccountname; }
            set
            {
                m_isChanged |= (m_bankaccountname != value);
                m_bankaccountname = value;
            }
        }

        /// <summary>
        /// RTGS_IFSC and RTGS_Location are not assigned in the constructor. Unlike the other string
        /// properties, they therefore read null on a new instance, and callers that use string
        /// members on them must allow for null.
        /// </summary>
        public virtual string RTGS_IFSC
        {
            get { return m_RTGS_IFSC; }
            set
            {
                m_isChanged |= (m_RTGS_IFSC != value);
                m_RTGS_IFSC = value;
            }
        }

        public virtual string RTGS_Location
        {
            get { return m_RTGS_Location; }
            set
            {
                m_isChanged |= (m_RTGS_Location != value);
                m_RTGS_Location = value;
            }
        }

        
        public virtual double Transferratio
        {
            get { return m_transferratio; }
            set
            {
                // With doubles, NaN != NaN is true. Assigning NaN therefore marks the record
                // changed every time, even when NaN is already stored. Writing 0.5 over 0.5 leaves
                // the flag as it was.
                m_isChanged |= (m_transferratio != value);
                m_transferratio = value;
            }
        }

        public virtual bool Transferfixedamount
        {
            get { return m_transferfixedamount; }
            set
            {
                m_isChanged |= (m_transferfixedamount != value);
                m_transferfixedamount = value;
            }
        }

        /// <summary>
        /// The constructor stores the int literal 0, which widens to 0.0. Like Transferratio, the
        /// setter stores any double as given, with no range check.
        /// </summary>
        public virtual double Transferamount
        {
            get { return m_transferamount; }
            set
            {
                m_isChanged |= (m_transferamount != value);
                m_transferamount = value;
            }
        }

        public virtual string Employeepaymentinformationremarks
        {
            get { return m_employeepaymentinformationremarks; }
            set
            {
                m_isChanged |= (m_employeepaymentinformationremarks != value);
                m_employeepaymentinformationremarks = value;
            }
        }

        public virtual bool Eraaccount
        {
            get { return m_eraaccount; }
            set
            {
                m_isChanged |= (m_eraaccount != value);
                m_eraaccount = value;
            }
        }


        public virtual int Prioritynumber
        {
            get { return m_prioritynumber; }
            set
            {
                m_isChanged |= (m_prioritynumber != value);
                m_prioritynumber = value;
            }
        }

        public virtual double CriticalAmount
        {
            get { return m_criticalamount; }
            set
            {
                m_isChanged |= (m_criticalamount != value);
                m_criticalamount = value;
            }
        }


        /// <summary>
        /// This is read-only. It turns true through any setter given a different value, or through
        /// MarkAsDeleted, and no member here sets it back to false.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        /// <summary>
        /// This only flags the record; nothing is removed here. Both flags are set, so the record
        /// reports IsChanged as true even if no property was ever written. No member here clears
        /// IsDeleted.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        /// <summary>
        /// [Serializable] covers private fields too. Formatters that honour it carry both flags and
        /// the linked objects along with the values, so a deserialized copy keeps its changed and
        /// deleted state.
        /// </summary>
        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_company_fid;
        private int m_employeepaymentinformation_pid;
        private TblEmployee m_employee_fid;
        private TblPaymentmode m_paymentmode_fid;
        private TblBankbranch m_bankbranch_fid;
        private string m_bankaccountno;
        private string m_ecscode;
        private string m_userno;
        private string m_ledgerfolio;
        private string m_accounttype;
        private DateTime? m_employeepaymentinformationdateofeffect;
        private string m_accountingcode;
        private string m_swiftcode;
        private string m_bankaccountname;
        private string m_RTGS_IFSC;
        private string m_RTGS_Location;
        private double m_transferratio;
        private bool m_transferfixedamount;
        private double m_transferamount;
        private string m_employeepaymentinformationremarks;
        private bool m_eraaccount;
        private int m_prioritynumber;
        private double m_criticalamount;
        private int m_employerpaymentinformation_fid;
        #endregion private

    }
}
