/*
 * Wraps one Excel worksheet and loads its used range into a 1-based object grid, which it returns
 * as a single row or a DataTable, or uses to check for recipients with several contracts.
 * GetSheetTable and CheckExcel both search column 1 for a cell reading "__Investors__" and treat
 * the rows from two below it as contract data. GetSheetTable keeps those rows only when column 6
 * is filled. CheckExcel groups them by column 6 and writes each account with more than one row to
 * a new, visible Excel workbook. The three readers share only the wrapped worksheet, and each
 * reloads the used range on every call.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelUtility
{
	public class Sheet
	{
		private Excel.Worksheet _sheet;

		/// <remarks>Индексы в массиве начинаются с 1.</remarks>
		public Sheet(Excel.Worksheet sheet)
		{
			// A null worksheet leaves _sheet null, so every later member throws on first use.
			if (sheet == null) return;

			_sheet = sheet;
		}

		public string Name
		{
			// Read from the worksheet on each access rather than stored.
			get { return _sheet.Name; }
		}

		/// <summary>
		/// Возвращает строку с данными
		/// </summary>
		public object[] GetRow(int index)
		{
			// Reloads the whole used range on each call; index counts rows within the used range,
			// starting at 1.
			Excel.Range r = _sheet.UsedRange;
            object[,] items;

            // Value2 gives a bare value for a single cell, so that case is put into a 2x2 array
            // with index 0 unused, matching the 1-based shape of a multi-cell Value2.
            if (r.Count == 0)
            {
                items = new object[1, 1];
            }
            else if (r.Count == 1)
            {
                items = new object[2, 2];
                items[1, 1] = r.Value2;
            }
            else
            {
                items = (object[,])r.Value2;
            }

			// The upper bound of Excel's 1-based array equals the column count, so a range three
			// columns wide gives a row of length 3, and an empty range gives an empty row.
			object[] row = new object[items.GetUpperBound(1)];
			for (int i = 1; i <= items.GetUpperBound(1); i++)
			{
				// index must lie between 1 and the used row count, or this access throws.
				row[i - 1] = items[index, i];
			}

			return row;
		}

        /// <summary>
        /// Возвращает таблицу с информацией.
        /// </summary>
        public DataTable GetSheetTable(DataTable table)
        {
            Object[,] items;
            Excel.Range r;

            // Any failure here, including the cast when Value2 is not an array, surfaces as
            // ExcelDataRetriveException.
            try
            {
                r = _sheet.UsedRange;
                if (r.Count == 0)
                {
                    items = new object[1, 1];
                }
                else if (r.Count == 1)
                {
                    items = new object[2, 2];
                    items[1, 1] = r.Value2;
                }
                else
                {
                    items = (object[,])r.Value2;
                }
            }
            catch (Exception)
            {
                throw new ExcelDataRetriveException("Ошибка извлечения информации.");
            }

            // A new table is named after the sheet and gets one default-named column per used
            // column; a passed-in table must already have exactly that many columns before rows
            // are appended to it.
            if (table == null)
            {
                table = new DataTable(_sheet.Name);

                // Столбцы
                for (int i = 0; i < items.GetUpperBound(1); i++)
                {
                    table.Columns.Add();
                }
            }
            else
            {
                //надо проверить количество колонок
                if (items.GetUpperBound(1) != table.Columns.Count)
                {
                    throw new ExcelDataRetriveException("Количество колонок в таблице не совпадает с данными");
                }
            }

            // Stays -1 if the marker is absent; such a sheet then keeps all its rows.
            int start = -1;

            // Находим начало данных
            int numRows = items.GetUpperBound(0);

            // Only column 1 is searched, and the first match wins.
            for (int r1 = 1; r1 <= numRows; r1++)
            {
                Object cell = items[r1, 1];

                if (cell != null && cell.ToString() == "__Investors__")
                {
                    start = r1;
                    break;
                }
            }

            // With the marker at used row 12, start becomes 14: rows 1 to 13 are kept as they are,
            // and from row 14 on a row needs column 6.
            start = (start == -1) ? numRows + 1 : start + 2;

            // Заполнение таблицы
            for (int r1 = 1; r1 <= numRows; r1++)
            {
                // без номера контракта пропускаем строки; a sheet of fewer than six columns has no
                // contract column, so its rows past the marker are skipped too
                if (start > r1 || (items.GetUpperBound(1) >= 6 && items[r1, 6] != null))
                {
                    int cols = items.GetUpperBound(1);

                    // выставляем для колонок в строку тип данных и записываем в строку
                    Object[] row = new Object[cols];

                    for (int c = 1; c <= cols; c++)
                    {
                        row[c - 1] = items[r1, c];
                    }

                    // добавляем строку
                    table.LoadDataRow(row, true);
                }
            }

            // A table that was passed in comes back with the new rows added after its existing
            // ones.
            return table;
        }

        /// <summary>
        /// Finds recipient accounts with more than one contract row below the marker and shows them
        /// in a new Excel window; nothing is returned.
        /// </summary>
        public void CheckExcel()
        {
            Object[,] items;

            int start = -1;

            Excel.Range r;

            try
            {
                r = _sheet.UsedRange;
                if (r.Count == 0)
                {
                    items = new object[1, 1];
                }
                else if (r.Count == 1)
                {
                    items = new object[2, 2];
                    items[1, 1] = r.Value2;
                }
                else
                {
                    items = (object[,])r.Value2;
                }
            }
            catch (Exception)
            {
                throw new ExcelDataRetriveException("Ошибка извлечения информации.");
            }

            // Находим начало данных
            int numRows = items.GetUpperBound(0);
            for (int r1 = 1; r1 <= numRows; r1++)
            {
                Object cell = items[r1, 1];

                if (cell != null && cell.ToString() == "__Investors__")
                {
                    start = r1;
                    break;
                }
            }

            // A missing marker leaves start at -1 and also fails this check, so the marker must be
            // in used row 11 or later.
            if (start <= 10)
            {
                throw new Exception("На главном листе Метка __Investor__ находится в неправильной позиции.");
            }

            // As in GetSheetTable, data starts two rows under the marker.
            start += 2;

            SortedList recipients = new SortedList();

            string accountId = "";

            ArrayList contracts;

            // If the marker sits in the last or next-to-last row, start exceeds numRows and no
            // groups are built.
            for (int r1 = start; r1 <= numRows; r1++)
            {
                // Column 6 is read as text, so an account typed as a number groups as well.
                accountId = items[r1, 6] == null ? null : Convert.ToString(items[r1, 6]);

                // Rows with an empty column 6 join no group.
                if (accountId != null)
                {
                    object[] row = new object[7];

                    // The first slot holds the row's position in the used range, shown under the
                    // "Строка" header.
                    row[0] = r1;

                    int shift = 0;
                    // выставляем для колонок в строку тип данных и записываем в строку
                    for (int c = 1; c < 7; c++)
                    {
                        // Column 4 is skipped: row[1..3] take columns 1 to 3 and row[4..6] take
                        // columns 5 to 7, so the sheet needs at least seven used columns.
                        if (c == 4)
                        {
                            shift++;
                        }

                        row[c] = items[r1, c + shift];
                    }

                    // Rows are grouped by exact recipient account; SortedList keeps the groups in
                    // account order.
                    if (recipients.ContainsKey(accountId))
                    {
                        ((ArrayList)recipients[accountId]).Add(row);
                    }
                    else
                    {
                        contracts = new ArrayList();
                        contracts.Add(row);

                        recipients.Add(accountId,contracts);
                    }
                }
            }

            // Выводим получателей с несколькими контрактами в новую книгу
            Excel.ApplicationClass report = new Excel.ApplicationClass();
            // A separate Excel instance holds a fresh workbook with one worksheet.
            report.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);

            Excel.Range range;
            Excel.Worksheet reportSheet = (Excel.Worksheet)report.Workbooks[1].ActiveSheet;

            int outRow = 1;

            string[] header = new string[] { "Строка", "Name", "Id", "ContractId", "RecipientName", "RecipientAccountId", "RecipientContribution" };

            ArrayList group;

            foreach (object value in recipients.Values)
            {
                group = (ArrayList)value;

                // Accounts with a single contract are left out of the report.
                if (group.Count > 1)
                {
                    range = reportSheet.get_Range(reportSheet.Cells[outRow, 1], reportSheet.Cells[outRow, 7]);
                    range.FormulaArray = header;
                    range.Font.Bold = true;

                    outRow++;

                    // Each group fills rows below its header; three contracts at outRow 2 use rows
                    // 2 to 4. The range takes a two-dimensional block, a row of it for each contract.
                    object[,] block = new object[group.Count, 7];
                    for (int i = 0; i < group.Count; i++)
                    {
                        for (int c = 0; c < 7; c++)
                        {
                            block[i, c] = ((object[])group[i])[c];
                        }
                    }
                    reportSheet.get_Range(reportSheet.Cells[outRow, 1], reportSheet.Cells[outRow + group.Count - 1, 7]).FormulaArray = block;

                    // The extra 1 leaves a blank row: a three-row group written at row 2 leaves
                    // row 5 empty, and the next header goes on row 6.
                    outRow += group.Count + 1;
                }
            }

            // Widths are fitted once, after all groups are written.
            reportSheet.UsedRange.Columns.AutoFit();

            // The report is left open for the user instead of being saved or closed.
            report.Visible = true;

            try
            {
                // Only this process's reference to the report instance is released; a failure
                // while releasing is ignored.
                Marshal.ReleaseComObject(report);
            }
            catch
            {
            }
            report = null;
        }
    }
}
