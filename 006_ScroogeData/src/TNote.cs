using System;
using System.Runtime.Serialization;

namespace Scrooge.Data
{
	/// <summary>
	/// Represents the SQL note field: a string with no length limit.
	/// </summary>
	[Serializable]
	public class TNote : TString
	{
		#region Constructor

		public TNote() :
			base(-1)
		{
		}

		public TNote(string value) :
			base(-1, value)
		{
		}

		#endregion Constructor

		#region Serialization

		protected TNote(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion Serialization
	}
}
