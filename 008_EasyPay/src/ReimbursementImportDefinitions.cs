/*
 * Builds a fixed, ordered set of nine reimbursement import field definitions in the constructor.
 * Four calls pass true as the third argument, and three use the longer form with three extra
 * strings. The types are strings, one double and two DateTime values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using EasyPay.Core;
using EasyPay.Model.DAO;

using FarPoint.Win.Spread;
using EasyPay;

sealed class ReimbursementImportDefinitions
{
    public OrderedDictionary FieldDefinitions;

    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(142712548));
    public ReimbursementImportDefinitions()
    {
        FieldDefinitions = new OrderedDictionary();

        // Takes its first argument from ReimbursementBill.employeecode; its three trailing strings
        // match those of the leading field in the other definition builders.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, ReimbursementBill.employeecode, StringTable.ResolveString(143330664), true, typeof(String), false, true, StringTable.ResolveString(143319759), StringTable.ResolveString(143284824), StringTable.ResolveString(143267790));
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143552775), StringTable.ResolveString(143028336), true, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143553020), StringTable.ResolveString(143028300), false, typeof(String), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143028315), StringTable.ResolveString(143028278), true, typeof(String), false, true, StringTable.ResolveString(143322361), StringTable.ResolveString(143028236), StringTable.ResolveString(143552803));

        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143552971), StringTable.ResolveString(143028448), false, typeof(String), false);
        // Uses the longer form while passing false as the third argument, unlike the other two
        // long-form calls.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143028474), StringTable.ResolveString(143028432), false, typeof(String), false, true, StringTable.ResolveString(143028392), StringTable.ResolveString(143028354), StringTable.ResolveString(143552903));
        // The only numeric field; its type is double.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143553005), StringTable.ResolveString(143028376), true, typeof(double), false);
        // The last two fields are both DateTime.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143553559), StringTable.ResolveString(143032171), false, typeof(DateTime), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143553763), StringTable.ResolveString(143032134), false, typeof(DateTime), false);

    }
}
