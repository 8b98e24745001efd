/*
 * Supplies an ITemplate that adds one CheckBox per instantiation, labelled with the record name,
 * given the table name as its CSS class and carrying two attributes derived from the table and
 * record ID. Its checked state comes from the constructor flag and is reapplied whenever the box
 * is data-bound.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

sealed class CheckBoxTemplate : ITemplate
{
    string recordID;
    string recordName;
    string currentTable;
    bool checkboxIslit;

    public CheckBoxTemplate(string currentTable, string recordID, string recordName, bool checkboxIslit)
    {
        this.currentTable = currentTable;
        this.recordID = recordID;
        this.recordName = recordName;
        this.checkboxIslit = checkboxIslit;
    }

    public void InstantiateIn(System.Web.UI.Control container)
    {
        CheckBox cb = new CheckBox();
        // The ID joins currentTable and recordID, so each pair must be unique within one naming
        // container.
        cb.ID = StringTable.ResolveString(145876061) + currentTable + StringTable.ResolveString(143292615) + recordID;

        cb.DataBinding += new EventHandler(OnDataBinding);
        cb.Text = recordName;
        cb.Checked = checkboxIslit;
        cb.CssClass = currentTable;

        // The first attribute's value places currentTable and then recordID between resolved
        // strings.
        cb.Attributes.Add(StringTable.ResolveString(143287946), StringTable.ResolveString(145876006) + currentTable + StringTable.ResolveString(143334929)
            + recordID
            + StringTable.ResolveString(145876024)
        );

        cb.Attributes.Add(StringTable.ResolveString(145875977), recordID);
        container.Controls.Add(cb);
    }

    /// <summary>
    /// Resets Checked to the stored flag on every DataBind, so binding data never changes it.
    /// </summary>
    void OnDataBinding(object sender, EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;
        cb.Checked = checkboxIslit;
    }
}
