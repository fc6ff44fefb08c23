// Plain stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel), written from the calls in
// 005_ExcelUtility; reading .xls files is handed to ExcelDataReader.
using System;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// The application: its workbooks, and the sheets of the workbook opened or added last.
	/// </summary>
	public class ApplicationClass
	{
		private readonly Workbooks _workbooks = new Workbooks();

		public Workbooks Workbooks
		{
			get { return _workbooks; }
		}

		public Sheets Worksheets
		{
			get { return _workbooks.Active.Worksheets; }
		}

		/// <summary>
		/// Showing the application is how Excel shows a report to its user: here the active sheet's
		/// used cells go to standard output, one row a line, cells separated by tabs.
		/// </summary>
		public bool Visible
		{
			set
			{
				if (value)
				{
					_workbooks.Active.ActiveSheet.WriteTo(Console.Out);
				}
			}
		}

		/// <summary>
		/// Nothing runs behind the application, so there is nothing to end.
		/// </summary>
		public void Quit()
		{
		}
	}
}
