/*
 * Describes an entity definition with a code, a name, a user defined title, a sort order and
 * boolean switches for system, activated, cannot-be-edited, attached-to-employee,
 * compulsory-to-employee and transfer info stored. The class only stores these values and checks
 * none of them against another; for instance, Entitydefinitioncannotbeedited does not stop any
 * setter here from running. Each setter ORs a real change into one flag exposed as IsChanged, and
 * MarkAsDeleted sets that flag together with IsDeleted.
 */
using System;

namespace EasyPayDomain
{
    #region POCO TblEntitydefinition

    /// <summary>
    /// POCO for TblEntitydefinition.
    /// </summary>

    [Serializable]
    public class TblEntitydefinition
    {
        #region Private Variables

        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_company_fid;
        private int m_entitydefinition_pid;
        private string m_entitydefinitioncode;
        private string m_entitydefinitionname;
        private bool m_entitydefinitionissystem;
        private bool m_entitydefinitionisactivated;
        private bool m_entitydefinitioncannotbeedited;
        private int m_entitysortorder;
        private bool m_entityattachedtoemployee;
        private bool m_entitycompulsorytoemployee;
        private bool m_transferinfostored;
        private string m_entityuserdefinedtitle;

        #endregion

        #region Constructors

        /// <summary>
        /// Every string starts as string.Empty and every bool as false; writing the fields directly
        /// keeps IsChanged false for a new instance.
        /// </summary>
        public TblEntitydefinition()
        {
			m_company_fid = 0;
			m_entitydefinition_pid = 0;
			m_entitydefinitioncode = string.Empty;
			m_entitydefinitionname = string.Empty;
			m_entityuserdefinedtitle = string.Empty;
			m_entitydefinitionissystem = false;
			m_entitydefinitionisactivated = false;
			m_entitydefinitioncannotbeedited = false;
			m_entitysortorder = 0;
			m_entityattachedtoemployee = false;
			m_entitycompulsorytoemployee = false;
			m_transferinfostored = false;
        }

        #endregion

        #region Public Properties

				public virtual int CompanyFid
				{
					get { return m_company_fid; }
					set { m_isChanged |= (m_company_fid != value); m_company_fid = value; }
				}

				public virtual int EntitydefinitionPid
				{
					get { return m_entitydefinition_pid; }
					set { m_isChanged |= (m_entitydefinition_pid != value); m_entitydefinition_pid = value; }
				}

				public virtual string Entitydefinitioncode
				{
					get { return m_entitydefinitioncode; }
					// String inequality compares content, so assigning equal text leaves the flag
					// alone, while switching between string.Empty and null sets it.
					set { m_isChanged |= (m_entitydefinitioncode != value); m_entitydefinitioncode = value; }
				}

				public virtual string Entitydefinitionname
				{
					get { return m_entitydefinitionname; }
					set { m_isChanged |= (m_entitydefinitionname != value); m_entitydefinitionname = value; }
				}

				public virtual string EntityUserDefinedTitle
				{
					get { return m_entityuserdefinedtitle; }
					set { m_isChanged |= (m_entityuserdefinedtitle != value); m_entityuserdefinedtitle = value; }
				}

				public virtual bool Entitydefinitionissystem
				{
					get { return m_entitydefinitionissystem; }
					// For a bool, setting the value it already holds is no change; only a flip
					// from false to true, or back, marks the record.
					set { m_isChanged |= (m_entitydefinitionissystem != value); m_entitydefinitionissystem = value; }
				}

				public virtual bool Entitydefinitionisactivated
				{
					get { return m_entitydefinitionisactivated; }
					set { m_isChanged |= (m_entitydefinitionisactivated != value); m_entitydefinitionisactivated = value; }
				}

				public virtual bool Entitydefinitioncannotbeedited
				{
					get { return m_entitydefinitioncannotbeedited; }
					set { m_isChanged |= (m_entitydefinitioncannotbeedited != value); m_entitydefinitioncannotbeedited = value; }
				}

				public virtual int Entitysortorder
				{
					get { return m_entitysortorder; }
					// The sort order is an unchecked int, so negative numbers and values shared
					// with other records are accepted here.
					set { m_isChanged |= (m_entitysortorder != value); m_entitysortorder = value; }
				}

				public virtual bool Entityattachedtoemployee
				{
					get { return m_entityattachedtoemployee; }
					set { m_isChanged |= (m_entityattachedtoemployee != value); m_entityattachedtoemployee = value; }
				}

				public virtual bool Entitycompulsorytoemployee
				{
					get { return m_entitycompulsorytoemployee; }
					set { m_isChanged |= (m_entitycompulsorytoemployee != value); m_entitycompulsorytoemployee = value; }
				}

				public virtual bool Transferinfostored
				{
					get { return m_transferinfostored; }
					set { m_isChanged |= (m_transferinfostored != value); m_transferinfostored = value; }
				}


        /// <summary>
        /// Read-only: it reports whether any setter has stored a different value, or MarkAsDeleted
        /// has run, since construction; the private field behind it is only ever set to true.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return m_isChanged; }
        }

        public virtual bool IsDeleted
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
    }
    #endregion
}
