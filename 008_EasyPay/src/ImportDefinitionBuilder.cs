/*
 * Assembles an ordered list of import field definitions: one fixed leading string field, then one
 * double field for each row the DAO query returns, then a Boolean and a string field. Definitions
 * sit in FieldDefinitions in the order they are added, and everything is built once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

using FarPoint.Win.Spread;

using EasyPay.Model.DAO;
using EasyPay;

sealed class ImportDefinitionBuilder
{
    public OrderedDictionary FieldDefinitions;

    /// <summary>
    /// Initialized before the constructor body runs, so the query below can use it.
    /// </summary>
    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(142712548));

    public ImportDefinitionBuilder()
    {
        FieldDefinitions = new OrderedDictionary();

        HybridDictionary param = new HybridDictionary();
        param[StringTable.ResolveString(143289925)] = StringTable.ResolveString(143027490);
        string s = string.Empty;
        DataTable dt = dao.SelectData(param, out s);

        FieldDefinitions = new OrderedDictionary();
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143282392), StringTable.ResolveString(143295965), true, typeof(String), false, true, StringTable.ResolveString(143319759), StringTable.ResolveString(143284824), StringTable.ResolveString(143267790));


        // An empty result still yields the leading field and the two trailing ones, three in all.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataImportTableDefinitionStore.addfield(FieldDefinitions, ValueConverter.Str(dt.Rows[i][StringTable.ResolveString(143282021)]), ValueConverter.Str(dt.Rows[i][StringTable.ResolveString(143278121)]), false, typeof(double), false);
        }

        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143296402), StringTable.ResolveString(143180626), false, typeof(Boolean), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.ResolveString(143027518), StringTable.ResolveString(143180564), false, typeof(String), false);
    }
}
