/*
 * Builds the column catalogues that drive a data import screen. ImportFieldLoader loads two lookup
 * tables from the data layer for the import type it is given, then fills an OrderedDictionary
 * through repeated DataImportTableDefinitionStore.addfield calls: a fixed list first, then entity
 * fields whose captions can come from user-defined titles, then fields gated by the gratuity and
 * superannuation settings, then one field per row of each loaded table. IsMandatory reads the
 * second loaded table, so it only works after the constructor has assigned that table.
 * BasicImportFields fills a much shorter catalogue the same way, with no lookup.
 */
using EasyPay;
using EasyPay.Model.DAO;
using System;
using System.Collections.Specialized;
using System.Data;

/// <summary>
/// Does all of its work in the constructor. Callers construct it with an import type and then read
/// FieldDefinitions, which is fully populated by then.
/// </summary>
internal sealed class ImportFieldLoader
{
    /// <summary>
    /// Filled only by the constructor. Because OrderedDictionary keeps insertion order, the order
    /// of the addfield calls below is the order in which entries are enumerated.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    /// <summary>
    /// First table of the DataSet the constructor loads. It stays null when the lookup returns no
    /// DataSet, and then the per-row loop near the end adds nothing.
    /// </summary>
    private DataTable eTable_TalukaConstituentsMapping;
    /// <summary>
    /// Second table of the loaded DataSet. It feeds both the additional-field loop and IsMandatory,
    /// so its null or empty state changes how several fields are flagged.
    /// </summary>
    private DataTable eTable_AdditionalFields;

