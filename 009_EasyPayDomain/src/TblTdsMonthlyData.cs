/*
 * Holds one employee's monthly figures for one head list entry, within a TdsyearFid year and a
 * TanregistrationFid registration. It has twelve month values from Apr through Mar, an actual, a
 * projected and a total value, and the name of the last actual month. All of these are plain
 * stored values: no member sums the months or derives Totalvalue from Actualvalue and
 * Projectedvalue, so that arithmetic happens wherever callers fill the object. Each setter ORs a
 * change into the shared m_isChanged flag, and MarkAsDeleted raises it along with IsDeleted.
 */
using System;

namespace EasyPayDomain
{
	[Serializable]
	public class TblTdsMonthlyData
    { 
		/// <summary>
		/// Starts false and turns true on the first setter call whose value differs from the stored
		/// one; no member of this class clears it.
		/// </summary>
		private bool m_isChanged;
		private bool m_isDeleted;
		private int m_company_fid;
		private int m_monthlydata_pid;
        /// <summary>
        /// A string key rather than an int like CompanyFid, so its setter compares by string
        /// contents.
        /// </summary>
        private string m_tdsheadlist_fid;
        private string m_tdsheadlistname;
        private string m_tdsheadlistgroup;
		private TblTdsyear m_tdsyear_fid;
		private TblTanregistration m_tanregistration_fid;
		private TblEmployee m_employee_fid;
        /// <summary>
        /// The type and information name are free strings, stored and compared as text with no list
        /// of allowed values.
        /// </summary>
        private string m_tdsheadlisttype;
        private string m_tdsheadlistinformationname;
        /// <summary>
        /// The month fields are declared from Apr to Mar, twelve consecutive months spanning two
        /// calendar years. They are independent doubles with no shared total.
        /// </summary>
        private double m_apr;
        private double m_may;
        private double m_jun;
        private double m_jul;
        private double m_aug;
        private double m_sep;
        private double m_oct;
        private double m_nov;
        private double m_dec;
        private double m_jan;
        private double m_feb;
        private double m_mar;
        /// <summary>
        /// Actualvalue, Projectedvalue and Totalvalue are kept as given. With Actualvalue 600 and
        /// Projectedvalue 400, Totalvalue stays 0 on a new instance until a caller sets it to 1000.
        /// </summary>
        private double  m_actualvalue;
        private double m_projectedvalue;
        private double m_totalvalue;
        /// <summary>
        /// A string rather than a month index, so it can hold any text; it starts empty.
        /// </summary>
        private string m_lastactualmonth;
        /// <summary>
        /// Fields are assigned directly, so a new row reports IsChanged false. The year,
        /// registration and employee start as fresh empty objects, and all numbers start at 0.
        /// </summary>
        public TblTdsMonthlyData()
		{
            m_company_fid = 0;
            m_monthlydata_pid = 0;
            m_tdsheadlist_fid = Convert.ToString(string.Empty);
            m_tdsheadlistname = Convert.ToString(string.Empty);
            m_tdsheadlistgroup = Convert.ToString(string.Empty);
            m_tdsyear_fid = new TblTdsyear();
            m_tanregistration_fid = new TblTanregistration();
            m_employee_fid = new TblEmployee();
            m_tdsheadlisttype = Convert.ToString(string.Empty);
            m_tdsheadlistinformationname = Convert.ToString(string.Empty);
            m_apr = 0;
            m_may = 0;
            m_jun = 0;
            m_jul = 0;
            m_aug = 0;
            m_sep = 0;
            m_oct = 0;
            m_nov = 0;
            m_dec = 0;
            m_jan = 0;
            m_feb = 0;
            m_mar = 0;
            m_actualvalue = 0;
            m_projectedvalue = 0;
            m_totalvalue = 0;
            m_lastactualmonth = Convert.ToString(string.Empty);
		}

