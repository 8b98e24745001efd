using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Schema;

namespace CALDABEX.Dataset
{
    public partial class DSReports
    {
        public partial class dtResultDataTable
        {
            public event DSReports.dtResultRowChangeEventHandler dtResultRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    dtResultRowDeletingEvent += value;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    dtResultRowDeletingEvent -= value;
                }
            }

            public event DSReports.dtResultRowChangeEventHandler dtResultRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    dtResultRowDeletedEvent += value;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    dtResultRowDeletedEvent -= value;
                }
            }

            [DebuggerNonUserCode]
            public void AdddtResultRow(DSReports.dtResultRow row)
            {
                Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public DSReports.dtResultRow AdddtResultRow(int employee_fid, string tdsheadname, double serialno, double ActualValue, double ProjectedValue, double ExemptionValue, double TaxableValue, double TotalValue, bool isbold, bool isoverline, double ReceivedFromEmp, int tdsyear_fid, int tanregistration_fid, string tdsheadlistgroup, string tdsheadlisttype, int company_fid, bool defaultprint, double TotalValue_ExtraTaxDueToOTC)
            {
                DSReports.dtResultRow rowdtResultRow = (DSReports.dtResultRow)NewRow();
                object[] columnValuesArray = new object[] {
                        employee_fid,
                        tdsheadname,
                        serialno,
                        ActualValue,
                        ProjectedValue,
                        ExemptionValue,
                        TaxableValue,
                        TotalValue,
                        isbold,
                        isoverline,
                        ReceivedFromEmp,
                        tdsyear_fid,
                        tanregistration_fid,
                        tdsheadlistgroup,
                        tdsheadlisttype,
                        company_fid,
                        defaultprint,
                        TotalValue_ExtraTaxDueToOTC};
                rowdtResultRow.ItemArray = columnValuesArray;
                Rows.Add(rowdtResultRow);
                return rowdtResultRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                DSReports.dtResultDataTable cln = (DSReports.dtResultDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new DSReports.dtResultDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                columnemployee_fid = Columns["employee_fid"];
                columntdsheadname = Columns["tdsheadname"];
                columnserialno = Columns["serialno"];
                columnActualValue = Columns["ActualValue"];
                columnProjectedValue = Columns["ProjectedValue"];
                columnExemptionValue = Columns["ExemptionValue"];
                columnTaxableValue = Columns["TaxableValue"];
                columnTotalValue = Columns["TotalValue"];
                columnisbold = Columns["isbold"];
                columnisoverline = Columns["isoverline"];
                columnReceivedFromEmp = Columns["ReceivedFromEmp"];
                columntdsyear_fid = Columns["tdsyear_fid"];
                columntanregistration_fid = Columns["tanregistration_fid"];
                columntdsheadlistgroup = Columns["tdsheadlistgroup"];
                columntdsheadlisttype = Columns["tdsheadlisttype"];
                columncompany_fid = Columns["company_fid"];
                columndefaultprint = Columns["defaultprint"];
                columnTotalValue_ExtraTaxDueToOTC = Columns["TotalValue_ExtraTaxDueToOTC"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                columnemployee_fid = new DataColumn("employee_fid", typeof(int), null, MappingType.Element);
                Columns.Add(columnemployee_fid);
                columntdsheadname = new DataColumn("tdsheadname", typeof(string), null, MappingType.Element);
                Columns.Add(columntdsheadname);
                columnserialno = new DataColumn("serialno", typeof(double), null, MappingType.Element);
                Columns.Add(columnserialno);
                columnActualValue = new DataColumn("ActualValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnActualValue);
                columnProjectedValue = new DataColumn("ProjectedValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnProjectedValue);
                columnExemptionValue = new DataColumn("ExemptionValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnExemptionValue);
                columnTaxableValue = new DataColumn("TaxableValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnTaxableValue);
                columnTotalValue = new DataColumn("TotalValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalValue);
                columnisbold = new DataColumn("isbold", typeof(bool), null, MappingType.Element);
                Columns.Add(columnisbold);
                columnisoverline = new DataColumn("isoverline", typeof(bool), null, MappingType.Element);
                Columns.Add(columnisoverline);
                columnReceivedFromEmp = new DataColumn("ReceivedFromEmp", typeof(double), null, MappingType.Element);
                Columns.Add(columnReceivedFromEmp);
                columntdsyear_fid = new DataColumn("tdsyear_fid", typeof(int), null, MappingType.Element);
                Columns.Add(columntdsyear_fid);
                columntanregistration_fid = new DataColumn("tanregistration_fid", typeof(int), null, MappingType.Element);
                Columns.Add(columntanregistration_fid);
                columntdsheadlistgroup = new DataColumn("tdsheadlistgroup", typeof(string), null, MappingType.Element);
                Columns.Add(columntdsheadlistgroup);
                columntdsheadlisttype = new DataColumn("tdsheadlisttype", typeof(string), null, MappingType.Element);
                Columns.Add(columntdsheadlisttype);
                columncompany_fid = new DataColumn("company_fid", typeof(int), null, MappingType.Element);
                Columns.Add(columncompany_fid);
                columndefaultprint = new DataColumn("defaultprint", typeof(bool), null, MappingType.Element);
                Columns.Add(columndefaultprint);
                columnTotalValue_ExtraTaxDueToOTC = new DataColumn("TotalValue_ExtraTaxDueToOTC", typeof(double), null, MappingType.Element);
                Columns.Add(columnTotalValue_ExtraTaxDueToOTC);
                columndefaultprint.DefaultValue = false;
            }

            [DebuggerNonUserCode]
            public DSReports.dtResultRow NewdtResultRow()
            {
                return (DSReports.dtResultRow)NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DSReports.dtResultRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(DSReports.dtResultRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (dtResultRowChangedEvent != null)
                {
                    dtResultRowChangedEvent(this, new DSReports.dtResultRowChangeEvent((DSReports.dtResultRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (dtResultRowChangingEvent != null)
                {
                    dtResultRowChangingEvent(this, new DSReports.dtResultRowChangeEvent((DSReports.dtResultRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (dtResultRowDeletedEvent != null)
                {
                    dtResultRowDeletedEvent(this, new DSReports.dtResultRowChangeEvent((DSReports.dtResultRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (dtResultRowDeletingEvent != null)
                {
                    dtResultRowDeletingEvent(this, new DSReports.dtResultRowChangeEvent((DSReports.dtResultRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemovedtResultRow(DSReports.dtResultRow row)
            {
                Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DSReports ds = new DSReports();

                XmlSchemaAny anySchema = new XmlSchemaAny();
                anySchema.Namespace = "http://www.w3.org/2001/XMLSchema";
                anySchema.MinOccurs = 0;
                anySchema.MaxOccurs = decimal.MaxValue;
                anySchema.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anySchema);

                XmlSchemaAny anyDiffgram = new XmlSchemaAny();
                anyDiffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                anyDiffgram.MinOccurs = 1;
                anyDiffgram.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyDiffgram);

                XmlSchemaAttribute namespaceAttribute = new XmlSchemaAttribute();
                namespaceAttribute.Name = "namespace";
                namespaceAttribute.FixedValue = ds.Namespace;
                type.Attributes.Add(namespaceAttribute);

                XmlSchemaAttribute tableTypeAttribute = new XmlSchemaAttribute();
                tableTypeAttribute.Name = "tableTypeName";
                tableTypeAttribute.FixedValue = "dtResultDataTable";
                type.Attributes.Add(tableTypeAttribute);

                type.Particle = sequence;

                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    MemoryStream ownStream = new MemoryStream();
                    MemoryStream otherStream = new MemoryStream();
                    try
                    {
                        dsSchema.Write(ownStream);
                        foreach (XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace))
                        {
                            otherStream.SetLength(0);
                            schema.Write(otherStream);
                            if (ownStream.Length == otherStream.Length)
                            {
                                ownStream.Position = 0;
                                otherStream.Position = 0;
                                while (ownStream.Position != ownStream.Length && ownStream.ReadByte() == otherStream.ReadByte())
                                {
                                }
                                if (ownStream.Position == ownStream.Length)
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        ownStream.Close();
                        otherStream.Close();
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        [Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtResultDetailsDataTable : DataTable, IEnumerable
        {
            private DataColumn columncompany_fid;
            private DataColumn columnemployee_fid;
            private DataColumn columnemployeecode;
            private DataColumn columnemployeename;
            private DataColumn columnHeadGroup;
            private DataColumn columnColHeader1;
            private DataColumn columnColHeader2;
            private DataColumn columnColHeader3;
            private DataColumn columnColHeader4;
            private DataColumn columnColHeader5;
            private DataColumn columnColHeader6;
            private DataColumn columnColHeader7;
            private DataColumn columnColHeader8;
            private DataColumn columnColHeader9;
            private DataColumn columnColHeader10;
            private DataColumn columnColHeader11;
            private DataColumn columnColHeader12;
            private DataColumn columnColHeader13;
            private DataColumn columnColHeader14;
            private DataColumn columnColHeader15;
            private DataColumn columnGroupIndex;

            [DebuggerNonUserCode]
            public dtResultDetailsDataTable()
            {
                TableName = "dtResultDetails";
                BeginInit();
                InitClass();
                EndInit();
            }

            [DebuggerNonUserCode]
            internal dtResultDetailsDataTable(DataTable table)
            {
                TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    Namespace = table.Namespace;
                }
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            protected dtResultDetailsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn company_fidColumn
            {
                get { return columncompany_fid; }
            }

            [DebuggerNonUserCode]
            public DataColumn employee_fidColumn
            {
                get { return columnemployee_fid; }
            }

            [DebuggerNonUserCode]
            public DataColumn employeecodeColumn
            {
                get { return columnemployeecode; }
            }

            [DebuggerNonUserCode]
            public DataColumn employeenameColumn
            {
                get { return columnemployeename; }
            }

            [DebuggerNonUserCode]
            public DataColumn HeadGroupColumn
            {
                get { return columnHeadGroup; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader1Column
            {
                get { return columnColHeader1; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader2Column
            {
                get { return columnColHeader2; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader3Column
            {
                get { return columnColHeader3; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader4Column
            {
                get { return columnColHeader4; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader5Column
            {
                get { return columnColHeader5; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader6Column
            {
                get { return columnColHeader6; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader7Column
            {
                get { return columnColHeader7; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader8Column
            {
                get { return columnColHeader8; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader9Column
            {
                get { return columnColHeader9; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader10Column
            {
                get { return columnColHeader10; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader11Column
            {
                get { return columnColHeader11; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader12Column
            {
                get { return columnColHeader12; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader13Column
            {
                get { return columnColHeader13; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader14Column
            {
                get { return columnColHeader14; }
            }

            [DebuggerNonUserCode]
            public DataColumn ColHeader15Column
            {
                get { return columnColHeader15; }
            }

            [DebuggerNonUserCode]
            public DataColumn GroupIndexColumn
            {
                get { return columnGroupIndex; }
            }

            [Browsable(false)]
            [DebuggerNonUserCode]
            public int Count
            {
                get { return Rows.Count; }
            }

            [DebuggerNonUserCode]
            public DSReports.dtResultDetailsRow this[int index]
            {
                get { return (DSReports.dtResultDetailsRow)Rows[index]; }
            }

            public event DSReports.dtResultDetailsRowChangeEventHandler dtResultDetailsRowChanging;

            public event DSReports.dtResultDetailsRowChangeEventHandler dtResultDetailsRowChanged;

            public event DSReports.dtResultDetailsRowChangeEventHandler dtResultDetailsRowDeleting;

            public event DSReports.dtResultDetailsRowChangeEventHandler dtResultDetailsRowDeleted;

            [DebuggerNonUserCode]
            public void AdddtResultDetailsRow(DSReports.dtResultDetailsRow row)
            {
                Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public DSReports.dtResultDetailsRow AdddtResultDetailsRow(string company_fid, string employee_fid, string employeecode, string employeename, string HeadGroup, string ColHeader1, string ColHeader2, string ColHeader3, string ColHeader4, string ColHeader5, string ColHeader6, string ColHeader7, string ColHeader8, string ColHeader9, string ColHeader10, string ColHeader11, string ColHeader12, string ColHeader13, string ColHeader14, string ColHeader15, int GroupIndex)
            {
                DSReports.dtResultDetailsRow rowdtResultDetailsRow = (DSReports.dtResultDetailsRow)NewRow();
                object[] columnValuesArray = new object[] {
                        company_fid,
                        employee_fid,
                        employeecode,
                        employeename,
                        HeadGroup,
                        ColHeader1,
                        ColHeader2,
                        ColHeader3,
                        ColHeader4,
                        ColHeader5,
                        ColHeader6,
                        ColHeader7,
                        ColHeader8,
                        ColHeader9,
                        ColHeader10,
                        ColHeader11,
                        ColHeader12,
                        ColHeader13,
                        ColHeader14,
                        ColHeader15,
                        GroupIndex};
                rowdtResultDetailsRow.ItemArray = columnValuesArray;
                Rows.Add(rowdtResultDetailsRow);
                return rowdtResultDetailsRow;
            }

            [DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            [DebuggerNonUserCode]
            public override DataTable Clone()
            {
                DSReports.dtResultDetailsDataTable cln = (DSReports.dtResultDetailsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new DSReports.dtResultDetailsDataTable();
            }

            [DebuggerNonUserCode]
            internal void InitVars()
            {
                columncompany_fid = Columns["company_fid"];
                columnemployee_fid = Columns["employee_fid"];
                columnemployeecode = Columns["employeecode"];
                columnemployeename = Columns["employeename"];
                columnHeadGroup = Columns["HeadGroup"];
                columnColHeader1 = Columns["ColHeader1"];
                columnColHeader2 = Columns["ColHeader2"];
                columnColHeader3 = Columns["ColHeader3"];
                columnColHeader4 = Columns["ColHeader4"];
                columnColHeader5 = Columns["ColHeader5"];
                columnColHeader6 = Columns["ColHeader6"];
                columnColHeader7 = Columns["ColHeader7"];
                columnColHeader8 = Columns["ColHeader8"];
                columnColHeader9 = Columns["ColHeader9"];
                columnColHeader10 = Columns["ColHeader10"];
                columnColHeader11 = Columns["ColHeader11"];
                columnColHeader12 = Columns["ColHeader12"];
                columnColHeader13 = Columns["ColHeader13"];
                columnColHeader14 = Columns["ColHeader14"];
                columnColHeader15 = Columns["ColHeader15"];
                columnGroupIndex = Columns["GroupIndex"];
            }

            [DebuggerNonUserCode]
            private void InitClass()
            {
                columncompany_fid = new DataColumn("company_fid", typeof(string), null, MappingType.Element);
                Columns.Add(columncompany_fid);
                columnemployee_fid = new DataColumn("employee_fid", typeof(string), null, MappingType.Element);
                Columns.Add(columnemployee_fid);
                columnemployeecode = new DataColumn("employeecode", typeof(string), null, MappingType.Element);
                Columns.Add(columnemployeecode);
                columnemployeename = new DataColumn("employeename", typeof(string), null, MappingType.Element);
                Columns.Add(columnemployeename);
                columnHeadGroup = new DataColumn("HeadGroup", typeof(string), null, MappingType.Element);
                Columns.Add(columnHeadGroup);
                columnColHeader1 = new DataColumn("ColHeader1", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader1);
                columnColHeader2 = new DataColumn("ColHeader2", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader2);
                columnColHeader3 = new DataColumn("ColHeader3", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader3);
                columnColHeader4 = new DataColumn("ColHeader4", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader4);
                columnColHeader5 = new DataColumn("ColHeader5", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader5);
                columnColHeader6 = new DataColumn("ColHeader6", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader6);
                columnColHeader7 = new DataColumn("ColHeader7", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader7);
                columnColHeader8 = new DataColumn("ColHeader8", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader8);
                columnColHeader9 = new DataColumn("ColHeader9", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader9);
                columnColHeader10 = new DataColumn("ColHeader10", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader10);
                columnColHeader11 = new DataColumn("ColHeader11", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader11);
                columnColHeader12 = new DataColumn("ColHeader12", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader12);
                columnColHeader13 = new DataColumn("ColHeader13", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader13);
                columnColHeader14 = new DataColumn("ColHeader14", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader14);
                columnColHeader15 = new DataColumn("ColHeader15", typeof(string), null, MappingType.Element);
                Columns.Add(columnColHeader15);
                columnGroupIndex = new DataColumn("GroupIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnGroupIndex);
            }

            [DebuggerNonUserCode]
            public DSReports.dtResultDetailsRow NewdtResultDetailsRow()
            {
                return (DSReports.dtResultDetailsRow)NewRow();
            }

            [DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DSReports.dtResultDetailsRow(builder);
            }

            [DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(DSReports.dtResultDetailsRow);
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (dtResultDetailsRowChanged != null)
                {
                    dtResultDetailsRowChanged(this, new DSReports.dtResultDetailsRowChangeEvent((DSReports.dtResultDetailsRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (dtResultDetailsRowChanging != null)
                {
                    dtResultDetailsRowChanging(this, new DSReports.dtResultDetailsRowChangeEvent((DSReports.dtResultDetailsRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (dtResultDetailsRowDeleted != null)
                {
                    dtResultDetailsRowDeleted(this, new DSReports.dtResultDetailsRowChangeEvent((DSReports.dtResultDetailsRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (dtResultDetailsRowDeleting != null)
                {
                    dtResultDetailsRowDeleting(this, new DSReports.dtResultDetailsRowChangeEvent((DSReports.dtResultDetailsRow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode]
            public void RemovedtResultDetailsRow(DSReports.dtResultDetailsRow row)
            {
                Rows.Remove(row);
            }
        }
    }
}
