using System;
using Lime.Data;
using Lime;
using System.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL money field.
	/// </summary>
	[Serializable]
	public class TMoney : TFieldBase
	{
		#region Объявления

		/// <summary>
		/// Наибольшее значение, допускаемое в типе TMoney.
		/// </summary>
		public static readonly decimal SCMaxMoney = 100000000000000.00m;

		/// <summary>
		/// Формат для значений по умолчанию.
		/// </summary>
		public const string DefaultMask = "-N13,2";

		#endregion Объявления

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
			// Four decimal places with precision 28, while the default display mask shows two.
			get { return 4; }
		}

		/// <summary>
		/// Defines the number of integers.
		/// </summary>
		public override int Precision
		{
			get { return 28; }
		}

		/// <summary>
		/// The type of this field according to the SQL Server implementation.
		/// </summary>
		public override DbType DbType
		{
			get { return DbType.Decimal; }
		}

		/// <summary>
		/// Цифровой формат по умолчанию.
		/// </summary>
		private static MaskFormatter defaultFormatter = new MaskFormatter(DefaultMask);

		#region Constructor

		public TMoney()
		{
		}

		public TMoney(decimal value)
		{
			Value = value;
		}

		#endregion Constructor

		#region Serialization

		protected TMoney(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// The stored value is assigned directly, bypassing conversion and change tracking in
			// the base class.
			value = info.GetValue("value", typeof(decimal));
		}

		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);

			// Nulls are written as null so an unset amount stays unset after deserialization.
			if (value == null)
				info.AddValue("value", value);
			else
				info.AddValue("value", (decimal)value);
		}
	
		#endregion Serialization

		#region Value

		public decimal Value 
		{
			get { return (decimal)GetClientValue(); }
			set { SetClientValue(value); }
		}

		public decimal SqlValue 
		{
			get { return (decimal)GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		#endregion Value

		#region Overriden methods

		protected override bool IsValueEqual(object value)
		{
			return (decimal)value == (decimal)this.value;
		}

		/// <summary>
		/// Any input convertible to decimal is accepted; no check against SCMaxMoney is made here.
		/// </summary>
		protected override object ToClientType(object value)
		{
			return Convert.ChangeType(value, typeof(decimal));
		}

		/// <summary>
		/// The shared static formatter serves the default mask and null; any other mask goes to the
		/// base class.
		/// </summary>
		protected override MaskFormatter GetFormatter(string format)
		{
			if (format == null || DefaultMask == format)
				return defaultFormatter;
			else
				return base.GetFormatter(format);
		}

    protected override string GetDefaultMask()
    {
      return DefaultMask;
    }

		#endregion Overriden methods
	}
}
