/*
 * Holds the card templates and the fields of each template in two in-memory tables inside one
 * typed DataSet, with row classes that turn column values into typed properties. Form1 builds
 * both tables in FormCardTemplates at each start; the set is never saved. TemplatesReq.i_CardTemplate
 * holds a plain CardTemplates key, because no relation is declared.
 */
namespace MyWallet_C {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DataSet2 : DataSet {
        
        /// <summary>
        /// Assigned once by InitClass and never replaced, so every read of CardTemplates returns
        /// this same table; it is null only until the constructor reaches InitClass.
        /// </summary>
        private CardTemplatesDataTable tableCardTemplates;
        
        /// <summary>
        /// Assigned right after tableCardTemplates in InitClass; Form1.FormCardTemplates writes the
        /// template fields here under IDs it chooses itself.
        /// </summary>
        private TemplatesReqDataTable tableTemplatesReq;
        
        /// <summary>
        /// Builds the two tables inside BeginInit/EndInit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSet2() {
            this.BeginInit();
            // Both table fields are null until this call returns, so the two properties below are
            // usable only once the constructor has finished.
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CardTemplatesDataTable CardTemplates {
            // No null check and no lazy creation: the getter hands out the table built in
            // InitClass, the same instance for the life of the set.
            get {
                return this.tableCardTemplates;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TemplatesReqDataTable TemplatesReq {
            // Same contract as CardTemplates, for the second table.
            get {
                return this.tableTemplatesReq;
            }
        }
        
        /// <summary>
        /// Sets the set name and creates the tables in the order CardTemplates, TemplatesReq.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSet2";
            this.Prefix = "";
            // DataSetName and Namespace become the root element name and XML namespace if the set
            // is ever written as XML.
            this.Namespace = "http://tempuri.org/DataSet2.xsd";
            this.EnforceConstraints = true;
            this.tableCardTemplates = new CardTemplatesDataTable();
            // Adding the table to base.Tables makes it Tables[0] and puts it under this set's
            // EnforceConstraints setting; TemplatesReq follows as Tables[1].
            base.Tables.Add(this.tableCardTemplates);
            this.tableTemplatesReq = new TemplatesReqDataTable();
            base.Tables.Add(this.tableTemplatesReq);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class CardTemplatesDataTable : DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardTemplatesDataTable() {
                // The name is set before InitClass, so the columns and the unique constraint are
                // built on an already named table; the set's Tables collection also finds the
                // table by this name.
                this.TableName = "CardTemplates";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Counts every entry in Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    // Rows.Count also counts rows marked Deleted until AcceptChanges removes them.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardTemplatesRow this[int index] {
                get {
                    // Valid indexes run from 0 to Count - 1 in insertion order, and any other
                    // index throws IndexOutOfRangeException; the cast holds because
                    // NewRowFromBuilder makes every row a CardTemplatesRow.
                    return ((CardTemplatesRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Creates a row and fills it through ItemArray in column order. ID is given by the
            /// caller, since the template numbers are fixed; a number already taken throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardTemplatesRow AddCardTemplatesRow(int ID, string s_Name, int i_Icon, bool b_Border, bool b_ShowIcon, bool b_ScrollBars, bool b_FlexView, bool b_SquareCorner, byte i_ShowHidden, byte i_CardColor, byte i_TextColor, string s_PicName) {
                // NewRow goes through NewRowFromBuilder below, which is why this cast is valid;
                // the row stays detached until Rows.Add.
                CardTemplatesRow rowCardTemplatesRow = ((CardTemplatesRow)(this.NewRow()));
                // Values are placed by position, so their order here has to follow the column
                // order in InitClass; swapping two of the five bool arguments would silently swap
                // those flags, since the types still match.
                rowCardTemplatesRow.ItemArray = new object[] {
                        ID,
                        s_Name,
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
                // Only at Rows.Add does the row join the table and meet the ID constraint; if Add
                // throws, the row stays detached and the table is unchanged.
                this.Rows.Add(rowCardTemplatesRow);
                return rowCardTemplatesRow;
            }
            
            /// <summary>
            /// Looks the row up through the primary key on ID, and returns null when no row has
            /// that ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CardTemplatesRow FindByID(int ID) {
                // Rows.Find takes one value per primary-key column; ID is the only one, hence the
                // one-element array.
                return ((CardTemplatesRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Adds the columns in the same order that AddCardTemplatesRow fills ItemArray, with ID
            /// as the primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The ID column is kept in a local because the constraint below needs the
                // DataColumn object itself.
                DataColumn columnID = base.Columns.Add("ID", typeof(int));
                base.Columns.Add("s_Name", typeof(string));
                base.Columns.Add("i_Icon", typeof(int));
                base.Columns.Add("b_Border", typeof(bool));
                base.Columns.Add("b_ShowIcon", typeof(bool));
                base.Columns.Add("b_ScrollBars", typeof(bool));
                base.Columns.Add("b_FlexView", typeof(bool));
                base.Columns.Add("b_SquareCorner", typeof(bool));
                base.Columns.Add("i_ShowHidden", typeof(byte));
                base.Columns.Add("i_CardColor", typeof(byte));
                base.Columns.Add("i_TextColor", typeof(byte));
                base.Columns.Add("s_PicName", typeof(string));
                // The true argument makes this constraint the table's primary key, which Rows.Find
                // in FindByID needs; without a primary key Rows.Find throws
                // MissingPrimaryKeyException.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                columnID}, true));
                // A primary-key column already rejects nulls, so this restates that every row must
                // carry an ID.
                columnID.AllowDBNull = false;
                // The locale sets the culture the table uses for its string comparisons, such as
                // in Select filters and sorting.
                this.Locale = new System.Globalization.CultureInfo("en");
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // DataTable calls this to build each new row, so NewRow and rows loaded into the
                // table all come back as CardTemplatesRow.
                return new CardTemplatesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                // Tells the table which row type it holds, matching NewRowFromBuilder.
                return typeof(CardTemplatesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class TemplatesReqDataTable : DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesReqDataTable() {
                this.TableName = "TemplatesReq";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    // Same counting rule as CardTemplatesDataTable.Count: rows marked Deleted
                    // still count until accepted.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesReqRow this[int index] {
                get {
                    // Insertion order from 0; the cast holds because NewRowFromBuilder below makes
                    // every row a TemplatesReqRow.
                    return ((TemplatesReqRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds one field of a template. ID is given by the caller, and i_X and i_Y place the
            /// field on the card face in percent; 0 and 0 mark an additional field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesReqRow AddTemplatesReqRow(int ID, int i_CardTemplate, string s_Name, int i_X, int i_Y, string s_AddReq) {
                TemplatesReqRow rowTemplatesReqRow = ((TemplatesReqRow)(this.NewRow()));
                // The six values go in by position: ID, i_CardTemplate, s_Name, i_X, i_Y,
                // s_AddReq; passing X and Y in swapped order would not be caught, since both are
                // int.
                rowTemplatesReqRow.ItemArray = new object[] {
                        ID,
                        i_CardTemplate,
                        s_Name,
                        i_X,
                        i_Y,
                        s_AddReq};
                // FormCardTemplates passes its running TempReqID as ID, so two calls that reached
                // the same TempReqID would collide on this table's unique ID constraint.
                this.Rows.Add(rowTemplatesReqRow);
                return rowTemplatesReqRow;
            }
            
            /// <summary>
            /// Returns null when no field has that ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TemplatesReqRow FindByID(int ID) {
                // Form1.ConvertToSecond reads i_CardTemplate straight off the result, so a null
                // here throws there and is handled as a field no template owns.
                return ((TemplatesReqRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                DataColumn columnID = base.Columns.Add("ID", typeof(int));
                base.Columns.Add("i_CardTemplate", typeof(int));
                base.Columns.Add("s_Name", typeof(string));
                base.Columns.Add("i_X", typeof(int));
                base.Columns.Add("i_Y", typeof(int));
                base.Columns.Add("s_AddReq", typeof(string));
                // Same primary-key rule as in CardTemplatesDataTable: FindByID depends on the true
                // argument.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                columnID}, true));
                columnID.AllowDBNull = false;
                this.Locale = new System.Globalization.CultureInfo("en");
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Gives the table typed rows, so the casts in the indexer and in
                // AddTemplatesReqRow hold.
                return new TemplatesReqRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(TemplatesReqRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CardTemplatesRow : DataRow {
            
            /// <summary>
            /// Internal, so code outside this assembly cannot build rows directly; rows come from a
            /// table's NewRow through NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CardTemplatesRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            /// <summary>
            /// The typed properties have no setters, so values change only through the DataRow
            /// indexer or ItemArray.
            /// </summary>
            public int ID {
                get { return ((int)(this["ID"])); }
            }
            
            /// <summary>
            /// Any column but ID may hold DBNull; reading such a value here throws
            /// InvalidCastException, as do the other typed getters.
            /// </summary>
            public string s_Name {
                get { return ((string)(this["s_Name"])); }
            }
            
            public int i_Icon {
                get { return ((int)(this["i_Icon"])); }
            }
            
            public bool b_Border {
                get { return ((bool)(this["b_Border"])); }
            }
            
            public bool b_ShowIcon {
                get { return ((bool)(this["b_ShowIcon"])); }
            }
            
            public bool b_ScrollBars {
                get { return ((bool)(this["b_ScrollBars"])); }
            }
            
            public bool b_FlexView {
                get { return ((bool)(this["b_FlexView"])); }
            }
            
            public bool b_SquareCorner {
                get { return ((bool)(this["b_SquareCorner"])); }
            }
            
            public byte i_ShowHidden {
                get { return ((byte)(this["i_ShowHidden"])); }
            }
            
            /// <summary>
            /// FormCardTemplates stores 14 here for every built-in template.
            /// </summary>
            public byte i_CardColor {
                get { return ((byte)(this["i_CardColor"])); }
            }
            
            public byte i_TextColor {
                get { return ((byte)(this["i_TextColor"])); }
            }
            
            /// <summary>
            /// FormCardTemplates stores either an empty string or a name beginning with %pf% here.
            /// </summary>
            public string s_PicName {
                get { return ((string)(this["s_PicName"])); }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class TemplatesReqRow : DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TemplatesReqRow(DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int ID {
                get { return ((int)(this["ID"])); }
            }
            
            /// <summary>
            /// Holds the template ID that FormCardTemplates passes with each field; ConvertToSecond
            /// compares it with a card's i_CardTemplate.
            /// </summary>
            public int i_CardTemplate {
                get { return ((int)(this["i_CardTemplate"])); }
            }
            
            public string s_Name {
                get { return ((string)(this["s_Name"])); }
            }
            
            /// <summary>
            /// The AddCardReq overloads without coordinates and AddCardDetails store 0 here and in
            /// i_Y.
            /// </summary>
            public int i_X {
                get { return ((int)(this["i_X"])); }
            }
            
            public int i_Y {
                get { return ((int)(this["i_Y"])); }
            }
            
            public string s_AddReq {
                // Holds the flag string passed to AddCardReq, or an empty string from the
                // overloads that take none.
                get { return ((string)(this["s_AddReq"])); }
            }
        }
    }
}
