using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents a DataField holding a set of bit flags.
	/// </summary>
	[Serializable] public class TFlag : TInt
	{
		/// <summary>
		/// Creates an instance of null Type.
		/// </summary>
		public TFlag(){}

		/// <summary>
		/// Creates an instance of Type with value.
		/// </summary>
		/// <param name="value">System.Int32 value.</param>
		public TFlag(int value)
		{
			Value = value;
		}

		/// <summary>
		/// Gets or sets the bits of the specified mask.
		/// </summary>
		public bool this[uint mask]
		{
			// True only when all bits of the mask are set. For example, value 5 with mask 4 gives
			// true, and with mask 6 gives false.
			get { return (Value & (int)mask) == (int)mask; }
			set
			{
				// Read-modify-write through Value, so a null field throws before any bit is set.
				if (value) Value |= (int)mask;
				else Value &= ~(int)mask;
			}
		}

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TFlag(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
