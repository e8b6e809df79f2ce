namespace ClassLibraryPOS.POS {
    using System;
    
    
    /// <summary>
    ///表示强类型 DataSet。
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetPOSSell")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DataSetPOSSell : global::System.Data.DataSet {
        
        private POS销售信息DataTable tablePOS销售信息;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DataSetPOSSell() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DataSetPOSSell(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["POS销售信息"] != null)) {
                    base.Tables.Add(new POS销售信息DataTable(ds.Tables["POS销售信息"]));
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
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public POS销售信息DataTable POS销售信息 {
            get {
                return this.tablePOS销售信息;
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
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DataSetPOSSell cln = ((DataSetPOSSell)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["POS销售信息"] != null)) {
                    base.Tables.Add(new POS销售信息DataTable(ds.Tables["POS销售信息"]));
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
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tablePOS销售信息 = ((POS销售信息DataTable)(base.Tables["POS销售信息"]));
            if ((initTable == true)) {
                if ((this.tablePOS销售信息 != null)) {
                    this.tablePOS销售信息.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void InitClass() {
            this.DataSetName = "DataSetPOSSell";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetPOSSell.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePOS销售信息 = new POS销售信息DataTable();
            base.Tables.Add(this.tablePOS销售信息);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePOS销售信息() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DataSetPOSSell ds = new DataSetPOSSell();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        public delegate void POS销售信息RowChangeEventHandler(object sender, POS销售信息RowChangeEvent e);
        
        /// <summary>
        ///表示强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class POS销售信息DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn column销售日期;
            
            private global::System.Data.DataColumn columnPOS机编号;
            
            private global::System.Data.DataColumn column仓库;
            
            private global::System.Data.DataColumn column销售单编号;
            
            private global::System.Data.DataColumn column顾客;
            
            private global::System.Data.DataColumn column总金额;
            
            private global::System.Data.DataColumn column免收金额;
            
            private global::System.Data.DataColumn column销售收入;
            
            private global::System.Data.DataColumn column收款员;

            private global::System.Data.DataColumn column单内序号;

            private global::System.Data.DataColumn column商品名称;

            private global::System.Data.DataColumn column计量单位;
            
            private global::System.Data.DataColumn column销售单价;
            
            private global::System.Data.DataColumn column销售数量;
            
            private global::System.Data.DataColumn column金额;
            
            private global::System.Data.DataColumn column用户编号;
            
            private global::System.Data.DataColumn column用户名称;
            
            private global::System.Data.DataColumn column电话;
            
            private global::System.Data.DataColumn column地址;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public POS销售信息DataTable() {
                this.TableName = "POS销售信息";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal POS销售信息DataTable(global::System.Data.DataTable table) {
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
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected POS销售信息DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售日期Column {
                get {
                    return this.column销售日期;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn POS机编号Column {
                get {
                    return this.columnPOS机编号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 仓库Column {
                get {
                    return this.column仓库;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售单编号Column {
                get {
                    return this.column销售单编号;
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
            public global::System.Data.DataColumn 免收金额Column {
                get {
                    return this.column免收金额;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 销售收入Column {
                get {
                    return this.column销售收入;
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
            public global::System.Data.DataColumn 用户编号Column {
                get {
                    return this.column用户编号;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 用户名称Column {
                get {
                    return this.column用户名称;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 电话Column {
                get {
                    return this.column电话;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn 地址Column {
                get {
                    return this.column地址;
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
            public POS销售信息Row this[int index] {
                get {
                    return ((POS销售信息Row)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
            public event POS销售信息RowChangeEventHandler POS销售信息RowChanging;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
            public event POS销售信息RowChangeEventHandler POS销售信息RowChanged;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
            public event POS销售信息RowChangeEventHandler POS销售信息RowDeleting;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
            public event POS销售信息RowChangeEventHandler POS销售信息RowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPOS销售信息Row(POS销售信息Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public POS销售信息Row AddPOS销售信息Row(System.DateTime 销售日期, string POS机编号, string 仓库, string 销售单编号, string 顾客, decimal 总金额, decimal 免收金额, decimal 销售收入, string 收款员, int 单内序号, string 商品名称, string 计量单位, decimal 销售单价, decimal 销售数量, decimal 金额, string 用户编号, string 用户名称, string 电话, string 地址) {
                POS销售信息Row rowPOS销售信息Row = ((POS销售信息Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        销售日期,
                        POS机编号,
                        仓库,
                        销售单编号,
                        顾客,
                        总金额,
                        免收金额,
                        销售收入,
                        收款员,
                        单内序号,
                        商品名称,
                        计量单位,
                        销售单价,
                        销售数量,
                        金额,
                        用户编号,
                        用户名称,
                        电话,
                        地址};
                rowPOS销售信息Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowPOS销售信息Row);
                return rowPOS销售信息Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                POS销售信息DataTable cln = ((POS销售信息DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new POS销售信息DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.column销售日期 = base.Columns["销售日期"];
                this.columnPOS机编号 = base.Columns["POS机编号"];
                this.column仓库 = base.Columns["仓库"];
                this.column销售单编号 = base.Columns["销售单编号"];
                this.column顾客 = base.Columns["顾客"];
                this.column总金额 = base.Columns["总金额"];
                this.column免收金额 = base.Columns["免收金额"];
                this.column销售收入 = base.Columns["销售收入"];
                this.column收款员 = base.Columns["收款员"];
                this.column单内序号 = base.Columns["单内序号"];
                this.column商品名称 = base.Columns["商品名称"];
                this.column计量单位 = base.Columns["计量单位"];
                this.column销售单价 = base.Columns["销售单价"];
                this.column销售数量 = base.Columns["销售数量"];
                this.column金额 = base.Columns["金额"];
                this.column用户编号 = base.Columns["用户编号"];
                this.column用户名称 = base.Columns["用户名称"];
                this.column电话 = base.Columns["电话"];
                this.column地址 = base.Columns["地址"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            private void InitClass() {
                this.column销售日期 = new global::System.Data.DataColumn("销售日期", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售日期);
                this.columnPOS机编号 = new global::System.Data.DataColumn("POS机编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOS机编号);
                this.column仓库 = new global::System.Data.DataColumn("仓库", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column仓库);
                this.column销售单编号 = new global::System.Data.DataColumn("销售单编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售单编号);
                this.column顾客 = new global::System.Data.DataColumn("顾客", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column顾客);
                this.column总金额 = new global::System.Data.DataColumn("总金额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column总金额);
                this.column免收金额 = new global::System.Data.DataColumn("免收金额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column免收金额);
                this.column销售收入 = new global::System.Data.DataColumn("销售收入", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column销售收入);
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
                this.column用户编号 = new global::System.Data.DataColumn("用户编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column用户编号);
                this.column用户名称 = new global::System.Data.DataColumn("用户名称", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column用户名称);
                this.column电话 = new global::System.Data.DataColumn("电话", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column电话);
                this.column地址 = new global::System.Data.DataColumn("地址", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column地址);
                this.columnPOS机编号.MaxLength = 40;
                this.column仓库.MaxLength = 100;
                this.column销售单编号.MaxLength = 40;
                this.column顾客.MaxLength = 200;
                this.column收款员.MaxLength = 40;
                this.column商品名称.MaxLength = 536870910;
                this.column计量单位.MaxLength = 20;
                this.column用户编号.MaxLength = 100;
                this.column用户名称.MaxLength = 536870910;
                this.column电话.MaxLength = 536870910;
                this.column地址.MaxLength = 200;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public POS销售信息Row NewPOS销售信息Row() {
                return ((POS销售信息Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new POS销售信息Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(POS销售信息Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.POS销售信息RowChanged != null)) {
                    this.POS销售信息RowChanged(this, new POS销售信息RowChangeEvent(((POS销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.POS销售信息RowChanging != null)) {
                    this.POS销售信息RowChanging(this, new POS销售信息RowChangeEvent(((POS销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.POS销售信息RowDeleted != null)) {
                    this.POS销售信息RowDeleted(this, new POS销售信息RowChangeEvent(((POS销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.POS销售信息RowDeleting != null)) {
                    this.POS销售信息RowDeleting(this, new POS销售信息RowChangeEvent(((POS销售信息Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePOS销售信息Row(POS销售信息Row row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetPOSSell ds = new DataSetPOSSell();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "POS销售信息DataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///表示 DataTable“POS销售信息”的强类型 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class POS销售信息Row : global::System.Data.DataRow {
            
            private POS销售信息DataTable tablePOS销售信息;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal POS销售信息Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePOS销售信息 = ((POS销售信息DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime 销售日期 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tablePOS销售信息.销售日期Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“销售日期”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.销售日期Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string POS机编号 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.POS机编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“POS机编号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.POS机编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 仓库 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.仓库Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“仓库”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.仓库Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 销售单编号 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.销售单编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“销售单编号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.销售单编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 顾客 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.顾客Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“顾客”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.顾客Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 总金额 {
                get {
                    try {
                        return ((decimal)(this[this.tablePOS销售信息.总金额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“总金额”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.总金额Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 免收金额 {
                get {
                    try {
                        return ((decimal)(this[this.tablePOS销售信息.免收金额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“免收金额”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.免收金额Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 销售收入 {
                get {
                    try {
                        return ((decimal)(this[this.tablePOS销售信息.销售收入Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“销售收入”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.销售收入Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 收款员 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.收款员Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“收款员”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.收款员Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int 单内序号 {
                get {
                    try {
                        return ((int)(this[this.tablePOS销售信息.单内序号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“单内序号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.单内序号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 商品名称 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.商品名称Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“商品名称”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.商品名称Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 计量单位 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.计量单位Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“计量单位”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.计量单位Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 销售单价 {
                get {
                    try {
                        return ((decimal)(this[this.tablePOS销售信息.销售单价Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“销售单价”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.销售单价Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 销售数量 {
                get {
                    try {
                        return ((decimal)(this[this.tablePOS销售信息.销售数量Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“销售数量”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.销售数量Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 金额 {
                get {
                    try {
                        return ((decimal)(this[this.tablePOS销售信息.金额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“金额”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.金额Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 用户编号 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.用户编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“用户编号”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.用户编号Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 用户名称 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.用户名称Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“用户名称”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.用户名称Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 电话 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.电话Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“电话”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.电话Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 地址 {
                get {
                    try {
                        return ((string)(this[this.tablePOS销售信息.地址Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“POS销售信息”中列“地址”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePOS销售信息.地址Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售日期Null() {
                return this.IsNull(this.tablePOS销售信息.销售日期Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售日期Null() {
                this[this.tablePOS销售信息.销售日期Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPOS机编号Null() {
                return this.IsNull(this.tablePOS销售信息.POS机编号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPOS机编号Null() {
                this[this.tablePOS销售信息.POS机编号Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is仓库Null() {
                return this.IsNull(this.tablePOS销售信息.仓库Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set仓库Null() {
                this[this.tablePOS销售信息.仓库Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售单编号Null() {
                return this.IsNull(this.tablePOS销售信息.销售单编号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售单编号Null() {
                this[this.tablePOS销售信息.销售单编号Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is顾客Null() {
                return this.IsNull(this.tablePOS销售信息.顾客Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set顾客Null() {
                this[this.tablePOS销售信息.顾客Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is总金额Null() {
                return this.IsNull(this.tablePOS销售信息.总金额Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set总金额Null() {
                this[this.tablePOS销售信息.总金额Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is免收金额Null() {
                return this.IsNull(this.tablePOS销售信息.免收金额Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set免收金额Null() {
                this[this.tablePOS销售信息.免收金额Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售收入Null() {
                return this.IsNull(this.tablePOS销售信息.销售收入Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售收入Null() {
                this[this.tablePOS销售信息.销售收入Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is收款员Null() {
                return this.IsNull(this.tablePOS销售信息.收款员Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set收款员Null() {
                this[this.tablePOS销售信息.收款员Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is单内序号Null() {
                return this.IsNull(this.tablePOS销售信息.单内序号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set单内序号Null() {
                this[this.tablePOS销售信息.单内序号Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is商品名称Null() {
                return this.IsNull(this.tablePOS销售信息.商品名称Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set商品名称Null() {
                this[this.tablePOS销售信息.商品名称Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is计量单位Null() {
                return this.IsNull(this.tablePOS销售信息.计量单位Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set计量单位Null() {
                this[this.tablePOS销售信息.计量单位Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售单价Null() {
                return this.IsNull(this.tablePOS销售信息.销售单价Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售单价Null() {
                this[this.tablePOS销售信息.销售单价Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is销售数量Null() {
                return this.IsNull(this.tablePOS销售信息.销售数量Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set销售数量Null() {
                this[this.tablePOS销售信息.销售数量Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is金额Null() {
                return this.IsNull(this.tablePOS销售信息.金额Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set金额Null() {
                this[this.tablePOS销售信息.金额Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is用户编号Null() {
                return this.IsNull(this.tablePOS销售信息.用户编号Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set用户编号Null() {
                this[this.tablePOS销售信息.用户编号Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is用户名称Null() {
                return this.IsNull(this.tablePOS销售信息.用户名称Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set用户名称Null() {
                this[this.tablePOS销售信息.用户名称Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is电话Null() {
                return this.IsNull(this.tablePOS销售信息.电话Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set电话Null() {
                this[this.tablePOS销售信息.电话Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is地址Null() {
                return this.IsNull(this.tablePOS销售信息.地址Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set地址Null() {
                this[this.tablePOS销售信息.地址Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 POS销售信息RowChangeEvent 的事件。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class POS销售信息RowChangeEvent : global::System.EventArgs {
            
            private POS销售信息Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public POS销售信息RowChangeEvent(POS销售信息Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public POS销售信息Row Row {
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
    }
}

#pragma warning restore 1591
