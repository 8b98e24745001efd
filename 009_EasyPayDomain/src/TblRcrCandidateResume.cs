/*
 * Carries one candidate-resume record: a numeric key, a reference to its TblRcrCandidate object,
 * nullable added and modified dates, counts and free-text fields. Each setter compares old and new
 * values with != and ORs the outcome into m_isChanged. MarkAsDeleted sets m_isDeleted and
 * m_isChanged together, so IsChanged and IsDeleted tell a caller whether the object needs saving
 * or removal. Neither flag is cleared anywhere in this class.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblRcrCandidateResume object.
	/// </summary>
	[Serializable()]
	public class TblRcrCandidateResume 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_candidateresume_pid;
    	/// <summary>
    	/// Holds an object rather than a key. The constructor fills it with a new TblRcrCandidate,
    	/// so CandidateFid is not null on a fresh instance unless a caller assigns null.
    	/// </summary>
    	private TblRcrCandidate m_candidate_fid;
    	private string m_title;
    	private bool m_inactive;
    	/// <summary>
    	/// Nullable, so "no date" is kept apart from every real DateTime value; both dates start as
    	/// null.
    	/// </summary>
    	private System.Nullable< System.DateTime> m_addeddate;
    	private System.Nullable< System.DateTime> m_modifieddate;
    	private string m_domainknowledge;
    	private int m_experience;
    	private int m_relevantexperience;
    	private int m_howmanyorgworkedfor;
    	private string m_preferredlocations;
    	private string m_resume;
    	private string m_industry;
    	private string m_specialisation;
    	private string m_certification;
    	private string m_course;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblRcrCandidateResume" /> class.
        /// </summary>
		public TblRcrCandidateResume()
		{
		    m_candidateresume_pid = 0;
    		// Building a resume also builds a candidate through its parameterless constructor, so
    		// every construction includes that extra object.
    		m_candidate_fid = new TblRcrCandidate();
    		m_title = String.Empty;
    		m_inactive = false;
    		m_addeddate = null;
    		m_modifieddate = null;
    		m_domainknowledge = String.Empty;
    		m_experience = 0;
    		m_relevantexperience = 0;
    		m_howmanyorgworkedfor = 0;
    		m_preferredlocations = String.Empty;
    		m_resume = String.Empty;
    		m_industry = String.Empty;
    		m_specialisation = String.Empty;
    		m_certification = String.Empty;
    		m_course = String.Empty;
		}

        #endregion


		#region Public Properties

   		public virtual int CandidateResumePid 
		{
			get { return m_candidateresume_pid; }
		    set
		    {
		        m_isChanged |= (m_candidateresume_pid != value);
		        m_candidateresume_pid = value;
		    }
		}

   		public virtual TblRcrCandidate CandidateFid 
		{
			get { return m_candidate_fid; }
		    set
		    {
		        // For a class type, != compares references unless TblRcrCandidate defines its own
		        // operator. Assigning a different instance with identical data therefore still
		        // sets the dirty flag, while reassigning the same instance does not.
		        m_isChanged |= (m_candidate_fid != value);
		        m_candidate_fid = value;
		    }
		}

   		public virtual string Title 
		{
			get { return m_title; }
		    set
		    {
		        // String != compares contents, so assigning an equal string built elsewhere is not
		        // a change, but replacing the default String.Empty with null is.
		        m_isChanged |= (m_title != value);
		        m_title = value;
		    }
		}

   		public virtual bool Inactive 
		{
			get { return m_inactive; }
		    set
		    {
		        m_isChanged |= (m_inactive != value);
		        m_inactive = value;
		    }
		}

   		public virtual System.Nullable< System.DateTime> Addeddate 
		{
			get { return m_addeddate; }
		    set
		    {
		        // The lifted != on Nullable<DateTime> treats null versus null as equal and null
		        // versus a date as different. Setting null over null leaves the flag alone, while
		        // setting a date over null sets it.
		        m_isChanged |= (m_addeddate != value);
		        m_addeddate = value;
		    }
		}

   		public virtual System.Nullable< System.DateTime> Modifieddate 
		{
			get { return m_modifieddate; }
		    set
		    {
		        m_isChanged |= (m_modifieddate != value);
		        m_modifieddate = value;
		    }
		}

   		public virtual string Domainknowledge 
		{
			get { return m_domainknowledge; }
		    set
		    {
		        m_isChanged |= (m_domainknowledge != value);
		        m_domainknowledge = value;
		    }
		}

   		public virtual int Experience 
		{
			get { return m_experience; }
		    set
		    {
		        m_isChanged |= (m_experience != value);
		        m_experience = value;
		    }
		}

   		public virtual int Relevantexperience 
		{
			get { return m_relevantexperience; }
		    set
		    {
		        m_isChanged |= (m_relevantexperience != value);
		        m_relevantexperience = value;
		    }
		}

   		public virtual int Howmanyorgworkedfor 
		{
			get { return m_howmanyorgworkedfor; }
		    set
		    {
		        m_isChanged |= (m_howmanyorgworkedfor != value);
		        m_howmanyorgworkedfor = value;
		    }
		}

   		public virtual string Preferredlocations 
		{
			get { return m_preferredlocations; }
		    set
		    {
		        m_isChanged |= (m_preferredlocations != value);
		        m_preferredlocations = value;
		    }
		}

   		public virtual string Resume 
		{
			get { return m_resume; }
		    set
		    {
		        m_isChanged |= (m_resume != value);
		        m_resume = value;
		    }
		}

   		public virtual string Industry 
		{
			get { return m_industry; }
		    set
		    {
		        m_isChanged |= (m_industry != value);
		        m_industry = value;
		    }
		}

   		public virtual string Specialisation 
		{
			get { return m_specialisation; }
		    set
		    {
		        m_isChanged |= (m_specialisation != value);
		        m_specialisation = value;
		    }
		}

   		public virtual string Certification 
		{
			get { return m_certification; }
		    set
		    {
		        m_isChanged |= (m_certification != value);
		        m_certification = value;
		    }
		}

   		public virtual string Course 
		{
			get { return m_course; }
		    set
		    {
		        m_isChanged |= (m_course != value);
		        m_course = value;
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
	    /// Deletion is only recorded here: the field values remain readable, and neither flag can
	    /// be unset through this class.
	    /// </summary>
	    public virtual void MarkAsDeleted()
	    {
	        m_isDeleted = true;
	        m_isChanged = true;
	    }

		#endregion
    }
}
