/*
 * Wraps a typed DataSet so that each row of its one table shows its columns as typed field
 * objects, and keeps the fields and the row cells in step both ways. When the set is built or read
 * from XML, Init swaps the generated table for a derived table whose rows are ConnotationSetItem
 * objects, then merges the existing rows into it. Each item holds sixteen fields. Ten value fields
 * share four columns, and Kind picks which one is meaningful; the other six fields each mirror one
 * column. A field change writes into its cell, and a row Add or Change copies every cell back into
 * every field. The counter nSkipValChg stops either direction from setting off the other.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;

using Lime.Data;
using Lime.Diagnostics;


namespace Scrooge.Data
{
	[Serializable()]
	public class ConnotationSetDataset : ConnotationSetDatasetBase
	{

		/// <summary>
		/// Replacement table that Init builds each time; it is of the derived table type, so its
		/// rows are ConnotationSetItem objects.
		/// </summary>
		ConnotationSetDataset.ConnotationSetDataTable cntList = null;



		#region Constructors

		public ConnotationSetDataset() : base()
		{
			// InitClass runs before Init, so the data set name is set before the table swap; the
			// deserializing constructor runs the same pair, so a deserialized set also gets the
			// derived table.
			InitClass();
			Init();
		}

		public ConnotationSetDataset(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			InitClass();
			Init();
		}

		#endregion


		#region InnerMethods

		protected override void ReadXmlSerializable(XmlReader reader)
		{
			// Once the base reader has filled the generated table from XML, Init swaps in the
			// derived table and merges those rows, so rows read from XML also become
			// ConnotationSetItem objects.
			base.ReadXmlSerializable(reader);
			Init();
		}

		private void Init()
		{
			cntList = new ConnotationSetDataTable();
			// The current table is captured before it is removed by name, because the merge below
			// copies its rows into the replacement with the same name; MissingSchemaAction.Add
			// adds any missing column instead of dropping it, and preserveChanges false lets the
			// incoming values win.
			ConnotationSetDatasetBase.ConnotationSetDataTable baseTable = ConnotationSet;
	        Tables.Remove(cntList.TableName);
            Tables.Add(cntList);
            if (baseTable != null)
              Merge(baseTable, false, MissingSchemaAction.Add);
            // InitVars runs after the swap, once the replacement is in Tables.
            InitVars();
		}

		private void InitClass()
		{
			DataSetName = nameof(ConnotationSetDataset);
		}

		#endregion

		#region Nested classes

		/// <summary>
		/// Row factory subtype: every row this table builds is a ConnotationSetItem, including
		/// merged rows, so each one gets the typed field views.
		/// </summary>
		[Serializable()]
		public class ConnotationSetDataTable : ConnotationSetDatasetBase.ConnotationSetDataTable
		{

			#region Constructors

			internal ConnotationSetDataTable() : base() {}

			internal ConnotationSetDataTable(DataTable table) : base(table) {}

			#endregion


			#region DataTable members

			override protected DataRow NewRowFromBuilder (DataRowBuilder builder)
				{ return new ConnotationSetDataset.ConnotationSetItem(builder); }

			override protected Type GetRowType()
				{ return typeof(ConnotationSetDataset.ConnotationSetItem); }

			/// <summary>
			/// DataTable calls this when it clones or copies the table, so the copies keep this
			/// derived type.
			/// </summary>
			override protected DataTable CreateInstance()
				{ return new ConnotationSetDataTable(); }

			/// <summary>
			///  Вернуть объект по индексу записи
			/// </summary>
			public ConnotationSetDataset.ConnotationSetItem this[int index]
			{
			    // For rows built by this table the cast holds, since NewRowFromBuilder creates
			    // only ConnotationSetItem.
			    get {return (ConnotationSetDataset.ConnotationSetItem)(base[index]);}
			}

			#endregion

		}


		/// <summary>
		/// Ten value fields share four columns: Flag for index, date and time; Amount for money and
		/// percent; Code for code, account and tag; Info for name and info. The other six fields
		/// each mirror their own column.
		/// </summary>
		[Serializable()]
		public class ConnotationSetItem : ConnotationSetDatasetBase.ConnotationSetRow, IDisposable
		{

			#region Private fields
            /// <summary>
            /// Nesting depth of copying from row to field. While it is above zero, every field
            /// handler returns at once and SynchroRowValue() returns, so a copy into a field
            /// neither writes back into the row nor starts another sync.
            /// </summary>
            private uint nSkipValChg = 0;

			private TInt intValue = new TInt(); // индекс по таблице
			private TMoney moneyValue = new TMoney();
			private TDate dateValue = new TDate();
			private TTime timeValue = new TTime();
			private TCode codeValue = new TCode();
			private TName nameValue = new TName();
			private TInfo infoValue = new TInfo();
			private TAccountCode accountValue = new TAccountCode();
			private TTag tagValue = new TTag();
			private TPercent percentValue = new TPercent();
			private TRowId valueId = new TRowId();
			private TRowId ownerId = new TRowId();
			private TSign signNBU = new TSign();
			private TStamp stamp = new TStamp();
			private TRowId groupNo = new TRowId();
			private TInt listNo = new TInt();

			#endregion

		    #region Constructors

			internal ConnotationSetItem(DataRowBuilder rb) : base(rb)
			{
				// Each row subscribes to the table-wide RowChanged event, so a change to any row
				// calls the handler of every subscribed row; TableRowChanged then keeps only its
				// own row.
				Table.RowChanged += new DataRowChangeEventHandler(TableRowChanged);

				// The ten shared-column fields use one handler, which finds the column from the
				// field's runtime type; each of the other six has a handler that names its column.
				intValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				moneyValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				dateValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				timeValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				codeValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				nameValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				infoValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				accountValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				tagValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
				percentValue.ValueChanged += new ValueChangedHandler(FieldValueChanged);
			    valueId.ValueChanged += new ValueChangedHandler(ValueIdValueChanged);
			    ownerId.ValueChanged += new ValueChangedHandler(OwnerIdValueChanged);
			    signNBU.ValueChanged += new ValueChangedHandler(SignNBUValueChanged);
			    stamp.ValueChanged += new ValueChangedHandler(StampValueChanged);
			    groupNo.ValueChanged += new ValueChangedHandler(GroupNoValueChanged);
                listNo.ValueChanged += new ValueChangedHandler(ListNoValueChanged);
			}

			#endregion

			public void Dispose()
			{
			    // Fresh delegates still unsubscribe, because delegates compare equal by target and
			    // method; without this call, the table's event keeps a reference to the row.
			    Table.RowChanged -= new DataRowChangeEventHandler(TableRowChanged);

				intValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				moneyValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				dateValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				timeValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				codeValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				nameValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				infoValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				accountValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				tagValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
				percentValue.ValueChanged -= new ValueChangedHandler(FieldValueChanged);
			    valueId.ValueChanged -= new ValueChangedHandler(ValueIdValueChanged);
			    ownerId.ValueChanged -= new ValueChangedHandler(OwnerIdValueChanged);
			    signNBU.ValueChanged -= new ValueChangedHandler(SignNBUValueChanged);
			    stamp.ValueChanged -= new ValueChangedHandler(StampValueChanged);
			    groupNo.ValueChanged -= new ValueChangedHandler(GroupNoValueChanged);
                listNo.ValueChanged -= new ValueChangedHandler(ListNoValueChanged);
            }

			#region Public properties

			/// <summary>
			/// Возвращает истину, если тип значения примитивный.
			/// </summary>
			public bool IsTypePrimitive{ get { return (CntTypeToType(Kind) != null); } }

			/// <summary>
			/// Возвращает истину, если ParamCode имеет формат Внешняя#Код
			/// </summary>
			public bool IsExternal
            {
				get 
				{
					// ToLower makes the prefix test ignore case: "SMALL#X" and "#X" give true,
					// "X#Y" gives false, and a null ParamCode gives false.
					string s = this.ParamCode;
					return (s != null && (s.ToLower().StartsWith("#") || s.ToLower().StartsWith("small#"))); 
				}
			}

			/// <summary>
			/// Возвращает или задает тип значения
			/// </summary>
			public System.Type Type 
			{
				// An unknown Kind reads as null; setting a type outside the ten field types stores
				// cfNone, which also reads back as null.
				get {return CntTypeToType(Kind);}
				set {Kind = TypeToCntType(value);}
			}

			/// <summary>
			/// Возвращает поле записи, соответствующее заранее запланированному типу.
			/// </summary>
			public TFieldBase Value 
			{
				get {
					// Throws for cfNone and for any Kind without a field. The field returned is
					// the row's own object, so changing it writes through to the shared column.
					TFieldBase f = GetValue(Kind);
					if (f == null) throw new ComplexTypeValueException();
					return  f;
				}
			}

			/// <summary>
			/// Hides the int column behind the enum; setting it changes neither the value columns
			/// nor the fields.
			/// </summary>
			public new ConnotationList.KindValues Kind
			{
				// The column holds an int and the enum is unsigned, so a negative stored
				// value maps to a large unsigned kind and falls to the default case.
				get { return (ConnotationList.KindValues)base.Kind; }
				set { base.Kind = (int)value; }
			}

			public new bool IsValue 
			{
				// Any non-zero stored value reads as true; writing stores 1 or 0.
				get { return base.IsValue != 0; }
				set { base.IsValue = (value)? 1 : 0; }
			}

			/// <summary>
			/// Flag, Amount, Code and Info return the index, money, code and info fields; the date,
			/// time, name, account, tag and percent fields are reached only through Value.
			/// </summary>
			public TInt Flag
			{ 
			    get { return intValue; }
			}

			public TMoney Amount
			{
			    get{ return moneyValue; }
			}

			public TCode Code
			{
			    get{ return codeValue; }
			}

			public TInfo Info
			{
			    get{ return infoValue; }
			}

			public TRowId ValueId
			{
				// ValueId through ListNo write their own columns through fixed handlers, whatever
				// Kind holds.
				get{ return valueId; }
			}

			public TRowId OwnerId
			{
				get{ return ownerId; }
			}

			public TSign SignNBU
			{
				get { return signNBU; }
			}

			public TStamp Stamp 
			{
				get { return stamp; }
			}

			public TRowId GroupNo 
			{
				get { return groupNo; }
			}

			public TInt ListNo 
			{
				get { return listNo; }
			}

			#endregion


			#region Private methods

			// преобразует тип поля к типу допустимого значения контанта
			private ConnotationList.KindValues TypeToCntType(System.Type type)
			{
				// The match is on the exact type, so a subclass of a field type maps to cfNone.
				if (type == typeof(TInt))
					return ConnotationList.KindValues.cfIndex;
				else if (type == typeof(TMoney))
					return ConnotationList.KindValues.cfMoney;
				else if (type == typeof(TDate))
					return ConnotationList.KindValues.cfDate;
				else if (type == typeof(TTime))
					return ConnotationList.KindValues.cfTime;
				else if (type == typeof(TCode))
					return ConnotationList.KindValues.cfCode;
				else if (type == typeof(TName))
					return ConnotationList.KindValues.cfName;
				else if (type == typeof(TInfo))
					return ConnotationList.KindValues.cfInfo;
				else if (type == typeof(TAccountCode))
					return ConnotationList.KindValues.cfAccount;
				else if (type == typeof(TTag))
					return ConnotationList.KindValues.cfTag;
				else if (type == typeof(TPercent))
					return ConnotationList.KindValues.cfPercent;
				else
					return ConnotationList.KindValues.cfNone;
			}

			// преобразует тип допустимого значения контанта к типу поля
			private System.Type CntTypeToType(ConnotationList.KindValues type)
			{
				// Inverse of TypeToCntType for the ten value kinds; cfNone and any other value
				// give null, which is what IsTypePrimitive and Type report.
				switch (type)
				{
					case ConnotationList.KindValues.cfNone:
						return null;
					case ConnotationList.KindValues.cfIndex:
						return typeof(TInt);
					case ConnotationList.KindValues.cfMoney:
						return typeof(TMoney);
					case ConnotationList.KindValues.cfDate:
						return typeof(TDate);
					case ConnotationList.KindValues.cfTime:
						return typeof(TTime);
					case ConnotationList.KindValues.cfCode:
						return typeof(TCode);
					case ConnotationList.KindValues.cfName:
						return typeof(TName);
					case ConnotationList.KindValues.cfInfo:
						return typeof(TInfo);
					case ConnotationList.KindValues.cfAccount:
						return typeof(TAccountCode);
					case ConnotationList.KindValues.cfTag:
						return typeof(TTag);
					case ConnotationList.KindValues.cfPercent:
						return typeof(TPercent);
					default: return null;
				}
			}

			private string TypeToFieldName(System.Type type)
			{
				return CntTypeToFieldName(TypeToCntType(type));
			}

			private string CntTypeToFieldName(ConnotationList.KindValues type)
			{
				// The sharing here must match SynchroRowValue(), because a field written to a
				// column is read back from that same column; for example, cfDate and cfTime both
				// resolve to the Flag column, as cfIndex does.
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;

				switch (type)
				{
					case ConnotationList.KindValues.cfIndex:
						return tbl.FlagColumn.ColumnName;
					case ConnotationList.KindValues.cfMoney:
						return tbl.AmountColumn.ColumnName;
					case ConnotationList.KindValues.cfDate:
						return tbl.FlagColumn.ColumnName;
					case ConnotationList.KindValues.cfTime:
						return tbl.FlagColumn.ColumnName;
					case ConnotationList.KindValues.cfCode:
						return tbl.CodeColumn.ColumnName;
					case ConnotationList.KindValues.cfName:
						return tbl.InfoColumn.ColumnName;
					case ConnotationList.KindValues.cfInfo:
						return tbl.InfoColumn.ColumnName;
					case ConnotationList.KindValues.cfAccount:
						return tbl.CodeColumn.ColumnName;
					case ConnotationList.KindValues.cfTag:
						return tbl.CodeColumn.ColumnName;
					case ConnotationList.KindValues.cfPercent:
						return tbl.AmountColumn.ColumnName;
					default: return null;
				}
			}

			private TFieldBase GetValue(ConnotationList.KindValues type)
			{
				// Returns the row's own field object for a kind, so writes to it reach
				// FieldValueChanged; cfNone and unknown kinds give null.
				switch (type)
				{
					case ConnotationList.KindValues.cfIndex:
						return intValue;
					case ConnotationList.KindValues.cfMoney:
						return moneyValue;
					case ConnotationList.KindValues.cfDate:
						return dateValue;
					case ConnotationList.KindValues.cfTime:
						return timeValue;
					case ConnotationList.KindValues.cfCode:
						return codeValue;
					case ConnotationList.KindValues.cfName:
						return nameValue;
					case ConnotationList.KindValues.cfInfo:
						return infoValue;
					case ConnotationList.KindValues.cfAccount:
						return accountValue;
					case ConnotationList.KindValues.cfTag:
						return tagValue;
					case ConnotationList.KindValues.cfPercent:
						return percentValue;
					default: return null;
				}
			}

			private void SetRowValue(TFieldBase field)
			{
				// Only the ten value field types resolve to a column here; any other type gives
				// cfNone and a null column name, so the six own-column fields go through the
				// two-argument overload.
				SetRowValue(TypeToFieldName(field.GetType()), field);
			}
			
			private void SetRowValue(string fieldName, TFieldBase field)
			{
				// An empty field stores DBNull through SetNull rather than its SqlValue. Writing
				// the cell can raise RowChanged, which copies the cell into every field on that
				// column: setting Amount to 10 also gives the percent field 10.
				if (field.IsValue)
					this[fieldName] = field.SqlValue;
				else
					this.SetNull(Table.Columns[fieldName]);
			}

			private void SynchroRowValue(string fieldName, TFieldBase field)
			{
                // Raising the counter around the copy makes the field's ValueChanged handler
                // return, so the copy is not written back into the row.
                nSkipValChg++;
				if (IsNull(fieldName))
					field.SetNull();
				else
					field.SqlValue = this[fieldName];
                nSkipValChg--;
			}
							
			/// <summary>
			/// Copies every shared value column into all fields that map to it, so each typed view
			/// reflects the current cell, and the id columns into their fields, so a loaded row keeps
			/// its ids.
			/// </summary>
			private void SynchroRowValue()
			{
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;

                // Skips the copy if one is already under way, so a nested call cannot start a
                // second pass.
                if (nSkipValChg > 0)
                    return;
                nSkipValChg++;

				// Shared cells go into every field that views them, whatever Kind holds: a Flag
				// cell of 5 reaches the index, date and time fields alike.
				SynchroRowValue(tbl.FlagColumn.ColumnName, intValue);
				SynchroRowValue(tbl.AmountColumn.ColumnName, moneyValue);
				SynchroRowValue(tbl.FlagColumn.ColumnName, dateValue);
				SynchroRowValue(tbl.FlagColumn.ColumnName, timeValue);
				SynchroRowValue(tbl.CodeColumn.ColumnName, accountValue);
				SynchroRowValue(tbl.InfoColumn.ColumnName, nameValue);
				SynchroRowValue(tbl.InfoColumn.ColumnName, infoValue);
				SynchroRowValue(tbl.CodeColumn.ColumnName, codeValue);
				SynchroRowValue(tbl.CodeColumn.ColumnName, tagValue);
				SynchroRowValue(tbl.AmountColumn.ColumnName, percentValue);
				SynchroRowValue(tbl.ValueIdColumn.ColumnName, valueId);
				SynchroRowValue(tbl.OwnerIdColumn.ColumnName, ownerId);
				SynchroRowValue(tbl.SignNBUColumn.ColumnName, signNBU);
				SynchroRowValue(tbl.StampColumn.ColumnName, stamp);
				SynchroRowValue(tbl.GroupNoColumn.ColumnName, groupNo);
				SynchroRowValue(tbl.ListNoColumn.ColumnName, listNo);

                nSkipValChg--;
			}
			#endregion


			#region DataRow evnt handlers

            private void TableRowChanged (object sender, DataRowChangeEventArgs e)
				{ 
                    // All rows of the table raise this event, so only this row's Add and Change
                    // actions start a sync; Delete, Commit and other actions are ignored. The
                    // action name goes to ExceptionManager.PublishMessage before the copy.
                    if (e.Row == this)
                        if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
					    {
						    ExceptionManager.PublishMessage(e.Action.ToString());
						    SynchroRowValue();
					    }
				}

			#endregion


			#region Value field evnt handler

			private void FieldValueChanged(TFieldBase field)
			{
                // Skipped while a copy from row to field is running; otherwise the value goes to
                // the column chosen by the field's type.
                if (nSkipValChg > 0)
                    return;
				SetRowValue(field);
			}

			private void ValueIdValueChanged(TFieldBase field)
			{
                // Same guard as FieldValueChanged, but the column is fixed; the owner, sign,
                // stamp, group and list handlers below work the same way.
                if (nSkipValChg > 0)
                    return;
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;
				SetRowValue(tbl.ValueIdColumn.ColumnName, field);
			}

			private void OwnerIdValueChanged(TFieldBase field)
			{
                if (nSkipValChg > 0)
                    return;
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;
				SetRowValue(tbl.OwnerIdColumn.ColumnName, field);
			}

			private void SignNBUValueChanged(TFieldBase field)
			{
                if (nSkipValChg > 0)
                    return;
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;
				SetRowValue(tbl.SignNBUColumn.ColumnName, field);
			}

			private void StampValueChanged(TFieldBase field)
			{
                if (nSkipValChg > 0)
                    return;
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;
				SetRowValue(tbl.StampColumn.ColumnName, field);
			}

			private void GroupNoValueChanged(TFieldBase field)
			{
                if (nSkipValChg > 0)
                    return;
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;
				SetRowValue(tbl.GroupNoColumn.ColumnName, field);
			}

			private void ListNoValueChanged(TFieldBase field)
			{
                // The guard is needed here too, because SynchroRowValue() copies the ListNo cell
                // into this field as well.
                if (nSkipValChg > 0)
                    return;
				ConnotationSetDataTable tbl = Table as ConnotationSetDataTable;
				SetRowValue(tbl.ListNoColumn.ColumnName, field);
			}

			#endregion
		}

		#endregion
	}
}