    /// <summary>
    /// Data access object created per instance by ObjectFactory and cast to IDao. If the factory
    /// returns an object that does not implement IDao, the cast throws InvalidCastException when
    /// the field initialiser runs, before the constructor body.
    /// </summary>
    private IDao eDao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));
    /// <summary>
    /// Parameter bag for the single SelectDataSet call in the constructor. It is not read anywhere
    /// else in this class.
    /// </summary>
    private HybridDictionary eFields = new HybridDictionary();

    /// <summary>
    /// TableImportType is the only input that varies the lookup. The Users settings read below vary
    /// the captions, the third arguments and which optional fields are added.
    /// </summary>
    public ImportFieldLoader(string TableImportType)
    {
        FieldDefinitions = new OrderedDictionary();
        // Two entries are set before the query. One is fixed and the other carries the caller's
        // import type, so different import types can return different mapping and additional-field
        // rows.
        eFields[StringTable.jj(143289925)] = StringTable.jj(142710959);
        eFields[StringTable.jj(142710975)] = TableImportType;

        string e = string.Empty;
        // The error text written to e is not examined afterwards. The only check made on the
        // result is whether the DataSet itself is null.
        DataSet d = eDao.SelectDataSet(eFields, out e);

        // When d is null both tables remain null. The later loops then skip, and IsMandatory
        // returns true for every call. For example, the unit, project, category and division
        // fields and their date companions are all passed true in that case.
        if (d != null)
        {
            // Tables are taken by position, so the order of result sets from the lookup matters.
            // The first goes to the mapping loop and the second to the additional-field loop and
            // IsMandatory.
            eTable_TalukaConstituentsMapping = d.Tables[0];
            eTable_AdditionalFields = d.Tables[1];
        }

        // The basic calls pass key, caption, a boolean third argument, the value type and a fifth
        // boolean. Every call in the fixed list below passes false as that fifth argument; only
        // the per-row loop over the first table passes true.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143282392), StringTable.jj(143295965), true, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382652), StringTable.jj(143382632), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143272726), StringTable.jj(143295901), true, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143272730), StringTable.jj(143205885), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143272942), StringTable.jj(143295614), false, typeof(string), false);

        // This and the next call use a longer form: after the fifth argument they pass true
        // followed by three more string identifiers. Later entity fields use the same form with
        // four strings.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143323806), StringTable.jj(143027472), true, typeof(string), false, true, StringTable.jj(143027699), StringTable.jj(143634188), StringTable.jj(143276951));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143027676), StringTable.jj(143027627), true, typeof(string), false, true, StringTable.jj(143027604), StringTable.jj(143262413), StringTable.jj(143027319));

        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380863), StringTable.jj(143380834), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380826), StringTable.jj(143380809), false, typeof(string), false);
        // Unlike its neighbours, this call adds two string arguments directly after the fifth
        // boolean, without the extra true.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143269182), StringTable.jj(143380788), false, typeof(string), false, StringTable.jj(143281825), StringTable.jj(142712262));

        // The value types declared in this list mix DateTime, int, double, bool and string. The
        // type argument is the only difference in shape between many of these otherwise identical
        // calls.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143306936), StringTable.jj(143380795), true, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143284944), StringTable.jj(143380759), true, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143161863), StringTable.jj(143137423), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380933), StringTable.jj(143380973), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380947), StringTable.jj(143275447), false, typeof(DateTime), false);
        // The third argument here is Users.IsConfirmationDateCompulsory rather than a literal.
        // Changing that setting flips this one field, while the calls around it keep their fixed
        // false.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143269383), StringTable.jj(143380909), Users.IsConfirmationDateCompulsory, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143310796), StringTable.jj(143133039), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143284908), StringTable.jj(143133105), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380566), StringTable.jj(143380592), false, typeof(DateTime), false);
        // An int field placed among the date and string entries. Its position in the dictionary
        // follows from where this call sits, not from its type.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380487), StringTable.jj(143380523), false, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380718), StringTable.jj(143027286), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143380666), StringTable.jj(143380652), false, typeof(string), false);
        // The bool fields in this run are added with false as their third argument, like the rest
        // of this section apart from the few calls that pass true.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143631265), StringTable.jj(143136085), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143631282), StringTable.jj(143136031), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143269419), StringTable.jj(143027246), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142705865), StringTable.jj(143135870), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384445), StringTable.jj(143146476), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142770663), StringTable.jj(143027204), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143027429), StringTable.jj(143146455), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384404), StringTable.jj(143146389), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384354), StringTable.jj(143146105), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143027446), StringTable.jj(143130751), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143384327), StringTable.jj(143146016), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630920), StringTable.jj(143130868), false, typeof(string), false);
        // The bool, DateTime and int fields are interleaved in this block. Reordering these calls
        // would change enumeration order in FieldDefinitions.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630939), StringTable.jj(143027401), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630854), StringTable.jj(143136697), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630869), StringTable.jj(143136380), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143631076), StringTable.jj(143136309), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143631089), StringTable.jj(143027365), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307341), StringTable.jj(143027391), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307284), StringTable.jj(143027354), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307311), StringTable.jj(143027015), false, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367395), StringTable.jj(143026979), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367419), StringTable.jj(143026949), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367380), StringTable.jj(143026973), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367329), StringTable.jj(143027189), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367346), StringTable.jj(143027148), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367311), StringTable.jj(143027105), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367320), StringTable.jj(143027131), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143367029), StringTable.jj(143027091), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026805), StringTable.jj(143026766), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026733), StringTable.jj(143026695), false, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143631049), StringTable.jj(143026917), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630993), StringTable.jj(143026901), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630706), StringTable.jj(143026867), false, typeof(double), false);
        // A long run of string fields, all added with false as third argument. Together with the
        // calls down to the entity fields, it forms the fixed part of the catalogue that does not
        // depend on any setting.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383614), StringTable.jj(143383605), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383569), StringTable.jj(143383555), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383784), StringTable.jj(143383783), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383750), StringTable.jj(143383805), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383772), StringTable.jj(143383755), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383395), StringTable.jj(143383709), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383733), StringTable.jj(143383713), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383695), StringTable.jj(143383737), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383372), StringTable.jj(143383409), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383336), StringTable.jj(143383376), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383316), StringTable.jj(143383353), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383543), StringTable.jj(143383320), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383510), StringTable.jj(143383547), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383108), StringTable.jj(143383148), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383472), StringTable.jj(143383514), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383455), StringTable.jj(143383431), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143270443), StringTable.jj(143135033), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383087), StringTable.jj(143135212), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143270436), StringTable.jj(143135187), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143271685), StringTable.jj(143383042), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143326575), StringTable.jj(143383062), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143372358), StringTable.jj(143026839), false, typeof(string), false);
        // DateTime and int fields follow the string run. Again, only the type argument
        // distinguishes these from the surrounding calls.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383212), StringTable.jj(143026541), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383176), StringTable.jj(143026554), false, typeof(int), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143648433), StringTable.jj(143134854), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630678), StringTable.jj(143138685), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382891), StringTable.jj(143383193), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382868), StringTable.jj(143382906), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143648401), StringTable.jj(143138794), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143648101), StringTable.jj(143138780), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630631), StringTable.jj(143138703), false, typeof(string), false);
        // Two double fields sit between string fields here.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630647), StringTable.jj(143138425), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143542947), StringTable.jj(143138336), false, typeof(double), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630650), StringTable.jj(143138315), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382844), StringTable.jj(143024937), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383021), StringTable.jj(143026516), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383006), StringTable.jj(143025556), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026471), StringTable.jj(143137388), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143382935), StringTable.jj(143026489), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630621), StringTable.jj(143138301), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630824), StringTable.jj(143026452), false, typeof(string), false);
        // The last stretch of the fixed list, closing with a bool field, before the entity-title
        // sections begin.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630785), StringTable.jj(143026671), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630759), StringTable.jj(143026683), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630724), StringTable.jj(143026646), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630437), StringTable.jj(143026592), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630404), StringTable.jj(143026620), false, typeof(bool), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630372), StringTable.jj(143137337), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143634257), StringTable.jj(143146359), false, typeof(bool), false);

        // Default caption for the branch field. It is used unless user-defined titles are switched
        // on and a non-empty branch title is configured.
        string branchTitle = StringTable.jj(143384188);
        // Both conditions are required. With IsUserDefinedEntityTitles true but an empty
        // EntityBranchTitle, the default caption is kept.
        if (Users.IsUserDefinedEntityTitles && Users.EntityBranchTitle != string.Empty)
        {
            branchTitle = Users.EntityBranchTitle;
        }
        // Branch, department, grade and designation are always passed true as their third
        // argument, unlike the unit, project, category and division fields further down, which
        // take it from IsMandatory.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307197), branchTitle, true, typeof(string), false, true, StringTable.jj(143323023), StringTable.jj(143313553), StringTable.jj(143266708), StringTable.jj(143295074));
        // The date companion's caption is a fixed prefix plus the chosen title, with one substring
        // removed and the result trimmed. For example, a configured title of "Region " with no
        // occurrence of that substring yields the prefix followed by "Region".
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026569), StringTable.jj(143026275) + branchTitle.Replace(StringTable.jj(143026245), string.Empty).Trim(), true, typeof(DateTime), false);

        // Same pattern as the branch block: a default caption, overridden only by a non-empty
        // user-defined department title.
        string departmentTitle = StringTable.jj(143384276);
        if (Users.IsUserDefinedEntityTitles && Users.EntityDepartmentTitle != string.Empty)
        {
            departmentTitle = Users.EntityDepartmentTitle;
        }
        // The caption passed is the resolved departmentTitle. The following date field derives its
        // caption from the same variable, so both always agree.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307163), departmentTitle, true, typeof(string), false, true, StringTable.jj(143350101), StringTable.jj(143307148), StringTable.jj(143295152), StringTable.jj(143295089));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026249), StringTable.jj(143026275) + departmentTitle.Replace(StringTable.jj(143026245), string.Empty).Trim(), true, typeof(DateTime), false);

        // Grade follows the same override rule as branch and department.
        string gradeTitle = StringTable.jj(143384080);
        if (Users.IsUserDefinedEntityTitles && Users.EntityGradeTitle != string.Empty)
        {
            gradeTitle = Users.EntityGradeTitle;
        }
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143307181), gradeTitle, true, typeof(string), false, true, StringTable.jj(143350085), StringTable.jj(143313537), StringTable.jj(143266428), StringTable.jj(143295040));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026223), StringTable.jj(143026275) + gradeTitle.Replace(StringTable.jj(143026245), string.Empty).Trim(), true, typeof(DateTime), false);

        // Designation follows the same override rule. Its date companion below also strips the
        // substring and trims, like the three sections above it.
        string designationTitle = StringTable.jj(143384214);
        if (Users.IsUserDefinedEntityTitles && Users.EntityDesignationTitle != string.Empty)
        {
            designationTitle = Users.EntityDesignationTitle;
        }
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143306828), designationTitle, true, typeof(string), false, true, StringTable.jj(143319329), StringTable.jj(143306870), StringTable.jj(143295119), StringTable.jj(143295060));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026182), StringTable.jj(143026275) + designationTitle.Replace(StringTable.jj(143026245), string.Empty).Trim(), true, typeof(DateTime), false);

        // From here each entity keeps a separate dateTitle. The default date caption is not
        // derived from the entity caption and is not passed through Replace or Trim.
        string unitTitle = StringTable.jj(143383887);
        string dateTitle = StringTable.jj(143150434);
        // A non-empty user-defined unit title replaces both captions at once, so in that case the
        // field and its date share the same wording after the prefix.
        if (Users.IsUserDefinedEntityTitles && Users.EntityUnitTitle != string.Empty)
        {
            unitTitle = Users.EntityUnitTitle;
            dateTitle = Users.EntityUnitTitle;
        }
        // The identifier passed to IsMandatory is the same one passed as the last extra argument
        // of this call. The unit field and its date companion therefore share one mandatory lookup
        // in the additional-field table.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143306795), unitTitle, IsMandatory(StringTable.jj(143295014)), typeof(string), false, true, StringTable.jj(143350077), StringTable.jj(143306842), StringTable.jj(143294839), StringTable.jj(143295014));
        // Passes the same IsMandatory result as the unit field above. With a loaded
        // additional-field table that has no matching row, both are passed false.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026407), StringTable.jj(143026275) + dateTitle, IsMandatory(StringTable.jj(143295014)), typeof(DateTime), false);

        string projectTitle = StringTable.jj(143384063);
        // dateTitle must be reassigned before each block. Otherwise a user-defined unit title set
        // above would leak into the project date caption when no project title is configured.
        dateTitle = StringTable.jj(143150417);
        if (Users.IsUserDefinedEntityTitles && Users.EntityProjectTitle != string.Empty)
        {
            projectTitle = Users.EntityProjectTitle;
            dateTitle = Users.EntityProjectTitle;
        }
        // The project block repeats the unit pattern. Its own identifier is used both in
        // IsMandatory and as the call's final argument.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143306992), projectTitle, IsMandatory(StringTable.jj(143295019)), typeof(string), false, true, StringTable.jj(143350018), StringTable.jj(143306982), StringTable.jj(143294821), StringTable.jj(143295019));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026431), StringTable.jj(143026275) + dateTitle, IsMandatory(StringTable.jj(143295019)), typeof(DateTime), false);

        string categoryTitle = StringTable.jj(143383936);
        // dateTitle is reset again here for the category block, for the same reason as before.
        dateTitle = StringTable.jj(143026384);
        if (Users.IsUserDefinedEntityTitles && Users.EntityEmCategoryTitle != string.Empty)
        {
            categoryTitle = Users.EntityEmCategoryTitle;
            dateTitle = Users.EntityEmCategoryTitle;
        }
        // Category uses EntityEmCategoryTitle for both captions when it is configured. Its
        // mandatory flag comes from the additional-field lookup.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143306919), categoryTitle, IsMandatory(StringTable.jj(143295033)), typeof(string), false, true, StringTable.jj(143350044), StringTable.jj(143306946), StringTable.jj(143294801), StringTable.jj(143295033));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026344), StringTable.jj(143026275) + dateTitle, IsMandatory(StringTable.jj(143295033)), typeof(DateTime), false);

        string divisionTitle = StringTable.jj(143383812);
        // dateTitle is reset for the division block.
        dateTitle = StringTable.jj(143268745);
        if (Users.IsUserDefinedEntityTitles && Users.EntityDivisionTitle != string.Empty)
        {
            divisionTitle = Users.EntityDivisionTitle;
            dateTitle = Users.EntityDivisionTitle;
        }
        // Division is the last of the four entities whose mandatory flag is looked up rather than
        // fixed.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143306773), divisionTitle, IsMandatory(StringTable.jj(143294998)), typeof(string), false, true, StringTable.jj(143350048), StringTable.jj(143306808), StringTable.jj(143294788), StringTable.jj(143294998));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143026324), StringTable.jj(143026275) + dateTitle, IsMandatory(StringTable.jj(143294998)), typeof(DateTime), false);

        // Three fields follow in the longer form with three trailing strings, each passed a fixed
        // third argument.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143606535), StringTable.jj(143030120), false, typeof(string), false, true, StringTable.jj(143320424), StringTable.jj(143606609), StringTable.jj(143606749));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143383640), StringTable.jj(143383628), false, typeof(string), false, true, StringTable.jj(143027953), StringTable.jj(143598812), StringTable.jj(143630901));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143323841), StringTable.jj(143030083), true, typeof(string), false, true, StringTable.jj(143030054), StringTable.jj(143030069), StringTable.jj(143310462));
        // These calls end with two extra false arguments, a different form from the three-string
        // and four-string variants used elsewhere.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143630969), StringTable.jj(143130686), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142814274), StringTable.jj(143133278), false, typeof(DateTime), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142814299), StringTable.jj(143133415), false, typeof(DateTime), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(142814211), StringTable.jj(143133356), false, typeof(DateTime), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143030072), StringTable.jj(143030036), false, typeof(string), false, true, StringTable.jj(143030242), StringTable.jj(143030270), StringTable.jj(143030218));

        // The four gratuity fields are added only while Users.EnableGratuity is true. When it is
        // false, no entries with these keys exist in FieldDefinitions.
        if (Users.EnableGratuity)
        {
            // The same string identifier is passed as both key and caption for this field.
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143204809), StringTable.jj(143204809), false, typeof(bool), false);
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143204737), StringTable.jj(143136807), false, typeof(DateTime), false);
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143204468), StringTable.jj(143030182), false, typeof(string), false);
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143030206), StringTable.jj(143189854), false, typeof(string), false, true, StringTable.jj(143030160), StringTable.jj(143029867), StringTable.jj(143204782), StringTable.jj(143029826));
        }
        // The superannuation fields are added only when Users.EnableSuperAnuation is true. This is
        // independent of the gratuity switch above, so either, both or neither set may be present.
        if (Users.EnableSuperAnuation)
        {
            // Key and caption again share one identifier, mirroring the first gratuity field.
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143204436), StringTable.jj(143204436), false, typeof(bool), false);
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143204408), StringTable.jj(143189918), false, typeof(DateTime), false);
            EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143029849), StringTable.jj(143029813), false, typeof(string), false, true, StringTable.jj(143029760), StringTable.jj(143029789), StringTable.jj(143204399), StringTable.jj(143029998));
        }

        // These three use the form ending in two false arguments and are added regardless of any
        // setting.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143030015), StringTable.jj(143029975), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143029934), StringTable.jj(143029889), false, typeof(string), false, false, false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143029604), StringTable.jj(143029575), false, typeof(string), false, false, false);

        // Guarded because the table is null when the lookup returned no DataSet. An empty table
        // simply adds nothing.
        if (eTable_TalukaConstituentsMapping != null)
        {
            foreach (DataRow row in eTable_TalukaConstituentsMapping.Rows)
            {
                // Each row supplies the key and caption from two of its columns. This is the only
                // call in the class whose fifth argument is true. Entries are added in row order,
                // after all the fixed and entity fields.
                EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, ValueConverter.Str(row[StringTable.jj(143371270)]), ValueConverter.Str(row[StringTable.jj(143371312)]), false, typeof(string), true);
            }
        }

        // Same null guard as above. This table also drives IsMandatory.
        if (eTable_AdditionalFields != null)
        {
            foreach (DataRow row in eTable_AdditionalFields.Rows)
            {
                // Rows whose flag column converts to true are skipped and produce no field.
                if (!ValueConverter.Bool(row[StringTable.jj(143180864)]))
                {
                    string columnName = ValueConverter.Str(row[StringTable.jj(143180833)]);
                    // The key is the column name with one substring replaced; the caption is the
                    // unchanged column name. The third argument reads the same column that
                    // IsMandatory reads, so a row's required flag is taken from the same data
                    // whichever path uses it.
                    EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, columnName.Replace(StringTable.jj(143288242), StringTable.jj(143029549)), columnName, ValueConverter.Bool(row[StringTable.jj(143029559)]), typeof(string), false, true, StringTable.jj(143029526), StringTable.jj(143424376), StringTable.jj(143029743));
                }
            }
        }

        // The final fixed fields are added after both row-driven loops, so they always follow any
        // loaded rows in enumeration order.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143029700), StringTable.jj(143029719), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143152723), StringTable.jj(143381120), false, typeof(string), false);
        // The last three-string-form field in this constructor.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143029665), StringTable.jj(143029694), false, typeof(string), false, true, StringTable.jj(143029649), StringTable.jj(143342792), StringTable.jj(143342070));
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(FieldDefinitions, StringTable.jj(143029345), StringTable.jj(143029369), false, typeof(string), false);
    }

    /// <summary>
    /// Decides the third argument for the unit, project, category and division fields and their
    /// dates. It depends on eTable_AdditionalFields having been assigned first, which is why the
    /// constructor loads the DataSet before any of those calls.
    /// </summary>
    public bool IsMandatory(String field)
    {
        // A null or empty table skips the lookup and falls through to return true. A loaded table
        // with rows switches to the row-based answer.
        if (eTable_AdditionalFields != null && eTable_AdditionalFields.Rows.Count > 0)
        {
            // The filter is built by wrapping the field identifier in two fixed fragments. If
            // several rows match, only the first row returned decides the result.
            DataRow[] rows = eTable_AdditionalFields.Select(StringTable.jj(143029331) + field + StringTable.jj(143029296));
            if (rows != null && rows.Length > 0)
                return ValueConverter.Bool(rows[0][StringTable.jj(143029559)]);
            // With rows present but none matching, the field is not required. This is the opposite
            // of the empty-table case below: a loaded table with five unrelated rows gives false,
            // while an empty table gives true.
            return false;
        }
        // Reached when the table is null or has no rows, so every lookup then reports the field as
        // required.
        return true;
    }
}


