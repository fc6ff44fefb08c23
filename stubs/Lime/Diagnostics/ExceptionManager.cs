// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System.Diagnostics;

namespace Lime.Diagnostics
{
	/// <summary>
	/// Publishes diagnostic messages; here they go to the trace listeners.
	/// </summary>
	public static class ExceptionManager
	{
		public static void PublishMessage(string message)
		{
			Trace.WriteLine(message);
		}
	}
}
