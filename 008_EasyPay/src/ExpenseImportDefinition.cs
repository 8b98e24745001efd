/*
 * Builds four entries in FieldDefinitions at construction through addfield, in a fixed order. No
 * query result feeds into any of them.
 */
using System;
using System.Collections.Specialized;
using EasyPay;

internal sealed class ExpenseImportDefinition
{
    public OrderedDictionary FieldDefinitions;
    EasyPay.Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao )ObjectFactory.CreateObject(StringTable.jj(142712548));
    public ExpenseImportDefinition()
    {
        FieldDefinitions = new OrderedDictionary();
        // The first three entries use the longer argument list. The first two share their first
        // two trailing strings and differ only in the third, while the third entry has its own
        // trailing set.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143282392), StringTable.jj(143028053), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143271321));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143028000), StringTable.jj(143028028), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(142628332));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143027989), StringTable.jj(143028193), true, typeof(string), false, true, StringTable.jj(143028220), StringTable.jj(143028188), StringTable.jj(143028148));
        // Last entry, and the only one that passes false as the third argument. It is also the
        // only DateTime entry.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143166033), StringTable.jj(143028108), false, typeof(System.DateTime), false);
    }
}
