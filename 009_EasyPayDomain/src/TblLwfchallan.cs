/*
 * Holds one Lwfchallan record: its company and own ids, a linked registration and month object,
 * payment instrument details, two dates, and several double-valued counts and totals. Each setter
 * turns on a shared change flag when the value differs from the stored one, and nothing here
 * clears that flag. The constructor seeds the fields directly rather than through the setters, so
 * a fresh instance reports neither changed nor deleted. MarkAsDeleted raises both flags at once.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// POCO for TblLwfchallan.
    /// </summary>
    [Serializable]
    public class TblLwfchallan
    {
        /// <summary>
        /// Registration and month start as new objects, so their getters do not return null on a
        /// fresh instance. Both dates start null, every string starts empty, and every number
        /// starts at zero.
        /// </summary>
        public TblLwfchallan()
        {
            m_company_fid = 0;
            m_lwfchallan_pid = 0;
            m_lwfregistration_fid = new EasyPayDomain.TblLwfregistration();
            m_month_fid = new EasyPayDomain.TblMonth();
            // The employer bank information is kept as a plain int id, not as a linked object, so
            // it starts at 0.
            m_employerbankinformation_fid = 0;
            // Here the payment mode is kept as a string rather than a linked object, so it starts
            // empty instead of as a new instance.
            m_paymentmode_fid = string.Empty;
            m_instrumentno = string.Empty;
            m_instrumentdated = null;
            m_instrumentpayableat = string.Empty;
            m_otherinstrumentinfo = string.Empty;
            m_dateoflwfchallan = null;
            // The counts are doubles, and the setters compare them exactly. Storing 2 and then
            // assigning 2.0 leaves the flag alone, while assigning 2.0000001 sets it.
            m_totalemployeecount = 0.0;
            m_managercount = 0.0;
            m_supervisorcount = 0.0;

            m_totallwfemployee = 0.0;
            m_totallwfemployer = 0.0;
            m_totallwfinterest = 0.0;
        }

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }

        public virtual int LwfchallanPid
        {
            get { return m_lwfchallan_pid; }
            set
            {
                m_isChanged |= (m_lwfchallan_pid != value);
                m_lwfchallan_pid = value;
            }
        }

        public virtual TblLwfregistration LwfregistrationFid
        {
            get { return m_lwfregistration_fid; }
            set
            {
                // For the linked objects, != uses whatever equality TblLwfregistration or TblMonth
                // defines. Without an override, a different object with the same contents still
                // counts as a change.
                m_isChanged |= (m_lwfregistration_fid != value);
                m_lwfregistration_fid = value;
            }
        }

        public virtual TblMonth MonthFid
        {
            get { return m_month_fid; }
            set
            {
                m_isChanged |= (m_month_fid != value);
                m_month_fid = value;
            }
        }

        public virtual int EmployerbankinformationFid
        {
            get { return m_employerbankinformation_fid; }
            set
            {
                m_isChanged |= (m_employerbankinformation_fid != value);
                m_employerbankinformation_fid = value;
            }
        }

        public virtual string PaymentmodeFid
        {
            get { return m_paymentmode_fid; }
            set
            {
                m_isChanged |= (m_paymentmode_fid != value);
                m_paymentmode_fid = value;
            }
        }

        public virtual string Instrumentno
        {
            get { return m_instrumentno; }
            set
            {
                m_isChanged |= (m_instrumentno != value);
                m_instrumentno = value;
            }
        }

        public virtual DateTime? Instrumentdated
        {
            get { return m_instrumentdated; }
            set
            {
                // The lifted DateTime? comparison works this way: null over null is no change, and
                // a date over null or null over a date is a change. Two dates with equal ticks
                // compare equal even if their Kind differs.
                m_isChanged |= (m_instrumentdated != value);
                m_instrumentdated = value;
            }
        }

        public virtual string Instrumentpayableat
        {
            get { return m_instrumentpayableat; }
            set
            {
                m_isChanged |= (m_instrumentpayableat != value);
                m_instrumentpayableat = value;
            }
        }

        public virtual string Otherinstrumentinfo
        {
            get { return m_otherinstrumentinfo; }
            set
            {
                m_isChanged |= (m_otherinstrumentinfo != value);
                m_otherinstrumentinfo = value;
            }
        }

        public virtual DateTime? Dateoflwfchallan
        {
            get { return m_dateoflwfchallan; }
            set
            {
                m_isChanged |= (m_dateoflwfchallan != value);
                m_dateoflwfchallan = value;
            }
        }

        public virtual double TotalEmployeeCount
        {
            get { return m_totalemployeecount; }
            set
            {
                m_isChanged |= (m_totalemployeecount != value);
                m_totalemployeecount = value;
            }
        }

        public virtual double ManagerCount
        {
            get { return m_managercount; }
            set
            {
                m_isChanged |= (m_managercount != value);
                m_managercount = value;
            }
        }

        public virtual double SupervisorCount
        {
            get { return m_supervisorcount; }
            set
            {
                m_isChanged |= (m_supervisorcount != value);
                m_supervisorcount = value;
            }
        }

        /// <summary>
        /// The three totals are stored exactly as given. Nothing here adds them up or checks them
        /// against the counts.
        /// </summary>
        public virtual double TotallwfEmployee
        {
            get { return m_totallwfemployee; }
            set
            {
                m_isChanged |= (m_totallwfemployee != value);
                m_totallwfemployee = value;
            }
        }

        public virtual double TotallwfEmployer
        {
            get { return m_totallwfemployer; }
            set
            {
                m_isChanged |= (m_totallwfemployer != value);
                m_totallwfemployer = value;
            }
        }

        public virtual double TotallwfInterest
        {
            get { return m_totallwfinterest; }
            set
            {
                m_isChanged |= (m_totallwfinterest != value);
                m_totallwfinterest = value;
            }
        }


        /// <summary>
        /// This becomes true through any differing assignment or through MarkAsDeleted, and it
        /// stays true for the life of the instance.
        /// </summary>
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
            // Only the flags change. All field values stay as they are, so a deleted record can
            // still be read.
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        /// <summary>
        /// These fields are serialized together with all the others under [Serializable], so the
        /// change and delete state survive a round trip through a formatter that honours that
        /// attribute.
        /// </summary>
        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_company_fid;
        private int m_lwfchallan_pid;
        private TblLwfregistration m_lwfregistration_fid;
        private TblMonth m_month_fid;
        private int m_employerbankinformation_fid;
        private string m_paymentmode_fid;
        private string m_instrumentno;
        private DateTime? m_instrumentdated;
        private string m_instrumentpayableat;
        private string m_otherinstrumentinfo;
        private DateTime? m_dateoflwfchallan;
        private double m_totalemployeecount;
        private double m_managercount;
        private double m_supervisorcount;

        private double m_totallwfemployee;
        private double m_totallwfemployer;
        private double m_totallwfinterest;

        #endregion private

    }
}
