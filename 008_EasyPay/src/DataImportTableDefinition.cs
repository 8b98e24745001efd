/*
 * Builds ordered sets of import field definitions, one class per set, each exposed through a
 * public OrderedDictionary. Each constructor fills its dictionary by calling
 * DataImportTableDefinitionStore.addfield in a fixed sequence, and the dictionary keeps entries in
 * the order the calls run. Most sets are fixed lists of positional arguments read from
 * StringTable. The table, lookup, detail and report sets also run IDao.SelectData with a
 * HybridDictionary of parameters and add one entry per returned row. GridTextBoxTemplate is
 * separate: a Telerik grid template that puts a RadTextBox in a cell and fills it from the bound
 * row.
 */
using EasyPay.Model.DAO;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using GardaTro.Model.DAO;
using Telerik.Web.UI;
using EasyPay;

/// <summary>
/// Fixed set of thirteen entries with no database query; the first call is the same argument list
/// that opens most of the other fixed sets.
/// </summary>
internal sealed class DefaultImportFields
{
    /// <summary>
    /// Filled only in the constructor; readers get entries in the order the addfield calls below
    /// run.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    /// <summary>
    /// Each of the ten field-set classes creates its own data access object with this same factory
    /// key, so instances share no connection state.
    /// </summary>
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    public DefaultImportFields()
    {
        FieldDefinitions = new OrderedDictionary();
        // This call passes the longer argument form, with three extra StringTable values after the
        // trailing true. The same list of arguments opens the date, extended, report, contract and
        // summary sets.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143282392), StringTable.jj(143295965), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421923), StringTable.jj(143028124), true,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143309072), StringTable.jj(143263528), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143309295), StringTable.jj(143263511), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421946), StringTable.jj(143027818), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421904), StringTable.jj(143027783), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421870), StringTable.jj(143027792), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421827), StringTable.jj(143027755), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421540), StringTable.jj(143027715), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143421560), StringTable.jj(143027738), false,
                 typeof(double), false);
        // The second of only two entries in this set that use the longer argument form.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383667), StringTable.jj(143383655), false,
                 typeof(string), true, true, StringTable.jj(143027953), StringTable.jj(143598812),
                 StringTable.jj(143027906));
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143027931), StringTable.jj(143027882), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143027841), StringTable.jj(143137198), false,
                 typeof(double), false);
    }
}

/// <summary>
/// Field set whose fixed entries are followed by one entry per row that the data access object
/// returns for the given filter value.
/// </summary>
internal sealed class TableImportFields
{
    public OrderedDictionary TableFields;
    /// <summary>
    /// Holds the query result only during construction; each row becomes one trailing entry in
    /// TableFields.
    /// </summary>
    private DataTable m_dt_data;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));
    /// <summary>
    /// Parameter bag for SelectData, built fresh for each instance so parameters from one query
    /// never leak into another.
    /// </summary>
    private HybridDictionary hd = new HybridDictionary();

    /// <summary>
    /// The whole query runs inside the constructor, so creating the object costs a database round
    /// trip. The filter value is passed through unchanged as a query parameter.
    /// </summary>
    public TableImportFields(string filterValue)
    {
        TableFields = new OrderedDictionary();
        // Both parameter keys and this fixed value are the same in the lookup and detail sets.
        // Only the filter value and the fixed entries that follow differ between the three.
        hd[StringTable.jj(143289925)] = StringTable.jj(142710959);
        hd[StringTable.jj(142710975)] = filterValue;
        string _error = string.Empty;
        // The error text returned through the out parameter is not read after this call.
        m_dt_data = m_dao.SelectData(hd, out _error);
        // The three fixed entries are added before the loop, so they always sit at the start of
        // the dictionary, ahead of any row-driven entries.
        DataImportTableDefinitionStore.addfield(TableFields, StringTable.jj(143384064), StringTable.jj(143384113), true,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(TableFields, StringTable.jj(143307181), StringTable.jj(143384080), true,
                 typeof(string), false);
        // The only fixed entry in this set that passes the extra StringTable values; its first
        // extra value and its key are the same string.
        DataImportTableDefinitionStore.addfield(TableFields, StringTable.jj(143634384), StringTable.jj(143027563), true,
                 typeof(string), false, true, StringTable.jj(143327060), StringTable.jj(143634384),
                 StringTable.jj(143027528));
        // Zero rows leaves only the three fixed entries. Rows are added in the order the result
        // table holds them.
        for (int i = 0; i < m_dt_data.Rows.Count; i++)
        {
            // Two columns from each row supply the first two arguments. Every row entry passes
            // false, typeof(string) and true, the reverse of the booleans used by the fixed
            // entries.
            DataImportTableDefinitionStore.addfield(TableFields, ValueConverter.Str(m_dt_data.Rows[i][StringTable.jj(143371270)]),
                     ValueConverter.Str(m_dt_data.Rows[i][StringTable.jj(143371312)]), false, typeof(string), true);
        }
    }
}

