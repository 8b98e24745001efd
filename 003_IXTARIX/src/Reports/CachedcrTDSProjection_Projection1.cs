/*
 * Wraps the crTDSProjection_Projection1 Crystal report as a component that the report cache can
 * store. It reports itself as cacheable with the shared default timeout and creates a separate
 * report instance for each request.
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
	/// Summary description for CachedcrTDSProjection_Projection1.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedcrTDSProjection_Projection1 : Component, ICachedReport 
    {	

        /// <summary>
        /// There is nothing to set up, because each property below returns a fixed value.
        /// </summary>
        public CachedcrTDSProjection_Projection1 ()
		{
		}

        /// <summary>
        /// Always true, and the empty setter silently drops any value assigned to it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
		{
			get { return true; }
			set { }
		 }
        
        /// <summary>
        /// Always false, so this report does not request shared database logon information.
        /// Anything assigned is ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}

        /// <summary>
        /// Each read returns CachedReportConstants.DEFAULT_TIMEOUT, and the setter discards
        /// assignments.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}

		/// <summary>
		/// Creates a new crTDSProjection_Projection1 on every call and copies this component's Site
		/// onto it.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			crTDSProjection_Projection1 rpt = new crTDSProjection_Projection1();
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Because the key stays null, no custom cache key is supplied.
			string key = null;
			
			// The default cache key is generally good enough, but you can eplace this
			// code if you want a more specialized cache key.
            return key;
		}
	}
}
