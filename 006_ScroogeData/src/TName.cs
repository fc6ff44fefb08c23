using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL name field: a string of up to 80 characters (mask "C80").
	/// </summary>
	[Serializable]
	public class TName : TString
	{
		#region Constructor

		public TName() :
			base(80)
		{
		}

		public TName(string value) :
			base(80, value)
		{
		}

		#endregion Constructor

		#region Serialization

		protected TName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion Serialization
	}
}
