using System;
using System.Data;
using System.Runtime.Serialization;
using Lime;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents a DataField of type <b>decimal</b> with 4-digits Scale.
	/// </summary>
	[Serializable] public class TPercent : TFieldBase
	{
        /// <summary>
        /// Shows four decimal places, which matches the 10,000 scale used in storage.
        /// </summary>
        public const string DefaultMask = "<<#,####";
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
		public TPercent(){}

		/// <summary>
		/// Creates an instance of Type with value.
		/// </summary>
		/// <param name="value">System.Decimal value.</param>
		public TPercent(decimal value)
		{
			// The client value is a decimal; storage holds it scaled by 10,000 as an Int32.
			Value = value;
		}

		#region ISerializable Members

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TPercent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The serialized value is the client decimal, not the scaled int.
			this.value = info.GetValue("value", typeof(Decimal));;
		}

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			// A null value is written as null; a stored value must be boxed as Decimal.
			if (value == null) info.AddValue("value", value);
			else info.AddValue("value", (Decimal)value);
		}
		#endregion 

		/// <summary>
		/// Gets or sets System.Decimal value.
		/// </summary>
		public decimal Value
		{
			get { return (decimal)GetClientValue(); }
			set { SetClientValue(value); }
		}

		/// <summary>
		/// Gets or sets value in SQL format and changes Sql values.
		/// </summary>
		public int SqlValue
		{
			// The SQL value is the scaled integer. For example, 12.5 is stored as 125000.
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
			return (decimal)value == (decimal)this.value;
		}

		/// <summary>
		/// Converts value in format System.Decimal.
		/// </summary>
		/// <param name="value">Client value.</param>
		/// <returns>SQL value.</returns>
		protected override Object ClientToSql(Object value)
		{
			// Multiplies by 10,000 and truncates to int. Digits past the fourth decimal are lost,
			// and values of 214748.3647 or more in absolute size overflow.
			return (int)((decimal)value * 10000);
		}

		/// <summary>
		/// Converts value in format System.Decimal.
		/// </summary>
		/// <param name="value">SQL value.</param>
		/// <returns>Client value.</returns>
		protected override Object SqlToClient(Object value)
		{
			// Inverse of ClientToSql. For example, 125000 becomes 12.5.
			return (decimal)Convert.ChangeType(value, typeof(Decimal))/10000;
		}

		/// <summary>
		/// Converts value in format System.Decimal.
		/// </summary>
		/// <param name="value">Initial value.</param>
		/// <returns>Returned value.</returns>
		protected override Object ToClientType(Object value)
		{
			return Convert.ChangeType(value, typeof(Decimal));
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
