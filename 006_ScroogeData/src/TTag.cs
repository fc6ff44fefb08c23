using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL tag field. Its mask "C4" is kept in RefferParamDS; the field takes the
	/// default length of TString (no limit), so every value of a shared column fits it.
	/// </summary>
	[Serializable]
	public class TTag : TString
	{
		#region Constructor

		public TTag() :
			base()
		{
		}

		public TTag(string value) :
			base(value)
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
