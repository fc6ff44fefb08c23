using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL info field. Its mask "C240" is kept in RefferParamDS; the field takes the
	/// default length of TString (no limit), so every value of a shared column fits it.
	/// </summary>
	[Serializable]
	public class TInfo : TString
	{
		#region Constructor

		public TInfo() :
			base()
		{
		}

		public TInfo(string value) :
			base(value)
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
