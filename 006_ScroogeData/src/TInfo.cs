using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL info field: a string of up to 240 characters (mask "C240").
	/// </summary>
	[Serializable]
	public class TInfo : TString
	{
		#region Constructor

		public TInfo() :
			base(240)
		{
		}

		public TInfo(string value) :
			base(240, value)
		{
		}

		#endregion Constructor

		#region Serialization

		protected TInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion Serialization
	}
}
