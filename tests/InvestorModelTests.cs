/*
 * Checks the model layer without the UI. ContractsStorage loads, finds, adds and removes contracts
 * in an XML file; ContractDataConverter and ExcelDataConverter turn a contract or workbook data
 * into a Roll, and PsMailSender delivers a sheet to a local SMTP server. Workbook builds a DataSet
 * in the converter's layout directly, so those converter tests need no Excel file.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using InvestorModel;
using TALDAZA.PersonificationSheet;
using Xunit;

namespace Tests
{
	public class InvestorModelTests
	{
		/// <summary>
		/// C-1 has two participators, one with the Income value bad; C-2 has only an investor.
		/// Dates are written as day-month-year.
		/// </summary>
		internal const string TwoContracts =
			"<ContractsDataBase version=\"1.0\">" +
			"<Contract><Id>C-1</Id><PensionFundId>PF1</PensionFundId><ContractType>1</ContractType>" +
			"<CreateDate>01-01-2026</CreateDate><StartDate>01-01-2026</StartDate><EndDate>31-12-2026</EndDate><Income>300.50</Income>" +
			"<Investor><Name>ТОВ Вкладник</Name><Id>12345678</Id></Investor>" +
			"<Participator><Name>Іваненко</Name><Id>1</Id><Account>A1</Account><Income>100.25</Income></Participator>" +
			"<Participator><Name>Петренко</Name><Id>2</Id><Account>A2</Account><Income>bad</Income></Participator></Contract>" +
			"<Contract><Id>C-2</Id><Investor><Name>ПАТ Другий</Name><Id>87654321</Id></Investor></Contract>" +
			"</ContractsDataBase>";

		/// <summary>
		/// Each call writes a new file under a GUID name in the temp folder and never deletes it.
		/// </summary>
		internal static string WriteTemp(string text)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			File.WriteAllText(file, text);
			return file;
		}

		[Fact]
		public void StorageFindsAddsAndRemovesContracts()
		{
			string file = WriteTemp(TwoContracts);
			ContractsStorage storage = new ContractsStorage(file);
			Assert.Equal(2, storage.Count);
			Assert.Equal("1.0", storage.Version);
			Assert.Equal("ПАТ Другий", storage.Find("C-2").Investor.Name);
			Assert.Null(storage.Find("C-3"));

			ContractsStorage other = new ContractsStorage(WriteTemp(TwoContracts.Replace("C-2", "C-3")));
			// Adding an ID the storage already holds is refused with a PSException naming that ID.
			PSException dup = Assert.Throws<PSException>(() => storage.AddContract(other["C-1"]));
			Assert.Contains("Контракт с ID=C-1 уже существует", dup.Message);
			storage.AddContract(other["C-3"]);
			storage.RemoveContract("C-1");
			// Removing an ID that is no longer present throws IndexOutOfRangeException.
			Assert.Throws<IndexOutOfRangeException>(() => storage.RemoveContract("C-1"));

			// Rereading the file shows the add and the remove were saved: C-2 and C-3 remain.
			ContractsStorage reread = new ContractsStorage(file);
			Assert.Equal(2, reread.Count);
			Assert.Null(reread.Find("C-1"));
			Assert.Equal("ПАТ Другий", reread["C-3"].Investor.Name);
		}

		[Fact]
		public void StorageRefusesAnInvalidFileAndAContractWithoutId()
		{
			// A contract with no Id element fails while the file loads, whereas an empty Id loads
			// and is refused only by AddContract.
			Assert.ThrowsAny<Exception>(() => new ContractsStorage(WriteTemp("<ContractsDataBase><Contract><Name>x</Name></Contract></ContractsDataBase>")));
			ContractsStorage storage = new ContractsStorage(WriteTemp(TwoContracts));
			ContractsStorage noId = new ContractsStorage(WriteTemp("<ContractsDataBase><Contract><Id></Id></Contract></ContractsDataBase>"));
			PSException e = Assert.Throws<PSException>(() => storage.AddContract(noId[0]));
			Assert.Equal("Отсутсвует ID контракта", e.Message);
		}

		[Fact]
		public void ContractBecomesASheetWithItsContribution()
		{
			ContractsStorage storage = new ContractsStorage(WriteTemp(TwoContracts));
			Roll roll = new ContractDataConverter(storage["C-1"], storage.Version).CreateRoll();
			Assert.Equal("300.50", roll.representative.Contribution);
			// A culture that groups with points still reads the point as the decimal separator.
			Assert.Equal(300.5m, PersonificationSheetTests.InCulture("de-DE", () => storage["C-1"].Income));
			Assert.Equal("ТОВ Вкладник", roll.representative.Name);
			Assert.Equal("C-1", roll.representative.ContractId);
			Assert.Equal("1", roll.ContractType);
			Assert.Equal(2, roll.representative.recipients.Count);
			Assert.Equal("100.25", roll.representative.recipients[0].Contribution);
			// The unreadable Income bad becomes 0.00, and Number takes the participator's Id.
			Assert.Equal("0.00", roll.representative.recipients[1].Contribution);
			Assert.Equal("2", roll.representative.recipients[1].Number);
		}

		/// <summary>
		/// Main gets nine text columns and markerRow plus 3 rows. The fund, representative, payment
		/// and one recipient go in rows 2, 5, 8 and 11; the marker goes at markerRow, row
		/// markerRow+1 stays empty in place of a column header, and one investor goes at
		/// markerRow+2. The investor sheet has four columns, with the investor in row 2 and a
		/// recipient in row 5.
		/// </summary>
		internal static DataSet Workbook(int markerRow)
		{
			DataSet ds = new DataSet();
			DataTable main = ds.Tables.Add("Main");
			for (int c = 0; c < 9; c++)
				main.Columns.Add("c" + c);
			for (int r = 0; r < markerRow + 3; r++)
				main.Rows.Add(main.NewRow());
			main.Rows[2].ItemArray = new object[] { "PF1", "0", "N-5" };
			// The dates are serial-day strings; the converter turns 46023 into 01-01-2026, as the
			// sheet test checks.
			main.Rows[5].ItemArray = new object[] { "Представник", "111", "C-9", "10", "46023", "46053", "Свідок", "555", "Директор" };
			main.Rows[8].ItemArray = new object[] { "77", "46054", "Банк" };
			main.Rows[11].ItemArray = new object[] { "Рудий", "A1", "12.5" };
			main.Rows[markerRow][0] = "__Investors__";
			main.Rows[markerRow + 2].ItemArray = new object[] { "Інвестор", "222", "IC", "5", "Сірий", "A2", "7" };
			DataTable inv = ds.Tables.Add("Інвестор 2");
			for (int c = 0; c < 4; c++)
				inv.Columns.Add("c" + c);
			for (int r = 0; r < 6; r++)
				inv.Rows.Add(inv.NewRow());
			inv.Rows[2].ItemArray = new object[] { "Третій", "333", "IC3", "3" };
			inv.Rows[5].ItemArray = new object[] { "Білий", "A3", "3" };
			return ds;
		}

		[Fact]
		public void WorkbookDataBecomesASheet()
		{
			Roll roll = new ExcelDataConverter("1.0", Workbook(13)).CreateRoll();
			Assert.Equal("Представник", roll.representative.Name);
			Assert.Equal("Свідок", roll.representative.WitnessName);
			Assert.Equal("01-01-2026", roll.representative.PeriodStartDate);
			Assert.Equal("77", roll.payment.DocNumber);
			Assert.Equal("12.5", roll.representative.recipients[0].Contribution);
			Assert.Equal(2, roll.investors.Count);
			Assert.Equal("Сірий", roll.investors[0].recipients[0].Name);
			Assert.Equal("Білий", roll.investors[1].recipients[0].Name);
			// The recipients add up to 22.5: 12.5 for the representative's recipient, 7 on the
			// Main investor and 3 on the investor sheet.
			Assert.Equal("22.5", roll.Overall());
		}

		[Fact]
		public void WorkbookWithAWrongLayoutIsRefusedWithItsMessage()
		{
			// A marker at row 9 is refused with the message quoted below.
			ExcelDataConverterException e = Assert.Throws<ExcelDataConverterException>(() => new ExcelDataConverter("1.0", Workbook(9)).CreateRoll());
			Assert.Equal("На главном листе Метка __Investor__ находится в неправильной позиции.", e.Message);
			DataSet ds = Workbook(13);
			// A fifth column on an investor sheet is refused, and the message names that sheet.
			ds.Tables[1].Columns.Add("extra");
			e = Assert.Throws<ExcelDataConverterException>(() => new ExcelDataConverter("1.0", ds).CreateRoll());
			Assert.Contains("Інвестор 2", e.Message);
			ds.Tables.Remove("Main");
			e = Assert.Throws<ExcelDataConverterException>(() => new ExcelDataConverter("1.0", ds).CreateRoll());
			Assert.Equal("Не найден главный лист.", e.Message);
		}

		[Fact]
		public void MailSenderDeliversTheAttachmentToTheSmtpServer()
		{
			string log = Environment.GetEnvironmentVariable("SMTP_LOG");
			Assert.False(string.IsNullOrEmpty(log), "SMTP_LOG names the log of the local SMTP server");
			// Any trailing separator is trimmed before the folder is handed to PsMailSender
			// together with the file name.
			string dir = Path.GetTempPath().TrimEnd('/', '\\');
			string name = "sheet-" + Guid.NewGuid().ToString("N") + ".xml";
			File.WriteAllText(Path.Combine(dir, name), "<PersonificationSheet/>");
			new PsMailSender(dir, name).Send("127.0.0.1", "fund@example.org", "investor@example.org");
			Assert.True(SmtpLogContains(name), "the server received the attachment");
		}

		internal static bool SmtpLogContains(string text)
		{
			string log = Environment.GetEnvironmentVariable("SMTP_LOG");
			// Polls up to 50 times at 100 ms intervals, about five seconds; FileShare.ReadWrite
			// lets the log be read while the server still has it open for writing.
			for (int i = 0; i < 50; i++)
			{
				using (FileStream fs = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					if (new StreamReader(fs).ReadToEnd().Contains(text))
						return true;
				Thread.Sleep(100);
			}
			return false;
		}
	}
}
