/*
 * Builds a fixed, ordered set of nineteen import field definitions in the constructor, with no
 * database access. The leading field uses the longer addfield form with three extra strings and is
 * the only one passed true as the third argument; the other eighteen are string fields except for
 * two DateTime ones. Callers read the result from FieldDefinitions, whose insertion order is the
 * order of the calls below.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using FarPoint.Win.Spread;

using EasyPay.Model.DAO;
using EasyPay;

sealed class RecordImportDefinitions
{
    /// <summary>
    /// Public and assignable, so a caller can replace or extend the definitions after construction.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(142712548));

    public RecordImportDefinitions()
    {
        FieldDefinitions = new OrderedDictionary();
        // Takes the same arguments as the leading field in ImportDefinitionBuilder, so both
        // definition sets begin with the same field.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143282392), StringTable.ResolveString(143295965), true, typeof(String), false, true, StringTable.ResolveString(143319759), StringTable.ResolveString(143284824), StringTable.ResolveString(143267790));

        // The same resolved string is passed as both the first and the second argument.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025270), StringTable.ResolveString(143025270), false, typeof(String), false);
        // From here on each call uses the shorter form, with false as the third argument and no
        // trailing strings.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025221), StringTable.ResolveString(143025239), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025198), StringTable.ResolveString(143384340), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025214), StringTable.ResolveString(143025173), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025379), StringTable.ResolveString(143025407), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025354), StringTable.ResolveString(143025319), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025284), StringTable.ResolveString(143025294), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025003), StringTable.ResolveString(143025016), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143149371), StringTable.ResolveString(143024937), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143024955), StringTable.ResolveString(143024919), false, typeof(String), false);
        // This is the first of the two DateTime fields; every field before it is a string.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025128), StringTable.ResolveString(143382981), false, typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025094), StringTable.ResolveString(143025104), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143025067), StringTable.ResolveString(143025024), false, typeof(String), false);
        // This is the second DateTime field; the four fields after it are strings again.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143024738), StringTable.ResolveString(143024709), false, typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143024679), StringTable.ResolveString(143024691), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143024648), StringTable.ResolveString(143024867), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143024835), StringTable.ResolveString(143024861), false, typeof(String), false);
        // Added last, so it is the final entry when FieldDefinitions is enumerated.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143024815), StringTable.ResolveString(143024772), false, typeof(String), false);
    }
}
