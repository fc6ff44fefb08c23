using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents a DataField holding a row identifier.
	/// </summary>
	[Serializable] public class TRowId : TInt
	{
		/// <summary>
		/// Creates an instance of null Type.
		/// </summary>
		public TRowId(){}

		/// <summary>
		/// Creates an instance of Type with value.
		/// </summary>
		/// <param name="value">System.Int32 value.</param>
		public TRowId(int value) : base(value)
		{
		}

		/// <summary>
		/// Development not for use.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TRowId(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
