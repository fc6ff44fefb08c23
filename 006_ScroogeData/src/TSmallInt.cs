using System;
using System.Data;
using System.Runtime.Serialization;
using Lime;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents a DataField of type <b>short /SMALL INT</b>.
	/// </summary>
	[Serializable] public class TSmallInt : TFieldBase
	{
        /// <summary>
        /// The default mask formatter is shared by every instance; a null format or this mask uses
        /// it.
        /// </summary>
        public const string DefaultMask = "-<<<<<#";
        private static MaskFormatter defaultFormatter = new MaskFormatter(DefaultMask);

		/// <summary>
		/// Number of bytes occupied by an instance.
		/// </summary>
		public override int Size{ get { return 2; } }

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
		public override DbType DbType{ get { return DbType.Int16; } }

		/// <summary>
		/// Creates an instance of null Type.
		/// </summary>
		public TSmallInt(){}

		/// <summary>
		/// Creates an instance of Type with value.
		/// </summary>
		/// <param name="value">System.Int16 value.</param>
		public TSmallInt(short value)
		{
			// This overload takes a short; the field holds Int16 values.
			Value = value;
		}

		#region ISerializable Members

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TSmallInt(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// A null value is stored as null and read back as null.
			this.value = info.GetValue("value", typeof(Int16));;
		}

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			// A null value is written as null; a stored value must be boxed as Int16, or the cast
			// throws.
			if (value == null) info.AddValue("value", value);
			else info.AddValue("value", (Int16)value);
		}
		#endregion 

		/// <summary>
		/// Gets or sets System.Int16 value.
		/// </summary>
		public short Value
		{
			// Casting to short throws when the field is null.
			get { return (short)GetClientValue(); }
			set { SetClientValue(value); }
		}

		/// <summary>
		/// Gets or sets value in SQL format and changes Sql values.
		/// </summary>
		public short SqlValue
		{
			get { return (short)GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		/// <summary>
		/// Compares own value with specified Object value.
		/// </summary>
		/// <param name="value">Specified Object value.</param>
		/// <returns>True if there value is equal.</returns>
		protected override bool IsValueEqual(Object value)
		{
			// Both values must already be boxed Int16; unboxing a boxed int as short throws.
			return (short)value == (short)this.value;
		}

		/// <summary>
		/// Converts value in format System.Int16.
		/// </summary>
		/// <param name="value">Initial value.</param>
		/// <returns>Returned value.</returns>
		protected override Object ToClientType(Object value)
		{
			// Values outside -32768 to 32767 make ChangeType throw OverflowException.
			return Convert.ChangeType(value, typeof(Int16));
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
