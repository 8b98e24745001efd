/*
 * Holds one certification entry for a candidate resume. It links a resume object and a
 * certification object, and keeps a free-text certification name and a company id alongside them.
 * Each setter turns on a sticky change flag when the value differs, and MarkAsDeleted sets that
 * flag together with the deleted flag. A fresh instance starts with both flags false.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// POCO for TblRcrCandidateCertification.
    /// </summary>
    [Serializable]
    public class TblRcrCandidateCertification
    {
        /// <summary>
        /// The resume and certification objects are created here, so their getters do not return
        /// null on a new instance. The id and company fields start at 0.
        /// </summary>
        public TblRcrCandidateCertification()
        {
            m_candidatecertification_pid = 0;
            m_candidateresume_fid = new TblRcrCandidateResume();
            m_certificationname = String.Empty;
            m_certification_fid = new TblRcrCertification();
            m_company_fid = 0;
        }

        public virtual int CandidateCertificationPid
        {
            get { return m_candidatecertification_pid; }
            set
            {
                m_isChanged |= (m_candidatecertification_pid != value);
                m_candidatecertification_pid = value;
            }
        }

        public virtual TblRcrCandidateResume CandidateResumeFid
        {
            get { return m_candidateresume_fid; }
            set
            {
                m_isChanged |= (m_candidateresume_fid != value);
                m_candidateresume_fid = value;
            }
        }

        /// <summary>
        /// Certificationname and CertificationFid are stored independently. Setting one does not
        /// change or check the other.
        /// </summary>
        public virtual string Certificationname
        {
            get { return m_certificationname; }
            set
            {
                m_isChanged |= (m_certificationname != value);
                m_certificationname = value;
            }
        }

        public virtual TblRcrCertification CertificationFid
        {
            get { return m_certification_fid; }
            set
            {
                // The != here uses the equality TblRcrCertification defines. Without an override,
                // a different object with equal contents still sets the flag.
                m_isChanged |= (m_certification_fid != value);
                m_certification_fid = value;
            }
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


        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }

        /// <summary>
        /// No member here clears either flag once it is set.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_candidatecertification_pid;
        private TblRcrCandidateResume m_candidateresume_fid;
        private string m_certificationname;
        private TblRcrCertification m_certification_fid;
        private int m_company_fid;
        #endregion private

    }
}
