/*
 * Models one candidate-skill record linking a TblRcrCandidateResume object and a TblRcrSkill
 * object. It also holds a free-text skill name, a level, an experience count and a company key.
 * All setters share one sticky dirty flag through compare-and-OR, and MarkAsDeleted flags both
 * deletion and change for the code that persists the object.
 */
#region Using

using System;

#endregion

namespace EasyPayDomain
{
	/// <summary>
	/// Represents a TblRcrCandidateSkill object.
	/// </summary>
	[Serializable()]
	public class TblRcrCandidateSkill 
	{
	
		
		#region Private Fields
		
		private bool m_isChanged;
		private bool m_isDeleted;

    	private int m_candidateskill_pid;
    	private TblRcrCandidateResume m_candidateresume_fid;
    	private string m_skillname;
    	/// <summary>
    	/// A TblRcrSkill reference and a separate Skillname string are both kept. Setting one does
    	/// not update the other, so keeping them consistent is left to the caller.
    	/// </summary>
    	private TblRcrSkill m_skill_fid;
    	private string m_skillevel;
    	private int m_experience;
    	private int m_company_fid;
		#endregion
	
		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TblRcrCandidateSkill" /> class.
        /// </summary>
		public TblRcrCandidateSkill()
		{
		    m_candidateskill_pid = 0;
    		// The constructor chain builds a TblRcrCandidateResume, which in turn builds a
    		// TblRcrCandidate, alongside the TblRcrSkill below. One new skill therefore allocates
    		// at least four objects before any data is set.
    		m_candidateresume_fid = new TblRcrCandidateResume();
    		m_skillname = String.Empty;
    		m_skill_fid = new TblRcrSkill();
    		m_skillevel = String.Empty;
    		m_experience = 0;
    		m_company_fid = 0;
		}

        #endregion


		#region Public Properties

   		public virtual int CandidateSkillPid 
		{
			get { return m_candidateskill_pid; }
		    set
		    {
		        m_isChanged |= (m_candidateskill_pid != value);
		        m_candidateskill_pid = value;
		    }
		}

   		public virtual TblRcrCandidateResume CandidateResumeFid 
		{
			get { return m_candidateresume_fid; }
		    set
		    {
		        // Reference comparison applies here unless the resume type overloads !=, so
		        // swapping in a distinct but identical resume object counts as a change.
		        m_isChanged |= (m_candidateresume_fid != value);
		        m_candidateresume_fid = value;
		    }
		}

   		public virtual string Skillname 
		{
			get { return m_skillname; }
		    set
		    {
		        m_isChanged |= (m_skillname != value);
		        m_skillname = value;
		    }
		}

   		public virtual TblRcrSkill SkillFid 
		{
			get { return m_skill_fid; }
		    set
		    {
		        m_isChanged |= (m_skill_fid != value);
		        m_skill_fid = value;
		    }
		}

   		public virtual string Skillevel 
		{
			get { return m_skillevel; }
		    set
		    {
		        m_isChanged |= (m_skillevel != value);
		        m_skillevel = value;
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
	    
	    public virtual void MarkAsDeleted()
	    {
	        m_isDeleted = true;
	        m_isChanged = true;
	    }

		#endregion
    }
}
