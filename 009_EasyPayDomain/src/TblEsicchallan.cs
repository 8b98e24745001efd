/*
 * Holds one Esicchallan record. It has the month and registration it belongs to as object
 * references, payment-instrument details as strings and nullable dates, and challan totals as
 * doubles. Every setter applies the same rule, OR-ing the shared change flag with whether the new
 * value differs from the stored one, and MarkAsDeleted sets both the deleted and change flags. The
 * constructor assigns fields directly, so a new instance begins with both flags false, both
 * references non-null, strings empty, dates null and totals zero.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblEsicchallan
    {
        /// <summary>
        /// Shared by all eighteen property setters and by MarkAsDeleted, and never reset within the
        /// class. A single real edit to any field is enough to leave it true.
        /// </summary>
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        public TblEsicchallan()
        {
            m_company_fid = 0;
            m_esicchallan_pid = 0;
            // Month and registration begin as fresh instances rather than null, so dereferencing
            // MonthFid or EsicregistrationFid on a new record does not hit null.
            m_month_fid = new TblMonth();
            m_esicregistration_fid = new TblEsicregistration();
            m_employerbankinformation_fid = 0;
            // Unlike the int *Fid members, this one is a string that starts empty, so its setter
            // compares by string value rather than numerically.
            m_paymentmode_fid = string.Empty;
            m_instrumentno = string.Empty;
            // Both dates start null, meaning not yet set. The Nullable.Equals check in their
            // setters makes null-to-null a non-change.
            m_instrumentdated = null;
            m_instrumentpayableat = string.Empty;
            m_otherinstrumentinfo = string.Empty;
            m_dateofesicchallan = null;
            m_esicchallanno = string.Empty;
            m_totalsubscribers = 0;
            m_totalesicwages = 0;
            m_totalesicemployer = 0;
            m_totalesicemployee = 0;
            m_esicchallanstation = string.Empty;
            m_esicchallandepositedby = string.Empty;
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        private int m_esicchallan_pid;
        public virtual int EsicchallanPid
        {
            get { return m_esicchallan_pid; }
            set
            {
                m_isChanged |= (m_esicchallan_pid != value);
                m_esicchallan_pid = value;
            }
        }
        private TblMonth m_month_fid;
        public virtual TblMonth MonthFid
        {
            get { return m_month_fid; }
            set
            {
                // Relies on the != operator of TblMonth. If that is reference identity, loading
                // the same month again as a new object flags the challan as changed.
                m_isChanged |= (m_month_fid != value);
                m_month_fid = value;
            }
        }
        private TblEsicregistration m_esicregistration_fid;
        public virtual TblEsicregistration EsicregistrationFid
        {
            get { return m_esicregistration_fid; }
            set
            {
                m_isChanged |= (m_esicregistration_fid != value);
                m_esicregistration_fid = value;
            }
        }
        private int m_employerbankinformation_fid;
        public virtual int EmployerbankinformationFid
        {
            get { return m_employerbankinformation_fid; }
            set
            {
                m_isChanged |= (m_employerbankinformation_fid != value);
                m_employerbankinformation_fid = value;
            }
        }
        private String m_paymentmode_fid;
        public virtual String PaymentmodeFid
        {
            get { return m_paymentmode_fid; }
            set
            {
                m_isChanged |= (m_paymentmode_fid != value);
                m_paymentmode_fid = value;
            }
        }
        private String m_instrumentno;
        public virtual String Instrumentno
        {
            get { return m_instrumentno; }
            set
            {
                m_isChanged |= (m_instrumentno != value);
                m_instrumentno = value;
            }
        }
        private DateTime? m_instrumentdated;
        public virtual DateTime? Instrumentdated
        {
            get { return m_instrumentdated; }
            set
            {
                // Assigning a value equal to the stored one, including null when it is already
                // null, leaves the flag untouched. Any other transition sets it.
                m_isChanged |= !Nullable.Equals(m_instrumentdated, value);
                m_instrumentdated = value;
            }
        }
        private String m_instrumentpayableat;
        public virtual String Instrumentpayableat
        {
            get { return m_instrumentpayableat; }
            set
            {
                m_isChanged |= (m_instrumentpayableat != value);
                m_instrumentpayableat = value;
            }
        }
        private String m_otherinstrumentinfo;
        public virtual String Otherinstrumentinfo
        {
            get { return m_otherinstrumentinfo; }
            set
            {
                m_isChanged |= (m_otherinstrumentinfo != value);
                m_otherinstrumentinfo = value;
            }
        }
        private DateTime? m_dateofesicchallan;
        public virtual DateTime? Dateofesicchallan
        {
            get { return m_dateofesicchallan; }
            set
            {
                m_isChanged |= !Nullable.Equals(m_dateofesicchallan, value);
                m_dateofesicchallan = value;
            }
        }
        private String m_esicchallanno;
        public virtual String Esicchallanno
        {
            get { return m_esicchallanno; }
            set
            {
                m_isChanged |= (m_esicchallanno != value);
                m_esicchallanno = value;
            }
        }
        /// <summary>
        /// The subscriber count is stored as a double like the money totals, so it accepts
        /// fractional values and compares with floating-point equality.
        /// </summary>
        private double m_totalsubscribers;
        public virtual double TotalSubscribers
        {
            get { return m_totalsubscribers; }
            set
            {
                // Floating-point equality means a recomputed total that differs only by rounding
                // counts as a change: 0.1+0.2 gives 0.30000000000000004, which is not equal to a
                // stored 0.3. NaN always counts as a change.
                m_isChanged |= (m_totalsubscribers != value);
                m_totalsubscribers = value;
            }
        }
        private double m_totalesicwages;
        public virtual double TotalesicWages
        {
            get { return m_totalesicwages; }
            set
            {
                m_isChanged |= (m_totalesicwages != value);
                m_totalesicwages = value;
            }
        }
        private double m_totalesicemployer;
        public virtual double TotalesicEmployer
        {
            get { return m_totalesicemployer; }
            set
            {
                m_isChanged |= (m_totalesicemployer != value);
                m_totalesicemployer = value;
            }
        }
        private double m_totalesicemployee;
        public virtual double TotalesicEmployee
        {
            get { return m_totalesicemployee; }
            set
            {
                m_isChanged |= (m_totalesicemployee != value);
                m_totalesicemployee = value;
            }
        }
        private String m_esicchallanstation;
        public virtual String Esicchallanstation
        {
            get { return m_esicchallanstation; }
            set
            {
                m_isChanged |= (m_esicchallanstation != value);
                m_esicchallanstation = value;
            }
        }
        private String m_esicchallandepositedby;
        public virtual String Esicchallandepositedby
        {
            get { return m_esicchallandepositedby; }
            set
            {
                m_isChanged |= (m_esicchallandepositedby != value);
                m_esicchallandepositedby = value;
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

        /// <summary>
        /// Marking deleted also marks changed, so any check of IsChanged alone reports a deleted
        /// record. The totals and other fields keep their last values.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