/// <summary>
/// Same query pattern as TableImportFields, with two fixed entries instead of three.
/// </summary>
internal sealed class LookupImportFields
{
    public OrderedDictionary LookupFields;
    private DataTable m_dt_data;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));
    private HybridDictionary hd = new HybridDictionary();

    /// <summary>
    /// Builds the same SelectData parameters as the table and detail sets, so the three can differ
    /// only through filterValue and their fixed entries.
    /// </summary>
    public LookupImportFields(string filterValue)
    {
        LookupFields = new OrderedDictionary();
        hd[StringTable.jj(143289925)] = StringTable.jj(142710959);
        hd[StringTable.jj(142710975)] = filterValue;
        string _error = string.Empty;
        m_dt_data = m_dao.SelectData(hd, out _error);
        DataImportTableDefinitionStore.addfield(LookupFields, StringTable.jj(143384502), StringTable.jj(143384484), true,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(LookupFields, StringTable.jj(143310820), StringTable.jj(143384449), true,
                 typeof(string), false);
        // Reads the same two row columns as the table and detail sets. An empty result leaves just
        // the two fixed entries.
        for (int i = 0; i < m_dt_data.Rows.Count; i++)
        {
            DataImportTableDefinitionStore.addfield(LookupFields, ValueConverter.Str(m_dt_data.Rows[i][StringTable.jj(143371270)]),
                     ValueConverter.Str(m_dt_data.Rows[i][StringTable.jj(143371312)]), false, typeof(string), true);
        }
    }
}

/// <summary>
/// Fixed set of four entries with no query, including one DateTime-typed entry.
/// </summary>
internal sealed class DateImportFields
{
    public OrderedDictionary DateFields;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    public DateImportFields()
    {
        DateFields = new OrderedDictionary();
        DataImportTableDefinitionStore.addfield(DateFields, StringTable.jj(143282392), StringTable.jj(143295965), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        // DateTime-typed entry. Its second argument also appears as the second argument of the
        // last contract entry and the last summary entry.
        DataImportTableDefinitionStore.addfield(DateFields, StringTable.jj(143209999), StringTable.jj(143025668), false,
                 typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(DateFields, StringTable.jj(143210208), StringTable.jj(143025694), true,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(DateFields, StringTable.jj(143210239), StringTable.jj(143387864), false,
                 typeof(string), false);
    }
}

/// <summary>
/// Largest fixed set: twenty entries with no query. Most are typed bool, double or string, and one
/// is DateTime.
/// </summary>
internal sealed class ExtendedImportFields
{
    public OrderedDictionary ExtendedFields;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    public ExtendedImportFields()
    {
        ExtendedFields = new OrderedDictionary();
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143282392), StringTable.jj(143295965), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        // Apart from the shared opening call, this is the only other entry in the set passed true
        // as the third argument.
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143649008), StringTable.jj(143341191), true,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143269182), StringTable.jj(143380788), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143648961), StringTable.jj(143380795), false,
                 typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143648991), StringTable.jj(143183851), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143648937), StringTable.jj(143025896), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143648902), StringTable.jj(143209148), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143648914), StringTable.jj(143025860), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652720), StringTable.jj(143025880), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652680), StringTable.jj(143025847), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652649), StringTable.jj(143025801), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652609), StringTable.jj(143025508), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652635), StringTable.jj(143025533), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(142807728), StringTable.jj(143025484), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652855), StringTable.jj(143209158), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652807), StringTable.jj(143383042), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652823), StringTable.jj(143025445), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(143652776), StringTable.jj(143025469), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(142807691), StringTable.jj(143025423), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ExtendedFields, StringTable.jj(142807394), StringTable.jj(143025637), false,
                 typeof(bool), false);
    }
}

