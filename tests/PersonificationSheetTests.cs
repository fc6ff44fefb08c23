/*
 * Tests a personification sheet against the XML serializer, its printable form, its input checks
 * and its amount parsing. NewRoll builds one fixed roll that the tests share, with a
 * representative and two investors. Saving to a temporary file and opening it again must keep
 * every recipient, name and total. The printable form comes from serializing a PrintedRoll after
 * ForPrinting is switched on, and must add counts, totals and sums written in words. Input that is
 * not a sheet, or does not follow the sheet's schema, must throw PSException. Amounts must accept
 * a point or a comma as the decimal separator whatever the thread culture is.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using TALDAZA.PersonificationSheet;
using Xunit;

namespace Tests
{
	public class PersonificationSheetTests
	{
		/// <summary>
		/// The account id is made from the number, so number "1" gives "ACC1".
		/// </summary>
		internal static Recipient NewRecipient(string number, string name, string sum)
		{
			Recipient r = new Recipient();
			r.Number = number;
			r.Name = name;
			r.AccountId = "ACC" + number;
			r.Contribution = sum;
			return r;
		}

		/// <summary>
		/// The representative has one recipient of 100.5, and each investor has recipients of 10.25
		/// and 20. All recipients together make 100.5 + 2 × 30.25 = 161.00, which is the grand
		/// total the print test expects.
		/// </summary>
		internal static Roll NewRoll()
		{
			Roll roll = new Roll();
			roll.Version = "1.0";
			roll.PensionFundId = "PF1";
			roll.ContractType = "0";
			roll.ContractNumber = "N-7";
			roll.representative.Name = "Представник";
			roll.representative.Id = "12345678";
			roll.representative.ContractId = "C-1";
			roll.representative.Contribution = "100.00";
			roll.representative.PeriodStartDate = "01-01-2026";
			roll.representative.PeriodFinishDate = "31-01-2026";
			roll.representative.SheetCreationDate = "01-02-2026";
			roll.representative.WitnessName = "Свідок";
			roll.representative.WitnessPhone = "555";
			roll.representative.WitnessRank = "Директор";
			roll.representative.recipients.Add(NewRecipient("1", "Шевченко", "100.5"));
			roll.payment.DocNumber = "42";
			roll.payment.DocDate = "02-02-2026";
			roll.payment.AgentElements = "Банк";
			// The investors are added in order, so the round-trip test can expect "Інвестор 1"
			// before "Інвестор 2". Recipient numbers start again at 1 for each investor.
			for (int i = 1; i <= 2; i++)
			{
				TALDAZA.PersonificationSheet.Investor inv = new TALDAZA.PersonificationSheet.Investor();
				inv.Name = "Інвестор " + i;
				inv.Id = "I" + i;
				inv.ContractId = "IC" + i;
				inv.Contribution = "0";
				inv.recipients.Add(NewRecipient("1", "Отримувач " + i + "a", "10.25"));
				inv.recipients.Add(NewRecipient("2", "Отримувач " + i + "b", "20"));
				roll.investors.Add(inv);
			}
			return roll;
		}

		[Fact]
		public void SaveAndOpenKeepsEveryRecipientAndTheTotal()
		{
			Roll roll = NewRoll();
			// The total is taken before saving. It is checked at the end both as a parsed decimal
			// and as the exact string that reload puts into payment.Contribution.
			string total = roll.Overall();
			// A GUID file name keeps test runs from sharing a file. The file is deleted before the
			// asserts, so a failing assert leaves no file behind.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			new RollXmlSerializer(file).Save(roll);
			Roll back = new RollXmlSerializer(file).Open();
			File.Delete(file);

			Assert.Equal(decimal.Parse(total), decimal.Parse(back.Overall()));
			// Two investors with two recipients each give 4. The representative's own recipient is
			// not part of this collection.
			Assert.Equal(4, back.investors.RecepientCollection().Count);
			Assert.Equal(new[] { "Інвестор 1", "Інвестор 2" }, new[] { back.investors[0].Name, back.investors[1].Name });
			Assert.Equal("Отримувач 2b", back.investors[1].recipients[1].Name);
			Assert.Equal("Свідок", back.representative.WitnessName);
			Assert.Equal("Директор", back.representative.WitnessRank);
			Assert.Equal("N-7", back.ContractNumber);
			Assert.Equal("42", back.payment.DocNumber);
			Assert.Equal(total, back.payment.Contribution);
			// xUnit compares the two recipient lists element by element.
			Assert.Equal(roll.representative.recipients, back.representative.recipients);
		}

		[Fact]
		public void PrintVersionCarriesCountsTotalsAndSumsInWords()
		{
			RollXmlSerializer serializer = new RollXmlSerializer("print.xml");
			// The plain sheet is serialized first and read into a PrintedRoll. Only then is
			// ForPrinting switched on, so that the second serialization writes the print nodes
			// such as Count, CountWord and OverallWord.
			PrintedRoll printed = new PrintedRoll(new StringReader(serializer.SaveToString(NewRoll())));
			serializer.ForPrinting = true;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(serializer.SaveToString(printed));

			Assert.Equal("1", doc.SelectSingleNode("/PersonificationSheet/Representative/Count").InnerText);
			Assert.Equal("Одна", doc.SelectSingleNode("/PersonificationSheet/Representative/CountWord").InnerText.Trim());
			// The representative's single recipient of 100.5 is spelled with 50 kopecks.
			Assert.Equal("(Сто) грн.  ,50 коп.", doc.SelectSingleNode("/PersonificationSheet/Representative/OverallWord").InnerText.Trim());
			// This is the first investor node: 10.25 + 20 = 30.25.
			Assert.Equal("30.25", doc.SelectSingleNode("/PersonificationSheet/Investor/Overall").InnerText);
			Assert.Equal("161.00", doc.SelectSingleNode("/PersonificationSheet/WordRepresentation/Overall").InnerText);
			// 161 has no fraction, so the kopeck part is written as ",0".
			Assert.Equal("(Сто шiстдесят один) грн.  ,0 коп.", doc.SelectSingleNode("/PersonificationSheet/WordRepresentation/OverallWord").InnerText.Trim());
		}

		[Fact]
		public void SumInWordsReadsKopecksAsHundredths()
		{
			// Kopecks are read as hundredths. "150.5" gives 50. "12,05" gives 5, which shows that
			// a comma is accepted and the leading zero is not written. "7" gives 0.
			Assert.Equal("(Сто п`ятдесят) грн.  ,50 коп.", WordRepresentation.RepresentSum("150.5").Trim());
			Assert.Equal("(Дванадцять) грн.  ,5 коп.", WordRepresentation.RepresentSum("12,05").Trim());
			Assert.Equal("(Сiм) грн.  ,0 коп.", WordRepresentation.RepresentSum("7").Trim());
		}

		[Fact]
		public void OpeningARollThatIsNotASheetFails()
		{
			// XML whose root is not a sheet is refused.
			Assert.Throws<PSException>(() => new Roll(new StringReader("<Other/>")));
			// A sheet off its schema is refused too, though its reader could skip the extra.
			string sheet = new RollXmlSerializer("x.xml").SaveToString(NewRoll());
			// The unchanged sheet opens without error, so the throw on the next line comes from
			// the extra attribute alone.
			new Roll(new StringReader(sheet));
			Assert.Throws<PSException>(() => new Roll(new StringReader(sheet.Replace("<Control>", "<Control Extra=\"1\">"))));
		}

		/// <summary>
		/// Runs code under the named culture and restores the thread's previous culture in finally,
		/// even if run throws, so later tests do not inherit it.
		/// </summary>
		internal static T InCulture<T>(string name, Func<T> run)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
			try { return run(); }
			finally { Thread.CurrentThread.CurrentCulture = culture; }
		}

		[Fact]
		public void AmountsReadAPointOrACommaAsTheDecimalSeparatorInAnyCulture()
		{
			// Each case passes the separator that the given culture does not use: en-US gets a
			// comma and de-DE gets a point.
			Assert.Equal(12.5m, InCulture("en-US", () => DataFormatter.Currency("12,50")));
			Assert.Equal(12.5m, InCulture("de-DE", () => DataFormatter.Currency("12.50")));
		}
	}
}
