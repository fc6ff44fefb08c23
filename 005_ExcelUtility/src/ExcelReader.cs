using System;
using System.Data;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;

namespace ExcelUtility
{
	/// <summary>
	/// Класс для чтения данных из Excel файла.
	/// </summary>
	public class ExcelReader
	{
		/// <summary>
		/// Ссылка на Excel.ApplicationClass
		/// </summary>
        private Excel.ApplicationClass _excel;

		/// <summary>
		/// Holds Sheet wrappers in workbook order; filled by OpenFile, never cleared.
		/// </summary>
		private ArrayList _sheets;

		private Excel.Workbook _book = null;
		
		/// <summary>
		/// Конструктор
		/// </summary>
		public ExcelReader()
		{
			// Throws ExcelInitException if the application cannot be created, so no reader exists
			// without one.
			InitCOMInterop();

			_sheets = new ArrayList();
		}

        /// <summary>
        /// Возврашает коллекцию всех листов
        /// </summary>
        public ArrayList Sheets
        {
            get { return _sheets; }
        }

		/// <summary>
		/// Открываем Excel файл
		/// </summary>
		/// <param name="file">Путь до Excel файла</param>
		public void OpenFile(string file)
		{
			try
			{
				_book = _excel.Workbooks._Open(file,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value,     
					Missing.Value);
			}
			catch (Exception)
			{
				// The application is released before throwing, so this reader cannot be used again
				// after a failed open.
				Shutdown();

				// The file check runs only after the open fails, to choose between the two
				// messages.
				if (!File.Exists(file))
				{
					throw new ExcelOpenFileException("Ошибка открытия файла.Файл не найден.");
				}
				else
				{
					throw new ExcelOpenFileException("Ошибка открытия файла.Неправильная формат или версия библиотеки.");
				}
			}

			// COM worksheet indexes start at 1, so the loop runs 1 to Count inclusive.
			for (int i = 1; i <= _excel.Worksheets.Count; i++)
			{
                _sheets.Add(new Sheet((Excel.Worksheet)_excel.Worksheets[i]));
			}
		}

		/// <summary>
		/// Возвращает данные для выбранного листа
		/// </summary>
		/// <param name="index">Индекс листа</param>
		public Sheet GetSheet(int index)
		{
			// Index is 1-based like the workbook; 1 returns the first sheet added.
			return (Sheet)_sheets[index - 1];
		}

		/// <summary>
		/// Создает набор таблиц с даннами из всех листов Excel файла.
		/// </summary>
		public DataSet GetDataSet()
		{
			DataSet set = new DataSet();
            
			foreach (Sheet sheet in _sheets)
			{
                // Merge combines tables by sheet name, so each sheet becomes its own table in the
                // set.
                set.Merge(sheet.GetSheetTable(null));
			}

			return set;
		}

        public void CheckExcel()
        {
            foreach (Sheet sheet in _sheets)
            {
                sheet.CheckExcel();
                GC.Collect();
                // Only the first sheet is checked; the loop exits after one pass.
                break;
            }
        }

		#region COM Interop

		/// <summary>
		/// Инициализация COM объекта
		/// </summary>
		private void InitCOMInterop()
		{
			try
			{
				_excel = new Excel.ApplicationClass();
			}
			catch (Exception)
			{
				throw new ExcelInitException("Ошибка инициализации Excel.Проверте установку прграммы.");
			}
		}

		/// <summary>
		/// Выключает и уничтожает COM объект Excel
		/// </summary>
		public void Shutdown()
		{
			try
			{
				if (_book != null)
				{
					_book.Close(false, Missing.Value, Missing.Value);
				}
				// Quit runs even without an open book so the application process ends.
				_excel.Quit();
				
				Marshal.ReleaseComObject(_excel);
				_excel = null;
			}
			catch
			{
			}
		}

		#endregion
	}
}
