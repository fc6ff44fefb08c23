using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL code field. Its mask "C32" is kept in RefferParamDS; the field takes the
	/// default length of TString (no limit), so every value of a shared column fits it.
	/// </summary>
	[Serializable]
	public class TCode : TString
	{
		#region Constructor

		public TCode() :
			base()
		{
		}

		public TCode(string value) :
			base(value)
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
