/*
 * Holds one stored attachment's byte content with integer keys and a linked TblAttachment, and
 * records whether it has been modified or flagged for deletion. Each setter compares the incoming
 * value with the current one before assigning it, then ORs the result into a shared changed flag.
 * That flag only rises, and nothing here clears it.
 */
using System;
namespace EasyPayDomain
{
    [Serializable]
	public class TblAttachmentstore
    {
        /// <summary>
        /// Set by any setter that receives a different value and by MarkAsDeleted. It is sticky:
        /// setting CompanyFid from 0 to 3 and back to 0 still leaves it true.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_attachmentstore_pid;
        private TblAttachment m_attachment_fid;
        /// <summary>
        /// The setter compares arrays by reference. Assigning a new array with identical bytes
        /// marks the object changed, while editing this array's elements in place does not.
        /// </summary>
        private byte[] m_attachmentstored;
        

        //Constructor
        public TblAttachmentstore()
        {
            this.m_company_fid = 0;
            this.m_attachmentstore_pid = 0;
            this.m_attachment_fid = new TblAttachment();
            this.m_attachmentstored = new byte[] {};
        }

        
        public virtual int CompanyFid
        {
            get { return m_company_fid; }
            set { this.m_isChanged |= this.m_company_fid != value; this.m_company_fid = value; }
        }

        
        public virtual int AttachmentstorePid
        {
            get { return m_attachmentstore_pid; }
            set { this.m_isChanged |= this.m_attachmentstore_pid != value; this.m_attachmentstore_pid = value; }
        }

        
        public virtual TblAttachment AttachmentFid
        {
            get { return m_attachment_fid; }
            set { this.m_isChanged |= this.m_attachment_fid != value; this.m_attachment_fid = value; }
        }

        
        public virtual byte[] Attachmentstored
        {
            get { return m_attachmentstored; }
            set { this.m_isChanged |= this.m_attachmentstored != value; this.m_attachmentstored = value; }
        }

        
        public virtual bool IsChanged
        {
            get { return this.m_isChanged; }
        }
        public virtual bool IsDeleted
        {
            get { return this.m_isDeleted; }
        }
        public virtual void MarkAsDeleted()
        {
            this.m_isDeleted = true;
            this.m_isChanged = true;
        }
    } // TblAttachmentstore
} // EasyPayDomain
