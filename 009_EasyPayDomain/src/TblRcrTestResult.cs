/*
 * Holds one answer given by a candidate: the question object, candidate id, answer text, a
 * no-attempt flag and an optional answer date. Setters fold each value comparison into a shared
 * changed flag that stays true once set, and MarkAsDeleted sets it alongside the deleted flag.
 */
using System;
namespace EasyPayDomain {
    [Serializable]
    public class TblRcrTestResult {

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_testresult_pid;
        private TblRcrTestQuestions m_question_fid;
        /// <summary>
        /// The candidate is kept as a bare int id, while the question is a full TblRcrTestQuestions
        /// object.
        /// </summary>
        private int m_candidate_fid;
        private System.String m_answer;
        private bool m_noattempt;
        private System.DateTime? m_answerdate;
        /// <summary>
        /// Starts with a new empty question object, an empty answer and no date, with IsChanged
        /// false.
        /// </summary>
        public TblRcrTestResult() {
            m_testresult_pid = 0;
            m_question_fid = new TblRcrTestQuestions();
            m_candidate_fid = 0;
            m_answer = string.Empty;
            m_noattempt = false;
            m_answerdate = null;
        }
        public virtual int TestresultPid {
            get { return m_testresult_pid; }
            set {
                m_isChanged |= (m_testresult_pid != value);
                m_testresult_pid = value;
            }
        }
        public virtual TblRcrTestQuestions QuestionFid {
            get { return m_question_fid; }
            set {
                m_isChanged |= (m_question_fid != value);
                m_question_fid = value;
            }
        }
        public virtual int CandidateFid {
            get { return m_candidate_fid; }
            set {
                m_isChanged |= (m_candidate_fid != value);
                m_candidate_fid = value;
            }
        }
        public virtual System.String Answer {
            get { return m_answer; }
            set {
                m_isChanged |= (m_answer != value);
                m_answer = value;
            }
        }
        public virtual bool Noattempt {
            get { return m_noattempt; }
            set {
                // Noattempt and Answer are stored independently; setting Noattempt to true does
                // not clear Answer, and setting an answer does not clear Noattempt.
                m_isChanged |= (m_noattempt != value);
                m_noattempt = value;
            }
        }
        public virtual System.DateTime? Answerdate {
            get { return m_answerdate; }
            set {
                // Nullable comparison: setting null when the date is already null is not a change,
                // while setting any date over null is.
                m_isChanged |= (m_answerdate != value);
                m_answerdate = value;
            }
        }
        public virtual bool IsChanged { get { return this.m_isChanged; } }
        public virtual bool IsDeleted { get { return this.m_isDeleted; } }
        /// <summary>
        /// Only flags change; the answer and date remain readable after the mark.
        /// </summary>
        public virtual void MarkAsDeleted() { m_isDeleted = true; m_isChanged = true; }
    }
}
