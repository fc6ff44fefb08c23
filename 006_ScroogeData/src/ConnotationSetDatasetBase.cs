/*
 * A typed DataSet that holds a single table named ConnotationSet with thirteen typed columns, and
 * a row class that reads three of them through the table's column accessors. When built fresh,
 * InitClass creates the table and its columns. When deserialized, the dataset first adds an empty
 * table that carries only the name, merges a scratch DataSet read from the serialized schema so
 * the columns appear, and then runs InitVars to bind the column fields by name. Only after that
 * does the base class read the serialized rows. InitVars therefore has to follow any step that
 * adds or replaces the table's columns.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Scrooge.Data
{
	/// <summary>
	/// Typed dataset with the one table ConnotationSet of connotation rows. ConnotationSetDataset
	/// derives from it and swaps the table for its own.
	/// </summary>
	[Serializable()]
	public class ConnotationSetDatasetBase : DataSet
	{
		/// <summary>
		/// Set by InitClass when the dataset is built fresh, and by InitVars after deserialization;
		/// it stays null when the deserialized schema has no ConnotationSet table.
		/// </summary>
		private ConnotationSetDataTable tableConnotationSet;

		#region Constructors

		/// <summary>
		/// A fresh dataset always gets its table and all thirteen columns.
		/// </summary>
		public ConnotationSetDatasetBase()
		{
			InitClass();
		}

		/// <summary>
		/// Rebuilds the table from the serialized schema, then reads the serialized rows into it.
		/// </summary>
		protected ConnotationSetDatasetBase(SerializationInfo info, StreamingContext context)
		{
			string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
			if (strSchema != null)
			{
				DataSet ds = new DataSet();
				// The schema goes into a scratch DataSet so the typed table can be added first;
				// Merge then fills in that table's columns instead of adding an untyped copy.
				ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
				// If the schema lacks this table, no typed table is added, and InitVars later
				// leaves the typed field null.
				if (ds.Tables["ConnotationSet"] != null)
					Tables.Add(new ConnotationSetDataTable(ds.Tables["ConnotationSet"]));
				DataSetName = ds.DataSetName;
				// With MissingSchemaAction.Add, the merge adds the schema's columns to the
				// same-named typed table and copies in any other tables the schema holds.
				Merge(ds, false, MissingSchemaAction.Add);
				// This must come after Merge, because until then the typed table has no columns to
				// look up.
				InitVars();
			}
			else
				InitClass();
			// Both branches reach this call, so the serialized rows are read only once the table
			// and its columns exist.
			GetSerializationData(info, context);
		}

		#endregion

		/// <summary>
		/// Null after deserializing a schema that had no ConnotationSet table.
		/// </summary>
		public ConnotationSetDataTable ConnotationSet
		{
			get { return tableConnotationSet; }
		}

		#region InnerMethods

		/// <summary>
		/// Binds the typed references to the table now in the collection.
		/// </summary>
		internal void InitVars()
		{
			// An indexer lookup by a missing name yields null, and the null check below then skips
			// binding the columns.
			tableConnotationSet = (ConnotationSetDataTable)Tables["ConnotationSet"];
			if (tableConnotationSet != null)
				tableConnotationSet.InitVars();
		}

		/// <summary>
		/// Uses the class's own name, through nameof, as the DataSetName.
		/// </summary>
		private void InitClass()
		{
			DataSetName = nameof(ConnotationSetDatasetBase);
			tableConnotationSet = new ConnotationSetDataTable();
			Tables.Add(tableConnotationSet);
		}

		#endregion

		#region Nested classes

		[Serializable()]
		public class ConnotationSetDataTable : DataTable
		{
			/// <summary>
			/// Each column field is set either by InitClass when the table is built fresh or by
			/// InitVars by name, so a column name missing from a deserialized schema leaves its
			/// field null.
			/// </summary>
			private DataColumn columnKind;
			private DataColumn columnIsValue;
			private DataColumn columnParamCode;
			private DataColumn columnFlag;
			private DataColumn columnAmount;
			private DataColumn columnCode;
			private DataColumn columnInfo;
			private DataColumn columnValueId;
			private DataColumn columnOwnerId;
			private DataColumn columnSignNBU;
			private DataColumn columnStamp;
			private DataColumn columnGroupNo;
			private DataColumn columnListNo;

			#region Constructors

			/// <summary>
			/// Builds the table under the fixed name ConnotationSet, which InitVars and the
			/// deserializing constructor both look it up by.
			/// </summary>
			internal ConnotationSetDataTable() : base("ConnotationSet")
			{
				InitClass();
			}

			/// <summary>
			/// Takes the name only; the columns come with the rows merged in afterwards.
			/// </summary>
			internal ConnotationSetDataTable(DataTable table) : base(table.TableName)
			{
			}

			#endregion

			#region Columns

			/// <summary>
			/// These internal accessors are how the row properties reach their columns, so they
			/// return null until InitClass or InitVars has run.
			/// </summary>
			internal DataColumn KindColumn { get { return columnKind; } }
			internal DataColumn IsValueColumn { get { return columnIsValue; } }
			internal DataColumn ParamCodeColumn { get { return columnParamCode; } }
			internal DataColumn FlagColumn { get { return columnFlag; } }
			internal DataColumn AmountColumn { get { return columnAmount; } }
			internal DataColumn CodeColumn { get { return columnCode; } }
			internal DataColumn InfoColumn { get { return columnInfo; } }
			internal DataColumn ValueIdColumn { get { return columnValueId; } }
			internal DataColumn OwnerIdColumn { get { return columnOwnerId; } }
			internal DataColumn SignNBUColumn { get { return columnSignNBU; } }
			internal DataColumn StampColumn { get { return columnStamp; } }
			internal DataColumn GroupNoColumn { get { return columnGroupNo; } }
			internal DataColumn ListNoColumn { get { return columnListNo; } }

			#endregion

			/// <summary>
			/// Looks rows up by position and casts each to the typed row; an index outside
			/// 0..Count-1 throws from the Rows collection.
			/// </summary>
			public ConnotationSetRow this[int index]
			{
				get { return (ConnotationSetRow)Rows[index]; }
			}

			#region InnerMethods

			internal void InitVars()
			{
				// Rebinds the fields by column name after a merge; a name the table lacks makes
				// that field null.
				columnKind = Columns["Kind"];
				columnIsValue = Columns["IsValue"];
				columnParamCode = Columns["ParamCode"];
				columnFlag = Columns["Flag"];
				columnAmount = Columns["Amount"];
				columnCode = Columns["Code"];
				columnInfo = Columns["Info"];
				columnValueId = Columns["ValueId"];
				columnOwnerId = Columns["OwnerId"];
				columnSignNBU = Columns["SignNBU"];
				columnStamp = Columns["Stamp"];
				columnGroupNo = Columns["GroupNo"];
				columnListNo = Columns["ListNo"];
			}

			private void InitClass()
			{
				// Ints hold the kind, flag, ids and numbers, Amount is decimal, the text fields
				// are strings, and SignNBU and Stamp hold byte arrays.
				columnKind = Columns.Add("Kind", typeof(int));
				columnIsValue = Columns.Add("IsValue", typeof(int));
				columnParamCode = Columns.Add("ParamCode", typeof(string));
				columnFlag = Columns.Add("Flag", typeof(int));
				columnAmount = Columns.Add("Amount", typeof(decimal));
				columnCode = Columns.Add("Code", typeof(string));
				columnInfo = Columns.Add("Info", typeof(string));
				columnValueId = Columns.Add("ValueId", typeof(int));
				columnOwnerId = Columns.Add("OwnerId", typeof(int));
				columnSignNBU = Columns.Add("SignNBU", typeof(byte[]));
				columnStamp = Columns.Add("Stamp", typeof(byte[]));
				columnGroupNo = Columns.Add("GroupNo", typeof(int));
				columnListNo = Columns.Add("ListNo", typeof(int));
			}

			#endregion
		}

		public class ConnotationSetRow : DataRow
		{
			private ConnotationSetDataTable tableConnotationSet;

			/// <summary>
			/// Caches the owning table as the typed table so each property can reach that table's
			/// column accessors.
			/// </summary>
			internal ConnotationSetRow(DataRowBuilder rb) : base(rb)
			{
				tableConnotationSet = (ConnotationSetDataTable)Table;
			}

			public int Kind
			{
				// Unboxing to int throws InvalidCastException when the cell holds DBNull, unlike
				// ParamCode below.
				get { return (int)this[tableConnotationSet.KindColumn]; }
				set { this[tableConnotationSet.KindColumn] = value; }
			}

			public int IsValue
			{
				get { return (int)this[tableConnotationSet.IsValueColumn]; }
				set { this[tableConnotationSet.IsValueColumn] = value; }
			}

			/// <summary>
			/// Null when the column holds no value.
			/// </summary>
			public string ParamCode
			{
				// The as cast turns a DBNull cell into null instead of throwing.
				get { return this[tableConnotationSet.ParamCodeColumn] as string; }
				set { this[tableConnotationSet.ParamCodeColumn] = value; }
			}
		}

		#endregion
	}
}
