/*
 * Builds the longest fixed list in this set of import definitions: sixty addfield calls, made in
 * source order, against a new OrderedDictionary exposed as FieldDefinitions. Each entry is built
 * from StringTable.jj lookups with literal arguments, and no query result feeds into any of them.
 * Seven of the first eight entries pass true as the third argument, and every later entry passes
 * false, so the true entries sit together at the front. Fifty entries are string, five are double,
 * three are int and two are DateTime, all of the non-string ones in the later part.
 */
using System.Collections.Specialized;
using EasyPay;

internal sealed class PayrollImportDefinition
{
    /// <summary>
    /// Public, and assigned only in the constructor. Code that reads it after construction gets
    /// entries in call order, because OrderedDictionary preserves insertion order.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    /// <summary>
    /// Created through ObjectFactory with a different key from the one every other definition here
    /// passes. If the created object does not implement IDao, the explicit cast throws
    /// InvalidCastException. Field initializers run before the constructor body, so this happens on
    /// every construction.
    /// </summary>
    EasyPay .Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao )ObjectFactory.CreateObject(StringTable.jj(142712088));
    /// <summary>
    /// Sets up only FieldDefinitions. Apart from the dao initializer, no other member is touched,
    /// and all sixty calls run on every construction.
    /// </summary>
    public PayrollImportDefinition()
    {
        // Each instance gets a new dictionary, so adding to one instance's FieldDefinitions never
        // changes another instance's.
        FieldDefinitions = new OrderedDictionary();
        // This and the next seven calls form the leading group, the only entries that can pass
        // true as the third argument. All eight are string entries.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143372475), StringTable.jj(143149707), true, typeof(string), false);
        // One of only two calls in this file that add two extra strings after the fifth argument;
        // the other comes four entries later. Neither uses the true-plus-three-strings form that
        // the other definitions here use.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143372358), StringTable.jj(143383277), true, typeof(string), false, StringTable.jj(143288186), StringTable.jj(142712316));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143272726), StringTable.jj(143295901), true, typeof(string), false);
        // The one entry in the leading group that passes false as the third argument, which
        // separates the first three true entries from the next four.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143272730), StringTable.jj(143295596), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143272942), StringTable.jj(143295614), true, typeof(string), false);
        // The second call with two extra strings after the fifth argument. It follows the same
        // pattern as the earlier one: true as the third argument and a string type.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143269182), StringTable.jj(143380788), true, typeof(string), false, StringTable.jj(143281825), StringTable.jj(142712262));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384354), StringTable.jj(142712264), true, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142712283), StringTable.jj(142712247), true, typeof(string), false);
        // From here to the end, every call passes false as both the third and the fifth argument
        // and uses the five-argument form. The entries differ only in key, second argument and
        // type.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383614), StringTable.jj(143383605), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383569), StringTable.jj(143383555), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383784), StringTable.jj(143383783), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383750), StringTable.jj(143383805), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383772), StringTable.jj(143383755), false, typeof(string), false);
        // This call and the next two share their second arguments with three fixed entries in
        // TemplateImportDefinition, so changing the StringTable lookups here affects both lists'
        // values together.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383395), StringTable.jj(143383709), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383733), StringTable.jj(143383713), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383695), StringTable.jj(143383737), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142712194), StringTable.jj(143383409), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142712217), StringTable.jj(143383376), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711921), StringTable.jj(143383353), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711884), StringTable.jj(143383320), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143376323), StringTable.jj(143383547), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143376350), StringTable.jj(143383148), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711899), StringTable.jj(143383514), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711857), StringTable.jj(143383431), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143270443), StringTable.jj(143135033), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383087), StringTable.jj(143135212), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143270436), StringTable.jj(143135187), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382868), StringTable.jj(143382906), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711817), StringTable.jj(143138794), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382844), StringTable.jj(143382822), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143152765), StringTable.jj(142712037), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143152723), StringTable.jj(143152706), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382652), StringTable.jj(143149758), false, typeof(string), false);
        // First of four consecutive double entries. Together with one later double entry, these
        // are the five double entries in this definition.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149138), StringTable.jj(142712042), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149063), StringTable.jj(142712016), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143152930), StringTable.jj(142711943), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711652), StringTable.jj(142711666), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149221), StringTable.jj(143375620), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149289), StringTable.jj(142711634), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711597), StringTable.jj(143150253), false, typeof(string), false);
        // Two consecutive int entries. One more int entry closes the list.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149603), StringTable.jj(143149652), false, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711615), StringTable.jj(142711568), false, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711800), StringTable.jj(142711759), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149244), StringTable.jj(143150113), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143149197), StringTable.jj(143150088), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143153012), StringTable.jj(143149208), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143152960), StringTable.jj(143375847), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143226829), StringTable.jj(142711762), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711718), StringTable.jj(142711731), false, typeof(string), false);
        // The only two DateTime entries in this definition, placed next to each other.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711680), StringTable.jj(143263528), false, typeof(System.DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711699), StringTable.jj(143263511), false, typeof(System.DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143324703), StringTable.jj(143375637), false, typeof(string), false);
        // A lone double entry among string entries, the fifth and last double.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711392), StringTable.jj(142711402), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143296132), StringTable.jj(143296182), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711368), StringTable.jj(142711332), false, typeof(string), false);
        // The second argument here is the same StringTable.jj argument that CustomImportDefinition
        // and TemplateImportDefinition use as their first selectParameters key.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711339), StringTable.jj(143289925), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711303), StringTable.jj(142711312), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143324683), StringTable.jj(143268778), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711526), StringTable.jj(142711537), false, typeof(string), false);
        // Sixtieth and last entry, an int. It becomes the final key in FieldDefinitions' insertion
        // order.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142711488), StringTable.jj(143307384), false, typeof(int), false);
    }
}
