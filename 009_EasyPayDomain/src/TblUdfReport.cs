using System;

namespace EasyPayDomain 
{
	/// <summary>
	/// Serializable, so the change and delete flags are saved with the layout settings.
	/// </summary>
	[System.Serializable]
	public class TblUdfReport
	{
        #region Private data members

        /// <summary>
        /// Accumulated with |= in every setter. Nothing shown resets it.
        /// </summary>
        private bool m_isChanged;
        private bool m_isDeleted;
        private int m_udfreport_pid;
        private int m_company_fid;
        private string m_reportname;
        private string m_reportheading;
        private bool m_summary;
        private bool m_replacezero;
        /// <summary>
        /// Stored independently of Replacezero. Setting Replacezero to false does not clear this
        /// text.
        /// </summary>
        private string m_replacezerowith;
        /// <summary>
        /// Held as free text with no parsing or validation in this class.
        /// </summary>
        private string m_advancedcondition;
        /// <summary>
        /// Independent of Srnocentered. Both may be set, or neither, with no check between them.
        /// </summary>
        private bool m_firstfieldsrno;
        private bool m_srnocentered;
        private string m_footerleft;
        private string m_footermiddle;
        private string m_footerright;

        #endregion

        #region		Constructor

        /// <summary>
        /// Initializes a new instance of TblUdfReport class
        /// </summary>
        public TblUdfReport()
        {
            // Constructor writes go straight to the fields, so a new report definition reports
            // IsChanged false.
            m_udfreport_pid = 0;
            m_company_fid = 0;
            m_reportname = string.Empty;
            m_reportheading = string.Empty;
            m_summary = false;
            m_replacezero = false;
            m_replacezerowith = string.Empty;
            m_advancedcondition = string.Empty;
            m_firstfieldsrno = false;
            m_srnocentered = false;
            m_footerleft = string.Empty;
            m_footermiddle = string.Empty;
            m_footerright = string.Empty;
        }
        #endregion

        #region	Public Properties

        /// <summary>
        /// Gets or sets UdfReportPid 
        /// </summary>
        public virtual int UdfReportPid
        {
            get { return m_udfreport_pid; }
            set
            {
                // A differing key raises the flag, even on a brand-new instance.
                m_isChanged |= (m_udfreport_pid != value);
                m_udfreport_pid = value;
            }
        }

        /// <summary>
        /// Gets or sets CompanyFid 
        /// </summary>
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
        /// Gets or sets Reportname 
        /// </summary>
        public virtual string Reportname
        {
            get { return m_reportname; }
            set
            {
                // Case-sensitive content comparison. Renaming only the letter case is tracked as a
                // change.
                m_isChanged |= (m_reportname != value);
                m_reportname = value;
            }
        }

        /// <summary>
        /// Gets or sets Reportheading 
        /// </summary>
        public virtual string Reportheading
        {
            get { return m_reportheading; }
            set
            {
                m_isChanged |= (m_reportheading != value);
                m_reportheading = value;
            }
        }

        /// <summary>
        /// Gets or sets Summary 
        /// </summary>
        public virtual bool Summary
        {
            get { return m_summary; }
            set
            {
                // Only a real flip of the boolean raises the change flag.
                m_isChanged |= (m_summary != value);
                m_summary = value;
            }
        }

        /// <summary>
        /// Gets or sets Replacezero 
        /// </summary>
        public virtual bool Replacezero
        {
            get { return m_replacezero; }
            set
            {
                // Toggling this does not touch Replacezerowith, which keeps its text.
                m_isChanged |= (m_replacezero != value);
                m_replacezero = value;
            }
        }

        /// <summary>
        /// Gets or sets Replacezerowith 
        /// </summary>
        public virtual string Replacezerowith
        {
            get { return m_replacezerowith; }
            set
            {
                // Assigning null over string.Empty counts as a change.
                m_isChanged |= (m_replacezerowith != value);
                m_replacezerowith = value;
            }
        }

        /// <summary>
        /// Gets or sets Advancedcondition 
        /// </summary>
        public virtual string Advancedcondition
        {
            get { return m_advancedcondition; }
            set
            {
                // Any textual difference counts as a change, including whitespace.
                m_isChanged |= (m_advancedcondition != value);
                m_advancedcondition = value;
            }
        }

        /// <summary>
        /// Gets or sets Firstfieldsrno 
        /// </summary>
        public virtual bool Firstfieldsrno
        {
            get { return m_firstfieldsrno; }
            set
            {
                m_isChanged |= (m_firstfieldsrno != value);
                m_firstfieldsrno = value;
            }
        }

        /// <summary>
        /// Gets or sets Srnocentered 
        /// </summary>
        public virtual bool Srnocentered
        {
            get { return m_srnocentered; }
            set
            {
                // Tracked separately from Firstfieldsrno, with no check linking the two.
                m_isChanged |= (m_srnocentered != value);
                m_srnocentered = value;
            }
        }

        /// <summary>
        /// Gets or sets Footerleft 
        /// </summary>
        public virtual string Footerleft
        {
            get { return m_footerleft; }
            set
            {
                // Each footer slot is tracked on its own, so editing one does not affect the other
                // two.
                m_isChanged |= (m_footerleft != value);
                m_footerleft = value;
            }
        }

        /// <summary>
        /// Gets or sets Footermiddle 
        /// </summary>
        public virtual string Footermiddle
        {
            get { return m_footermiddle; }
            set
            {
                m_isChanged |= (m_footermiddle != value);
                m_footermiddle = value;
            }
        }

        /// <summary>
        /// Gets or sets Footerright 
        /// </summary>
        public virtual string Footerright
        {
            get { return m_footerright; }
            set
            {
                m_isChanged |= (m_footerright != value);
                m_footerright = value;
            }
        }
			
        /// <summary>
        /// Gets a value indicating whether the object is modified or is new.
        /// </summary>
        public virtual bool IsChanged
        {
            // Stays true once raised, even if values are later restored.
            get { return m_isChanged; }
        }

        /// <summary>
        /// Gets a value indicating whether this object is deleted
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
        }
        #endregion
			
        #region		Public methods

        /// <summary>
        /// Marks the object to delete.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Sets the change flag as well, so a report deleted without any edits still reports
            // IsChanged.
            m_isDeleted = true;
            m_isChanged = true;
        }
        #endregion
    }
}
