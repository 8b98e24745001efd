/*
 * Holds one entry placing a candidate in a user folder: its own id, a linked folder object, a
 * candidate id, the date it was added and a title. Each setter turns on a sticky change flag when
 * the value differs, and MarkAsDeleted sets that flag together with the deleted flag. The
 * constructor seeds the fields directly, so a new instance reports neither changed nor deleted.
 */
using System;

namespace EasyPayDomain
{
    /// <summary>
    /// POCO for TblRcrFolderDetails.
    /// </summary>
    [Serializable]
    public class TblRcrFolderDetails
    {
        /// <summary>
        /// The folder is a new object, so FolderFid is not null on a fresh instance. The candidate
        /// is only an int id, and the date starts null.
        /// </summary>
        public TblRcrFolderDetails()
        {
            m_folderdetail_pid = 0;
            m_folder_fid = new TblRcrUserFolders();
            m_candidate_fid = 0;
            m_dateadded = null;
            m_candidatetitle = String.Empty;
        }

        public virtual int FolderdetailPid
        {
            get { return m_folderdetail_pid; }
            set
            {
                m_isChanged |= (m_folderdetail_pid != value);
                m_folderdetail_pid = value;
            }
        }

        public virtual TblRcrUserFolders FolderFid
        {
            get { return m_folder_fid; }
            set
            {
                m_isChanged |= (m_folder_fid != value);
                m_folder_fid = value;
            }
        }

        public virtual int CandidateFid
        {
            get { return m_candidate_fid; }
            set
            {
                m_isChanged |= (m_candidate_fid != value);
                m_candidate_fid = value;
            }
        }

        public virtual DateTime? Dateadded
        {
            get { return m_dateadded; }
            set
            {
                // The lifted DateTime? comparison treats null over null as unchanged. A date over
                // null, or null over a date, sets the flag.
                m_isChanged |= (m_dateadded != value);
                m_dateadded = value;
            }
        }

        public virtual string Candidatetitle
        {
            get { return m_candidatetitle; }
            set
            {
                m_isChanged |= (m_candidatetitle != value);
                m_candidatetitle = value;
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
        /// The flags are the only effect, and nothing here clears them.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            m_isDeleted = true;
            m_isChanged = true;
        }

        #region private

        private bool m_isChanged = false;
        private bool m_isDeleted = false;
        private int m_folderdetail_pid;
        private TblRcrUserFolders m_folder_fid;
        private int m_candidate_fid;
        private DateTime? m_dateadded;
        private string m_candidatetitle;
        #endregion private

    }
}
