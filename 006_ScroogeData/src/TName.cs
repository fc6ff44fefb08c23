using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL name field. Its mask "C80" is kept in RefferParamDS; the field takes the
	/// default length of TString (no limit), so every value of a shared column fits it.
	/// </summary>
	[Serializable]
	public class TName : TString
	{
		#region Constructor

		public TName() :
			base()
		{
		}

		public TName(string value) :
			base(value)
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
