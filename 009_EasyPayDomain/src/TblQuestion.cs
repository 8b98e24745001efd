/*
 * Represents one question belonging to a question group, with its key, company, name and
 * description, and tracks whether it was edited or marked deleted. Each setter compares old and
 * new value and ORs the result into m_isChanged, so setting a name and then setting it back still
 * leaves IsChanged true.
 */
using System;

namespace EasyPayDomain
{
    [Serializable]
    public class TblQuestion
    {
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_question_pid;
        private TblQuestiongroup m_questiongroup_fid;
        private string m_questionname;
        private string m_questiondescription;
        /// <summary>
        /// Assigns fields rather than properties, so a new question reports IsChanged false; the
        /// strings become empty rather than the null they would default to.
        /// </summary>
        public TblQuestion()
        {
            m_company_fid = 0;
            m_question_pid = 0;
            // The group is a new TblQuestiongroup instance, so QuestiongroupFid is not null on a
            // fresh question; whether two group instances count as different depends on how
            // TblQuestiongroup handles the != operator.
            m_questiongroup_fid = new TblQuestiongroup();
            m_questionname = string.Empty;
            m_questiondescription = string.Empty;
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

        /// <summary>
        /// This is primary key of table.
        /// </summary>
        public virtual int QuestionPid
        {
            get { return m_question_pid; }
            set
            {
                m_isChanged |= (m_question_pid != value);
                m_question_pid = value;
            }
        }

        public virtual TblQuestiongroup QuestiongroupFid
        {
            get
            {
                return m_questiongroup_fid;
            }
            set
            {
                m_isChanged |= (m_questiongroup_fid != value);
                m_questiongroup_fid = value;
            }
        }

        public virtual String Questionname
        {
            get { return m_questionname; }
            set
            {
                m_isChanged |= (m_questionname != value);
                m_questionname = value;
            }
        }

        public virtual String Questiondescription
        {
            get { return m_questiondescription; }
            set
            {
                m_isChanged |= (m_questiondescription != value);
                m_questiondescription = value;
            }
        }

        /// <summary>
        /// Gets true if propery has been changed otherwise false.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets true if propery has been deleted otherwise false.
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        public virtual void MarkAsDeleted()
        {
            // Deletion also raises m_isChanged, so code that saves only changed objects will still
            // see a deleted question.
            m_isDeleted = true;
            m_isChanged = true;
        }
    }
}
