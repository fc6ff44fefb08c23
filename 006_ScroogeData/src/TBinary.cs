/*
 * Wraps a byte array as a database binary field with a length limit. A positive maxLength makes
 * the field fixed-length: longer values throw, and the fixed-length accessor pads with zeros. Zero
 * or negative makes it variable-length, with maxLength following the length of the last value
 * accepted by ToClientType. The subclasses only fix maxLength at 255, 128, 64, 16 or 8 bytes and
 * restate Value and SqlValue.
 */
using System;
using Lime.Data;
using System.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL varbinary field.
	/// </summary>
	[Serializable]
	public class TBinary : TFieldBase
	{
		#region Объявления

		/// <summary>
		/// Максмиальная длина.
		/// </summary>
		protected int maxLength;
		/// <summary>
		/// Признак "Фиксированная длина".
		/// </summary>
		protected bool isFixedLength;

		#endregion Объявления

		/// <summary>
		/// Defines the size of SQL field in bytes.
		/// </summary>
		public override int Size
		{
			// For a variable-length field this is -1 until ToClientType records a value's length,
			// then that length.
			get
			{
				// length of firld in bytes
				return maxLength;
			}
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
			get { return DbType.Binary; }
		}

		/// <summary>
		/// Maximum binary length.
		/// </summary>
		public int MaxLength
		{
			get { return maxLength; }
		}

		#region Constructor

		public TBinary() :
			this(-1)
		{
		}

		public TBinary(int maxLength)
		{
			this.maxLength = maxLength;
			// Only a positive length fixes the size; the default -1 and a length of 0 leave the
			// field variable-length.
			isFixedLength = this.maxLength > 0;
		}

		/// <summary>
		/// Takes the limit from the array. A non-empty array yields a fixed field of exactly its
		/// length, an empty one a variable field, and null throws on array.Length.
		/// </summary>
		public TBinary(byte[] array) :
			this(array.Length, array)
		{
		}

		public TBinary(int maxLength, byte[] array) :
			this(maxLength)
		{
			Value = array;
		}

		#endregion Constructor

		#region Serialization

		protected TBinary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// The value goes straight into the field rather than through ToClientType, so its
			// length is not checked again on load.
			maxLength = info.GetInt32("maxLength");
			value = info.GetValue("value", typeof(byte[])) as byte[];
			isFixedLength = info.GetBoolean("isFixedLength");
		}

		protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue("maxLength", maxLength);
			info.AddValue("value", value, typeof(byte[]));
			info.AddValue("isFixedLength", isFixedLength);
		}

		#endregion Serialization

		#region Value

		public object Value 
		{
			get { return GetClientValue(); }
			set { SetClientValue(value); }
		}

		public byte[] SqlValue 
		{
			get { return (byte[])GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		public byte[] FixedLengthValue 
		{
      // Reading pads the stored bytes, and writing pads before storing, so a value no longer than
      // maxLength is saved at full length.
      get { return MakeFixedSize((byte[])GetClientValue()); }
      set { SetClientValue(MakeFixedSize(value)); }
    }

		public byte[] VarLengthValue 
		{
			get { return (byte[])GetClientValue(); }
			set { SetClientValue(value); }
		}

		#endregion Value

		#region Internal methods

		/// <summary>
		/// Returns a new zero-filled array of maxLength bytes with val copied to the start; a
		/// longer val keeps its own length, and null gives null. Example: maxLength 8 with 3 bytes
		/// gives 8 bytes, the last 5 zero.
		/// </summary>
		protected byte[] MakeFixedSize(byte[] val)
		{
			if(val == null)
				return null;

			int len = maxLength;

			if (len < val.Length)
				len = val.Length;

			byte[] newArray = new byte[len];
			newArray.Initialize();

			val.CopyTo(newArray, 0);
					
			return newArray;
		}

		#endregion Internal methods

		#region Overriden methods

		/// <summary>
		/// Equal only when both arrays have the same length and the same bytes in the same order.
		/// </summary>
		protected override bool IsValueEqual(object value)
		{
			byte[] val1 = (byte[])value;
			byte[] val2 = (byte[])this.value;

			if (val1.Length != val2.Length)
				return false;

			for (int i = 0; i < val2.Length; i++)
				if (val1[i] != val2[i])
					return false;

			return true;
		}

		protected override object ToClientType(object value)
		{
			// Convert.ChangeType returns a byte[] unchanged and throws for anything that does not
			// convert to byte[].
			byte[] val = (byte[])Convert.ChangeType(value, typeof(byte[]));

			if(isFixedLength && val.Length > MaxLength)
				throw new IndexOutOfRangeException("Invalid byte[] length");

			// For a variable-length field, the limit tracks the value just accepted, which Size
			// and MakeFixedSize then use.
			if(!isFixedLength) 
				maxLength = val.Length;
			
			return val;
		}

		#endregion Overriden methods
	}

	/// <summary>
	/// Fixes the limit at 255 bytes; Value and SqlValue only forward to TBinary with the same
	/// behavior.
	/// </summary>
	[Serializable]
	public class TBinary255: TBinary
	{
		public TBinary255() : base(TBinary255Length)
		{}

		public TBinary255(byte[] array) : base(TBinary255Length, array)
		{}

		protected TBinary255(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info, context)
		{}

		public object Value
		{
			get {return base.Value;}
			set {base.Value = value;}
		}

		public byte[] SqlValue
		{
			get {return base.SqlValue;}
			set {base.SqlValue = value;}
		}

	  public static readonly int TBinary255Length = 255;
	}

	/// <summary>
	/// Gets the 255-byte limit through the parameterless TBinary255 constructor.
	/// </summary>
	[Serializable]
	public class TSign : TBinary255
	{
		public TSign()
		{}

		public TSign(byte[] array) : base(array)
		{}

		protected TSign(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{}

		public object Value
		{
			get {return base.Value;}
			set {base.Value = value;}
		}

		public byte[] SqlValue
		{
			get {return base.SqlValue;}
			set {base.SqlValue = value;}
		}
	}
  /// <summary>
  /// Same pattern with a 128-byte limit.
  /// </summary>
  [Serializable]
  public class TBinary128 : TBinary
  {
    public TBinary128()
      : base(TBinary128Length)
    { }

    public TBinary128(byte[] array)
      : base(TBinary128Length, array)
    { }

    protected TBinary128(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    { }

    public object Value
    {
      get { return base.Value; }
      set { base.Value = value; }
    }

    public byte[] SqlValue
    {
      get { return base.SqlValue; }
      set { base.SqlValue = value; }
    }

    public static readonly int TBinary128Length = 128;
  }

  /// <summary>
  /// Same pattern with a 64-byte limit.
  /// </summary>
  [Serializable]
  public class TBinary64 : TBinary
  {
    public TBinary64()
      : base(TBinary64Length)
    { }

    public TBinary64(byte[] array)
      : base(TBinary64Length, array)
    { }

    protected TBinary64(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    { }

    public object Value
    {
      get { return base.Value; }
      set { base.Value = value; }
    }

    public byte[] SqlValue
    {
      get { return base.SqlValue; }
      set { base.SqlValue = value; }
    }

    public static readonly int TBinary64Length = 64;
  }

  /// <summary>
  /// Same pattern with a 16-byte limit.
  /// </summary>
  [Serializable]
  public class TBinary16 : TBinary
  {
    public TBinary16()
      : base(TBinary16Length)
    { }

    public TBinary16(byte[] array)
      : base(TBinary16Length, array)
    { }

    protected TBinary16(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    { }

    public object Value
    {
      get { return base.Value; }
      set { base.Value = value; }
    }

    public byte[] SqlValue
    {
      get { return base.SqlValue; }
      set { base.SqlValue = value; }
    }

    public static readonly int TBinary16Length = 16;
  }

  /// <summary>
  /// Same pattern with an 8-byte limit.
  /// </summary>
  [Serializable]
  public class TStamp : TBinary
  {
    public TStamp()
      : base(TStampLength)
    { }

    public TStamp(byte[] array)
      : base(TStampLength, array)
    { }

    protected TStamp(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    { }

    public object Value
    {
      get { return base.Value; }
      set { base.Value = value; }
    }

    public byte[] SqlValue
    {
      get { return base.SqlValue; }
      set { base.SqlValue = value; }
    }

    public static readonly int TStampLength = 8;
  }

}
