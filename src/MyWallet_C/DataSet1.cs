/*
 * Holds a wallet's card groups, cards and per-card field values in three in-memory tables inside
 * one typed DataSet, with row classes that turn column values into typed properties and typed
 * events raised after each base notification. The constructor runs InitClass to build every table
 * and its columns, and InitVars rebinds the cached table and column fields by name whenever tables
 * are replaced through cloning, XML loading or removal. Cards.i_Group and CardReq.i_Card hold
 * plain integer keys, because no relation or foreign-key constraint is declared. The set schema
 * provider and the three table schema providers share one path: write the set's schema, read it
 * back, and add it to a schema set only when an identical copy is not already there.
 */
namespace MyWallet_C {
    using System;
    using System.Data;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSet1")]
    public class DataSet1 : DataSet {
        /// <summary>
        /// Cached reference to the CardGroups table. InitClass sets it, and InitVars reads it again
        /// by name, so it becomes null once a table of that name is removed from Tables and no
        /// other takes its place.
        /// </summary>
        private CardGroupsDataTable tableCardGroups;

        private CardsDataTable tableCards;

        private CardReqDataTable tableCardReq;

        /// <summary>
        /// Starts as IncludeSchema and InitClass sets it again. Clone copies it to the new set
        /// explicitly because it lives only in this private field, so a copy writes XML in the same
        /// mode as its source.
        /// </summary>
        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds the three tables inside BeginInit/EndInit and then subscribes SchemaChanged to
        /// both the table and the relation collections. The handler is attached after InitClass, so
        /// the three Add calls made there never reach it; in any case it reacts only to removals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSet1() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field rather than looking Tables up by name, so the result reflects
        /// the last InitVars run. After a table named CardGroups is removed, SchemaChanged reruns
        /// InitVars and this returns null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CardGroupsDataTable CardGroups {
            get {
                return this.tableCardGroups;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CardsDataTable Cards {
            get {
                return this.tableCards;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CardReqDataTable CardReq {
            get {
                return this.tableCardReq;
            }
        }
        
        /// <summary>
        /// Stores the mode in the private field. ReadXmlSerializable does not read this value; it
        /// chooses its path from the mode found in the incoming XML.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Hides the base Tables property with one that returns the same collection object.
        /// Removing a table through it fires SchemaChanged, which refreshes the cached typed
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        new public DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        new public DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Rebuilds the tables and columns with the same BeginInit, InitClass, EndInit sequence as
        /// the public constructor. It does not subscribe SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies the schema through the base class and then calls InitVars on the copy, so the
        /// copy's cached table and column fields point at the tables it actually holds. Without
        /// that step the typed properties of the clone could refer to objects that are not in its
        /// Tables collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            DataSet1 cln = ((DataSet1)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false tells component-model serializers that the Tables property needs no
        /// persisting. The three typed table properties have their own ShouldSerialize methods
        /// further down, which also return false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Loads this set from XML. The path is chosen by the mode recorded in the incoming
        /// document, not by this instance's SchemaSerializationMode field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            // IncludeSchema path: clear everything, load the document into a plain DataSet so that
            // the document's own schema shapes the tables, then move the contents across.
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
                // Reset drops the tables the constructor built. Each removal fires SchemaChanged,
                // so the cached table fields are null from here until InitVars runs at the end of
                // this branch.
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["CardGroups"] != null)) {
                    // The typed constructor that takes a DataTable copies only table-level
                    // settings such as name, prefix and capacity, and creates no columns. Columns,
                    // constraints and rows arrive in the Merge call below. A document without one
                    // of the three tables leaves that typed property null afterwards.
                    base.Tables.Add(new CardGroupsDataTable(ds.Tables["CardGroups"]));
                }
                if ((ds.Tables["Cards"] != null)) {
                    base.Tables.Add(new CardsDataTable(ds.Tables["Cards"]));
                }
                if ((ds.Tables["CardReq"] != null)) {
                    base.Tables.Add(new CardReqDataTable(ds.Tables["CardReq"]));
                }
                // Copies the set-level settings from the loaded set before merging, so that case
                // sensitivity, locale and EnforceConstraints match the document while its rows are
                // merged in.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add matches tables by
                // name and adds any columns the empty typed tables lack. The column layout
                // therefore comes from the document's schema and not from the InitClass methods.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // Rebinds every cached table and column field to the objects Merge created. Typed
                // row properties reach their columns through these fields, so without this call
                // they would find null columns.
                this.InitVars();
            }
            else {
                // Any other mode reads straight into the tables the constructor built, keeping the
                // InitClass columns, defaults and key constraints. InitVars then refreshes the
                // cached fields in case ReadXml added or replaced anything.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Turns the set's schema into an XmlSchema object by writing it with WriteXmlSchema into
        /// memory, rewinding to position 0 and parsing it back. Without the rewind the reader would
        /// start at the end of the stream and find no content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand that refreshes both the three table fields and the column fields of every
        /// table that is present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks each table up by its fixed name and casts it to the typed class; a missing table
        /// yields null and its column refresh is skipped. With initTable false, only the table
        /// fields change and each table keeps its current column fields. A table with one of these
        /// names that is a plain DataTable would make the cast throw InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableCardGroups = ((CardGroupsDataTable)(base.Tables["CardGroups"]));
            if ((initTable == true)) {
                if ((this.tableCardGroups != null)) {
                    this.tableCardGroups.InitVars();
                }
            }
            this.tableCards = ((CardsDataTable)(base.Tables["Cards"]));
            if ((initTable == true)) {
                if ((this.tableCards != null)) {
                    this.tableCards.InitVars();
                }
            }
            this.tableCardReq = ((CardReqDataTable)(base.Tables["CardReq"]));
            if ((initTable == true)) {
                if ((this.tableCardReq != null)) {
                    this.tableCardReq.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set name, XML namespace and constraint enforcement, then creates and adds the
        /// tables in the order CardGroups, Cards, CardReq, which is their order in Tables. No
        /// relations are added, so nothing checks that Cards.i_Group or CardReq.i_Card matches an
        /// existing row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSet1";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet1.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableCardGroups = new CardGroupsDataTable();
            base.Tables.Add(this.tableCardGroups);
            this.tableCards = new CardsDataTable();
            base.Tables.Add(this.tableCards);
            this.tableCardReq = new CardReqDataTable();
            base.Tables.Add(this.tableCardReq);
        }
        
        /// <summary>
        /// The typed table properties are read-only views of entries in Tables, so each one reports
        /// that it needs no persisting of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCardGroups() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCards() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCardReq() {
            return false;
        }
        
        /// <summary>
        /// Runs on every add, remove or refresh in the table and relation collections but acts only
        /// on Remove. InitVars then reads all three tables again by name: the field for a removed
        /// table becomes null, and the others are rebound along with their columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in the class attribute. It returns a complex type that accepts any
        /// element in this set's namespace, and it makes sure the full schema of the set appears in
        /// xs once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance is created only to read its namespace and schema; nothing else is
            // kept from it.
            DataSet1 ds = new DataSet1();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // When xs already holds schemas for the target namespace, each one is written out and
            // compared with this set's schema, and a match returns without adding a second copy.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                        // Truncating s2 on every pass stops bytes from an earlier candidate schema
                        // from being compared against the next one.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Unequal lengths rule a candidate out without reading any bytes. With
                        // equal lengths, for example two 800-byte writes, both streams are read
                        // side by side from position 0.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // Advances both streams while their bytes agree. The loop stops at the
                            // end of s1 or after the first pair of reads that differ.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // Reaching the end of s1 is taken as a match, and the method returns
                            // the type without changing xs.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // Both memory streams are closed on every exit from the try block, including
                    // the early return after a match.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when xs held no schema for the namespace or none of them matched, so this
            // set's schema is added and the type returned.
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class CardGroupsDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields for this table. InitClass creates them and InitVars reads them again
            /// by name after cloning or XML merging, so the typed row properties go through
            /// whatever columns the table currently holds.
            /// </summary>
            private DataColumn columnID;

            private DataColumn columns_Name;

            private DataColumn columni_HiGroup;

            private DataColumn columni_DefaultCard;

            private DataColumn columni_Icon;

            /// <summary>
            /// Names the table before building its columns, so the set can find it as CardGroups.
            /// The columns, the key constraint and the defaults come from InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsDataTable() {
                this.TableName = "CardGroups";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Used when loading XML. It copies name, prefix and capacity from the loaded table,
            /// and copies case sensitivity, locale and namespace only where they differ from that
            /// table's own set. It builds no columns; those come from the later Merge. The source
            /// table must belong to a DataSet, because its DataSet is read directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardGroupsDataTable(DataTable table) {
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
            
            /// <summary>
            /// The column accessors return the cached fields, which are null when InitVars found no
            /// column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn s_NameColumn {
                get {
                    return this.columns_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_HiGroupColumn {
                get {
                    return this.columni_HiGroup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_DefaultCardColumn {
                get {
                    return this.columni_DefaultCard;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_IconColumn {
                get {
                    return this.columni_Icon;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted whose deletion has not yet
            /// been accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at a position in Rows. An index outside 0 to Count-1 throws from the
            /// row collection, and rows marked Deleted are still returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsRow this[int index] {
                get {
                    return ((CardGroupsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised after the matching base events below; handlers get the row
            /// already cast to CardGroupsRow, together with the base action.
            /// </summary>
            public event CardGroupsRowChangeEventHandler CardGroupsRowChanging;
            
            public event CardGroupsRowChangeEventHandler CardGroupsRowChanged;
            
            public event CardGroupsRowChangeEventHandler CardGroupsRowDeleting;
            
            public event CardGroupsRowChangeEventHandler CardGroupsRowDeleted;
            
            /// <summary>
            /// Adds a row built with NewCardGroupsRow. The row collection rejects a row that
            /// belongs to another table or has already been added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCardGroupsRow(CardGroupsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates a row and fills it through ItemArray in column order: ID, s_Name, i_HiGroup,
            /// i_DefaultCard, i_Icon. The null in the ID slot lets the auto-increment counter
            /// supply the key: on a fresh table the first call gets ID 0 and the next gets ID 1. A
            /// null s_Name stores the column default, and a name over 50 characters fails the
            /// length check so that no row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsRow AddCardGroupsRow(string s_Name, int i_HiGroup, int i_DefaultCard, int i_Icon) {
                CardGroupsRow rowCardGroupsRow = ((CardGroupsRow)(this.NewRow()));
                rowCardGroupsRow.ItemArray = new object[] {
                        null,
                        s_Name,
                        i_HiGroup,
                        i_DefaultCard,
                        i_Icon};
                this.Rows.Add(rowCardGroupsRow);
                return rowCardGroupsRow;
            }
            
            /// <summary>
            /// Looks the row up through the primary key that Constraint1 puts on ID, and returns
            /// null when no row has that ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsRow FindByID(int ID) {
                return ((CardGroupsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Enumerates Rows directly, so a foreach over the table yields DataRow objects that
            /// callers cast to CardGroupsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone builds the empty copy through CreateInstance, so the copy is of this
            /// typed class. InitVars then points its cached column fields at the copy's own columns
            /// instead of leaving them unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                CardGroupsDataTable cln = ((CardGroupsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base class create copies of this table as CardGroupsDataTable rather than
            /// as a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new CardGroupsDataTable();
            }
            
            /// <summary>
            /// Reads each column by its fixed name. A renamed or missing column leaves its field
            /// null, and the typed row property that uses it then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columns_Name = base.Columns["s_Name"];
                this.columni_HiGroup = base.Columns["i_HiGroup"];
                this.columni_DefaultCard = base.Columns["i_DefaultCard"];
                this.columni_Icon = base.Columns["i_Icon"];
            }
            
            /// <summary>
            /// Adds the five columns in the same order that AddCardGroupsRow fills ItemArray.
            /// Reordering them here without changing that array would put values in the wrong
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columns_Name = new DataColumn("s_Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columns_Name);
                this.columni_HiGroup = new DataColumn("i_HiGroup", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_HiGroup);
                this.columni_DefaultCard = new DataColumn("i_DefaultCard", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_DefaultCard);
                this.columni_Icon = new DataColumn("i_Icon", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_Icon);
                // The true argument makes Constraint1 the table's primary key, which FindByID
                // relies on. The later Unique setting on ID is already satisfied by this
                // constraint.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                // ID values are generated from seed 0 in steps of 1 unless a caller sets one, and
                // ID may never hold null.
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // The default for s_Name is a two-character text made of two double-quote marks. A
                // new row whose name is not set therefore returns that text from s_Name; the empty
                // string comes back only after Sets_NameNull or a stored null.
                this.columns_Name.DefaultValue = "\"\"";
                // Storing a name longer than 50 characters throws ArgumentException and keeps the
                // previous value.
                this.columns_Name.MaxLength = 50;
                // New rows get -1 in the three integer columns, so their typed getters do not
                // throw until a caller explicitly stores null in one of them.
                this.columni_HiGroup.DefaultValue = -1;
                this.columni_DefaultCard.DefaultValue = -1;
                this.columni_Icon.DefaultValue = -1;
                // Fixes the table's culture to English, which governs string comparison for this
                // table's filters, sorts and Select calls whatever the device culture is.
                this.Locale = new System.Globalization.CultureInfo("en");
            }
            
            /// <summary>
            /// Creates a detached row holding the column defaults. It joins the table only through
            /// AddCardGroupsRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsRow NewCardGroupsRow() {
                return ((CardGroupsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base class calls this for every new row, so NewRow and XML loading both produce
            /// CardGroupsRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CardGroupsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(CardGroupsRow);
            }
            
            /// <summary>
            /// Lets the base class raise RowChanged first, then raises CardGroupsRowChanged with
            /// the same row and action, for example Add after AddCardGroupsRow, or Change after a
            /// property setter used outside an edit block.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CardGroupsRowChanged != null)) {
                    this.CardGroupsRowChanged(this, new CardGroupsRowChangeEvent(((CardGroupsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed. An exception thrown by a handler propagates out
            /// of the Add call or property setter that caused the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CardGroupsRowChanging != null)) {
                    this.CardGroupsRowChanging(this, new CardGroupsRowChangeEvent(((CardGroupsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a delete. The row is then in the Deleted state, so handlers cannot read
            /// its current values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CardGroupsRowDeleted != null)) {
                    this.CardGroupsRowDeleted(this, new CardGroupsRowChangeEvent(((CardGroupsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a delete, while the row's values can still be read by both the base
            /// handlers and the typed ones.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CardGroupsRowDeleting != null)) {
                    this.CardGroupsRowDeleting(this, new CardGroupsRowChangeEvent(((CardGroupsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out at once instead of marking it Deleted, so no deletion
            /// is left for change tracking to see; calling Delete on the row would keep one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCardGroupsRow(CardGroupsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table type. The returned complex type allows any number of
            /// XML Schema elements followed by at least one diffgram element, and fixes two
            /// attributes: the set's namespace and this table class's name. The rest repeats the
            /// set-level check and adds the whole set's schema to xs only when no identical copy is
            /// present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DataSet1 ds = new DataSet1();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // The namespace comes from a fresh DataSet1, so it is the value InitClass sets,
                // not the namespace of any instance being serialized.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CardGroupsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Same byte comparison as the set-level provider. Asking for one table's schema
                // still adds the schema of the whole set, since dsSchema comes from a complete new
                // DataSet1.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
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
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class CardsDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column fields for the fifteen Cards columns, declared in the order InitClass
            /// creates them.
            /// </summary>
            private DataColumn columnID;

            private DataColumn columni_CardTemplate;

            private DataColumn columni_Group;

            private DataColumn columns_Name;

            private DataColumn columns_Note;

            private DataColumn columni_Icon;

            private DataColumn columnb_Border;

            private DataColumn columnb_ShowIcon;

            private DataColumn columnb_ScrollBars;

            private DataColumn columnb_FlexView;

            private DataColumn columnb_SquareCorner;

            private DataColumn columni_ShowHidden;

            private DataColumn columni_CardColor;

            private DataColumn columni_TextColor;

            private DataColumn columns_PicName;

            /// <summary>
            /// Names the table Cards and builds its fifteen columns, the key constraint and the
            /// defaults through InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsDataTable() {
                this.TableName = "Cards";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Same role as the CardGroups constructor that takes a table: it takes settings, not
            /// columns, from a table loaded from XML, and that table must belong to a DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardsDataTable(DataTable table) {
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
            
            /// <summary>
            /// Each accessor returns a field cached by InitClass or InitVars; a column lost in an
            /// XML merge leaves its accessor returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_CardTemplateColumn {
                get {
                    return this.columni_CardTemplate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_GroupColumn {
                get {
                    return this.columni_Group;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn s_NameColumn {
                get {
                    return this.columns_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn s_NoteColumn {
                get {
                    return this.columns_Note;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_IconColumn {
                get {
                    return this.columni_Icon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn b_BorderColumn {
                get {
                    return this.columnb_Border;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn b_ShowIconColumn {
                get {
                    return this.columnb_ShowIcon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn b_ScrollBarsColumn {
                get {
                    return this.columnb_ScrollBars;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn b_FlexViewColumn {
                get {
                    return this.columnb_FlexView;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn b_SquareCornerColumn {
                get {
                    return this.columnb_SquareCorner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_ShowHiddenColumn {
                get {
                    return this.columni_ShowHidden;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_CardColorColumn {
                get {
                    return this.columni_CardColor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_TextColorColumn {
                get {
                    return this.columni_TextColor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn s_PicNameColumn {
                get {
                    return this.columns_PicName;
                }
            }
            
            /// <summary>
            /// Includes rows marked Deleted but not yet accepted, like the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at a position in Rows, and throws for an index outside 0 to Count-1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsRow this[int index] {
                get {
                    return ((CardsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised after the matching base events, each carrying the row cast to
            /// CardsRow.
            /// </summary>
            public event CardsRowChangeEventHandler CardsRowChanging;
            
            public event CardsRowChangeEventHandler CardsRowChanged;
            
            public event CardsRowChangeEventHandler CardsRowDeleting;
            
            public event CardsRowChangeEventHandler CardsRowDeleted;
            
            /// <summary>
            /// Adds a row created by NewCardsRow; a row already in a table is refused by the row
            /// collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCardsRow(CardsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Fills fifteen slots in column order, with null for ID so the counter assigns it;
            /// after five rows are added this way to a fresh table, the next call gets ID 5. The
            /// three byte parameters match the byte columns. No check is made that i_Group or
            /// i_CardTemplate names an existing row. A null s_Name, s_Note or s_PicName stores the
            /// column default, which for these columns is null, so the getters return empty text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsRow AddCardsRow(int i_CardTemplate, int i_Group, string s_Name, string s_Note, int i_Icon, bool b_Border, bool b_ShowIcon, bool b_ScrollBars, bool b_FlexView, bool b_SquareCorner, byte i_ShowHidden, byte i_CardColor, byte i_TextColor, string s_PicName) {
                CardsRow rowCardsRow = ((CardsRow)(this.NewRow()));
                rowCardsRow.ItemArray = new object[] {
                        null,
                        i_CardTemplate,
                        i_Group,
                        s_Name,
                        s_Note,
                        i_Icon,
                        b_Border,
                        b_ShowIcon,
                        b_ScrollBars,
                        b_FlexView,
                        b_SquareCorner,
                        i_ShowHidden,
                        i_CardColor,
                        i_TextColor,
                        s_PicName};
                this.Rows.Add(rowCardsRow);
                return rowCardsRow;
            }
            
            /// <summary>
            /// Uses the primary key set by Constraint1 and returns null when no card has that ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsRow FindByID(int ID) {
                return ((CardsRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Yields the raw DataRow objects from Rows, which callers cast to CardsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone creates the copy through CreateInstance, so it is a CardsDataTable;
            /// InitVars then binds its column fields to the copy's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                CardsDataTable cln = ((CardsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes copies of this table come out as CardsDataTable instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new CardsDataTable();
            }
            
            /// <summary>
            /// Reads all fifteen columns by their fixed names; any name not found leaves that field
            /// null and breaks the matching typed row property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columni_CardTemplate = base.Columns["i_CardTemplate"];
                this.columni_Group = base.Columns["i_Group"];
                this.columns_Name = base.Columns["s_Name"];
                this.columns_Note = base.Columns["s_Note"];
                this.columni_Icon = base.Columns["i_Icon"];
                this.columnb_Border = base.Columns["b_Border"];
                this.columnb_ShowIcon = base.Columns["b_ShowIcon"];
                this.columnb_ScrollBars = base.Columns["b_ScrollBars"];
                this.columnb_FlexView = base.Columns["b_FlexView"];
                this.columnb_SquareCorner = base.Columns["b_SquareCorner"];
                this.columni_ShowHidden = base.Columns["i_ShowHidden"];
                this.columni_CardColor = base.Columns["i_CardColor"];
                this.columni_TextColor = base.Columns["i_TextColor"];
                this.columns_PicName = base.Columns["s_PicName"];
            }
            
            /// <summary>
            /// Adds the columns in the order that AddCardsRow fills ItemArray; both must change
            /// together. The last three numeric columns are bytes, so colour and visibility values
            /// range from 0 to 255.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columni_CardTemplate = new DataColumn("i_CardTemplate", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_CardTemplate);
                this.columni_Group = new DataColumn("i_Group", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_Group);
                this.columns_Name = new DataColumn("s_Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columns_Name);
                this.columns_Note = new DataColumn("s_Note", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columns_Note);
                this.columni_Icon = new DataColumn("i_Icon", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_Icon);
                this.columnb_Border = new DataColumn("b_Border", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnb_Border);
                this.columnb_ShowIcon = new DataColumn("b_ShowIcon", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnb_ShowIcon);
                this.columnb_ScrollBars = new DataColumn("b_ScrollBars", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnb_ScrollBars);
                this.columnb_FlexView = new DataColumn("b_FlexView", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnb_FlexView);
                this.columnb_SquareCorner = new DataColumn("b_SquareCorner", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnb_SquareCorner);
                this.columni_ShowHidden = new DataColumn("i_ShowHidden", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_ShowHidden);
                this.columni_CardColor = new DataColumn("i_CardColor", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_CardColor);
                this.columni_TextColor = new DataColumn("i_TextColor", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_TextColor);
                this.columns_PicName = new DataColumn("s_PicName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columns_PicName);
                // Constraint1 makes ID the primary key, which FindByID uses; the Unique setting
                // below adds nothing beyond it.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                // Card IDs are generated from seed 0 in steps of 1 unless a caller sets one, and
                // may never be null.
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // New cards get -1 for template, group and icon, so reading those getters on a
                // fresh row does not throw.
                this.columni_CardTemplate.DefaultValue = -1;
                this.columni_Group.DefaultValue = -1;
                // Names longer than 50 characters and notes longer than 100 throw
                // ArgumentException when stored. Neither column has a default, so a new row holds
                // null in both and the getters return empty text.
                this.columns_Name.MaxLength = 50;
                this.columns_Note.MaxLength = 100;
                this.columni_Icon.DefaultValue = -1;
                // New cards show a border, an icon and square corners, with scroll bars and
                // flexible view turned off.
                this.columnb_Border.DefaultValue = true;
                this.columnb_ShowIcon.DefaultValue = true;
                this.columnb_ScrollBars.DefaultValue = false;
                this.columnb_FlexView.DefaultValue = false;
                this.columnb_SquareCorner.DefaultValue = true;
                // i_ShowHidden defaults to 0, but i_CardColor and i_TextColor have no default. A
                // row from NewCardsRow therefore holds null in those two columns, and reading
                // i_CardColor or i_TextColor throws StrongTypingException until a value is stored.
                this.columni_ShowHidden.DefaultValue = ((byte)(0));
                this.Locale = new System.Globalization.CultureInfo("en");
            }
            
            /// <summary>
            /// Returns a detached row that already holds the defaults set in InitClass; it is added
            /// with AddCardsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsRow NewCardsRow() {
                return ((CardsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base class for every new row, so loading and NewRow both produce
            /// CardsRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CardsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(CardsRow);
            }
            
            /// <summary>
            /// Raises the base RowChanged first and then CardsRowChanged, so handlers of either
            /// event see the same committed row and action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CardsRowChanged != null)) {
                    this.CardsRowChanged(this, new CardsRowChangeEvent(((CardsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed; an exception from a handler propagates out of
            /// the call that made the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CardsRowChanging != null)) {
                    this.CardsRowChanging(this, new CardsRowChangeEvent(((CardsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// After a delete the row's current values can no longer be read, so handlers should
            /// rely on the row reference and the action only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CardsRowDeleted != null)) {
                    this.CardsRowDeleted(this, new CardsRowChangeEvent(((CardsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised while the row is still readable, before the delete is applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CardsRowDeleting != null)) {
                    this.CardsRowDeleting(this, new CardsRowChangeEvent(((CardsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the card row immediately, with no Deleted state left behind. CardReq rows
            /// whose i_Card holds this ID stay where they are, since no relation cascades the
            /// removal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCardsRow(CardsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the Cards table type: the same shape as the CardGroups provider,
            /// with tableTypeName fixed to CardsDataTable. It also adds the full set schema to xs
            /// when no identical copy is present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DataSet1 ds = new DataSet1();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CardsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Compares the set's schema with each schema already in xs for that namespace,
                // byte by byte after a length check, and returns early when the end of s1 is
                // reached.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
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
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class CardReqDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column fields for the CardReq table, in the order InitClass adds them.
            /// </summary>
            private DataColumn columnID;

            private DataColumn columni_Card;

            private DataColumn columni_TemplateReq;

            private DataColumn columns_Value;

            /// <summary>
            /// Names the table CardReq and builds its four columns, key constraint and defaults
            /// through InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqDataTable() {
                this.TableName = "CardReq";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Takes table-level settings from a table loaded from XML and builds no columns; the
            /// Merge in ReadXmlSerializable supplies them. The source table must belong to a
            /// DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardReqDataTable(DataTable table) {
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
            
            /// <summary>
            /// Returns the cached column field, which is null if InitVars did not find a column
            /// with this name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_CardColumn {
                get {
                    return this.columni_Card;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn i_TemplateReqColumn {
                get {
                    return this.columni_TemplateReq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn s_ValueColumn {
                get {
                    return this.columns_Value;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted whose deletion is not yet
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at a position in Rows; positions outside 0 to Count-1 throw from the
            /// row collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqRow this[int index] {
                get {
                    return ((CardReqRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised after the matching base events, each carrying the row cast to
            /// CardReqRow.
            /// </summary>
            public event CardReqRowChangeEventHandler CardReqRowChanging;
            
            public event CardReqRowChangeEventHandler CardReqRowChanged;
            
            public event CardReqRowChangeEventHandler CardReqRowDeleting;
            
            public event CardReqRowChangeEventHandler CardReqRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCardReqRow(CardReqRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Stores one field value for a card, with i_Card and i_TemplateReq taken as given and
            /// ID assigned by the counter. Only ID is unique, so two rows with the same i_Card and
            /// i_TemplateReq pair are both accepted. A null s_Value stores the column default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqRow AddCardReqRow(int i_Card, int i_TemplateReq, string s_Value) {
                CardReqRow rowCardReqRow = ((CardReqRow)(this.NewRow()));
                rowCardReqRow.ItemArray = new object[] {
                        null,
                        i_Card,
                        i_TemplateReq,
                        s_Value};
                this.Rows.Add(rowCardReqRow);
                return rowCardReqRow;
            }
            
            /// <summary>
            /// Finds a field value row by its primary key and returns null when there is none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqRow FindByID(int ID) {
                return ((CardReqRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Yields the raw DataRow objects from Rows, to be cast to CardReqRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone creates the copy through CreateInstance; InitVars then binds its four
            /// column fields to the copy's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                CardReqDataTable cln = ((CardReqDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new CardReqDataTable();
            }
            
            /// <summary>
            /// Reads the four columns by their fixed names; a missing one leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columni_Card = base.Columns["i_Card"];
                this.columni_TemplateReq = base.Columns["i_TemplateReq"];
                this.columns_Value = base.Columns["s_Value"];
            }
            
            /// <summary>
            /// Adds the columns in the order that AddCardReqRow fills ItemArray: ID, i_Card,
            /// i_TemplateReq, s_Value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columni_Card = new DataColumn("i_Card", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_Card);
                this.columni_TemplateReq = new DataColumn("i_TemplateReq", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columni_TemplateReq);
                this.columns_Value = new DataColumn("s_Value", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columns_Value);
                // Constraint1 makes ID the primary key used by FindByID.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                // IDs are generated from seed 0 in steps of 1 unless set, and may never be null.
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                // New rows get -1 for i_Card and 0 for i_TemplateReq, so both getters return a
                // number on a fresh row.
                this.columni_Card.DefaultValue = -1;
                this.columni_TemplateReq.DefaultValue = 0;
                // The default for s_Value is the same two-character quote-mark text used for group
                // names, so an unset value reads back as that text and not as empty text.
                this.columns_Value.DefaultValue = "\"\"";
                // Fixes string comparison for this table's filters and sorts to English rules.
                this.Locale = new System.Globalization.CultureInfo("en");
            }
            
            /// <summary>
            /// Returns a detached row holding the defaults; it joins the table through
            /// AddCardReqRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqRow NewCardReqRow() {
                return ((CardReqRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base class for every new row, so NewRow and loading produce CardReqRow
            /// objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CardReqRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(CardReqRow);
            }
            
            /// <summary>
            /// Raises the base RowChanged first, then CardReqRowChanged with the same row and
            /// action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CardReqRowChanged != null)) {
                    this.CardReqRowChanged(this, new CardReqRowChangeEvent(((CardReqRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed; an exception from a handler propagates out of
            /// the call that made the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CardReqRowChanging != null)) {
                    this.CardReqRowChanging(this, new CardReqRowChangeEvent(((CardReqRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a delete, when the row's current values can no longer be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CardReqRowDeleted != null)) {
                    this.CardReqRowDeleted(this, new CardReqRowChangeEvent(((CardReqRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the delete, while the row is still readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CardReqRowDeleting != null)) {
                    this.CardReqRowDeleting(this, new CardReqRowChangeEvent(((CardReqRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row at once rather than marking it Deleted, so change tracking does not
            /// see the removal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCardReqRow(CardReqRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the CardReq table type, with tableTypeName fixed to
            /// CardReqDataTable. Like the others, it adds the whole set's schema to xs only when no
            /// identical copy is already present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DataSet1 ds = new DataSet1();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CardReqDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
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
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CardGroupsRow : DataRow {
            
            /// <summary>
            /// Owning table, cached once by the constructor. Every typed property reaches its
            /// column through it.
            /// </summary>
            private CardGroupsDataTable tableCardGroups;

            /// <summary>
            /// The table's NewRowFromBuilder creates rows through this constructor, so the table
            /// cast matches the table that builds the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardGroupsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCardGroups = ((CardGroupsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableCardGroups.IDColumn]));
                }
                set {
                    this[this.tableCardGroups.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns empty text when the column holds null; any stored text, including the
            /// quote-mark default, is returned unchanged. Names over 50 characters are refused by
            /// the setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string s_Name {
                get {
                    if (this.Iss_NameNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableCardGroups.s_NameColumn]));
                }
                set {
                    this[this.tableCardGroups.s_NameColumn] = value;
                }
            }
            
            /// <summary>
            /// A stored null makes the int cast throw InvalidCastException, which is rethrown as
            /// StrongTypingException with the cast error inside. Check Isi_HiGroupNull first when a
            /// row may hold null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_HiGroup {
                get {
                    try {
                        return ((int)(this[this.tableCardGroups.i_HiGroupColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_HiGroup\' in table \'CardGroups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCardGroups.i_HiGroupColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads -1 on a row created by the table, because of the column default, until a value
            /// is stored; a stored null makes it throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_DefaultCard {
                get {
                    try {
                        return ((int)(this[this.tableCardGroups.i_DefaultCardColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_DefaultCard\' in table \'CardGroups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCardGroups.i_DefaultCardColumn] = value;
                }
            }
            
            /// <summary>
            /// Same null rule as the other integer properties: the getter throws
            /// StrongTypingException on null and returns any stored int, -1 by default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_Icon {
                get {
                    try {
                        return ((int)(this[this.tableCardGroups.i_IconColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_Icon\' in table \'CardGroups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCardGroups.i_IconColumn] = value;
                }
            }
            
            /// <summary>
            /// True only when the column holds null. The quote-mark default counts as a value, so
            /// this returns false for a new row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iss_NameNull() {
                return this.IsNull(this.tableCardGroups.s_NameColumn);
            }
            
            /// <summary>
            /// Stores null, after which s_Name reads as empty text instead of the column default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Sets_NameNull() {
                this[this.tableCardGroups.s_NameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets callers test for null before reading i_HiGroup, whose getter would otherwise
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_HiGroupNull() {
                return this.IsNull(this.tableCardGroups.i_HiGroupColumn);
            }
            
            /// <summary>
            /// After this call the i_HiGroup getter throws until a number is stored again; the -1
            /// default is not restored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_HiGroupNull() {
                this[this.tableCardGroups.i_HiGroupColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the i_DefaultCard getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_DefaultCardNull() {
                return this.IsNull(this.tableCardGroups.i_DefaultCardColumn);
            }
            
            /// <summary>
            /// Stores null in i_DefaultCard; reading the property afterwards throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_DefaultCardNull() {
                this[this.tableCardGroups.i_DefaultCardColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the i_Icon getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_IconNull() {
                return this.IsNull(this.tableCardGroups.i_IconColumn);
            }
            
            /// <summary>
            /// Stores null in i_Icon; reading the property afterwards throws until a number is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_IconNull() {
                this[this.tableCardGroups.i_IconColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CardsRow : DataRow {
            
            /// <summary>
            /// Owning table, cached by the constructor and used by every property to find its
            /// column.
            /// </summary>
            private CardsDataTable tableCards;

            /// <summary>
            /// The table's NewRowFromBuilder creates rows through this constructor, so the cast to
            /// CardsDataTable matches the table that builds the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCards = ((CardsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableCards.IDColumn]));
                }
                set {
                    this[this.tableCards.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns -1 on a fresh row; a stored null makes the int cast fail and the getter
            /// throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_CardTemplate {
                get {
                    try {
                        return ((int)(this[this.tableCards.i_CardTemplateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_CardTemplate\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.i_CardTemplateColumn] = value;
                }
            }
            
            /// <summary>
            /// Holds the group key as a plain integer; nothing checks it against CardGroups.ID.
            /// Throws StrongTypingException when null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_Group {
                get {
                    try {
                        return ((int)(this[this.tableCards.i_GroupColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_Group\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.i_GroupColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns empty text when null, which is also the state of a fresh row because the
            /// column has no default. Names over 50 characters are refused by the setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string s_Name {
                get {
                    if (this.Iss_NameNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableCards.s_NameColumn]));
                }
                set {
                    this[this.tableCards.s_NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns empty text when null; notes over 100 characters are refused by the setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string s_Note {
                get {
                    if (this.Iss_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableCards.s_NoteColumn]));
                }
                set {
                    this[this.tableCards.s_NoteColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns -1 on a fresh row and throws StrongTypingException once null has been
            /// stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_Icon {
                get {
                    try {
                        return ((int)(this[this.tableCards.i_IconColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_Icon\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.i_IconColumn] = value;
                }
            }
            
            /// <summary>
            /// True on a fresh row by default. After Setb_BorderNull the bool cast fails and the
            /// getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool b_Border {
                get {
                    try {
                        return ((bool)(this[this.tableCards.b_BorderColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'b_Border\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.b_BorderColumn] = value;
                }
            }
            
            /// <summary>
            /// True on a fresh row; throws StrongTypingException when null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool b_ShowIcon {
                get {
                    try {
                        return ((bool)(this[this.tableCards.b_ShowIconColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'b_ShowIcon\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.b_ShowIconColumn] = value;
                }
            }
            
            /// <summary>
            /// False on a fresh row; throws StrongTypingException when null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool b_ScrollBars {
                get {
                    try {
                        return ((bool)(this[this.tableCards.b_ScrollBarsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'b_ScrollBars\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.b_ScrollBarsColumn] = value;
                }
            }
            
            /// <summary>
            /// False on a fresh row; throws StrongTypingException when null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool b_FlexView {
                get {
                    try {
                        return ((bool)(this[this.tableCards.b_FlexViewColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'b_FlexView\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.b_FlexViewColumn] = value;
                }
            }
            
            /// <summary>
            /// True on a fresh row; throws StrongTypingException when null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool b_SquareCorner {
                get {
                    try {
                        return ((bool)(this[this.tableCards.b_SquareCornerColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'b_SquareCorner\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.b_SquareCornerColumn] = value;
                }
            }
            
            /// <summary>
            /// Defaults to 0 and holds values from 0 to 255. The byte cast fails only on a stored
            /// null, and then the getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte i_ShowHidden {
                get {
                    try {
                        return ((byte)(this[this.tableCards.i_ShowHiddenColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_ShowHidden\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.i_ShowHiddenColumn] = value;
                }
            }
            
            /// <summary>
            /// Has no default, so on a row from NewCardsRow this getter throws
            /// StrongTypingException until a byte is stored; AddCardsRow always supplies one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte i_CardColor {
                get {
                    try {
                        return ((byte)(this[this.tableCards.i_CardColorColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_CardColor\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.i_CardColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Like i_CardColor, it has no default and throws on a fresh row until a byte is
            /// stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte i_TextColor {
                get {
                    try {
                        return ((byte)(this[this.tableCards.i_TextColorColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_TextColor\' in table \'Cards\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCards.i_TextColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Has no default, so a fresh row reads as empty text here. Any stored text is returned
            /// unchanged, since the column sets no length limit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string s_PicName {
                get {
                    if (this.Iss_PicNameNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableCards.s_PicNameColumn]));
                }
                set {
                    this[this.tableCards.s_PicNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Guard for the i_CardTemplate getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_CardTemplateNull() {
                return this.IsNull(this.tableCards.i_CardTemplateColumn);
            }
            
            /// <summary>
            /// Stores null; the -1 default is not restored, and the getter throws until a number is
            /// set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_CardTemplateNull() {
                this[this.tableCards.i_CardTemplateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the i_Group getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_GroupNull() {
                return this.IsNull(this.tableCards.i_GroupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_GroupNull() {
                this[this.tableCards.i_GroupColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for a fresh row, because s_Name has no default in this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iss_NameNull() {
                return this.IsNull(this.tableCards.s_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Sets_NameNull() {
                this[this.tableCards.s_NameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for a fresh row, because s_Note has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iss_NoteNull() {
                return this.IsNull(this.tableCards.s_NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Sets_NoteNull() {
                this[this.tableCards.s_NoteColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_IconNull() {
                return this.IsNull(this.tableCards.i_IconColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_IconNull() {
                this[this.tableCards.i_IconColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isb_BorderNull() {
                return this.IsNull(this.tableCards.b_BorderColumn);
            }
            
            /// <summary>
            /// Stores null; b_Border then throws on read, and its default true is not restored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setb_BorderNull() {
                this[this.tableCards.b_BorderColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isb_ShowIconNull() {
                return this.IsNull(this.tableCards.b_ShowIconColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setb_ShowIconNull() {
                this[this.tableCards.b_ShowIconColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isb_ScrollBarsNull() {
                return this.IsNull(this.tableCards.b_ScrollBarsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setb_ScrollBarsNull() {
                this[this.tableCards.b_ScrollBarsColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isb_FlexViewNull() {
                return this.IsNull(this.tableCards.b_FlexViewColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setb_FlexViewNull() {
                this[this.tableCards.b_FlexViewColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isb_SquareCornerNull() {
                return this.IsNull(this.tableCards.b_SquareCornerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setb_SquareCornerNull() {
                this[this.tableCards.b_SquareCornerColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the i_ShowHidden getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_ShowHiddenNull() {
                return this.IsNull(this.tableCards.i_ShowHiddenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_ShowHiddenNull() {
                this[this.tableCards.i_ShowHiddenColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for every row from NewCardsRow until a colour is stored, so check it before
            /// reading i_CardColor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_CardColorNull() {
                return this.IsNull(this.tableCards.i_CardColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_CardColorNull() {
                this[this.tableCards.i_CardColorColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for every row from NewCardsRow until a text colour is stored, so check it
            /// before reading i_TextColor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_TextColorNull() {
                return this.IsNull(this.tableCards.i_TextColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_TextColorNull() {
                this[this.tableCards.i_TextColorColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for a fresh row, because s_PicName has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iss_PicNameNull() {
                return this.IsNull(this.tableCards.s_PicNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Sets_PicNameNull() {
                this[this.tableCards.s_PicNameColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CardReqRow : DataRow {
            
            /// <summary>
            /// Owning table, cached by the constructor and used by every property to reach its
            /// column.
            /// </summary>
            private CardReqDataTable tableCardReq;

            /// <summary>
            /// The table's NewRowFromBuilder creates rows through this constructor, so the cast to
            /// CardReqDataTable matches the table that builds the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardReqRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCardReq = ((CardReqDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableCardReq.IDColumn]));
                }
                set {
                    this[this.tableCardReq.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Card key as a plain integer, -1 on a fresh row and never checked against Cards.ID;
            /// the getter throws StrongTypingException on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_Card {
                get {
                    try {
                        return ((int)(this[this.tableCardReq.i_CardColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_Card\' in table \'CardReq\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCardReq.i_CardColumn] = value;
                }
            }
            
            /// <summary>
            /// Defaults to 0 on a fresh row and throws StrongTypingException when null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int i_TemplateReq {
                get {
                    try {
                        return ((int)(this[this.tableCardReq.i_TemplateReqColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'i_TemplateReq\' in table \'CardReq\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCardReq.i_TemplateReqColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns empty text when null. The quote-mark default and any stored text are
            /// returned unchanged, with no length limit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string s_Value {
                get {
                    if (this.Iss_ValueNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableCardReq.s_ValueColumn]));
                }
                set {
                    this[this.tableCardReq.s_ValueColumn] = value;
                }
            }
            
            /// <summary>
            /// Guard for the i_Card getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_CardNull() {
                return this.IsNull(this.tableCardReq.i_CardColumn);
            }
            
            /// <summary>
            /// Stores null in i_Card; the getter then throws until a number is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_CardNull() {
                this[this.tableCardReq.i_CardColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the i_TemplateReq getter, which throws on null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isi_TemplateReqNull() {
                return this.IsNull(this.tableCardReq.i_TemplateReqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Seti_TemplateReqNull() {
                this[this.tableCardReq.i_TemplateReqColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// False for a fresh row, because the quote-mark default counts as a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iss_ValueNull() {
                return this.IsNull(this.tableCardReq.s_ValueColumn);
            }
            
            /// <summary>
            /// Stores null, after which s_Value reads as empty text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Sets_ValueNull() {
                this[this.tableCardReq.s_ValueColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class CardGroupsRowChangeEvent : EventArgs {
            
            /// <summary>
            /// The row passed to the base event; on a Delete action its current values can no
            /// longer be read.
            /// </summary>
            private CardGroupsRow eventRow;

            private DataRowAction eventAction;

            /// <summary>
            /// Built by the table's OnRow overrides from the base event's row and action; it keeps
            /// references only and copies no values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsRowChangeEvent(CardGroupsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardGroupsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Mirrors the base DataRowAction, such as Add, Change, Delete or Commit, so handlers
            /// can branch on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class CardsRowChangeEvent : EventArgs {
            
            /// <summary>
            /// The CardsRow passed to the base event, unchanged; after a delete its current values
            /// are unreadable.
            /// </summary>
            private CardsRow eventRow;

            private DataRowAction eventAction;

            /// <summary>
            /// Created by CardsDataTable for each base row event, pairing the typed row with the
            /// base action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsRowChangeEvent(CardsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The base DataRowAction for the event, for example Add after AddCardsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class CardReqRowChangeEvent : EventArgs {
            
            /// <summary>
            /// The CardReqRow passed to the base event, unchanged; after a delete its current
            /// values are unreadable.
            /// </summary>
            private CardReqRow eventRow;

            private DataRowAction eventAction;

            /// <summary>
            /// Created by CardReqDataTable for each base row event, pairing the typed row with the
            /// base action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqRowChangeEvent(CardReqRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardReqRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The base DataRowAction for the event, for example Change after s_Value is set
            /// outside an edit block.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Handler signature for the four CardGroups typed events; the sender is the
        /// CardGroupsDataTable raising them.
        /// </summary>
        public delegate void CardGroupsRowChangeEventHandler(object sender, CardGroupsRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for the CardReq typed events; the sender is the CardReqDataTable.
        /// </summary>
        public delegate void CardReqRowChangeEventHandler(object sender, CardReqRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for the Cards typed events; the sender is the CardsDataTable.
        /// </summary>
        public delegate void CardsRowChangeEventHandler(object sender, CardsRowChangeEvent e);
    }
}
