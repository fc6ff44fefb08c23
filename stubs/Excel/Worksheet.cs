// Plain stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel), written from the calls in
// 005_ExcelUtility; reading .xls files is handed to ExcelDataReader.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// A sheet of cells addressed by 1-based row and column; only cells holding a value are kept.
	/// </summary>
	public class Worksheet
	{
		private readonly string _name;

		private readonly Dictionary<(int Row, int Column), object> _cells = new Dictionary<(int Row, int Column), object>();

		internal Worksheet(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The smallest block holding every cell with a value; A1 on an empty sheet, as in Excel.
		/// </summary>
		public Range UsedRange
		{
			get
			{
				if (_cells.Count == 0)
				{
					return new Range(this, 1, 1, 1, 1);
				}

				int top = int.MaxValue, left = int.MaxValue, bottom = 0, right = 0;
				foreach ((int Row, int Column) cell in _cells.Keys)
				{
					top = Math.Min(top, cell.Row);
					left = Math.Min(left, cell.Column);
					bottom = Math.Max(bottom, cell.Row);
					right = Math.Max(right, cell.Column);
				}
				return new Range(this, top, left, bottom, right);
			}
		}

		/// <summary>
		/// All cells of the sheet (the bounds of an .xls sheet), to be indexed by row and column.
		/// </summary>
		public Range Cells
		{
			get { return new Range(this, 1, 1, 65536, 256); }
		}

		public Range get_Range(Range cell1, Range cell2)
		{
			return new Range(this, cell1.Top, cell1.Left, cell2.Bottom, cell2.Right);
		}

		internal object GetCell(int row, int column)
		{
			object value;
			_cells.TryGetValue((row, column), out value);
			return value;
		}

		internal void SetCell(int row, int column, object value)
		{
			if (value == null)
			{
				_cells.Remove((row, column));
			}
			else
			{
				_cells[(row, column)] = value;
			}
		}

		/// <summary>
		/// Writes the used cells, one row a line, cells separated by tabs, empty cells as nothing.
		/// </summary>
		internal void WriteTo(TextWriter writer)
		{
			Range used = UsedRange;
			for (int row = used.Top; row <= used.Bottom; row++)
			{
				string[] line = new string[used.Right - used.Left + 1];
				for (int column = used.Left; column <= used.Right; column++)
				{
					line[column - used.Left] = Convert.ToString(GetCell(row, column));
				}
				writer.WriteLine(string.Join("\t", line));
			}
		}
	}
}
