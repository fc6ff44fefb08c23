/*
 * Holds a time of day whose client form is a DateTime and whose SQL form is a 32-bit count of
 * whole seconds since midnight. ClientToSql and SqlToClient convert between the two. Serialization
 * stores the seconds count, so the date part and fractions of a second do not survive a round
 * trip. Formatting with the default mask reuses one static formatter.
 */
using System;
using System.Data;
using Lime.Data;
using Lime;

namespace Scrooge.Data
{
	/// <summary>
	/// Представляет поле типа "время".
	/// </summary>
	[Serializable]
	public class TTime : TFieldBase
	{
		#region Объявления

		/// <summary>
		/// Формат для значений по умолчанию.
		/// </summary>
		public const string DefaultMask = "T";

		#endregion Объявления

		/// <summary>
		/// Размер поля SQL в байтах.
		/// </summary>
		public override int Size
		{
      get { return 4; }    //4(byte[4])
		}

		/// <summary>
		/// Количество знаков после запятой.
		/// </summary>
		public override int Scale
		{
      get { return 0; }    //0(byte)
		}

		/// <summary>
		/// Количество цифр.
		/// </summary>
		public override int Precision
		{
      get { return 0; }    //0(byte)
		}

		/// <summary>
		/// Тип этого поля согласно реализации SQL Server.
		/// </summary>
		public override DbType DbType
		{
			get { return DbType.Int32; }
		}

		/// <summary>
		/// Цифровой формат по умолчанию.
		/// </summary>
		private static MaskFormatter defaultFormatter = new MaskFormatter(DefaultMask);

	  #region Конструкторы

		public TTime()
		{
		}

		public TTime(DateTime date)
		{
			Value = date;
		}

		#endregion Конструкторы

		#region Сериализация
		
		protected TTime(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// A null entry leaves the field empty; otherwise the seconds count is set through
			// SqlValue.
			object stored = info.GetValue("value", typeof(Int32));
			if (stored != null)
        SqlValue = (Int32)stored;
		}

		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);

			if (value == null)
				info.AddValue("value", value);
			else
				info.AddValue("value", this.SqlValue);
		}

		#endregion Сериализация

		#region Значение поля

		public DateTime Value 
		{
			get { return (DateTime)GetClientValue(); }
			set { SetClientValue(value); }
		}

    public Int32 SqlValue 
		{
			get { return (Int32)GetSqlValue(); }
      set { SetSqlValue(value); }
		}

    #endregion Значение поля

		#region Переопределяемые методы

		protected override bool IsValueEqual(object value)
		{
			// Compares the whole DateTime, date included, even though only the time of day reaches
			// SQL.
			return (DateTime)this.value == (DateTime)value;
		}

		protected override object ClientToSql(object value)
		{
			// Only TimeOfDay is used, and Floor drops fractions. Example: 13:45:30.9 on any date
			// gives 13*3600 + 45*60 + 30 = 49530.
			return Convert.ChangeType(
				Math.Floor(((DateTime)value).TimeOfDay.TotalSeconds),
				typeof(Int32));
		}

		protected override object SqlToClient(object value)
		{
			// Adds the seconds to DateTime's default value, the minimum date at midnight. So 49530
			// returns 13:45:30 on that date, whatever date the client value had.
			return new System.DateTime().AddSeconds(Convert.ToInt32(value));
		}

		protected override object ToClientType(object value)
		{
			return Convert.ChangeType(value, typeof(DateTime));
		}

		protected override MaskFormatter GetFormatter(string format)
		{
			// Null and the default mask share the cached formatter; any other format goes to the
			// base class.
			if (format == null || DefaultMask == format)
				return defaultFormatter;
			else
				return base.GetFormatter(format);
		}

		protected override string GetDefaultMask()
		{
			return DefaultMask;
		}

		#endregion Переопределяемые методы
	}
}
