using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL sysname field: a string of up to 128 characters.
	/// </summary>
	[Serializable]
	public class TSysName : TString
	{
		#region Constructor

		public TSysName() :
			base(128)
		{
		}

		public TSysName(string value) :
			base(128, value)
		{
		}

		#endregion Constructor

		#region Serialization

		protected TSysName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion Serialization
	}
}
