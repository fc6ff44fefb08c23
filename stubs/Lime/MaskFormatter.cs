// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System;

namespace Lime
{
	/// <summary>
	/// Форматтер значения поля по маске.
	/// </summary>
	public class MaskFormatter
	{
		private string mask;

		public MaskFormatter(string mask)
		{
			this.mask = mask;
		}
	}
}
