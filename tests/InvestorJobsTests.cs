/*
 * Drives sheets end to end through MDIDoc, using one MainForm as MainForm itself would. Sheets are
 * created from a Roll or a contract, edited in their window, saved into the completed or
 * incomplete folder, reopened, rendered as a print version, mailed and signed. NewDoc is shared
 * with the forms tests; signing needs MainForm.lib pointing at a certificate folder with a loaded
 * key, and needs AppOptions.IsCryptMode set.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Investor;
using InvestorModel;
using NokkWraper;
using TALDAZA.PersonificationSheet;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Sheets made, saved, opened, printed, mailed and signed through MDIDoc, as MainForm runs it.
	/// </summary>
	public class InvestorJobsTests
	{
		/// <summary>
		/// A single MainForm, created after the options are loaded, is the parent of every MDIDoc
		/// in this class.
		/// </summary>
		static MainForm main;

		static InvestorJobsTests()
		{
			AppOptions.Load("");
			main = new MainForm();
		}

		internal static MDIDoc NewDoc(Roll roll)
		{
			MDIDoc doc = new MDIDoc(main);
			doc.Create(main, roll);
			return doc;
		}

		static MDIDoc Reopen(string file)
		{
			MDIDoc doc = new MDIDoc(main);
			doc.OpenDocument(file, main);
			return doc;
		}

		[Fact]
		public void SheetFromAContractOpensWithTheInvestorAndParticipators()
		{
			ContractsStorage storage = new ContractsStorage(InvestorModelTests.WriteTemp(InvestorModelTests.TwoContracts));
			MDIDoc doc = NewDoc(new ContractDataConverter(storage["C-1"], storage.Version).CreateRoll());
			// A newly created sheet is unsaved and opens with exactly one view window.
			Assert.True(doc.isDirty);
			Assert.Single(doc.viewList);
			MDIView view = (MDIView)doc.viewList[0];
			Assert.Contains("'C-1'", view.Text);
			Assert.Equal("ТОВ Вкладник", doc.RollDoc.representative.Name);
			Assert.Equal(2, doc.RollDoc.representative.recipients.Count);
		}

		[Fact]
		public void EditsInTheWindowReachTheSheetAndASavedSheetOpensBackWhole()
		{
			MDIDoc doc = NewDoc(PersonificationSheetTests.NewRoll());
			MDIView window = (MDIView)doc.viewList[0];
			// The window's edit view is reached through its private field named view.
			PayRollView view = InvestorFormsTests.Field<PayRollView>(window, "view");
			view.WitnessName = "Новий свідок";
			view.PayNumber = "43";
			view.ContractNumber = "N-8";
			view.Recipients[0].Contribution = "99.5";
			// UpdateDoc copies the window's edits into the Roll; without it the saved file would
			// keep the old values.
			window.UpdateDoc();
			// An empty user ID saves the sheet; the signing test passes a certificate's UserId
			// here instead.
			doc.SaveDocument("");
			string file = Path.Combine(AppOptions.CompletedPSFolder, doc.GetFileName());
			Assert.True(File.Exists(file));

			Roll back = Reopen(file).RollDoc;
			Assert.Equal("Новий свідок", back.representative.WitnessName);
			Assert.Equal("Директор", back.representative.WitnessRank);
			Assert.Equal("43", back.payment.DocNumber);
			Assert.Equal("N-8", back.ContractNumber);
			Assert.Equal("99.5", back.representative.recipients[0].Contribution);
			Assert.Equal(4, back.investors.RecepientCollection().Count);
			Assert.Equal(doc.RollDoc.Overall(), back.Overall());
		}

		[Fact]
		public void SheetWithoutWitnessGoesToTheIncompleteFolder()
		{
			Roll roll = PersonificationSheetTests.NewRoll();
			// A witness phone of a single space counts as missing, so the sheet is incomplete and
			// is saved only into the incomplete folder.
			roll.representative.WitnessPhone = " ";
			MDIDoc doc = NewDoc(roll);
			Assert.False(doc.IsRollCompleted());
			doc.SaveDocument("");
			Assert.True(File.Exists(Path.Combine(AppOptions.IncompletedPSFolder, doc.GetFileName())));
			Assert.False(File.Exists(Path.Combine(AppOptions.CompletedPSFolder, doc.GetFileName())));
		}

		[Fact]
		public void PrintVersionHasTotalsAndSumsInWords()
		{
			XmlDocument print = new XmlDocument();
			print.LoadXml(NewDoc(PersonificationSheetTests.NewRoll()).GetPrintVer());
			Assert.Equal("161.00", print.SelectSingleNode("//WordRepresentation/Overall").InnerText);
			Assert.Equal("(Сто шiстдесят один) грн.  ,0 коп.", print.SelectSingleNode("//WordRepresentation/OverallWord").InnerText.Trim());
			Assert.Equal("2", print.SelectSingleNode("//Investor/Count").InnerText);
		}

		[Fact]
		public void SendMailsTheSavedSheetThroughTheOptionsServer()
		{
			MDIDoc doc = NewDoc(PersonificationSheetTests.NewRoll());
			doc.SaveDocument("");
			// The options are set after the save, because SendViaMail reads the server and
			// addresses only when it sends.
			AppOptions.SMTPServer = "127.0.0.1";
			AppOptions.SourceAddress = "investor@example.org";
			AppOptions.DestAddress = "fund@example.org";
			doc.SendViaMail();
			Assert.True(InvestorModelTests.SmtpLogContains(doc.GetFileName()));
		}

		static string Sha256(string text)
		{
			// Gives the lowercase hex SHA-256 of the UTF-8 text, in the form the key file's
			// PasswordSha256 line uses.
			return BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
		}

		[Fact]
		public void SignedSheetOpensWithItsSignerAndAChangedOneIsRefused()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string crt = "UserId: 0001\nName: Іваненко Іван\nCrtNum: 17\nSecret: secret-1\n";
			File.WriteAllText(Path.Combine(dir, "ivanenko.crt"), crt);
			// The key file is the certificate text plus the hash of its password.
			File.WriteAllText(Path.Combine(dir, "ivanenko.key"), crt + "PasswordSha256: " + Sha256("пароль") + "\n");
			MainForm.lib = new NokkStringLib(dir);
			Assert.Throws<NokkWraperException>(() => MainForm.lib.LoadKey(Path.Combine(dir, "ivanenko.key"), "не той"));
			MainForm.lib.LoadKey(Path.Combine(dir, "ivanenko.key"), "пароль");
			// Crypt mode is switched on only for this sheet; the finally block switches it off so
			// other tests save without signing.
			AppOptions.IsCryptMode = true;
			try
			{
				MDIDoc doc = NewDoc(PersonificationSheetTests.NewRoll());
				doc.SaveDocument("0001");
				string file = Path.Combine(AppOptions.CompletedPSFolder, doc.GetFileName());
				// Saving again as user 0002, for whom no key was loaded, throws.
				Assert.Throws<NokkWraperException>(() => doc.SaveDocument("0002"));
				XmlDocument sign = new XmlDocument();
				sign.LoadXml(doc.GetSignFromFile(file));
				Assert.Equal("Іваненко Іван", sign.SelectSingleNode("/SignInfo/Name").InnerText);
				Assert.Equal("true", sign.SelectSingleNode("/SignInfo/Valid").InnerText);
				Assert.Equal("Свідок", Reopen(file).RollDoc.representative.WitnessName);

				// Changing the saved text after signing makes reopening fail.
				File.WriteAllText(file, File.ReadAllText(file).Replace("Свідок", "Інший"));
				Assert.Throws<NokkWraperException>(() => Reopen(file));
			}
			finally
			{
				AppOptions.IsCryptMode = false;
			}
		}
	}
}
