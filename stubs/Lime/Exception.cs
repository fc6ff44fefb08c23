// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System.Runtime.Serialization;

namespace Lime
{
	/// <summary>
	/// Base of the library's exceptions.
	/// </summary>
	[global::System.Serializable]
	public class Exception : global::System.Exception
	{
		public Exception()
		{
		}

		public Exception(string message) : base(message)
		{
		}

		public Exception(string message, global::System.Exception innerException) : base(message, innerException)
		{
		}

		protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
