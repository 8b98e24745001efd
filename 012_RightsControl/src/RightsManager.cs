using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace RightsControl
{
    /// Represents a custom server control, for creating and storing rights
    /// Extends the HiddenField control
    [
    ParseChildren(true, "Rights"),
    ProvideProperty("RightsManager", typeof(System.Web.UI.WebControls.LinkButton)),
    ProvideProperty("RightsManager", typeof(System.Web.UI.WebControls.Button))
    ]
	public class RightsManager : HiddenField
	{
		RightsList rightsColl ;

        string uIPage = "AssignRights.aspx";

        /// <summary>
        /// Defaults to "AssignRights.aspx".
        /// </summary>
        [Description("The page that will be called for applying rights")]
        public string UIPage
        {
            get { return uIPage; }
            set { uIPage = value; }
        }

        /// <summary>
        /// The list is given this control so that its items can report back to it.
        /// </summary>
        public RightsManager()
        {
            rightsColl = new RightsList(this);
		}

        /// <summary>
        /// Returns the text before the first "$$" in Value. For example, "Orders.aspx$$x" yields
        /// "Orders.aspx". A value without "$$" yields "", as does one that starts with it.
        /// </summary>
        public string GetCallingPage()
        {
            string sValue = this.Value;
            
            if(sValue.IndexOf("$$") > -1)
                return sValue.Substring(0, sValue.IndexOf("$$"));

            return "";
        }


        private void RightsManager_PreRender(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Same search as RightsProps.FindControlRecursive: depth-first, first match wins, and Root
        /// is checked first.
        /// </summary>
        public static System.Web.UI.Control FindControlRecursive(System.Web.UI.Control Root, string Id)
        {
            if (Root.ID == Id)
                return Root;

            foreach (System.Web.UI.Control Ctl in Root.Controls)
            {
                System.Web.UI.Control FoundCtl = FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                    return FoundCtl;
            }

            return null;
        }


		/// <summary>
		/// Serializes the collection of rights (rightsColl) as a nested tag 
		/// Needed for adding new rights ( at the designtime) 
		/// </summary>
		/// 
		[PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable(false)]
		public RightsList Rights
		{
			// There is no setter. Inner content under ParseChildren fills this existing list.
			get
			{
				return rightsColl;
			}
		}

	
		// To communicate with the designer 
		internal void NotifyDesigner()
		{
        
		}


		private RightsProps initRights(Control ctl)
		{
            RightsProps rp = new RightsProps();

           return rp;
		}
	

		// For each of the buttons in the main form , the following 
		// block should be available to set what operation is to be performed.

		[Category("RightsManager")]
        public RightsProps GetRightsManager(Control ctl)
		{
            // Supplies the extender property declared for LinkButton and Button. Each call returns
            // a new RightsProps that is not added to Rights. Any other control type gets null.
            if (ctl is System.Web.UI.WebControls.LinkButton || ctl is System.Web.UI.WebControls.Button)
           {
				return (initRights(ctl));
			} 
			else 
			{
				return null;
			}
		}


		protected override void CreateChildControls() 
		{
			base.CreateChildControls ();

		}
        
		
	}
}
