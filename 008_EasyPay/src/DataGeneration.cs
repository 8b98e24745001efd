/*
 * Builds the ordered column definitions for a data import, and separately provides a byte
 * transform. Each definitions class fills its public OrderedDictionary in its constructor, calling
 * DataImportTableDefinitionStore.addfield once per column, so the order of the calls is the order
 * of the entries. Callers read FieldDefinitions only after construction has finished. Three of the
 * classes use fixed column lists, while ConfiguredFieldDefinitions runs a query through an IDao
 * and appends one column per returned row after two fixed ones. ByteScrambler XORs a byte array in
 * place with a keystream seeded from a three-byte key and chained on the input bytes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml.XPath;

using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay;

/// <summary>
/// Fixed layout of 37 columns: the employee code column, then twelve groups of three, each group a
/// string column followed by two double columns.
/// </summary>
internal sealed class PayrollFieldDefinitions
{
	/// <summary>
	/// Filled once by the constructor; OrderedDictionary keeps insertion order, so positions follow
	/// the addfield calls below, and the public field can still be replaced or edited by any caller
	/// afterwards.
	/// </summary>
	public OrderedDictionary FieldDefinitions;

	/// <summary>
	/// Field initializers run before the constructor body, so this object is created through
	/// ObjectFactory on every construction; the explicit cast throws InvalidCastException if the
	/// factory returns an object that does not implement IDao.
	/// </summary>
	private IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

	public PayrollFieldDefinitions()
	{
		// The dictionary must exist before the first addfield call, since every call below writes
		// into it.
		this.FieldDefinitions = new OrderedDictionary();
		// The only entry in this class with true as the third and seventh arguments, and the only
		// one taking three extra strings; the declaration and header classes begin with the same
		// label, flags and trailing strings.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, TDSDeclarationList.employeecode, StringTable.jj(143295965), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));
		// From here on each entry passes false, false, false after its type, and the types cycle
		// string, double, double, so inserting or removing a line shifts the position of every
		// later column.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020747), StringTable.jj(143020761), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020724), StringTable.jj(143020730), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020693), StringTable.jj(143020391), false, typeof(double), false, false, false);
		// Start of the second string, double, double group; the same three-line pattern repeats
		// down to the last entry.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020413), StringTable.jj(143020355), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020380), StringTable.jj(143020322), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020339), StringTable.jj(143020301), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020313), StringTable.jj(143020527), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020539), StringTable.jj(143020489), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020505), StringTable.jj(143020459), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020422), StringTable.jj(143020436), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020128), StringTable.jj(143020150), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020102), StringTable.jj(143020112), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020079), StringTable.jj(143020093), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020043), StringTable.jj(143020057), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020267), StringTable.jj(143020229), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020242), StringTable.jj(143020192), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143020219), StringTable.jj(143020169), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023972), StringTable.jj(143023990), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023944), StringTable.jj(143023966), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023927), StringTable.jj(143023877), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023894), StringTable.jj(143024096), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143024120), StringTable.jj(143024078), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143024038), StringTable.jj(143024052), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143024000), StringTable.jj(143024018), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023733), StringTable.jj(143023739), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023699), StringTable.jj(143023649), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023677), StringTable.jj(143023631), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023846), StringTable.jj(143023860), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023821), StringTable.jj(143023827), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023788), StringTable.jj(143023806), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023766), StringTable.jj(143023460), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023484), StringTable.jj(143023426), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023454), StringTable.jj(143023400), false, typeof(double), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023363), StringTable.jj(143023377), false, typeof(string), false, false, false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023596), StringTable.jj(143023602), false, typeof(double), false, false, false);
		// Closes the twelfth group, giving 1 + 12 * 3 = 37 entries in total.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143023565), StringTable.jj(143023583), false, typeof(double), false, false, false);
	}
}
/// <summary>
/// Column layout built partly from a query: two fixed leading columns followed by one column per
/// row returned for the given condition.
/// </summary>
internal sealed class ConfiguredFieldDefinitions
{
	/// <summary>
	/// Receives the two fixed entries first and then the queried ones in row order, matching the
	/// order in which the constructor calls addfield.
	/// </summary>
	public OrderedDictionary FieldDefinitions;

	/// <summary>
	/// Result of the query run in the constructor; each row supplies two cell values, read by
	/// column name, that become the arguments of one dynamic entry.
	/// </summary>
	private DataTable fieldTable;

	/// <summary>
	/// The constructor calls SelectData on this object, which is possible because C# runs field
	/// initializers before the constructor body.
	/// </summary>
	private IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

	/// <summary>
	/// Query parameters for SelectData; assigning through the HybridDictionary indexer adds a key
	/// or replaces an existing one, so the two assignments below leave two entries.
	/// </summary>
	private HybridDictionary parameters = new HybridDictionary();

	/// <summary>
	/// condition is passed as a query parameter to choose which configured fields are loaded.
	/// </summary>
	public ConfiguredFieldDefinitions(string condition)
	{
		// Created before the query runs, so the dictionary exists even when the query returns no
		// rows.
		this.FieldDefinitions = new OrderedDictionary();
		// The first parameter selects the query that is run and the second carries condition.
		this.parameters[StringTable.jj(143289925)] = StringTable.jj(142710959);
		// condition is stored exactly as given, null included, with no checks at this point.
		this.parameters[StringTable.jj(142710975)] = condition;
		// Receives SelectData's message; the initial string.Empty is overwritten, because an out
		// parameter must be assigned by the callee.
		string msg = string.Empty;
		// The query runs once per instance inside the constructor, so constructing this class
		// waits for the data access call to complete.
		this.fieldTable = dao.SelectData(this.parameters, out msg);
		// Both fixed entries pass true as the third argument and false as the fifth, while the
		// row-driven entries below pass false and true, which sets the two kinds apart for
		// anything that reads these flags.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143384248), StringTable.jj(143132399), true, typeof(string), false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143306828), StringTable.jj(143384214), true, typeof(string), false);
		// With an empty result table the loop body never runs, and only the two fixed addfield
		// calls have been made.
		int i = 0;
		// Rows.Count is re-read on each pass; nothing inside the loop touches the table, so the
		// count stays the same throughout.
		while (i < this.fieldTable.Rows.Count)
		{
			// ValueConverter.Str turns each cell object into a string before it is passed, and
			// every dynamic entry is typed string whatever the underlying column type. For
			// example, three rows give three more addfield calls, in row order, after the two
			// fixed ones.
			DataImportTableDefinitionStore.addfield(this.FieldDefinitions, ValueConverter.Str(this.fieldTable.Rows[i][StringTable.jj(143371270)]), ValueConverter.Str(this.fieldTable.Rows[i][StringTable.jj(143371312)]), false, typeof(string), true);
			i++;
		}
	}
}
/// <summary>
/// Fixed layout of 88 columns: the employee code and two DateTime columns, then 85 string columns
/// that all share one set of flags.
/// </summary>
internal sealed class DeclarationFieldDefinitions
{
	public OrderedDictionary FieldDefinitions;

	private IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));
    
	public DeclarationFieldDefinitions()
	{
		this.FieldDefinitions = new OrderedDictionary();

        // Same arguments as the employee code entry in PayrollFieldDefinitions, so both layouts
        // describe that column alike.
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, TDSDeclarationList.employeecode, StringTable.jj(143295965), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));
		// This and the next line are the only DateTime entries in the file; both pass true as the
		// third argument, like the employee code, and use the shorter overload with no trailing
		// flags.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, TDSDeclarationList.dateofdeclared, StringTable.jj(143031645), true, typeof(DateTime), false);
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, TDSDeclarationList.dateofmade, StringTable.jj(143031607), true, typeof(DateTime), false);

        // First of 85 string entries, each ending in false, true, true, unlike the payroll
        // entries, which end in false, false, false.
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031552), StringTable.jj(143031748), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031723), StringTable.jj(143031700), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031408), StringTable.jj(143031390), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031308), StringTable.jj(143031323), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031548), StringTable.jj(143031498), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031458), StringTable.jj(143031428), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031454), StringTable.jj(143031113), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031101), StringTable.jj(143031277), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143031254), StringTable.jj(143031230), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030893), StringTable.jj(143030869), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030840), StringTable.jj(143031008), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030999), StringTable.jj(143030975), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030626), StringTable.jj(143030602), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030585), StringTable.jj(143030753), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030740), StringTable.jj(143030716), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030371), StringTable.jj(143030347), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030334), StringTable.jj(143030502), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143030485), StringTable.jj(143030460), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017826), StringTable.jj(143017792), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017762), StringTable.jj(143017728), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017954), StringTable.jj(143017920), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017890), StringTable.jj(143017856), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017570), StringTable.jj(143017536), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017506), StringTable.jj(143017477), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017502), StringTable.jj(143017706), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017677), StringTable.jj(143017640), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017617), StringTable.jj(143017343), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017255), StringTable.jj(143017276), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017227), StringTable.jj(143017459), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017377), StringTable.jj(143017402), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017371), StringTable.jj(143017032), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016966), StringTable.jj(143017184), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017161), StringTable.jj(143017121), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017144), StringTable.jj(143017118), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016829), StringTable.jj(143016739), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016722), StringTable.jj(143016944), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016919), StringTable.jj(143016876), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016839), StringTable.jj(143016849), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016557), StringTable.jj(143016524), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016488), StringTable.jj(143016468), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016702), StringTable.jj(143016669), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016638), StringTable.jj(143016598), false, typeof(string), false, true, true);
        // The entries keep the same shape, and only their keys and labels change, so the order of
        // these lines is the column order seen by anything that enumerates FieldDefinitions.
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016299), StringTable.jj(143016287), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016202), StringTable.jj(143016444), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016361), StringTable.jj(143016341), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016054), StringTable.jj(143016028), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143015940), StringTable.jj(143016163), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143016136), StringTable.jj(143016125), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019874), StringTable.jj(143019840), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019815), StringTable.jj(143019824), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019788), StringTable.jj(143020002), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019981), StringTable.jj(143019996), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019950), StringTable.jj(143019914), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019632), StringTable.jj(143019595), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019562), StringTable.jj(143019520), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019750), StringTable.jj(143019718), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019689), StringTable.jj(143019665), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019335), StringTable.jj(143019352), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019321), StringTable.jj(143019489), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019465), StringTable.jj(143019441), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019418), StringTable.jj(143019127), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019075), StringTable.jj(143019096), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019071), StringTable.jj(143019028), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019243), StringTable.jj(143019202), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019177), StringTable.jj(143019148), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018863), StringTable.jj(143018837), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018814), StringTable.jj(143018783), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143019001), StringTable.jj(143018963), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018942), StringTable.jj(143018602), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018528), StringTable.jj(143018502), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018726), StringTable.jj(143018739), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018709), StringTable.jj(143018687), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018340), StringTable.jj(143018318), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018243), StringTable.jj(143018437), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018419), StringTable.jj(143018390), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018103), StringTable.jj(143018066), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143017991), StringTable.jj(143018209), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018189), StringTable.jj(143018157), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143018127), StringTable.jj(143021923), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143021894), StringTable.jj(143021914), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143021881), StringTable.jj(143021853), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143022064), StringTable.jj(143022036), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143021995), StringTable.jj(143021967), false, typeof(string), false, true, true);
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143021666), StringTable.jj(143021633), false, typeof(string), false, true, true);
        // Final entry: 3 leading entries plus 85 string entries give 88 in total.
        DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143021608), StringTable.jj(143021583), false, typeof(string), false, true, true);
	}
}
internal static class ByteScrambler
{
    /// <summary>
    /// Transforms data in place with a keystream derived from key[0], key[1], key[2] and
    /// data.Length, and returns the same array instance. key needs at least three elements or
    /// indexing throws; a null key or null data throws on first access. An empty array comes back
    /// unchanged after the key bytes are read.
    /// </summary>
    public static byte[] ApplyKeystream(byte[] key, byte[] data)
    {
        // key1 is mixed into every output byte and also into the starting chain value.
        byte key1 = key[1];
        int length = data.Length;
        // Because of precedence this is (length + 11) ^ (key1 + 7), truncated to a byte. For
        // example, length 5 and key1 16 give 16 ^ 23 = 7, so the same key yields a different
        // stream for arrays of different lengths.
        byte key2 = unchecked((byte)(length + 11 ^ key1 + 7));
        // Because << binds tighter than |, key[0] fills the low byte and key[2] the next one. For
        // example, key[0] 1 and key[2] 2 give 1 | 512 = 513.
        uint num = key[0] | (uint)((uint)key[2]) << 8;
        // Adds key2 times 8; continuing the example, 513 + 7 * 8 = 569. The sum is at most 65535 +
        // 2040, so it stays far below the uint limit.
        num += unchecked((uint)key2 << 3);
        // Carries the unused high byte of the current 16-bit output from an even position to the
        // following odd one.
        ushort num2 = 0;
        for (int i = 0; i < length; i++)
        {
            // The generator advances only on even indexes, so each 16-bit output serves two bytes:
            // its low byte at index i and its high byte at i + 1.
            if ((i & 1) == 0)
            {
                // Linear congruential step modulo 2^32; unchecked makes the multiplication and
                // addition wrap instead of throwing when arithmetic is checked.
                num = unchecked(num * 214013U + 2531011U);
                // The upper 16 bits of the new state become the output for this pair of positions.
                num2 = (ushort)(num >> 16);
            }
            // The low byte of num2 is the keystream byte for the current position.
            byte key4 = (byte)num2;
            // Moves the high byte down for the next, odd position; after an odd position num2
            // becomes 0, but it is reloaded before it is read again.
            num2 = unchecked((ushort)(num2 >> 8));
            // The incoming byte is saved before it is overwritten, because it becomes the chain
            // value for the next position.
            byte b2 = data[i];
            // Since + binds tighter than ^, this is b2 ^ key1 ^ (key2 + 3) ^ key4. For example, at
            // i 0 with key1 16, key2 7 and key4 42, the byte becomes b2 ^ 16 ^ 10 ^ 42 = b2 ^ 48.
            data[i] = unchecked((byte)(b2 ^ key1 ^ key2 + 3 ^ key4));
            // Chains on the input byte rather than the output, so running the method again on its
            // own output with the same key restores the first byte but not, in general, the later
            // ones.
            key2 = b2;
        }
        // The returned reference is data itself, so the caller's array already holds the result.
        return data;
    }
}
/// <summary>
/// Three-column layout: an employee code column and two string columns, the first passing true as
/// the third argument and the second false.
/// </summary>
internal sealed class HeaderFieldDefinitions
{
	public OrderedDictionary FieldDefinitions;

	/// <summary>
	/// Created through ObjectFactory on every construction, like the dao fields of the other
	/// classes here.
	/// </summary>
	private IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

	public HeaderFieldDefinitions()
	{
		this.FieldDefinitions = new OrderedDictionary();
		// The key comes from a StringTable.jj call instead of TDSDeclarationList, but the label,
		// flags and three trailing strings match the employee code entries of the payroll and
		// declaration layouts.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143282392), StringTable.jj(143295965), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143199461), StringTable.jj(143025658), true, typeof(string), false);
		// The only entry in this class that passes false as the third argument.
		DataImportTableDefinitionStore.addfield(this.FieldDefinitions, StringTable.jj(143199432), StringTable.jj(143387864), false, typeof(string), false);
	}
}
