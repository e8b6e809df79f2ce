/*
 * Holds sales records in memory as a DataSet with one table, 商品销售信息, which has 24 columns. It also
 * defines the typed row, the row-change event arguments and the delegate for that table. The
 * public constructor builds the schema through InitClass, and the deserialization and XML-reading
 * paths rebuild it from a stored schema. In every case the cached table and column fields are then
 * rebound by name through InitVars. The row accessors read through those cached column fields, so
 * any step that replaces the table or its columns must be followed by InitVars. The static schema
 * providers add this DataSet's XML schema to a caller's XmlSchemaSet unless an identical copy is
 * already there.
 */
namespace ClassLibraryReport.Report {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetSell")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DataSetSell : global::System.Data.DataSet {
        /// <summary>
        /// Cached reference to the typed table, which backs the 商品销售信息 property. InitClass sets it
        /// directly, and InitVars sets it by looking the table up by name in Tables. It becomes
        /// null when no table of that name is present, and the explicit cast in InitVars throws if
        /// a table of that name exists but is not a 商品销售信息DataTable.
        /// </summary>
        private 商品销售信息DataTable table商品销售信息;

        /// <summary>
        /// Backing field for the SchemaSerializationMode override. It starts as IncludeSchema,
        /// InitClass assigns the same value again, and Clone copies the current value to the new
        /// instance.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public DataSetSell() {
            // BeginInit and EndInit bracket InitClass, so the name, namespace, constraint setting
            // and table are applied as one initialization. Column and table setup therefore
            // finishes before EndInit lets the DataSet act on them.
            this.BeginInit();
            this.InitClass();
            // SchemaChanged is hooked only after InitClass has added the table, so that addition
            // does not run the handler. The same handler instance serves both the Tables and the
            // Relations collections.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. Passing false as the last base argument stops the base from
        /// building the schema itself, so this constructor decides how to rebuild it from the
        /// SerializationInfo. A binary payload takes the short branch, and otherwise the schema
        /// string is read back and the row data loaded afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected DataSetSell(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary format the base has already restored the tables, so only the
            // DataSet-level field needs rebinding. InitVars(false) skips the column rebind, which
            // the table's own serialization constructor performs through its InitVars. The early
            // return skips the schema-string and GetSerializationData steps below.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema travels as an XML string stored under the "XmlSchema" key. It is read
            // before the mode is checked because both branches below parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is parsed into a scratch DataSet rather than into
            // this instance. The named table is wrapped in a typed 商品销售信息DataTable, the
            // DataSet-level settings are copied, and Merge with MissingSchemaAction.Add brings in
            // the columns. The scratch DataSet is parsed from the schema alone and contributes no
            // rows, because GetSerializationData loads them afterwards.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["商品销售信息"] != null)) {
                    // The typed copy constructor takes over only table-level settings such as
                    // name, prefix and capacity, and creates no columns. The following Merge
                    // supplies the columns from the scratch table.
                    base.Tables.Add(new 商品销售信息DataTable(ds.Tables["商品销售信息"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge runs after the typed table is already in Tables, so the scratch table's
                // schema is merged into that typed instance instead of adding a plain DataTable.
                // InitVars then binds the column fields to the merged columns.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Any other mode reads the schema straight into this instance, without the
                // typed-table wrapping used above.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is restored only after the schema is in place, because the values are
            // loaded into the columns that now exist.
            this.GetSerializationData(info, context);
            // The handler is attached last, so the table additions made while rebuilding the
            // schema do not run SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public 商品销售信息DataTable 商品销售信息 {
            get {
                return this.table商品销售信息;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public override global::System.Data.DataSet Clone() {
            // The base Clone creates a new DataSetSell with the same schema but no rows. The new
            // instance's cached fields are not yet bound to its own table, so InitVars rebinds
            // them. Without that call, the clone's 商品销售信息 property and row accessors would be left
            // without their bindings.
            DataSetSell cln = ((DataSetSell)(base.Clone()));
            cln.InitVars();
            // The serialization mode lives in this class's own field, so it is copied explicitly.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset clears the existing tables and data first. Without it, the typed table
                // added below would collide with the one InitClass created, since both have the
                // same name.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Unlike the deserialization constructor, ReadXml here brings in both the schema
                // and the rows. Merge therefore copies the data together with any missing columns
                // into the typed table.
                ds.ReadXml(reader);
                if ((ds.Tables["商品销售信息"] != null)) {
                    base.Tables.Add(new 商品销售信息DataTable(ds.Tables["商品销售信息"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // When the content is not read with an included schema, the XML is read directly
                // into this instance. InitVars then rebinds the cached table and column fields to
                // whatever tables and columns the read left in place.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound after writing. Otherwise the reader would start at the
            // end of the stream and parse nothing.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The lookup is by the literal table name. A missing table leaves the field null, and
            // the null check below then skips the column rebind.
            this.table商品销售信息 = ((商品销售信息DataTable)(base.Tables["商品销售信息"]));
            // Passing false rebinds only the table reference. The binary deserialization path uses
            // this because its table's serialization constructor already rebinds the columns.
            if ((initTable == true)) {
                if ((this.table商品销售信息 != null)) {
                    this.table商品销售信息.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase", Justification="This method is only called when programming against this generated typed DataSet " +
            "in a designer.")]
        private void InitClass() {
            this.DataSetName = "DataSetSell";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetSell.xsd";
            // With EnforceConstraints set to true, the column rules defined in the table's
            // InitClass, such as AllowDBNull and MaxLength, are checked when data changes.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.table商品销售信息 = new 商品销售信息DataTable();
            base.Tables.Add(this.table商品销售信息);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerialize商品销售信息() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance supplies the namespace and the serialized schema, so the result
            // does not depend on any caller's data.
            DataSetSell ds = new DataSetSell();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // Only when the set already holds schemas for this target namespace is a comparison
            // needed. Otherwise the code goes straight to xs.Add.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // This DataSet's schema is written once into s1, and s1 is then compared
                    // against each existing schema in turn.
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // s2 is reused for every candidate, so it is truncated before each write.
                        // This keeps bytes from an earlier candidate out of the comparison.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Streams of different lengths are skipped without a byte-by-byte check.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // The loop has an empty body. Its condition advances both streams one
                            // byte at a time while the bytes compare equal and s1 has bytes left.
                            // When s1 has reached its end after the loop, the schemas are treated
                            // as the same, and the complex type is returned without adding
                            // anything.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block closes both memory streams whether the method returns
                    // early or falls through.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when the namespace was absent from the set or when no existing schema
            // compared equal, so this DataSet's schema is added to xs.
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class 商品销售信息DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field caches the DataColumn of the same name. InitClass sets them while
            /// creating the columns, and InitVars rebinds them by name after Clone, Merge or
            /// deserialization. The row properties read values only through these fields.
            /// </summary>
            private global::System.Data.DataColumn column用户编号;
            
            private global::System.Data.DataColumn column销售单编号;
            
            private global::System.Data.DataColumn column销售日期;
            
            private global::System.Data.DataColumn column业务类型;
            
            private global::System.Data.DataColumn column仓库;
            
            private global::System.Data.DataColumn column顾客;
            
            private global::System.Data.DataColumn column总金额;
            
            private global::System.Data.DataColumn column收款金额;
            
            private global::System.Data.DataColumn column结算状态;
            
            private global::System.Data.DataColumn column货款收款账户;
            
            private global::System.Data.DataColumn column收款员;
            
            private global::System.Data.DataColumn column单内序号;
            
            private global::System.Data.DataColumn column商品名称;
            
            private global::System.Data.DataColumn column计量单位;
            
            private global::System.Data.DataColumn column销售单价;
            
            private global::System.Data.DataColumn column销售数量;
            
            private global::System.Data.DataColumn column金额;
            
            private global::System.Data.DataColumn column备注;
            
            private global::System.Data.DataColumn column岗位;
            
            private global::System.Data.DataColumn column往来单位名称;
            
            private global::System.Data.DataColumn column商品编号;
            
            private global::System.Data.DataColumn column商品类别;
            
            private global::System.Data.DataColumn column品名规格;
            
            private global::System.Data.DataColumn column商品类别编号;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 商品销售信息DataTable() {
                this.TableName = "商品销售信息";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal 商品销售信息DataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                // MinimumCapacity is carried over as well, so the copy reserves the same initial
                // row storage as the source.
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected 商品销售信息DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // The base constructor restores the columns and rows from the serialized data, and
                // InitVars then binds the cached column fields to those restored columns.
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 用户编号Column {
                get {
                    return this.column用户编号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售单编号Column {
                get {
                    return this.column销售单编号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售日期Column {
                get {
                    return this.column销售日期;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 业务类型Column {
                get {
                    return this.column业务类型;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 仓库Column {
                get {
                    return this.column仓库;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 顾客Column {
                get {
                    return this.column顾客;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 总金额Column {
                get {
                    return this.column总金额;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 收款金额Column {
                get {
                    return this.column收款金额;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 结算状态Column {
                get {
                    return this.column结算状态;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 货款收款账户Column {
                get {
                    return this.column货款收款账户;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 收款员Column {
                get {
                    return this.column收款员;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 单内序号Column {
                get {
                    return this.column单内序号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 商品名称Column {
                get {
                    return this.column商品名称;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 计量单位Column {
                get {
                    return this.column计量单位;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售单价Column {
                get {
                    return this.column销售单价;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售数量Column {
                get {
                    return this.column销售数量;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 金额Column {
                get {
                    return this.column金额;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 备注Column {
                get {
                    return this.column备注;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 岗位Column {
                get {
                    return this.column岗位;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 往来单位名称Column {
                get {
                    return this.column往来单位名称;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 商品编号Column {
                get {
                    return this.column商品编号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 商品类别Column {
                get {
                    return this.column商品类别;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 品名规格Column {
                get {
                    return this.column品名规格;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 商品类别编号Column {
                get {
                    return this.column商品类别编号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 商品销售信息Row this[int index] {
                get {
                    return ((商品销售信息Row)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The four typed events are raised from the On* overrides below, after the base
            /// handlers have run and only when something is subscribed.
            /// </summary>
            public event 商品销售信息RowChangeEventHandler 商品销售信息RowChanging;
            
            public event 商品销售信息RowChangeEventHandler 商品销售信息RowChanged;
            
            public event 商品销售信息RowChangeEventHandler 商品销售信息RowDeleting;
            
            public event 商品销售信息RowChangeEventHandler 商品销售信息RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Add商品销售信息Row(商品销售信息Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 商品销售信息Row Add商品销售信息Row(string 用户编号, string 销售单编号, System.DateTime 销售日期, string 业务类型, string 仓库, string 顾客, decimal 总金额, decimal 收款金额, string 结算状态, string 货款收款账户, string 收款员, int 单内序号, string 商品名称, string 计量单位, decimal 销售单价, decimal 销售数量, decimal 金额, string 备注, string 岗位, string 往来单位名称, string 商品编号, string 商品类别, string 品名规格, string 商品类别编号) {
                商品销售信息Row row商品销售信息Row = ((商品销售信息Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        用户编号,
                        销售单编号,
                        销售日期,
                        业务类型,
                        仓库,
                        顾客,
                        总金额,
                        收款金额,
                        结算状态,
                        货款收款账户,
                        收款员,
                        单内序号,
                        商品名称,
                        计量单位,
                        销售单价,
                        销售数量,
                        金额,
                        备注,
                        岗位,
                        往来单位名称,
                        商品编号,
                        商品类别,
                        品名规格,
                        商品类别编号};
                // Column rules such as AllowDBNull and MaxLength apply to these values. A value
                // that breaks one raises an exception from the DataTable, and the row is then not
                // returned.
                row商品销售信息Row.ItemArray = columnValuesArray;
                this.Rows.Add(row商品销售信息Row);
                return row商品销售信息Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The base Clone copies the columns but leaves the new table's cached fields
                // unbound, so InitVars binds them to the clone's own columns.
                商品销售信息DataTable cln = ((商品销售信息DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new 商品销售信息DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.column用户编号 = base.Columns["用户编号"];
                this.column销售单编号 = base.Columns["销售单编号"];
                this.column销售日期 = base.Columns["销售日期"];
                this.column业务类型 = base.Columns["业务类型"];
                this.column仓库 = base.Columns["仓库"];
                this.column顾客 = base.Columns["顾客"];
                this.column总金额 = base.Columns["总金额"];
                this.column收款金额 = base.Columns["收款金额"];
                this.column结算状态 = base.Columns["结算状态"];
                this.column货款收款账户 = base.Columns["货款收款账户"];
                this.column收款员 = base.Columns["收款员"];
                this.column单内序号 = base.Columns["单内序号"];
                this.column商品名称 = base.Columns["商品名称"];
                this.column计量单位 = base.Columns["计量单位"];
                this.column销售单价 = base.Columns["销售单价"];
                this.column销售数量 = base.Columns["销售数量"];
                this.column金额 = base.Columns["金额"];
                this.column备注 = base.Columns["备注"];
                this.column岗位 = base.Columns["岗位"];
                this.column往来单位名称 = base.Columns["往来单位名称"];
                this.column商品编号 = base.Columns["商品编号"];
                this.column商品类别 = base.Columns["商品类别"];
                this.column品名规格 = base.Columns["品名规格"];
                this.column商品类别编号 = base.Columns["商品类别编号"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.column用户编号 = new global::System.Data.DataColumn("用户编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column用户编号);
                this.column销售单编号 = new global::System.Data.DataColumn("销售单编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售单编号);
                this.column销售日期 = new global::System.Data.DataColumn("销售日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售日期);
                this.column业务类型 = new global::System.Data.DataColumn("业务类型", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column业务类型);
                this.column仓库 = new global::System.Data.DataColumn("仓库", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column仓库);
                this.column顾客 = new global::System.Data.DataColumn("顾客", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column顾客);
                this.column总金额 = new global::System.Data.DataColumn("总金额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column总金额);
                this.column收款金额 = new global::System.Data.DataColumn("收款金额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column收款金额);
                this.column结算状态 = new global::System.Data.DataColumn("结算状态", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column结算状态);
                this.column货款收款账户 = new global::System.Data.DataColumn("货款收款账户", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column货款收款账户);
                this.column收款员 = new global::System.Data.DataColumn("收款员", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column收款员);
                this.column单内序号 = new global::System.Data.DataColumn("单内序号", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column单内序号);
                this.column商品名称 = new global::System.Data.DataColumn("商品名称", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column商品名称);
                this.column计量单位 = new global::System.Data.DataColumn("计量单位", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column计量单位);
                this.column销售单价 = new global::System.Data.DataColumn("销售单价", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售单价);
                this.column销售数量 = new global::System.Data.DataColumn("销售数量", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售数量);
                this.column金额 = new global::System.Data.DataColumn("金额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column金额);
                this.column备注 = new global::System.Data.DataColumn("备注", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column备注);
                this.column岗位 = new global::System.Data.DataColumn("岗位", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column岗位);
                this.column往来单位名称 = new global::System.Data.DataColumn("往来单位名称", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column往来单位名称);
                this.column商品编号 = new global::System.Data.DataColumn("商品编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column商品编号);
                this.column商品类别 = new global::System.Data.DataColumn("商品类别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column商品类别);
                this.column品名规格 = new global::System.Data.DataColumn("品名规格", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column品名规格);
                this.column商品类别编号 = new global::System.Data.DataColumn("商品类别编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column商品类别编号);
                // Only 用户编号, 销售单编号 and 往来单位名称 reject DBNull. Their row getters therefore have no
                // DBNull handling and no Is or Set Null helpers. MaxLength limits the number of
                // characters in a string column's value.
                this.column用户编号.AllowDBNull = false;
                this.column用户编号.MaxLength = 100;
                this.column销售单编号.AllowDBNull = false;
                this.column销售单编号.MaxLength = 40;
                this.column业务类型.MaxLength = 40;
                this.column仓库.MaxLength = 100;
                this.column顾客.MaxLength = 200;
                this.column结算状态.MaxLength = 40;
                this.column货款收款账户.MaxLength = 40;
                this.column收款员.MaxLength = 40;
                this.column商品名称.MaxLength = 400;
                this.column计量单位.MaxLength = 20;
                this.column备注.MaxLength = 400;
                this.column岗位.MaxLength = 40;
                this.column往来单位名称.AllowDBNull = false;
                this.column往来单位名称.MaxLength = 200;
                this.column商品编号.MaxLength = 100;
                this.column商品类别.MaxLength = 400;
                // 品名规格 is read-only, so its value cannot be changed once the row is in the table.
                // The typed setter and Set品名规格Null will throw ReadOnlyException for rows that have
                // already been added. Its MaxLength of 802 is the largest of all the columns.
                this.column品名规格.ReadOnly = true;
                this.column品名规格.MaxLength = 802;
                this.column商品类别编号.MaxLength = 400;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 商品销售信息Row New商品销售信息Row() {
                return ((商品销售信息Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new 商品销售信息Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(商品销售信息Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.商品销售信息RowChanged != null)) {
                    this.商品销售信息RowChanged(this, new 商品销售信息RowChangeEvent(((商品销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.商品销售信息RowChanging != null)) {
                    this.商品销售信息RowChanging(this, new 商品销售信息RowChangeEvent(((商品销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.商品销售信息RowDeleted != null)) {
                    this.商品销售信息RowDeleted(this, new 商品销售信息RowChangeEvent(((商品销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.商品销售信息RowDeleting != null)) {
                    this.商品销售信息RowDeleting(this, new 商品销售信息RowChangeEvent(((商品销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Remove商品销售信息Row(商品销售信息Row row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetSell ds = new DataSetSell();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // A MinOccurs of 0 makes the inline schema optional, and a MaxOccurs of
                // decimal.MaxValue is how an unbounded upper limit is expressed here.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                // Lax processing validates the matched elements only where a schema for them is
                // available, and otherwise accepts them.
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // A MinOccurs of 1 requires exactly one diffgram element after the optional schema
                // elements.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "商品销售信息DataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // From here the check matches DataSetSell.GetTypedDataSetSchema: the serialized
                // schema is compared byte by byte with each existing schema in its target
                // namespace, and added only when none compares equal.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when no equal schema was found, so the DataSet's schema joins the
                // caller's set.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class 商品销售信息Row : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning typed table is cached once at construction, so each property can reach
            /// its column field without casting Table again.
            /// </summary>
            private 商品销售信息DataTable table商品销售信息;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal 商品销售信息Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder ties the row to its table before this line runs. Because
                // NewRowFromBuilder only creates rows inside a 商品销售信息DataTable, the cast holds.
                this.table商品销售信息 = ((商品销售信息DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 用户编号 {
                get {
                    // There is no DBNull handling here because the column rejects DBNull. The
                    // 销售单编号 and 往来单位名称 getters follow the same pattern.
                    return ((string)(this[this.table商品销售信息.用户编号Column]));
                }
                set {
                    this[this.table商品销售信息.用户编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 销售单编号 {
                get {
                    return ((string)(this[this.table商品销售信息.销售单编号Column]));
                }
                set {
                    this[this.table商品销售信息.销售单编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime 销售日期 {
                get {
                    try {
                        // If the stored value is DBNull, the cast throws InvalidCastException,
                        // which is rethrown as a StrongTypingException with the cast failure as
                        // its inner exception. Callers should check Is销售日期Null first. Every
                        // nullable column's getter below follows this pattern.
                        return ((global::System.DateTime)(this[this.table商品销售信息.销售日期Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“销售日期”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.销售日期Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 业务类型 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.业务类型Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“业务类型”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.业务类型Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 仓库 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.仓库Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“仓库”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.仓库Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 顾客 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.顾客Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“顾客”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.顾客Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 总金额 {
                get {
                    try {
                        return ((decimal)(this[this.table商品销售信息.总金额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“总金额”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.总金额Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 收款金额 {
                get {
                    try {
                        return ((decimal)(this[this.table商品销售信息.收款金额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“收款金额”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.收款金额Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 结算状态 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.结算状态Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“结算状态”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.结算状态Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 货款收款账户 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.货款收款账户Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“货款收款账户”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.货款收款账户Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 收款员 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.收款员Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“收款员”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.收款员Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int 单内序号 {
                get {
                    try {
                        // The column is typed int, so the stored value unboxes directly. Only
                        // DBNull makes the cast fail.
                        return ((int)(this[this.table商品销售信息.单内序号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“单内序号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.单内序号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 商品名称 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.商品名称Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“商品名称”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.商品名称Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 计量单位 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.计量单位Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“计量单位”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.计量单位Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 销售单价 {
                get {
                    try {
                        return ((decimal)(this[this.table商品销售信息.销售单价Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“销售单价”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.销售单价Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 销售数量 {
                get {
                    try {
                        return ((decimal)(this[this.table商品销售信息.销售数量Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“销售数量”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.销售数量Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 金额 {
                get {
                    try {
                        return ((decimal)(this[this.table商品销售信息.金额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“金额”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.金额Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 备注 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.备注Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“备注”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.备注Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 岗位 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.岗位Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“岗位”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.岗位Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 往来单位名称 {
                get {
                    // This getter has no try/catch because 往来单位名称 is one of the three columns that
                    // reject DBNull.
                    return ((string)(this[this.table商品销售信息.往来单位名称Column]));
                }
                set {
                    this[this.table商品销售信息.往来单位名称Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 商品编号 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.商品编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“商品编号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.商品编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 商品类别 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.商品类别Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“商品类别”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.商品类别Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 品名规格 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.品名规格Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“品名规格”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter writes through the indexer like the others, but 品名规格 is a
                    // read-only column, so the assignment is refused once the row belongs to the
                    // table.
                    this[this.table商品销售信息.品名规格Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 商品类别编号 {
                get {
                    try {
                        return ((string)(this[this.table商品销售信息.商品类别编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“商品销售信息”中列“商品类别编号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table商品销售信息.商品类别编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售日期Null() {
                // Tests for DBNull through the cached column, so it works before the throwing
                // getter is called. The other Is…Null helpers do the same for their columns.
                return this.IsNull(this.table商品销售信息.销售日期Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售日期Null() {
                // Stores DBNull directly, since the typed setter cannot take a null for value
                // types such as DateTime or decimal. The other Set…Null helpers follow this
                // pattern.
                this[this.table商品销售信息.销售日期Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is业务类型Null() {
                return this.IsNull(this.table商品销售信息.业务类型Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set业务类型Null() {
                this[this.table商品销售信息.业务类型Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is仓库Null() {
                return this.IsNull(this.table商品销售信息.仓库Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set仓库Null() {
                this[this.table商品销售信息.仓库Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is顾客Null() {
                return this.IsNull(this.table商品销售信息.顾客Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set顾客Null() {
                this[this.table商品销售信息.顾客Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is总金额Null() {
                return this.IsNull(this.table商品销售信息.总金额Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set总金额Null() {
                this[this.table商品销售信息.总金额Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is收款金额Null() {
                return this.IsNull(this.table商品销售信息.收款金额Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set收款金额Null() {
                this[this.table商品销售信息.收款金额Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is结算状态Null() {
                return this.IsNull(this.table商品销售信息.结算状态Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set结算状态Null() {
                this[this.table商品销售信息.结算状态Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is货款收款账户Null() {
                return this.IsNull(this.table商品销售信息.货款收款账户Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set货款收款账户Null() {
                this[this.table商品销售信息.货款收款账户Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is收款员Null() {
                return this.IsNull(this.table商品销售信息.收款员Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set收款员Null() {
                this[this.table商品销售信息.收款员Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is单内序号Null() {
                return this.IsNull(this.table商品销售信息.单内序号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set单内序号Null() {
                this[this.table商品销售信息.单内序号Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is商品名称Null() {
                return this.IsNull(this.table商品销售信息.商品名称Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set商品名称Null() {
                this[this.table商品销售信息.商品名称Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is计量单位Null() {
                return this.IsNull(this.table商品销售信息.计量单位Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set计量单位Null() {
                this[this.table商品销售信息.计量单位Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售单价Null() {
                return this.IsNull(this.table商品销售信息.销售单价Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售单价Null() {
                this[this.table商品销售信息.销售单价Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售数量Null() {
                return this.IsNull(this.table商品销售信息.销售数量Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售数量Null() {
                this[this.table商品销售信息.销售数量Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is金额Null() {
                return this.IsNull(this.table商品销售信息.金额Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set金额Null() {
                this[this.table商品销售信息.金额Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is备注Null() {
                return this.IsNull(this.table商品销售信息.备注Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set备注Null() {
                this[this.table商品销售信息.备注Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is岗位Null() {
                return this.IsNull(this.table商品销售信息.岗位Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set岗位Null() {
                this[this.table商品销售信息.岗位Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is商品编号Null() {
                return this.IsNull(this.table商品销售信息.商品编号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set商品编号Null() {
                this[this.table商品销售信息.商品编号Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is商品类别Null() {
                return this.IsNull(this.table商品销售信息.商品类别Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set商品类别Null() {
                this[this.table商品销售信息.商品类别Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is品名规格Null() {
                return this.IsNull(this.table商品销售信息.品名规格Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set品名规格Null() {
                this[this.table商品销售信息.品名规格Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is商品类别编号Null() {
                return this.IsNull(this.table商品销售信息.商品类别编号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set商品类别编号Null() {
                this[this.table商品销售信息.商品类别编号Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class 商品销售信息RowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The typed row and the DataRowAction are captured at construction and exposed
            /// read-only through the Row and Action properties.
            /// </summary>
            private 商品销售信息Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 商品销售信息RowChangeEvent(商品销售信息Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 商品销售信息Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Signature shared by the four typed row events on 商品销售信息DataTable. The sender is the
        /// table raising the event.
        /// </summary>
        public delegate void 商品销售信息RowChangeEventHandler(object sender, 商品销售信息RowChangeEvent e);
    }
}
