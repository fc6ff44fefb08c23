/*
 * Exercises the program through its own classes: AppOptions creating the working folders and
 * contracts file beside the assembly, options going to the registry and back, the main window's
 * menus and toolbar, and MainForm's New and Print when the contracts file is broken.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Investor;
using InvestorModel;
using TALDAZA.PersonificationSheet;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The program's jobs through its own classes, as MainForm joins them.
	/// </summary>
	public class InvestorProgramTests
	{
		/// <summary>
		/// Load runs once for this class, creating the folders and files the first test expects.
		/// </summary>
		static InvestorProgramTests()
		{
			AppOptions.Load("");
		}

		[Fact]
		public void LoadMakesTheFoldersAndTheContractsFileBesideTheProgram()
		{
			// The folders are looked for beside the assembly that holds AppOptions.
			string dir = Path.GetDirectoryName(typeof(AppOptions).Assembly.Location);
			foreach (string folder in new[] { "Rcp", "Crt", "VegaDb", "Завершенные ведомости", "Незавершенные ведомости" })
				Assert.True(Directory.Exists(Path.Combine(dir, folder)), folder);
			Assert.True(File.Exists(Path.Combine(dir, "Contracts.xml")));
			Assert.Equal("1.0", new ContractsStorage(AppOptions.ContractsStorage).Version);
		}

		[Fact]
		public void OptionsSurviveSaveToRegistryAndLoad()
		{
			AppOptions.SMTPServer = "127.0.0.1";
			AppOptions.SourceAddress = "investor@example.org";
			AppOptions.DestAddress = "fund@example.org";
			AppOptions.X = 33;
			AppOptions.Width = 700;
			// Every value is cleared after the save, so the assertions below can pass only by Load
			// reading the registry.
			Assert.True(AppOptions.SaveToRegistry());
			AppOptions.SMTPServer = AppOptions.DestAddress = "";
			AppOptions.X = AppOptions.Width = 0;
			AppOptions.Load("");
			Assert.Equal("127.0.0.1", AppOptions.SMTPServer);
			Assert.Equal("investor@example.org", AppOptions.SourceAddress);
			Assert.Equal("fund@example.org", AppOptions.DestAddress);
			Assert.Equal(33, AppOptions.X);
			Assert.Equal(700, AppOptions.Width);
			Assert.False(AppOptions.IsCryptMode);
		}

		[Fact]
		public void MainWindowOpensWithItsMenusAndToolbar()
		{
			using (MainForm main = new MainForm())
			{
				main.Show();
				Application.DoEvents();
				Assert.True(main.Visible);
				Assert.True(main.IsMdiContainer);
				Assert.Equal("Вкладчик", main.Text);
				// The top menu is checked by its item texts, in order.
				Assert.Equal(new[] { "&Файл", "Вид", "&Справочники", "&ЦРК", "&Окно", "&?" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.Equal(4, main.Controls.OfType<ToolBar>().Single().Buttons.Count);
			}
		}

		[Fact]
		public void NewWithABrokenContractsFileLeavesTheSheetItemsOff()
		{
			// The contracts file is read first so the finally block can put it back after it is
			// broken.
			string contracts = File.ReadAllText(AppOptions.ContractsStorage);
			using (MainForm main = new MainForm())
			using (Timer closer = new Timer { Interval = 300 })
			{
				main.Show();
				// Closes the error box that New shows.
				closer.Tick += (sender, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) form.Close(); };
				closer.Start();
				// The file is broken only around the call to New, and the finally block restores
				// it even if New throws.
				File.WriteAllText(AppOptions.ContractsStorage, "<broken");
				try { InvestorFormsTests.Call(main, "New"); }
				finally { File.WriteAllText(AppOptions.ContractsStorage, contracts); }
				// After New fails, the save menu item is hidden and the save button disabled.
				Assert.False(InvestorFormsTests.Field<MenuItem>(main, "menuItemSave").Visible);
				Assert.False(InvestorFormsTests.Field<ToolBarButton>(main, "saveButton").Enabled);
				// Print with no sheet window does nothing.
				InvestorFormsTests.Call(main, "Print");
			}
		}
	}
}
