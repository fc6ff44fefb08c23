using System;
using System.Data;
using System.Runtime.Serialization;
using Lime;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents a DataField of type <b>Byte / Tiny INT</b>.
	/// </summary>
	[Serializable] public class TTinyInt : TFieldBase
	{
        /// <summary>
        /// The default mask formatter is shared by every instance; a null format or this mask uses
        /// it.
        /// </summary>
        public const string DefaultMask = "-<<#";
        private static MaskFormatter defaultFormatter = new MaskFormatter(DefaultMask);

		/// <summary>
		/// Number of bytes occupied by an instance.
		/// </summary>
		public override int Size{ get { return 1; } }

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
		public override DbType DbType{ get { return DbType.Byte; } }

		/// <summary>
		/// Creates an instance of null Type.
		/// </summary>
		public TTinyInt(){}

		/// <summary>
		/// Creates an instance of Type with value.
		/// </summary>
		/// <param name="value">System.Byte value.</param>
		public TTinyInt(byte value)
		{
			// This overload takes a byte, 0 to 255.
			Value = value;
		}

		#region ISerializable Members

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TTinyInt(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// A null value is stored as null and read back as null.
			this.value = info.GetValue("value", typeof(Byte));
		}

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			// A null value is written as null; a stored value must be boxed as Byte, or the cast
			// throws.
			if (value == null) info.AddValue("value", value);
			else info.AddValue("value", (Byte)value);
		}
		#endregion 

		/// <summary>
		/// Gets or sets System.Byte value.
		/// </summary>
		public byte Value
		{
			// Casting to byte throws when the field is null.
			get { return (byte)GetClientValue(); }
			set { SetClientValue(value); }
		}

		/// <summary>
		/// Gets or sets value in SQL format and changes Sql values.
		/// </summary>
		public byte SqlValue
		{
			get { return (byte)GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		/// <summary>
		/// Compares own value with specified Object value.
		/// </summary>
		/// <param name="value">Specified Object value.</param>
		/// <returns>True if there value is equal.</returns>
		protected override bool IsValueEqual(Object value)
		{
			// Both values must already be boxed Byte, so values go through ToClientType first.
			return (byte)value == (byte)this.value;
		}

		/// <summary>
		/// Converts value in format System.Byte.
		/// </summary>
		/// <param name="value">Initial value.</param>
		/// <returns>Returned value.</returns>
		protected override Object ToClientType(Object value)
		{
			// Negative numbers and numbers above 255 make ChangeType throw OverflowException.
			return Convert.ChangeType(value, typeof(Byte));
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
