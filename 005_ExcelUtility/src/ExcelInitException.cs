/*
 * Exception type that carries a message about failing to start Excel.
 */
using System;

namespace ExcelUtility
{
	public class ExcelInitException : ApplicationException
	{
		public ExcelInitException(string msg)
			: base(msg)
		{
		}

	}
}
