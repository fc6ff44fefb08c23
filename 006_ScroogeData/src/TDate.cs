/*
 * Holds a date whose client form is a DateTime and whose SQL form is a 32-bit day count.
 * ClientToSql and SqlToClient convert between the two through OLE Automation dates offset by 2.
 * Serialization stores the day count rather than the DateTime. Formatting with the default mask
 * reuses one static formatter.
 */
using System;
using System.Data;
using Lime.Data;
using Lime;

namespace Scrooge.Data
{
	/// <summary>
	/// Представляет поле типа "дата".
	/// </summary>
	[Serializable]
	public class TDate : TFieldBase
	{
		#region Объявления

		/// <summary>
		/// Формат для значений по умолчанию.
		/// </summary>
		public const string DefaultMask = "D10";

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

		public TDate()
		{
		}

		public TDate(DateTime date)
		{
			Value = date;
		}

		#endregion Конструкторы

		#region Сериализация
		
		protected TDate(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// A null entry leaves the field empty; otherwise the day count is set through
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
			// Compares the full DateTime, time of day included, though only whole days reach SQL.
			return (DateTime)this.value == (DateTime)value;
		}

		protected override object ClientToSql(object value)
		{
			// The OLE Automation date minus 2 is rounded down, so OADate 2 becomes day 0. OADate
			// 3.75, a day later at 18:00, becomes 1, which drops the time of day.
			return Convert.ChangeType(
				Math.Floor(((DateTime)value).ToOADate() - 2),
				typeof(Int32));
		}

		protected override object SqlToClient(object value)
		{
			// Adding 2 back restores the OLE Automation day, so 1 gives OADate 3 at midnight; the
			// client's time of day is not recovered.
			return DateTime.FromOADate(
				(int)Convert.ChangeType(value, typeof(Int32)) + 2);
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
