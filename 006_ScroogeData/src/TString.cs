using System;
using Lime.Data;
using System.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL nvarchar field.
	/// </summary>
	[Serializable]
	public class TString : TFieldBase
	{
		#region Объявления

		/// <summary>
		/// Максимальная длина.
		/// </summary>
		protected int maxLength;

		#endregion Объявления

		/// <summary>
		/// Defines the size of SQL field in bytes.
		/// </summary>
		public override int Size
		{
			get { return maxLength; }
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
			get { return DbType.String; }
		}

		#region Constructor

		/// <summary>
		/// A maxLength of -1 means no length limit.
		/// </summary>
		public TString() :
			this(-1)
		{
		}

		public TString(string value) :
			this(-1, value)
		{
		}

		public TString(int maxLength)
		{
			this.maxLength = maxLength;
		}

		public TString(int maxLength, string value)
		{
			this.maxLength = maxLength;
			Value = value;
		}

		#endregion Constructor

		#region Serialization

		protected TString(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// maxLength is restored before value so the field keeps its limit after a round trip.
			maxLength = info.GetInt32("maxLength");
			value = info.GetString("value");
		}

		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue("maxLength", maxLength);
			info.AddValue("value", value as string);
		}

		#endregion Serialization

		#region Value

		public string Value 
		{
			get { return (string)GetClientValue(); }
			set { SetClientValue(value); }
		}

		public string SqlValue 
		{
			get { return (string)GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		#endregion Value

		#region Overriden methods

		/// <summary>
		/// Compares by string value, so equal text in different instances is equal.
		/// </summary>
		protected override bool IsValueEqual(object value)
		{
			return 
				(string)value == (string)this.value;
		}

		/// <summary>
		/// Trailing spaces are trimmed before the length check, so padded fixed-width values fit;
		/// "ab  " counts as length 2.
		/// </summary>
		protected override object ToClientType(object value)
		{
			string text = (string)Convert.ChangeType(value, typeof(string));
			string trimmed = text.TrimEnd(' ');
			
			// A maxLength of -1 (the default from the parameterless constructors) disables the
			// length check.
			if(maxLength > -1 && trimmed.Length > maxLength)
				throw new IndexOutOfRangeException("Invalid string length");

			return trimmed;
		}

		#endregion Overriden methods
	}
}