/// <summary>
/// Field set with four kinds of entry, in this order: fixed leading entries, a sorted query-driven
/// run, three more fixed entries, and a second query-driven run. The order of the code below is the
/// order readers see.
/// </summary>
internal sealed class ReportImportFields
{
    public OrderedDictionary ReportFields;
    private DataTable m_dt_data;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));
    private HybridDictionary hd = new HybridDictionary();

    /// <summary>
    /// Unlike the filtered sets, this one takes no filter value. Its query sets only the first
    /// parameter key, to a value different from the one the filtered sets use.
    /// </summary>
    public ReportImportFields()
    {
        hd[StringTable.jj(143289925)] = StringTable.jj(143029453);
        string _error = string.Empty;
        // One query serves both loops below; each loop narrows the same result table with its own
        // RowFilter.
        m_dt_data = m_dao.SelectData(hd, out _error);

        ReportFields = new OrderedDictionary();
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143282392), StringTable.jj(143295965), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        // Two DateTime entries follow the shared opening entry, then one double.
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143394114), StringTable.jj(143029468), false,
                 typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143296111), StringTable.jj(143029420), false,
                 typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143029426), StringTable.jj(143029385), false,
                 typeof(double), false);
        // DataTable.DefaultView returns the same DataView object each time it is read, so the
        // filter and sort set here stay on the table's default view.
        DataView _dv = m_dt_data.DefaultView;
        // Only rows that pass this filter feed the first run of entries; _dv.Count counts filtered
        // rows, not every row in the table.
        _dv.RowFilter = StringTable.jj(143029095);
        // The sort fixes the order of the first query-driven run, since entries go into the
        // dictionary in view order.
        _dv.Sort = StringTable.jj(143029062);
        for (int dvsi = 0; dvsi < _dv.Count; dvsi++)
        {
            // Every '.' in the second column's value becomes '#' before the value is passed on;
            // for example "x.y" becomes "x#y". The second loop passes its value unchanged.
            DataImportTableDefinitionStore.addfield(ReportFields, ValueConverter.Str(_dv[dvsi][StringTable.jj(143282021)]),
                     ValueConverter.Str(_dv[dvsi][StringTable.jj(143278121)]).Replace('.', '#'), false, typeof(double),
                     false);
        }

        // These three fixed entries come after the first query-driven run, so their position
        // shifts with the number of filtered rows.
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143374599), StringTable.jj(143361142), true,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143361112), StringTable.jj(143361091), true,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ReportFields, StringTable.jj(143326766), StringTable.jj(143361078), true,
                 typeof(double), false);

        // This reads back the same DataView as before. Setting a new RowFilter replaces the first
        // filter, but the Sort set earlier is still in force, so the second run is also in that
        // sort order.
        _dv = m_dt_data.DefaultView;
        _dv.RowFilter = StringTable.jj(143029081);
        for (int dvsi = 0; dvsi < _dv.Count; dvsi++)
        {
            // Uses the same two columns as the first run. Zero matching rows adds nothing, and the
            // report set then ends with the three fixed entries above.
            DataImportTableDefinitionStore.addfield(ReportFields, ValueConverter.Str(_dv[dvsi][StringTable.jj(143282021)]),
                     ValueConverter.Str(_dv[dvsi][StringTable.jj(143278121)]), false, typeof(double), false);
        }
    }
}

