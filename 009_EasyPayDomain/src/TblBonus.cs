/*
 * Holds one bonus record as plain mutable fields with a dirty flag. Each property setter compares
 * the incoming value with the stored one and sets the shared change flag when they differ.
 * MarkAsDeleted sets both the deleted and change flags. Nothing in the class clears either flag,
 * so once set they stay set for the life of the instance, and because the class is serializable
 * the private flags are carried along with the field values.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblBonus
    {
        /// <summary>
        /// Sticky change flag shared by every setter. It is only ever OR-ed with true, so setting a
        /// value back to its original does not clear it.
        /// </summary>
        private Boolean m_isChanged;
        private Boolean m_isDeleted;

        /// <summary>
        /// Assigns fields directly rather than through the properties, so a new instance reports
        /// IsChanged as false even though every field was set.
        /// </summary>
        public TblBonus()
        {
            m_company_fid = 0;
            m_bonus_pid = 0;
            m_salaryhead_fid = 0;
            m_dateofbonusprocessing = null;
            m_bonusfrom_month_fid = 0;
            m_bonusto_month_fid = 0;
            m_bonuspercentage = 0;
            m_attach_month_fid = 0;
        }
        private int m_company_fid;
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                // Only a real difference flags the record: setting CompanyFid from 0 to 0 leaves
                // IsChanged false, while 0 to 5 sets it.
                m_isChanged |= (m_company_fid != value);
                m_company_fid = value;
            }
        }
        private int m_bonus_pid;
        public virtual int BonusPid
        {
            get { return m_bonus_pid; }
            set
            {
                m_isChanged |= (m_bonus_pid != value);
                m_bonus_pid = value;
            }
        }
        private int m_salaryhead_fid;
        public virtual int SalaryheadFid
        {
            get { return m_salaryhead_fid; }
            set
            {
                m_isChanged |= (m_salaryhead_fid != value);
                m_salaryhead_fid = value;
            }
        }
        private DateTime? m_dateofbonusprocessing;
        public virtual DateTime? Dateofbonusprocessing
        {
            get { return m_dateofbonusprocessing; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus any date as different,
                // so clearing a set date counts as a change.
                m_isChanged |= !Nullable.Equals(m_dateofbonusprocessing, value);
                m_dateofbonusprocessing = value;
            }
        }
        private int m_bonusfrom_month_fid;
        public virtual int BonusfromMonthFid
        {
            get { return m_bonusfrom_month_fid; }
            set
            {
                m_isChanged |= (m_bonusfrom_month_fid != value);
                m_bonusfrom_month_fid = value;
            }
        }
        private int m_bonusto_month_fid;
        public virtual int BonustoMonthFid
        {
            get { return m_bonusto_month_fid; }
            set
            {
                m_isChanged |= (m_bonusto_month_fid != value);
                m_bonusto_month_fid = value;
            }
        }
        private Double m_bonuspercentage;
        public virtual Double Bonuspercentage
        {
            get { return m_bonuspercentage; }
            set
            {
                // Plain double inequality: NaN never equals itself, so assigning NaN marks the
                // record changed every time, while 0.0 and -0.0 compare equal and do not.
                m_isChanged |= (m_bonuspercentage != value);
                m_bonuspercentage = value;
            }
        }
        private int m_attach_month_fid;
        public virtual int AttachMonthFid
        {
            get { return m_attach_month_fid; }
            set
            {
                m_isChanged |= (m_attach_month_fid != value);
                m_attach_month_fid = value;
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
        /// Also sets the change flag, so code that checks only IsChanged still sees a deleted
        /// record. The class has no member that clears the deletion mark.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
