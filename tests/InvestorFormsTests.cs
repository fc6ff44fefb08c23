/*
 * Opens the program's Windows Forms dialogs and drives them through their private controls and
 * handlers, found by reflection, then checks what reaches the contracts file, the options store
 * and the displayed text. Field and Call are shared with the other test classes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Investor;
using InvestorModel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The program's dialogs, driven as their buttons drive them.
	/// </summary>
	public class InvestorFormsTests
	{
		/// <summary>
		/// Runs once, before any test in this class, so AppOptions paths such as ContractsStorage
		/// are set.
		/// </summary>
		static InvestorFormsTests()
		{
			AppOptions.Load("");
		}

		internal static T Field<T>(object form, string name)
		{
			// Finds only private instance fields declared on the form's own runtime type; an
			// unknown name makes GetField return null, and the GetValue call then throws
			// NullReferenceException.
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		internal static void Call(object form, string name, params object[] args)
		{
			// Exceptions thrown by the invoked handler arrive wrapped in
			// TargetInvocationException.
			form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		[Fact]
		public void ContractsFormAddsFromAnotherFileAndRemovesTheSelectedOne()
		{
			// Renaming to F-1 and F-2 keeps the added contracts from clashing with IDs already in
			// the program's contracts file.
			string file = InvestorModelTests.WriteTemp(InvestorModelTests.TwoContracts.Replace("C-1", "F-1").Replace("C-2", "F-2"));
			using (ContractsManageForm form = new ContractsManageForm())
			{
				form.Show();
				ListView list = Field<ListView>(form, "contractsListView");
				int before = list.Items.Count;
				Call(form, "AddContracts", file);
				Assert.Equal(before + 2, list.Items.Count);
				// A new ContractsStorage rereads the file, so this shows the contract was written
				// to it and not just added to the list.
				Assert.NotNull(new ContractsStorage(AppOptions.ContractsStorage).Find("F-2"));

				// Selecting the last item before each remove takes off the two added rows,
				// bringing the count back to its starting value.
				list.Items[list.Items.Count - 1].Selected = true;
				Call(form, "RemoveButton_Click", null, EventArgs.Empty);
				list.Items[list.Items.Count - 1].Selected = true;
				Call(form, "RemoveButton_Click", null, EventArgs.Empty);
				Assert.Equal(before, list.Items.Count);
				Assert.Null(new ContractsStorage(AppOptions.ContractsStorage).Find("F-1"));
			}
		}

		[Fact]
		public void OptionsFormKeepsTheMailSettingsInTheRegistry()
		{
			using (OptionsForm form = new OptionsForm())
			{
				form.Show();
				Field<TextBox>(form, "smtpTextBox").Text = " 127.0.0.1 ";
				Field<TextBox>(form, "destTextBox").Text = "fund@example.org";
				Call(form, "OkButton_Click", null, EventArgs.Empty);
			}
			// Clearing the values in memory before reloading means the assertions can pass only
			// through what OkButton_Click stored.
			AppOptions.SMTPServer = AppOptions.DestAddress = "";
			AppOptions.Load("");
			Assert.Equal("127.0.0.1", AppOptions.SMTPServer);
			Assert.Equal("fund@example.org", AppOptions.DestAddress);
		}

		[Fact]
		public void CertificateListRefusesOkWithoutACertificateButClosesOnCancel()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "a.crt"), "UserId: 0001\nName: Іваненко Іван\nCrtNum: 17\nSecret: s\n");
			MainForm.lib = new NokkWraper.NokkStringLib(dir);
			using (CrtListForm form = new CrtListForm(false))
			{
				form.Show();
				// With nothing selected, a close with OK is refused and the form stays visible,
				// while a close with Cancel goes through.
				Field<ListBox>(form, "crtListBox").SelectedIndex = -1;
				form.DialogResult = DialogResult.OK;
				form.Close();
				Assert.True(form.Visible);
				form.DialogResult = DialogResult.Cancel;
				form.Close();
				Assert.False(form.Visible);
			}
		}

		[Fact]
		public void PrintFormShowsTheSheetWithItsSumInWords()
		{
			string xml = InvestorJobsTests.NewDoc(PersonificationSheetTests.NewRoll()).GetPrintVer();
			using (PrintForm form = new PrintForm(xml))
			{
				string text = Field<TextBox>(form, "printTextBox").Text;
				Assert.Contains("Свідок", text);
				Assert.Contains("Сто шiстдесят один", text);
				Assert.Contains("161.00", text);
			}
		}
	}
}