        /// <summary>
        /// A plain int key compared by value, unlike the object-typed year, registration and
        /// employee properties.
        /// </summary>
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
        public virtual int MonthlydataPid
        {
            get
            {
                return m_monthlydata_pid;
            }
            set
            {
                m_isChanged |= !(m_monthlydata_pid == value);
                m_monthlydata_pid = value;
            }
        }
        public virtual string TdsheadlistFid
        {
            get
            {
                return m_tdsheadlist_fid;
            }
            set
            {
                m_isChanged |= !((m_tdsheadlist_fid == value));
                m_tdsheadlist_fid = value;
            }
        }
        public virtual string Tdsheadlistname
        {
            get
            {
                return m_tdsheadlistname;
            }
            set
            {
                m_isChanged |= !((m_tdsheadlistname == value));
                m_tdsheadlistname = value;
            }
        }
        public virtual string Tdsheadlistgroup
        {
            get
            {
                return m_tdsheadlistgroup;
            }
            set
            {
                m_isChanged |= !((m_tdsheadlistgroup == value));
                m_tdsheadlistgroup = value;
            }
        }
        public virtual TblTdsyear TdsyearFid
        {
            get
            {
                return m_tdsyear_fid;
            }
            set
            {
                // For a class type without its own == operator this is reference equality, so
                // assigning another instance with equal contents still flags a change.
                m_isChanged |= !(m_tdsyear_fid == value);
                m_tdsyear_fid = value;
            }
        }
        public virtual TblTanregistration TanregistrationFid
        {
            get
            {
                return m_tanregistration_fid;
            }
            set
            {
                m_isChanged |= !(m_tanregistration_fid == value);
                m_tanregistration_fid = value;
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
        public virtual string Tdsheadlisttype
        {
            get
            {
                return m_tdsheadlisttype;
            }
            set
            {
                m_isChanged |= !((m_tdsheadlisttype == value));
                m_tdsheadlisttype = value;
            }
        }
        public virtual string Tdsheadlistinformationname
        {
            get
            {
                return m_tdsheadlistinformationname;
            }
            set
            {
                m_isChanged |= !((m_tdsheadlistinformationname == value));
                m_tdsheadlistinformationname = value;
            }
        }
        public virtual double Apr
        {
            get
            {
                return m_apr;
            }
            set
            {
                // Double equality is exact. If 0.1 + 0.2 is stored here and 0.3 is then assigned,
                // that counts as a change, because the two doubles differ in the last bit.
                m_isChanged |= !(m_apr == value);
                m_apr = value;
            }
        }
        public virtual double May
        {
            get
            {
                return m_may;
            }
            set
            {
                m_isChanged |= !(m_may == value);
                m_may = value;
            }
        }
        public virtual double Jun
        {
            get
            {
                return m_jun;
            }
            set
            {
                m_isChanged |= !(m_jun == value);
                m_jun = value;
            }
        }
        public virtual double Jul
        {
            get
            {
                return m_jul;
            }
            set
            {
                m_isChanged |= !(m_jul == value);
                m_jul = value;
            }
        }
        public virtual double Aug
        {
            get
            {
                return m_aug;
            }
            set
            {
                m_isChanged |= !(m_aug == value);
                m_aug = value;
            }
        }
        public virtual double Sep
        {
            get
            {
                return m_sep;
            }
            set
            {
                m_isChanged |= !(m_sep == value);
                m_sep = value;
            }
        }
        public virtual double Oct
        {
            get
            {
                return m_oct;
            }
            set
            {
                m_isChanged |= !(m_oct == value);
                m_oct = value;
            }
        }
        public virtual double Nov
        {
            get
            {
                return m_nov;
            }
            set
            {
                m_isChanged |= !(m_nov == value);
                m_nov = value;
            }
        }
        public virtual double Dec
        {
            get
            {
                return m_dec;
            }
            set
            {
                m_isChanged |= !(m_dec == value);
                m_dec = value;
            }
        }
        public virtual double Jan
        {
            get
            {
                return m_jan;
            }
            set
            {
                m_isChanged |= !(m_jan == value);
                m_jan = value;
            }
        }
        public virtual double Feb
        {
            get
            {
                return m_feb;
            }
            set
            {
                m_isChanged |= !(m_feb == value);
                m_feb = value;
            }
        }
        public virtual double Mar
        {
            get
            {
                return m_mar;
            }
            set
            {
                m_isChanged |= !(m_mar == value);
                m_mar = value;
            }
        }
        public virtual double Actualvalue
        {
            get
            {
                return m_actualvalue;
            }
            set
            {
                // Assigning NaN flags a change every time, even when NaN is already stored,
                // because NaN never equals itself.
                m_isChanged |= !(m_actualvalue == value);
                m_actualvalue = value;
            }
        }
        public virtual double Projectedvalue
        {
            get
            {
                return m_projectedvalue;
            }
            set
            {
                // There is no check that the value is non-negative or consistent with the monthly
                // figures; it is stored as passed.
                m_isChanged |= !(m_projectedvalue == value);
                m_projectedvalue = value;
            }
        }
        public virtual double Totalvalue
        {
            get
            {
                return m_totalvalue;
            }
            set
            {
                // Only this field changes; the months and the other two values are neither touched
                // nor checked against it.
                m_isChanged |= !(m_totalvalue == value);
                m_totalvalue = value;
            }
        }
        public virtual string Lastactualmonth
        {
            get
            {
                return m_lastactualmonth;
            }
            set
            {
                // String comparison is exact, so "Sep", "sep" and " Sep" all differ and each flags
                // a change.
                m_isChanged |= !((m_lastactualmonth == value));
                m_lastactualmonth = value;
            }
        }
        /// <summary>
        /// Reports the shared flag. A row whose twelve months were each set to the value already
        /// held still reads false.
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
		/// Sets both flags and leaves every figure in place, so a deleted row still returns its
		/// last month values.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			m_isDeleted = true;
			m_isChanged = true;
		}
	}
}
