/*
 * Holds one bonus policy record with limits stored as doubles, a salary head object and a company
 * flag. It uses the same change tracking as the other domain objects: every setter ORs "old !=
 * new" into m_isChanged, and MarkAsDeleted raises both flags. The class performs no validation, so
 * limits and day counts are accepted as given.
 */
namespace EasyPayDomain
{
    using System;

    [Serializable]
    public class TblBonuspolicy
    {
        private bool m_isChanged;
        private bool m_isDeleted;

        #region Constructor
        public TblBonuspolicy()
        {
            m_company_fid = 0;
            m_bonuspolicy_pid = 0;
            // Created as an empty TblSalaryheads so that SalaryheadFid is never null on a new
            // object; the integer ids start at 0.
            m_salaryhead_fid = new TblSalaryheads();
            m_bonusmonthlysalarylimit = 0;
            m_bonusfinalsalarylimit = 0;
            m_bonusmonthlyminimumdays = 0;
            m_bonusamountminimumlimit = 0;
            m_bonusamountmaximumlimit = 0;
            m_applicabletocompany = false;
        }
        #endregion
        #region private variables

        private int m_company_fid;
        private int m_bonuspolicy_pid;
        private TblSalaryheads m_salaryhead_fid;
        private double m_bonusmonthlysalarylimit;
        private double m_bonusfinalsalarylimit;
        private double m_bonusmonthlyminimumdays;
        private double m_bonusamountminimumlimit;
        private double m_bonusamountmaximumlimit;
        private bool m_applicabletocompany;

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
        

        public virtual int BonuspolicyPid
        {
            get { return m_bonuspolicy_pid;}
            set
            {
                this.m_isChanged |= (m_bonuspolicy_pid != value); m_bonuspolicy_pid = value;
            }
        }
        

        public virtual TblSalaryheads SalaryheadFid
        {
            get { return m_salaryhead_fid;}
            set
            {
                this.m_isChanged |= (m_salaryhead_fid != value); m_salaryhead_fid = value;
            }
        }
        

        public virtual double Bonusmonthlysalarylimit
        {
            get { return m_bonusmonthlysalarylimit;}
            set
            {
                // With doubles, NaN != NaN is true, so assigning double.NaN marks the object
                // changed every time, even when the field already holds NaN.
                this.m_isChanged |= (m_bonusmonthlysalarylimit != value); m_bonusmonthlysalarylimit = value;
            }
        }
        

        public virtual double Bonusfinalsalarylimit
        {
            get { return m_bonusfinalsalarylimit;}
            set
            {
                this.m_isChanged |= (m_bonusfinalsalarylimit != value); m_bonusfinalsalarylimit = value;
            }
        }
        

        public virtual double Bonusmonthlyminimumdays
        {
            get { return m_bonusmonthlyminimumdays;}
            set
            {
                // Stored as a double, so a fractional value such as 20.5 days is kept as is.
                this.m_isChanged |= (m_bonusmonthlyminimumdays != value); m_bonusmonthlyminimumdays = value;
            }
        }
        

        public virtual double Bonusamountminimumlimit
        {
            get { return m_bonusamountminimumlimit;}
            set
            {
                // Nothing ties this to Bonusamountmaximumlimit: a minimum of 500 with a maximum of
                // 100 is stored without complaint, so any such check has to happen in the caller.
                this.m_isChanged |= (m_bonusamountminimumlimit != value); m_bonusamountminimumlimit = value;
            }
        }
        

        public virtual double Bonusamountmaximumlimit
        {
            get { return m_bonusamountmaximumlimit;}
            set
            {
                this.m_isChanged |= (m_bonusamountmaximumlimit != value); m_bonusamountmaximumlimit = value;
            }
        }
        

        public virtual bool ApplicabletoCompany
        {
            get { return m_applicabletocompany;}
            set
            {
                this.m_isChanged |= (m_applicabletocompany != value); m_applicabletocompany = value;
            }
        }
        
        #endregion

        #region Persistence info
        public virtual bool IsChanged { get { return m_isChanged; } }
        public virtual bool IsDeleted{get{return m_isDeleted;}}

        /// <summary>
        /// Nothing undoes this call, so once it runs IsDeleted stays true for the life of the
        /// object.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
        #endregion
    }
}
