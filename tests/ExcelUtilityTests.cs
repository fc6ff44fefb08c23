/*
 * Builds real .xls workbooks with NPOI in temporary files, opens them through ExcelReader, and
 * checks the DataSet it returns, the report CheckExcel writes to the console, and whether
 * ExcelDataConverter accepts the result. Main lays out the main sheet with the investor marker at
 * a chosen row index, Workbook writes any number of named sheets, and Open returns a reader that
 * each test must Shutdown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ExcelUtility;
using InvestorModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
	public class ExcelUtilityTests
	{
		// Investor rows of the Main sheet: Name, Id, ContractId, Contribution, RecipientName,
		// RecipientAccountId, RecipientContribution. Account 26002 stands in two contracts, once
		// typed as a number.
		static readonly object[][] Investors =
		{
			new object[] { "Кузнецов К.К.", "2233445566", "К-201", 300.0, "Кузнецова А.К.", "26002", 150.0 },
			new object[] { "Смирнов В.В.", "3344556677", "К-202", 200.0, "Кузнецова А.К.", 26002.0, 50.0 },
			new object[] { "Орлов О.О.", "4455667788", "К-203", 100.0, "Волкова В.В.", "26003", 100.0 },
			new object[] { "Без получателя", "5566778899", "К-204", 80.0 },
		};

		// The Main sheet as ExcelDataConverter reads it: 9 columns, fund in row 2, representative in
		// row 5, payment in row 8, its recipients from row 11 and the marker at row index marker.
		static List<object[]> Main(int marker)
		{
			// Rows with index 0 to 10 form the fixed head: the title, fund, representative,
			// payment and recipient header, with null entries for empty rows.
			List<object[]> rows = new List<object[]>
			{
				new object[] { "Ведомость" },
				new object[] { "Фонд", "Тип", "Контракт" },
				new object[] { "ПФ-01", "1", "К-100" },
				null,
				new object[] { "Представитель", "Код", "Контракт", "Взнос", "С", "По", "Свидетель", "Телефон", "Должность" },
				new object[] { "ООО Ромашка", "12345678", "К-100", 1500.25, new DateTime(2008, 1, 1), new DateTime(2008, 3, 31), "Петров П.П.", "222-33-44", "бухгалтер" },
				null,
				new object[] { "Документ", "Дата", "Агент" },
				new object[] { "17", new DateTime(2008, 4, 2), "Банк" },
				null,
				new object[] { "Получатель", "Счет", "Сумма" },
			};
			// For a marker of 9 this drops the blank row and the recipient header, so the marker
			// lands at index 9.
			rows = rows.GetRange(0, Math.Min(marker, rows.Count));
			// For a marker of 13 the head has 11 rows, so two recipient rows are added at indexes
			// 11 and 12, the marker goes to 13, the column header to 14 and the investors to 15
			// through 18.
			while (rows.Count < marker)
			{
				rows.Add(new object[] { "Сидоров С.С.", "26001", 100.0 });
			}
			rows.Add(new object[] { "__Investors__" });
			rows.Add(new object[] { "Name", "Id", "ContractId", "Contribution", "RecipientName", "RecipientAccountId", "RecipientContribution" });
			rows.AddRange(Investors);
			return rows;
		}

		// An investor sheet: 4 columns, the investor in row 2, recipients from row 5.
		static readonly object[][] InvestorSheet =
		{
			new object[] { "Вкладчик" },
			new object[] { "Name", "Id", "ContractId", "Contribution" },
			new object[] { "Лебедев Л.Л.", "6677889900", "К-301", 250.0 },
			null,
			new object[] { "Получатель", "Счет", "Сумма" },
			new object[] { "Лебедева М.Л.", "26005", 125.0 },
			new object[] { "Лебедев Н.Л.", "26006", 125.0 },
		};

		static string Workbook(params KeyValuePair<string, IList<object[]>>[] sheets)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			ICellStyle date = book.CreateCellStyle();
			// Date cells need a date format, or the sheet would hold them as bare numbers with no
			// date style.
			date.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy");
			foreach (KeyValuePair<string, IList<object[]>> sheet in sheets)
			{
				ISheet s = book.CreateSheet(sheet.Key);
				for (int r = 0; r < sheet.Value.Count; r++)
				{
					// A null entry creates no row, leaving an empty row in the sheet at that
					// index.
					if (sheet.Value[r] == null) continue;
					IRow row = s.CreateRow(r);
					for (int c = 0; c < sheet.Value[r].Length; c++)
					{
						object v = sheet.Value[r][c];
						ICell cell = row.CreateCell(c);
						// Only string, double and DateTime values are handled; any other value
						// type reaches the DateTime cast and throws InvalidCastException.
						if (v is string) cell.SetCellValue((string)v);
						else if (v is double) cell.SetCellValue((double)v);
						else { cell.SetCellValue((DateTime)v); cell.CellStyle = date; }
					}
				}
			}
			// A GUID gives each workbook a unique temporary name; the files are not deleted
			// afterwards.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
			using (FileStream stream = File.Create(file)) book.Write(stream);
			return file;
		}

		static KeyValuePair<string, IList<object[]>> Sheet(string name, IList<object[]> rows)
		{
			return new KeyValuePair<string, IList<object[]>>(name, rows);
		}

		static ExcelReader Open(string file)
		{
			ExcelReader reader = new ExcelReader();
			reader.OpenFile(file);
			return reader;
		}

		[Fact]
		public void DataSetHoldsEverySheetWithTheRowsKept()
		{
			ExcelReader reader = Open(Workbook(Sheet("Main", Main(13)), Sheet("Инвестор 1", InvestorSheet)));
			DataSet set = reader.GetDataSet();
			reader.Shutdown();

			Assert.Equal(new[] { "Main", "Инвестор 1" }, new[] { set.Tables[0].TableName, set.Tables[1].TableName });
			DataTable main = set.Tables["Main"];
			// Rows up to the column header after the marker, then only investors with an account.
			Assert.Equal(9, main.Columns.Count);
			// Rows 0 to 14 make 15 rows, and three of the four investors carry a recipient
			// account; the fourth row has only four cells.
			Assert.Equal(15 + 3, main.Rows.Count);
			// The table's columns are text: numbers and dates (as day serials) in their string form.
			Assert.Equal(1500.25.ToString(), main.Rows[5][3]);
			// This is the serial-day string of the start date placed in row 5, column 4.
			Assert.Equal("39448", main.Rows[5][4]);
			// Row 3 was null in Main, so it comes back with DBNull cells.
			Assert.Equal(DBNull.Value, main.Rows[3][0]);
			Assert.Equal("__Investors__", main.Rows[13][0]);
			// Index 17 is the third investor (index 15 plus 2), and column 5 is its recipient
			// account.
			Assert.Equal("26003", main.Rows[17][5]);

			DataTable investor = set.Tables["Инвестор 1"];
			Assert.Equal(4, investor.Columns.Count);
			// All seven rows are kept, including the empty row at index 3.
			Assert.Equal(InvestorSheet.Length, investor.Rows.Count);
			Assert.Equal("К-301", investor.Rows[2][2]);
			Assert.Equal("Лебедев Н.Л.", investor.Rows[6][0]);

			// The data set is in the layout the converter reads: 3 investors on Main, 1 sheet.
			Assert.Equal(4, new ExcelDataConverter("1.0", set).CreateRoll().investors.Count);

			// A Main sheet narrower than six columns is read, for the converter to refuse it.
			reader = Open(Workbook(Sheet("Main", Main(13).ConvertAll(row => row == null || row.Length < 4 ? row : row.Take(4).ToArray()))));
			set = reader.GetDataSet();
			reader.Shutdown();
			Assert.Equal(4, set.Tables["Main"].Columns.Count);
			Assert.Contains("количество колонок", Assert.Throws<ExcelDataConverterException>(() => new ExcelDataConverter("1.0", set).CreateRoll()).Message);
		}

		[Fact]
		public void MissingFileIsReported()
		{
			ExcelReader reader = new ExcelReader();
			ExcelOpenFileException e = Assert.Throws<ExcelOpenFileException>(
				() => reader.OpenFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls")));
			Assert.Contains("Файл не найден", e.Message);
		}

		[Fact]
		public void CheckReportsRecipientsOfSeveralContracts()
		{
			ExcelReader reader = Open(Workbook(Sheet("Main", Main(13)), Sheet("Инвестор 1", InvestorSheet)));
			// Console output is captured for the assertion; the finally block restores it and
			// shuts the reader down even when CheckExcel throws.
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				reader.CheckExcel();
			}
			finally
			{
				Console.SetOut(console);
				reader.Shutdown();
			}

			// Only the two investors sharing account 26002 are listed, one written as text and one
			// as the number 26002.0. Their sheet rows 16 and 17 are the one-based positions of
			// indexes 15 and 16, and 150.0 prints as 150.
			Assert.Equal(
				"Строка\tName\tId\tContractId\tRecipientName\tRecipientAccountId\tRecipientContribution\n" +
				"16\tКузнецов К.К.\t2233445566\tК-201\tКузнецова А.К.\t26002\t150\n" +
				"17\tСмирнов В.В.\t3344556677\tК-202\tКузнецова А.К.\t26002\t50\n",
				output.ToString().Replace("\r\n", "\n"));
		}

		[Fact]
		public void CheckRefusesMarkerInRowTenOrAbove()
		{
			// With Main(9) the marker sits at index 9; Assert.Throws requires CheckExcel to throw
			// exactly Exception, not a subclass.
			ExcelReader reader = Open(Workbook(Sheet("Main", Main(9))));
			Exception e = Assert.Throws<Exception>(() => reader.CheckExcel());
			reader.Shutdown();
			Assert.Contains("неправильной позиции", e.Message);
		}
	}
}