/// <summary>
/// A short, fixed catalogue with no dependence on settings, lookups or an import type. It is built
/// entirely in the constructor.
/// </summary>
internal sealed class BasicImportFields
{
    /// <summary>
    /// Filled once by the constructor. Its order, like FieldDefinitions, follows the addfield call
    /// order.
    /// </summary>
    public OrderedDictionary BasicFields;

    /// <summary>
    /// Created on construction through the same factory call as in ImportFieldLoader.
    /// </summary>
    private IDao eDao = (IDao)ObjectFactory.CreateObject(StringTable.jj(142712548));

    /// <summary>
    /// Takes no arguments, so every instance ends up with the same seven entries.
    /// </summary>
    public BasicImportFields()
    {
        BasicFields = new OrderedDictionary();
        // The first entry reuses the key and caption identifiers of the first FieldDefinitions
        // entry, but passed here in the longer form with true and three trailing strings.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143282392), StringTable.jj(143295965), true, typeof(string), false, true, StringTable.jj(143319759), StringTable.jj(143284824), StringTable.jj(143267790));

        // The two calls starting here are passed true as their third argument. The remaining ones
        // below are passed false.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143199925), StringTable.jj(143025608), true, typeof(string), false);

        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143199524), StringTable.jj(143025568), true, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143199708), StringTable.jj(143025587), false, typeof(string), false);
        // The only DateTime field in this catalogue. The others are strings.
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143199503), StringTable.jj(143025556), false, typeof(DateTime), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143199614), StringTable.jj(143384340), false, typeof(string), false);
        EasyPay.Model.DAO.DataImportTableDefinitionStore.addfield(BasicFields, StringTable.jj(143199729), StringTable.jj(143025254), false, typeof(string), false);
    }
}
