/*
 * Builds ten entries in FieldDefinitions at construction through addfield, in a fixed order. The
 * first key is read from the ReimbursementBill.employeecode member, and all other keys and
 * arguments come from StringTable.jj lookups. No query result feeds into any entry.
 */
using System;
using System.Collections.Specialized;
using EasyPay;

internal sealed class ReimbursementBillImportDefinition
{
    public OrderedDictionary FieldDefinitions;
    /// <summary>
    /// Field initializers run before the constructor body. The explicit cast throws
    /// InvalidCastException if the factory's object does not implement IDao.
    /// </summary>
    EasyPay.Model.DAO.IDao dao = (EasyPay .Model.DAO.IDao )ObjectFactory.CreateObject(StringTable.jj(142712548));
    public ReimbursementBillImportDefinition()
    {
        FieldDefinitions = new OrderedDictionary();
        // Its three trailing strings are the same StringTable.jj arguments as those of the entry
        // keyed by TDSDeclarationList.employeecode in TdsDeclarationImportDefinition.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, ReimbursementBill.employeecode, StringTable.jj(143330664), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143278121), StringTable.jj(143032147), true, typeof(string), false, true, StringTable.jj(143032105), StringTable.jj(143285830), StringTable.jj(143313533));
        // The DateTime entry and the two double entries that follow all pass true as the third
        // argument and use the five-argument form.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142843318), StringTable.jj(143032071), true, typeof(System.DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142842995), StringTable.jj(143032302), true, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143032270), StringTable.jj(143032234), true, typeof(double), false);
        // Third of four entries that use the longer argument list. Each of the four has a distinct
        // set of trailing strings.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143396808), StringTable.jj(143032208), true, typeof(string), false, true, StringTable.jj(143031924), StringTable.jj(143162180), StringTable.jj(142843346));
        // These three consecutive entries are the only ones in this definition that pass false as
        // the third argument. Their types are double, string and DateTime.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142842961), StringTable.jj(143031880), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142842942), StringTable.jj(143031865), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142843292), StringTable.jj(143031833), false, typeof(System.DateTime), false);
        // The list closes by returning to true as the third argument, so seven of the ten entries
        // pass true.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143454758), StringTable.jj(143032063), true, typeof(string), false, true, StringTable.jj(143267926), StringTable.jj(143032012), StringTable.jj(143031972));
    }
}
