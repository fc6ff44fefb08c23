using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL tag field: a string of up to 4 characters (mask "C4").
	/// </summary>
	[Serializable]
	public class TTag : TString
	{
		#region Constructor

		public TTag() :
			base(4)
		{
		}

		public TTag(string value) :
			base(4, value)
		{
		}

		#endregion Constructor

		#region Serialization

		protected TTag(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion Serialization
	}
}
