// Plain stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel), written from the calls in
// 005_ExcelUtility; reading .xls files is handed to ExcelDataReader.
using System;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// A block of cells of one sheet, from Top/Left to Bottom/Right inclusive, 1-based.
	/// </summary>
	public class Range
	{
		private readonly Worksheet _sheet;

		private readonly Font _font = new Font();

		internal readonly int Top, Left, Bottom, Right;

		internal Range(Worksheet sheet, int top, int left, int bottom, int right)
		{
			_sheet = sheet;
			Top = top;
			Left = left;
			Bottom = bottom;
			Right = right;
		}

		/// <summary>
		/// The cell at a row and column counted from this block's top left cell.
		/// </summary>
		public Range this[int row, int column]
		{
			get { return new Range(_sheet, Top + row - 1, Left + column - 1, Top + row - 1, Left + column - 1); }
		}

		public int Count
		{
			get { return (Bottom - Top + 1) * (Right - Left + 1); }
		}

		/// <summary>
		/// One cell gives its value; a larger block gives an object[,] indexed from 1. Empty cells
		/// are null.
		/// </summary>
		public object Value2
		{
			get
			{
				if (Count == 1)
				{
					return _sheet.GetCell(Top, Left);
				}

				object[,] values = (object[,])Array.CreateInstance(typeof(object),
					new int[] { Bottom - Top + 1, Right - Left + 1 }, new int[] { 1, 1 });
				for (int row = Top; row <= Bottom; row++)
				{
					for (int column = Left; column <= Right; column++)
					{
						values[row - Top + 1, column - Left + 1] = _sheet.GetCell(row, column);
					}
				}
				return values;
			}
		}

		/// <summary>
		/// Writes values from the top left cell: a flat array fills one row, a two-dimensional array
		/// fills a row for each of its rows.
		/// </summary>
		public object FormulaArray
		{
			set
			{
				Array items = (Array)value;
				if (items.Rank == 1)
				{
					for (int column = 0; column < items.Length; column++)
					{
						_sheet.SetCell(Top, Left + column, items.GetValue(column));
					}
					return;
				}
				for (int row = 0; row < items.GetLength(0); row++)
				{
					for (int column = 0; column < items.GetLength(1); column++)
					{
						_sheet.SetCell(Top + row, Left + column, items.GetValue(row, column));
					}
				}
			}
		}

		public Font Font
		{
			get { return _font; }
		}

		public Range Columns
		{
			get { return this; }
		}

		/// <summary>
		/// Column widths do not show on standard output, so there is nothing to fit.
		/// </summary>
		public void AutoFit()
		{
		}
	}

	public class Font
	{
		public bool Bold { get; set; }
	}
}