/// <summary>
/// Fixed set of twenty-three entries with no query. Two of the entries pass the longest argument
/// form, linking back to the second entry.
/// </summary>
internal sealed class ContractImportFields
{
    public OrderedDictionary ContractFields;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    public ContractImportFields()
    {
        ContractFields = new OrderedDictionary();
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143282392), StringTable.jj(143295965), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        // Its second argument appears again as the twelfth argument of the next two entries.
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143374732), StringTable.jj(143134213), true,
                 typeof(string), false, true, StringTable.jj(143024794), StringTable.jj(143024496),
                 StringTable.jj(143614938));
        // Longest argument form: after the three extra StringTable values come two empty strings,
        // then this set's second entry's second argument, then one more value. The entry below
        // repeats every argument here except the first, second, third and sixth.
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143384548), StringTable.jj(143024462), true,
                 typeof(string), false, true, StringTable.jj(143024472), StringTable.jj(143557466),
                 StringTable.jj(142703741), string.Empty, string.Empty, StringTable.jj(143134213),
                 StringTable.jj(143024439));
        // Unlike the entry above, this one passes false as the third argument.
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143024387), StringTable.jj(143024615), false,
                 typeof(string), false, true, StringTable.jj(143024472), StringTable.jj(143557466),
                 StringTable.jj(143024624), string.Empty, string.Empty, StringTable.jj(143134213),
                 StringTable.jj(143024439));
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143384520), StringTable.jj(143025173), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143645578), StringTable.jj(143024607), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143557538), StringTable.jj(143024556), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143645592), StringTable.jj(143024562), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143645290), StringTable.jj(143024527), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143024536), StringTable.jj(143370466), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143336409), StringTable.jj(143024207), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143557523), StringTable.jj(143024165), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143326328), StringTable.jj(143024180), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143295937), StringTable.jj(143024140), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143295760), StringTable.jj(143024155), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143295978), StringTable.jj(143024377), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143645270), StringTable.jj(143387864), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143024343), StringTable.jj(143024294), false,
                 typeof(bool), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143645246), StringTable.jj(143024304), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143296138), StringTable.jj(143024270), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143326681), StringTable.jj(143028068), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(ContractFields, StringTable.jj(143211081), StringTable.jj(143028084), false,
                 typeof(string), false);
    }
}

/// <summary>
/// Telerik grid column template. InstantiateIn is called for each cell, and the text box it adds
/// fills itself when the grid data-binds that row.
/// </summary>
internal sealed class GridTextBoxTemplate : ITemplate
{
    /// <summary>
    /// Stored by the constructor; the binding handler below reads the value through a fixed column
    /// key from StringTable, not through this field.
    /// </summary>
    private string m_column_name = string.Empty;
    private string m_id_suffix = string.Empty;

    public GridTextBoxTemplate(string columnName)
    {
        m_column_name = columnName;
    }

    /// <summary>
    /// Each call creates a new text box, so every grid row gets its own control with the same ID
    /// under its own row naming container.
    /// </summary>
    public void InstantiateIn(Control container)
    {
        RadTextBox textBox = new RadTextBox();
        // m_id_suffix keeps its empty initial value, so the ID is the StringTable value alone.
        textBox.ID = StringTable.jj(143290102) + m_id_suffix;
        // The handler runs at data-binding time, not now, because the row's data item is only
        // available once the grid binds.
        textBox.DataBinding += (sender, e) =>
        {
            RadTextBox boundTextBox = (RadTextBox)sender;
            // Requires the template to sit inside a GridDataItem. In any other container this cast
            // throws an InvalidCastException.
            GridDataItem dataItem = (GridDataItem)boundTextBox.NamingContainer;
            // Requires the grid's data source to yield DataRowView items, as a DataTable or
            // DataView does. The named column must exist in that row.
            boundTextBox.Text = ValueConverter.Str(((DataRowView)dataItem.DataItem)[StringTable.jj(143310747)]);
        };
        // The control must be added to the container here so the grid's DataBinding pass reaches
        // it and raises the handler above.
        container.Controls.Add(textBox);
    }
}

