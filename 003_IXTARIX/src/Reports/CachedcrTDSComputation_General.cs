/*
 * Wraps the crTDSComputation_General Crystal report for the report cache. It marks itself
 * cacheable, uses the shared default timeout, and builds a fresh report object whenever the cache
 * requests one.
 */
using System;
using System.ComponentModel;
using System.CodeDom;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace IXTARIX.Reports
{
	/// <summary>
	/// Summary description for CachedcrTDSComputation_General.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedcrTDSComputation_General : Component, ICachedReport 
    {	

        /// <summary>
        /// No setup is done here, because every property answers with a constant.
        /// </summary>
        public CachedcrTDSComputation_General ()
		{
		}

        /// <summary>
        /// Always true, and assigning a value has no effect because the setter is empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
		{
			get { return true; }
			set { }
		 }
        
        /// <summary>
        /// Always false, so no sharing of database logon information is requested. The empty setter
        /// ignores assignments.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}

        /// <summary>
        /// Reads the timeout from CachedReportConstants.DEFAULT_TIMEOUT each time, and values set
        /// here are lost.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}

		/// <summary>
		/// Builds a new crTDSComputation_General per call and hands it this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			crTDSComputation_General rpt = new crTDSComputation_General();
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The key is left null, so no custom cache key is supplied.
			string key = null;
			
			// The default cache key is generally good enough, but you can eplace this
			// code if you want a more specialized cache key.
            return key;
		}
	}
}
