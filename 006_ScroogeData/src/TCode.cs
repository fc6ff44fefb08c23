using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL code field: a string of up to 32 characters (mask "C32").
	/// </summary>
	[Serializable]
	public class TCode : TString
	{
		#region Constructor

		public TCode() :
			base(32)
		{
		}

		public TCode(string value) :
			base(32, value)
		{
		}

		#endregion Constructor

		#region Serialization

		protected TCode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion Serialization
	}
}
