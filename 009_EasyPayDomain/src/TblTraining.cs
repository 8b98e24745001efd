/*
 * Records one training course attended by an employee: company and own ids, references to the
 * employee, the course and a rating, optional from and to dates, a duration string, a cost and
 * remarks. Setters share one changed flag: each ORs in whether its new value differs, so the flag
 * becomes true on the first real change and is never cleared. Object references are compared by
 * identity, dates through a null-aware test, strings by content and the cost by double inequality.
 * MarkAsDeleted sets the deleted flag and the changed flag together.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblTraining
    {
        #region Constructors

        /// <summary>
        /// Employee, course and rating start as new empty instances and both dates as null;
        /// assignments go straight to fields, so the new object reports no change.
        /// </summary>
        public TblTraining()
        {
            m_company_fid  = 0;
            m_training_pid  = 0;
            m_employee_fid  = new TblEmployee();
            m_course_fid  = new TblCourse();
            m_training_fromdate  = null;
            m_training_todate  = null;
            m_duration  = string.Empty;
            m_costoftraining  = 0;
            m_rating_fid  = new TblRating();
            m_training_remarks  = string.Empty;
        }

        #endregion

        #region Public Properties

        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set
            {
                m_isChanged |= !m_company_fid.Equals(value);
                m_company_fid = value;
            }
        }

        public virtual int TrainingPid
        {
            get { return m_training_pid; }
            set
            {
                m_isChanged |= !m_training_pid.Equals(value);
                m_training_pid = value;
            }
        }

        public virtual TblEmployee EmployeeFid
        {
            get { return m_employee_fid; }
            set
            {
                m_isChanged |= !ReferenceEquals(m_employee_fid, value);
                m_employee_fid = value;
            }
        }

        public virtual TblCourse CourseFid
        {
            get { return m_course_fid; }
            set
            {
                m_isChanged |= !ReferenceEquals(m_course_fid, value);
                m_course_fid = value;
            }
        }

        public virtual DateTime? TrainingFromdate
        {
            get { return m_training_fromdate; }
            set
            {
                // If either side is null, nullable != decides (null to null is no change, null to
                // a date is a change). Otherwise DateTime.Equals compares ticks only, so the same
                // ticks with a different Kind count as equal.
                m_isChanged |= (m_training_fromdate == null || value == null)?
                             (m_training_fromdate != value)
                           : !m_training_fromdate.Value.Equals(value.Value);
                m_training_fromdate = value;
            }
        }

        public virtual DateTime? TrainingTodate
        {
            get { return m_training_todate; }
            set
            {
                // Same test as the start date; the two dates are stored independently and nothing
                // here checks their order.
                m_isChanged |= (m_training_todate == null || value == null)?
                             (m_training_todate != value)
                           : !m_training_todate.Value.Equals(value.Value);
                m_training_todate = value;
            }
        }

        public virtual string Duration
        {
            get { return m_duration; }
            set
            {
                m_isChanged |= m_duration!=value;
                m_duration = value;
            }
        }

        public virtual double Costoftraining
        {
            get { return m_costoftraining; }
            set
            {
                // With doubles, assigning NaN over NaN flags a change every time, while 0.0 and
                // -0.0 compare equal.
                m_isChanged |= m_costoftraining != value;
                m_costoftraining = value;
            }
        }

        public virtual TblRating RatingFid
        {
            get { return m_rating_fid; }
            set
            {
                // Identity comparison: a different TblRating instance with the same content still
                // counts as a change.
                m_isChanged |= !ReferenceEquals(m_rating_fid, value);
                m_rating_fid = value;
            }
        }

        public virtual string TrainingRemarks
        {
            get { return m_training_remarks; }
            set
            {
                m_isChanged |= m_training_remarks!=value;
                m_training_remarks = value;
            }
        }

        public virtual System.Boolean IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual System.Boolean IsDeleted
        {
            get { return m_isDeleted; }
        }

        #endregion

        #region Public Methods

        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #endregion

        #region Private Members

        private int m_company_fid;
        private int m_training_pid;
        private TblEmployee m_employee_fid;
        private TblCourse m_course_fid;
        private System.DateTime? m_training_fromdate;
        private System.DateTime? m_training_todate;
        private string m_duration;
        private double m_costoftraining;
        private TblRating m_rating_fid;
        private string m_training_remarks;
        private System.Boolean m_isChanged;
        private System.Boolean m_isDeleted;

        #endregion
    }
}