/// <summary>
/// Same query pattern as the table and lookup sets, with two fixed entries ahead of the row-driven
/// ones.
/// </summary>
internal sealed class DetailImportFields
{
    public OrderedDictionary DetailFields;
    private DataTable m_dt_data;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));
    private HybridDictionary hd = new HybridDictionary();

    /// <summary>
    /// Runs the filtered query in the constructor; the filter value goes into the parameter bag
    /// unchanged.
    /// </summary>
    public DetailImportFields(string filterValue)
    {
        DetailFields = new OrderedDictionary();
        hd[StringTable.jj(143289925)] = StringTable.jj(142710959);
        hd[StringTable.jj(142710975)] = filterValue;
        string _error = string.Empty;
        m_dt_data = m_dao.SelectData(hd, out _error);
        DataImportTableDefinitionStore.addfield(DetailFields, StringTable.jj(143383851), StringTable.jj(143383903), true,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(DetailFields, StringTable.jj(143306773), StringTable.jj(143383812), true,
                 typeof(string), false);
        // One entry per row in result order. An empty result leaves DetailFields with only its two
        // fixed entries.
        for (int i = 0; i < m_dt_data.Rows.Count; i++)
        {
            DataImportTableDefinitionStore.addfield(DetailFields, ValueConverter.Str(m_dt_data.Rows[i][StringTable.jj(143371270)]),
                     ValueConverter.Str(m_dt_data.Rows[i][StringTable.jj(143371312)]), false, typeof(string), true);
        }
    }
}

/// <summary>
/// Fixed set of eight entries with no query. Five of them are passed true as the third argument,
/// and four use the longer argument form.
/// </summary>
internal sealed class PaymentImportFields
{
    public OrderedDictionary PaymentFields;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    public PaymentImportFields()
    {
        PaymentFields = new OrderedDictionary();
        // Same key as the shared opening entry of the other sets, but with a different second
        // argument, so this one is not the same full call.
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(143282392), StringTable.jj(142711516), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        // Longer argument form with its own three extra values, unlike the shared opening call.
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(143552775), StringTable.jj(142711459), true,
                 typeof(string), false, true, StringTable.jj(142711475), StringTable.jj(142711449),
                 StringTable.jj(142711163));
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(143553005), StringTable.jj(142711077), true,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(142711081), StringTable.jj(142711100), false,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(143377819), StringTable.jj(142711043), true,
                 typeof(string), false, true, StringTable.jj(142711268), StringTable.jj(143327363),
                 StringTable.jj(142711285));
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(143603569), StringTable.jj(142711235), true,
                 typeof(double), false);
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(142620056), StringTable.jj(142711257), false,
                 typeof(string), false);
        DataImportTableDefinitionStore.addfield(PaymentFields, StringTable.jj(143382652), StringTable.jj(142711223), true,
                 typeof(string), false, true, StringTable.jj(142711181), StringTable.jj(143590488),
                 StringTable.jj(143599621));
    }
}

/// <summary>
/// Smallest fixed set: the shared opening entry, a double entry, and a string entry.
/// </summary>
internal sealed class SummaryImportFields
{
    public OrderedDictionary SummaryFields;
    private IDao m_dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    public SummaryImportFields()
    {
        SummaryFields = new OrderedDictionary();
        DataImportTableDefinitionStore.addfield(SummaryFields, StringTable.jj(143282392), StringTable.jj(143295965), true,
                 typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824),
                 StringTable.jj(143267790));
        DataImportTableDefinitionStore.addfield(SummaryFields, StringTable.jj(143269295), StringTable.jj(142710880), true,
                 typeof(double), false);
        // The second argument here is the same one passed by the last date entry and the last
        // contract entry.
        DataImportTableDefinitionStore.addfield(SummaryFields, StringTable.jj(142710910), StringTable.jj(143387864), false,
                 typeof(string), false);
    }
}
