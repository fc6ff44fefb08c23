using System;
using Lime.Data;
using System.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL DateTime field.
	/// </summary>
	[Serializable]
	public class TDateTime : TFieldBase
	{
		/// <summary>
		/// Defines the size of SQL field in bytes.
		/// </summary>
		public override int Size
		{
			get { return 0; }
		}

		/// <summary>
		/// Defines the number of decimal places.
		/// </summary>
		public override int Scale
		{
			get { return 0; }
		}

		/// <summary>
		/// Defines the number of integers.
		/// </summary>
		public override int Precision
		{
			get { return 0; }
		}

		/// <summary>
		/// The type of this field according to the SQL Server implementation.
		/// </summary>
		public override DbType DbType
		{
			get { return DbType.DateTime; }
		}

		#region Constructor

		public TDateTime()
		{
		}

		public TDateTime(DateTime dateTime)
		{
			Value = dateTime;
		}

		#endregion Constructor

		#region Serialization

		protected TDateTime(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// The stored value is assigned directly, bypassing conversion and change tracking in
			// the base class.
			value = info.GetValue("value", typeof(DateTime));
		}

		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);

			// Nulls are written as null so an unset value stays unset after deserialization.
			if (value == null)
				info.AddValue("value", value);
			else
				info.AddValue("value", (DateTime)value);
		}
	
		#endregion Serialization

		#region Value

		public DateTime Value 
		{
			get { return (DateTime)GetClientValue(); }
			set { SetClientValue(value); }
		}

		public DateTime SqlValue 
		{
			get { return (DateTime)GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		#endregion Value

		#region Overriden methods

		/// <summary>
		/// Equality is exact to the tick.
		/// </summary>
		protected override bool IsValueEqual(object value)
		{
			return (DateTime)value == (DateTime)this.value;
		}

		/// <summary>
		/// Client and stored values are the same DateTime; only type conversion is applied, with no
		/// rounding.
		/// </summary>
		protected override object ToClientType(object value)
		{
			return Convert.ChangeType(value, typeof(DateTime));
		}

		#endregion Overriden methods
	}
}
