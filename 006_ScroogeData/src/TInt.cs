using System;
using System.Data;
using System.Runtime.Serialization;
using Lime;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents a DataField of type <b>int</b>.
	/// </summary>
	[Serializable] public class TInt : TFieldBase
	{
        /// <summary>
        /// The default mask formatter is shared by every instance; a null format or this mask uses
        /// it, and any other format goes to the base class.
        /// </summary>
        public const string DefaultMask = "-<<<<<<<<<#";
        private static MaskFormatter defaultFormatter = new MaskFormatter(DefaultMask); 
       
		/// <summary>
		/// Number of bytes occupied by an instance.
		/// </summary>
		public override int Size{ get { return 4; } }

		/// <summary>
		/// Number of decimal places to the right of the decimal point.
		/// </summary>
		public override int Scale{ get { return 0; } }

		/// <summary>
		/// Total number of digits of a number with a sign.
		/// </summary>
		public override int Precision{ get { return 0; } }

		/// <summary>
		/// DbType of the table field.
		/// </summary>
		public override DbType DbType{ get { return DbType.Int32; } }

		/// <summary>
		/// Creates an instance of null Type.
		/// </summary>
		public TInt(){}

		/// <summary>
		/// Creates an instance of Type with value.
		/// </summary>
		/// <param name="value">System.Int32 value.</param>
		public TInt(int value)
		{
			Value = value;
		}

		#region ISerializable Members

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TInt(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// A null value is written as null, and reading it back through GetValue keeps it null.
			this.value = info.GetValue("value", typeof(Int32));;
		}

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			// A null value is written as is; casting it first would throw.
			if (value == null) info.AddValue("value", value);
			else info.AddValue("value", (Int32)value);
		}
		#endregion 

		/// <summary>
		/// Gets or sets System.Int32 value.
		/// </summary>
		public int Value
		{
			// Casting to int throws when the field holds null.
			get { return (int)GetClientValue(); }
			set { SetClientValue(value); }
		}

		/// <summary>
		/// Gets or sets value in SQL format and changes Sql values.
		/// </summary>
		public int SqlValue
		{
			get { return (int)GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		/// <summary>
		/// Compares own value with specified Object value.
		/// </summary>
		/// <param name="value">Specified Object value.</param>
		/// <returns>True if there value is equal.</returns>
		protected override bool IsValueEqual(Object value)
		{
			// Both sides are unboxed as int, so the value must already be Int32; ToClientType
			// takes care of that.
			return (int)value == (int)this.value;
		}

		/// <summary>
		/// Converts value in format System.Int32.
		/// </summary>
		/// <param name="value">Initial value.</param>
		/// <returns>Returned value.</returns>
		protected override Object ToClientType(Object value)
		{
			// Convert.ChangeType throws when the value cannot be converted or is out of Int32
			// range.
			return Convert.ChangeType(value, typeof(Int32));
		}

		/// <summary>
		/// Shows default format when field not empty
		/// </summary>
		/// <returns></returns>
		protected override MaskFormatter GetFormatter(string format)
		{
			if (format == null || DefaultMask == format) return defaultFormatter;
			else return base.GetFormatter(format);
		}

		/// <summary>
		/// Shows default format when field not empty
		/// </summary>
		protected override string GetDefaultMask()
		{
			return DefaultMask;
		}
    }
}
