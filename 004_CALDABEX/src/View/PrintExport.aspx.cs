using System;
using System.Web.UI;
using System.Collections.Specialized;

using Conversion;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;


using msg;
using CustomizedValidators;

using CALDABEX.Model;
using CALDABEX.Message;

namespace CALDABEX.View
{
	/// <summary>
	/// This class is ChildWindow to Generate Export
	/// </summary>
	public class PrintExport : EasyPay.View.BasePage,EasyPay.View.IView
	{
		#region Code Dont Touch
		protected msg.ActionMessage ActionMessage1;
		protected System.Web.UI.WebControls.Panel pnlButton;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.LinkButton btnDownload_Form16;
		protected System.Web.UI.WebControls.LinkButton btnDownload_Form12;
		#endregion Code Dont Touch

		private IController controller=null;
		private CheckForm valids=null;

		#region Public Properties
		/// <summary>
		/// Gets RepName - Report Name
		/// </summary>
		public string RepName
		{
			get
			{
				return QS(l.av(64));
			}
		}

		/// <summary>
		/// Gets RepKey - Report Key 
		/// </summary>
		public string RepKey
		{
			get
			{
				return QS(l.av(73));
			}
		}

		/// <summary>
		/// Gets RepType - Report Type
		/// </summary>
		public string RepType
		{
			get
			{
				return QS(l.av(70));
			}
		}

		/// <summary>
		/// Gets QueryClass - FileName for the Export
		/// </summary>
		public string QueryClass
		{
			get
			{
				return QS(l.av(48));
			}
		}

		/// <summary>
		/// Gets/Sets Form16 FileName 
		/// </summary>
		public string form16FileName
		{
			get
			{
				return C.Str(ViewState[ConstantProvider.s_form16FileName]);
			}
			set
			{
				ViewState[ConstantProvider.s_form16FileName]=value;
			}
		}

        /// <summary>
        /// Gets/Sets Form12BA FileName
        /// </summary>
        public string form12BAFileName
        {
            get
            {
                return C.Str(ViewState[ConstantProvider.s_form12BAFileName]);
            }
            set
            {
                ViewState[ConstantProvider.s_form12BAFileName] = value;
            }
        }
		#endregion Public Properties
		
		#region Page Events & Methods

		/// <summary>
		/// This methos is page initialize event,it create model and controller instance
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void Page_Init(object sender, EventArgs e)
		{
			Response.CacheControl = "no-cache";
			controller=new C_Default(this);
			// The page uses its own model, so LoadDataMethod gets form-file results instead of
			// report data.
			controller.DataModel=new M_PrintExport();
		}

		/// <summary>
		/// This method is page load event
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			// The download links stay hidden until a submit returns a generated form file name.
			if (!IsPostBack)
			{
				//----Initially Hide
				btnDownload_Form16.Visible=false;
                btnDownload_Form12.Visible = false;
			}
		}


		/// <summary>
		/// This is button click event for submit button
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		protected void btnSubmit_Click(object source,System.EventArgs e)
		{
			LoadDataMethod();
		}

		protected void btnDownload_Form16_Click(Object source, EventArgs e)
		{
			if (this.form16FileName.Length > 0)
			{
				// The file name is kept in ViewState, so the download still works on a later
				// postback after the submit.
				Window.Download_Sync(this,this.form16FileName,true);
			}
		}

        protected void btnDownload_Form12_Click(Object source, EventArgs e)
        {
            if (this.form12BAFileName.Length > 0)
            {
                Window.Download_Sync(this, this.form12BAFileName, true);
            }
        }
		#endregion Page Events & Methods

		#region More Events & Methods

		/// <summary>
		/// This method Loads the Data
		/// </summary>
		private void LoadDataMethod()
		{
			Response.CacheControl="no-cache";
			Hash=new HybridDictionary();
            Hash[ConstantProvider.c_last_event] = ConstantProvider.c_welcome;
			Hash[ConstantProvider.c_processmode]=ConstantProvider.c_onload;
			Hash["RepName"]=RepName;
			Hash["RepKey"]=RepKey;
			
			if (QueryClass!=string.Empty)
			{
				Hash["QueryClass"]=QueryClass;
			}
			
			// Only this monthly tax deduction report is flagged for Form 24Q, and the model
			// receives that flag as a parameter.
			if (RepName == "rpt_MONTHLY_TAX_DEDUCTION.rpt")
			{
				Hash["RepParamForm24Q"]=true;
			}
			else
			{
				Hash["RepParamForm24Q"]=false;
			}
			
			controller.Load(Hash);
			// After Load, Hash is the dictionary returned through RenderView; "FormName" is empty
			// when no file was produced, and then both links keep their state.
			if (C.Str(Hash["FormName"]) != string.Empty)
			{
				// This query value chooses whether the result is offered as a Form 12BA download
				// or a Form 16 download, and only one link is shown.
				if (C.Str(QS(l.av(33))) == Strings.str109)
				{
					form12BAFileName = C.Str(Hash["FormName"]);
					btnDownload_Form16.Visible=false;
                    btnDownload_Form12.Visible = true;
				}
				else
				{
					form16FileName = C.Str(Hash["FormName"]);
                    if (RepName == "rpt_MONTHLY_TAX_DEDUCTION.rpt")
                    {
                        // The link text changes only for the monthly report; otherwise it keeps
                        // the text set in the markup.
                        btnDownload_Form16.Text = "Download Form 16";
                    }
					btnDownload_Form16.Visible=true;
                    btnDownload_Form12.Visible = false;
				}
			}
		}
		#endregion More Events & Methods

		#region IView Members

		void IView.Initialize()
		{
			//----Intentionally kept this method definition intact
		}

		void IView.Notify(string actionmessge, string actiontag, Enums.Result result, string errorDescription)
		{
			ShowMessage(ActionMessage1,result,actionmessge,actiontag,errorDescription);
		}

		void IView.RenderView(object dataSource)
		{
			//----Set the Params in the Hash Table
			Hash=(HybridDictionary)dataSource;
		}
		#endregion
	}
}
