// Plain stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel), written from the calls in
// 005_ExcelUtility; reading .xls files is handed to ExcelDataReader.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlWBATemplate
	{
		xlWBATWorksheet
	}

	/// <summary>
	/// The open workbooks, indexed from 1 as in Excel.
	/// </summary>
	public class Workbooks
	{
		private readonly List<Workbook> _books = new List<Workbook>();

		public Workbook this[int index]
		{
			get { return _books[index - 1]; }
		}

		internal Workbook Active
		{
			get { return _books[_books.Count - 1]; }
		}

		/// <summary>
		/// Reads the whole .xls file through ExcelDataReader; a missing or unreadable file throws.
		/// Only the file name is used, the other arguments are ignored.
		/// </summary>
		public Workbook _Open(string filename, object updateLinks, object readOnly, object format,
			object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin,
			object delimiter, object editable, object notify, object converter, object addToMru)
		{
			Workbook book = new Workbook();

			using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
			{
				do
				{
					Worksheet sheet = new Worksheet(reader.Name);
					int row = 1;
					while (reader.Read())
					{
						for (int column = 1; column <= reader.FieldCount; column++)
						{
							object value = reader.GetValue(column - 1);
							// Excel gives a date cell as its day serial number.
							if (value is DateTime)
							{
								value = ((DateTime)value).ToOADate();
							}
							sheet.SetCell(row, column, value);
						}
						row++;
					}
					book.Worksheets.Add(sheet);
				}
				while (reader.NextResult());
			}

			_books.Add(book);
			return book;
		}

		/// <summary>
		/// A new workbook with one empty sheet.
		/// </summary>
		public Workbook Add(XlWBATemplate template)
		{
			Workbook book = new Workbook();
			book.Worksheets.Add(new Worksheet("Sheet1"));
			_books.Add(book);
			return book;
		}
	}

	/// <summary>
	/// The sheets of a workbook, indexed from 1 as in Excel.
	/// </summary>
	public class Sheets
	{
		private readonly List<Worksheet> _sheets = new List<Worksheet>();

		public int Count
		{
			get { return _sheets.Count; }
		}

		public Worksheet this[int index]
		{
			get { return _sheets[index - 1]; }
		}

		internal void Add(Worksheet sheet)
		{
			_sheets.Add(sheet);
		}
	}

	public class Workbook
	{
		private readonly Sheets _worksheets = new Sheets();

		internal Sheets Worksheets
		{
			get { return _worksheets; }
		}

		/// <summary>
		/// The first sheet, the one Excel shows in a new workbook.
		/// </summary>
		public Worksheet ActiveSheet
		{
			get { return _worksheets[1]; }
		}

		/// <summary>
		/// The file was read whole on opening, so nothing is held open and nothing is saved.
		/// </summary>
		public void Close(object saveChanges, object filename, object routeWorkbook)
		{
		}
	}
}
