using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Produces one checkbox each time ASP.NET instantiates the template in a container.
/// </summary>
sealed class CheckBoxTemplate : ITemplate
{
    string caption;
    string recordID;
    string recordName;
    bool checkboxIslit;

    /// <summary>
    /// Arguments are stored crosswise: currentTable goes to recordName, recordID to caption, and
    /// recordName to recordID. InstantiateIn uses these field names.
    /// </summary>
    public CheckBoxTemplate(string currentTable, string recordID, string recordName, bool checkboxIslit)
    {
        this.recordName = currentTable;
        this.caption = recordID;
        this.recordID = recordName;
        this.checkboxIslit = checkboxIslit;
    }

    public void InstantiateIn(System.Web.UI.Control container)
    {
        CheckBox cb = new CheckBox();
        // The ID joins recordName and caption, so each pair must be unique within one naming
        // container.
        cb.ID = StringTable.ResolveString(145876061) + recordName + StringTable.ResolveString(143292615) + caption;

        cb.DataBinding += new EventHandler(OnDataBinding);
        cb.Text = recordID;
        cb.Checked = checkboxIslit;
        cb.CssClass = recordName;

        cb.Attributes.Add(StringTable.ResolveString(143287946), StringTable.ResolveString(145876006) + recordName + StringTable.ResolveString(143334929)
            + caption
            + StringTable.ResolveString(145876024)
        );

        cb.Attributes.Add(StringTable.ResolveString(145875977), caption);
        container.Controls.Add(cb);
    }

    void OnDataBinding(object sender, EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;
        // Every DataBind resets the box to the constructor's value.
        cb.Checked = checkboxIslit;
    }
}
