/*
 * Runs the main MDI window of the program: menu and toolbar clicks are routed to private actions
 * that create, open, save, print and send documents shown as MDI child views. Each action that can
 * add or remove a child ends with RefreshUI, which shows or hides the document-only commands
 * depending on whether a child is active. MainForm_Load reads AppOptions, restores the window
 * geometry and, in crypt mode, creates the shared static lib. Closing stores the geometry and runs
 * Exit, which closes the children first. Other code reaches this window through the static
 * parentWindow.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TALDAZA.PersonificationSheet;
using InvestorModel;
using NokkWraper;
using ExcelUtility;

 
namespace Investor
{
	/// <summary>
	/// Acts as the MDI container; each document is an MDIView child, and the active child is the
	/// only document the Save, Print, Send and Close commands act on.
	/// </summary>
	public class MainForm : Form
	{
        
        /// <summary>
        /// Assigned in the constructor; New and NewExcelRoll pass it to MDIDoc as the owning
        /// window.
        /// </summary>
        public static MainForm parentWindow;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Used by Open for both the dialog filter and the extension check.
        /// </summary>
        public static string fileExtension = ".xml";
        private StatusBar statusBar1;
        private ImageList imageList1;
        private ToolBarButton printButton;
        private ToolBarButton saveButton;
        private ToolBarButton openButton;
        private ToolBarButton newButton;
        private ToolBar toolBar1;
        private MenuItem menuItemAbout;
        private MenuItem menuItemStatusbar;
        private MenuItem menuItemToolbar;
        private MenuItem menuItemExit;
        private MenuItem menuItem16;
        private MenuItem menuItemPrint;
        private MenuItem menuItemSave;
        private MenuItem menuItemClose;
        private MenuItem menuItemOpen;
        private MenuItem menuItemNew;
        private MenuItem menuItemHelp;
        private MenuItem menuItemView;
        private MenuItem menuItemFile;
        private MainMenu mainMenu1;
        /// <summary>
        /// Reset to zero in the constructor and incremented after New or NewExcelRoll creates a
        /// document; Open does not change it.
        /// </summary>
        public static int documentCount;
        private MenuItem menuItem1;
        private MenuItem miContracts;
        private MenuItem miSend;
        private MenuItem menuItem2;
        private MenuItem miCrtSelect;
        private MenuItem miReciveCrt;
        private MenuItem miSKey;
        private MenuItem miOptions;
        private MenuItem menuItemExcelRoll;
        private MenuItem menuItem12;
        private MenuItem menuItem3;
        private MenuItem menuItemWindow;
        private MenuItem menuItemWindowCascade;
        private MenuItem menuItemWindowTile;
        private MenuItem menuItemCheckExcel;
        /// <summary>
        /// Created only in MainForm_Load, and only when crypt mode is on and loading succeeds;
        /// ReciveCrt hands it to NokkCrtManager.
        /// </summary>
        public static NokkStringLib lib;

		public MainForm()
		{
            
            // Set before InitializeComponent, so the static reference is available as soon as
            // construction starts.
            parentWindow = this;

			//
			// Windows Form Designer support
			//
			InitializeComponent();
			documentCount = 0;
			// No MDI child exists yet, so the document-only commands start hidden or disabled.
			DisableItems();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		public static void ShowError(String message)
		{
			MessageBox.Show(message,"Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
        
        /// <summary>
        /// Returns true only when the user picks Yes; No and closing the box both give false.
        /// </summary>
        public static bool ShowWarning(String warning)
        {
            return (MessageBox.Show(warning, "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
        }
		public static void ShowInfo(String info)
		{
			MessageBox.Show(info,"Сообщение",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
        /// <summary>
        /// Unlike ShowWarning, this returns the full result, so callers can tell Cancel apart from
        /// No.
        /// </summary>
        public static DialogResult ShowConfirmation(String warning)
        {
            return MessageBox.Show(warning, "Предупреждение", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
        }
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.openButton = new System.Windows.Forms.ToolBarButton();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemToolbar = new System.Windows.Forms.MenuItem();
            this.menuItemStatusbar = new System.Windows.Forms.MenuItem();
            this.saveButton = new System.Windows.Forms.ToolBarButton();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemExcelRoll = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemPrint = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.miOptions = new System.Windows.Forms.MenuItem();
            this.miSend = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.printButton = new System.Windows.Forms.ToolBarButton();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.newButton = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miContracts = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miCrtSelect = new System.Windows.Forms.MenuItem();
            this.miReciveCrt = new System.Windows.Forms.MenuItem();
            this.miSKey = new System.Windows.Forms.MenuItem();
            this.menuItemWindow = new System.Windows.Forms.MenuItem();
            this.menuItemWindowCascade = new System.Windows.Forms.MenuItem();
            this.menuItemWindowTile = new System.Windows.Forms.MenuItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.menuItemCheckExcel = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // openButton
            // 
            this.openButton.ImageIndex = 1;
            this.openButton.ToolTipText = "Open";
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Index = 2;
            this.menuItemOpen.Text = "&Открыть ..";
            this.menuItemOpen.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Index = 5;
            this.menuItemClose.Text = "&Закрыть";
            this.menuItemClose.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemView
            // 
            this.menuItemView.Index = 1;
            this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.menuItemToolbar,
                                                                                          this.menuItemStatusbar});
            this.menuItemView.Text = "Вид";
            // 
            // menuItemToolbar
            // 
            this.menuItemToolbar.Checked = true;
            this.menuItemToolbar.Index = 0;
            this.menuItemToolbar.Text = "Панель управления";
            this.menuItemToolbar.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemStatusbar
            // 
            this.menuItemStatusbar.Checked = true;
            this.menuItemStatusbar.Index = 1;
            this.menuItemStatusbar.Text = "Панель состояния";
            this.menuItemStatusbar.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // saveButton
            // 
            this.saveButton.ImageIndex = 2;
            this.saveButton.ToolTipText = "Save";
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 5;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.menuItemAbout});
            this.menuItemHelp.Text = "&?";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 0;
            this.menuItemAbout.Text = "О &программе ..";
            this.menuItemAbout.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemNew
            // 
            this.menuItemNew.Index = 0;
            this.menuItemNew.Text = "&Создать ...";
            this.menuItemNew.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.menuItemNew,
                                                                                          this.menuItemExcelRoll,
                                                                                          this.menuItemOpen,
                                                                                          this.menuItemSave,
                                                                                          this.menuItemPrint,
                                                                                          this.menuItemClose,
                                                                                          this.menuItem3,
                                                                                          this.miOptions,
                                                                                          this.miSend,
                                                                                          this.menuItemCheckExcel,
                                                                                          this.menuItem12,
                                                                                          this.menuItemExit});
            this.menuItemFile.Text = "&Файл";
            // 
            // menuItemExcelRoll
            // 
            this.menuItemExcelRoll.Index = 1;
            this.menuItemExcelRoll.Text = "Создать &Excel версию ...";
            this.menuItemExcelRoll.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Index = 3;
            this.menuItemSave.Text = "&Сохранить";
            this.menuItemSave.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Index = 4;
            this.menuItemPrint.Text = "&Печать ...";
            this.menuItemPrint.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 6;
            this.menuItem3.Text = "-";
            // 
            // miOptions
            // 
            this.miOptions.Index = 7;
            this.miOptions.Text = "&Настройки ...";
            this.miOptions.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // miSend
            // 
            this.miSend.Index = 8;
            this.miSend.Text = "&Отправить";
            this.miSend.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 10;
            this.menuItem12.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 11;
            this.menuItemExit.Text = "&Выход";
            this.menuItemExit.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = -1;
            this.menuItem16.Text = "-";
            // 
            // printButton
            // 
            this.printButton.ImageIndex = 4;
            this.printButton.ToolTipText = "Print";
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                         this.newButton,
                                                                                         this.openButton,
                                                                                         this.saveButton,
                                                                                         this.printButton});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(588, 28);
            this.toolBar1.TabIndex = 1;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // newButton
            // 
            this.newButton.ImageIndex = 0;
            this.newButton.ToolTipText = "New";
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.menuItemFile,
                                                                                       this.menuItemView,
                                                                                       this.menuItem1,
                                                                                       this.menuItem2,
                                                                                       this.menuItemWindow,
                                                                                       this.menuItemHelp});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.miContracts});
            this.menuItem1.Text = "&Справочники";
            // 
            // miContracts
            // 
            this.miContracts.Index = 0;
            this.miContracts.Text = "Контракты ..";
            this.miContracts.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.miCrtSelect,
                                                                                       this.miReciveCrt,
                                                                                       this.miSKey});
            this.menuItem2.Text = "&ЦРК";
            // 
            // miCrtSelect
            // 
            this.miCrtSelect.Index = 0;
            this.miCrtSelect.Text = "Список сертификатов ..";
            this.miCrtSelect.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // miReciveCrt
            // 
            this.miReciveCrt.Index = 1;
            this.miReciveCrt.Text = "Принять сертификаты";
            this.miReciveCrt.Visible = false;
            this.miReciveCrt.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // miSKey
            // 
            this.miSKey.Index = 2;
            this.miSKey.Text = "Секретный ключ ..";
            this.miSKey.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // menuItemWindow
            // 
            this.menuItemWindow.Index = 4;
            this.menuItemWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.menuItemWindowCascade,
                                                                                            this.menuItemWindowTile});
            this.menuItemWindow.Text = "&Окно";
            // 
            // menuItemWindowCascade
            // 
            this.menuItemWindowCascade.Index = 0;
            this.menuItemWindowCascade.Text = "Расположить &каскадом";
            this.menuItemWindowCascade.Click += new System.EventHandler(this.menuItemWindowCascade_Click);
            // 
            // menuItemWindowTile
            // 
            this.menuItemWindowTile.Index = 1;
            this.menuItemWindowTile.Text = "Расположить по &горизонтали";
            this.menuItemWindowTile.Click += new System.EventHandler(this.menuItemWindowTile_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Font = new System.Drawing.Font("Arial", 8F);
            this.statusBar1.Location = new System.Drawing.Point(0, 384);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(588, 16);
            this.statusBar1.TabIndex = 2;
            this.statusBar1.Text = "For Help,  press F1";
            // 
            // menuItemCheckExcel
            // 
            this.menuItemCheckExcel.Index = 9;
            this.menuItemCheckExcel.Text = "Проверить E&xcel...";
            this.menuItemCheckExcel.Click += new System.EventHandler(this.menuItemCheckExcel_Click);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(588, 400);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.statusBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "Вкладчик";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ClosingMainAppHandler);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }
		#endregion
        
		
		/// <summary>
		/// Shared Click handler for most menu items; it matches the sender by reference against the
		/// fields. Cascade, Tile and the Excel check have their own handlers.
		/// </summary>
		private void MenuItemHandler(object sender, System.EventArgs e)
		{			
			// Under Mono a maximized MDI child hands the merged copy of the item, not the item itself.
			sender = OriginalItem(mainMenu1.MenuItems, (MenuItem)sender) ?? sender;
			if (sender==this.menuItemNew)
                this.New();
            else if (sender==this.menuItemOpen)
                this.Open();
            else if (sender==this.menuItemSave)
                this.Save();
            else if (sender==this.menuItemPrint)
                this.Print();
            else if (sender==this.menuItemExcelRoll)
                this.NewExcelRoll();
            else if (sender==this.miContracts)
                this.ContractManager();
            else if (sender==this.miCrtSelect)
                this.CrtSelect();
            else if (sender==this.menuItemAbout)
                this.AboutHelp();
            else if (sender==this.menuItemExit)
                this.Exit();
            else if (sender==this.menuItemClose)
                this.CloseView();
            else if (sender==this.miOptions)
                this.Options();
            else if (sender==this.miSend)
                this.Send();
            else if (sender==this.miSKey)
                this.SKey();
            else if (sender==this.miReciveCrt)
                this.ReciveCrt();
			else if (sender==this.menuItemToolbar)
			{
				// The chained assignment flips the toolbar and keeps the check mark in step; for
				// example, a visible toolbar becomes hidden and the item becomes unchecked.
				this.toolBar1.Visible=this.menuItemToolbar.Checked=!this.toolBar1.Visible;
			}
			else if (sender==this.menuItemStatusbar)
			{
				this.statusBar1.Visible=this.menuItemStatusbar.Checked = !this.statusBar1.Visible;
			}
		}

		/// <summary>
		/// Depth-first search of the menu tree, in menu order, for a leaf whose Text equals the
		/// clicked item's Text. It returns the first match, or null if there is none, so the caller
		/// then keeps the original sender.
		/// </summary>
		private static MenuItem OriginalItem(Menu.MenuItemCollection items, MenuItem item)
		{
			foreach (MenuItem candidate in items)
			{
				// Only items without submenus can match, so a top-level menu whose caption equals
				// a leaf's text is never returned.
				if (candidate.Text == item.Text && candidate.MenuItems.Count == 0)
					return candidate;
				MenuItem found = OriginalItem(candidate.MenuItems, item);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Toolbar buttons run the same actions as the File menu items, matched by button
		/// reference; no button exists for Close or Send.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button==this.newButton)
			{
				this.New();
			}
			else if (e.Button==this.openButton)
			{
				this.Open();
			}
			else if (e.Button==this.saveButton)
			{
				this.Save();
				
			}
			else if (e.Button==this.printButton)
			{
				this.Print();
			}
		}
        private void ReciveCrt()
        {
            // All certificate actions require crypt mode, which MainForm_Load turns off if lib
            // cannot be loaded.
            if (AppOptions.IsCryptMode)
            {

                NokkCrtManager nokkManager = new NokkCrtManager(lib);
                // Mailing happens only when the manager reports new files in the Crt folder; the
                // Rcp path gets a trailing backslash before it is passed on.
                if (nokkManager.IsNewFiles(AppOptions.Crt))
                {
                    nokkManager.MailAllCrts(AppOptions.Crt, AppOptions.Rcp+"\\");
                    ShowInfo("Файлы сертификатов приянты.");
                }
                nokkManager = null;
            }
            else
                ShowInfo("Система криптографии не включена.");
        }

		private void Options()
		{
			OptionsForm frm=new OptionsForm();
			frm.ShowDialog();
		}
        private void CrtSelect()
        {
            if (AppOptions.IsCryptMode)
            {
                CrtListForm frm = new CrtListForm(true);
                frm.ShowDialog();
            }
            else
                ShowInfo("Система криптографии не включена.");
        }
		private void AboutHelp()
		{
			AboutForm frm=new AboutForm();
			frm.ShowDialog();
		}
        private void SKey()
        {
            if (AppOptions.IsCryptMode)
            {
                SKeyForm frm = new SKeyForm();
                // Only this dialog is shown with the main window as owner; the other dialogs are
                // shown without one.
                frm.ShowDialog(this);
            }
            else
                ShowInfo("Система криптографии не включена.");
        }
		private void Print()
		{
            MDIDoc doc=null;
            MDIView view=(MDIView)this.ActiveMdiChild;
            if (view!=null)
            {
                doc=view.GetDocument();
                // Pushes the view's edits into the document before GetPrintVer, so the print
                // version matches what is on screen.
                view.UpdateDoc();
            }
            // With no active child, printing silently does nothing.
            if (doc==null)
                return;
            PrintForm form = new PrintForm(doc.GetPrintVer());
            form.ShowDialog();
		}
        private void ContractManager()
        {
            ContractsManageForm frm = new ContractsManageForm();
            frm.ShowDialog();
    
        }
		/// <summary>
		/// Set while Exit is closing children; it is reset if any child stays open, so a later Exit
		/// can try again.
		/// </summary>
		private bool exiting;
		private void Exit()
		{
			// Under Mono Application.Exit raises Closing again, which would call Exit again.
			if (exiting)
				return;
			exiting = true;
            // Each child's own closing logic may cancel its close, which is why the count is
            // checked afterwards.
            foreach (Form frm in this.MdiChildren)
            {
                frm.Close();
            }
			// A sheet whose closing was cancelled keeps the program open.
			if (this.MdiChildren.Length > 0)
			{
				exiting = false;
				return;
			}
			Application.Exit();
		}
		public void CloseView()
		{
			MDIView view=(MDIView)this.ActiveMdiChild;
			view.Close();
			this.RefreshUI();
		}
		private void Open()
		{
			OpenFileDialog dlg=new OpenFileDialog();
			dlg.Filter="Файлы xml (*"+fileExtension+")|*"+fileExtension+"|Xml Files (xml.*)|xml.*";
			dlg.FileName="";                               
			dlg.DefaultExt=fileExtension;                        
			dlg.CheckFileExists=true;
			dlg.CheckPathExists=true;
            dlg.InitialDirectory = AppOptions.IncompletedPSFolder;
			DialogResult result=dlg.ShowDialog();
			if (result==DialogResult.OK)
			{
				// The check is case-sensitive against two spellings only: "a.xml" and "a.XML"
				// pass, but "a.Xml" goes to the format error.
				if (dlg.FileName.EndsWith(fileExtension)||dlg.FileName.EndsWith(fileExtension.ToUpper()))
				{
					// Items are enabled before loading; if the open fails, the RefreshUI at the
					// end hides them again when no child was created.
					if (this.ActiveMdiChild==null)
					{
						EnableItems();
					}
					MDIDoc doc=new MDIDoc(this);
                    try
                    {
                        if (AppOptions.IsCryptMode)
                        {
                            // In crypt mode, the signature read from the file is shown first, and
                            // Cancel stops the open before any document is loaded.
                            SignInfo frmSign = new SignInfo(doc.GetSignFromFile(dlg.FileName));
                            if (frmSign.ShowDialog() == DialogResult.Cancel)
                            {
                                RefreshUI();
                                return;
                            }
                        }
                        doc.OpenDocument(dlg.FileName, this);
                    }
                    catch (NokkWraperException e)
                    {
                        // Errors from the crypto wrapper show their own message; any other failure
                        // during signing or loading gets the generic read error.
                        ShowError(e.Message);
                    }
                    catch
                    {
                        ShowError("Не могу прочитать ведомость персонификации");
                    }
    			}
				else
				{
					MessageBox.Show("Неправильный формат файла","Вкладчик",MessageBoxButtons.OK);
				}
			}
			RefreshUI();   
		}

		public void Save()
		{
            MDIView mdiView = (MDIView)this.ActiveMdiChild;
            // The SaveCommand result is ignored here; Send uses it to stop on -1.
            mdiView.SaveCommand();
			RefreshUI(); 
		}
        private void Send()
        {
            MDIView mdiView = (MDIView)this.ActiveMdiChild; 
            // Updates the document before IsRollCompleted, so completeness is judged on the
            // current edits.
            mdiView.UpdateDoc();
            if (mdiView.GetDocument().IsRollCompleted())
            {
                // A result of -1 from SaveCommand ends Send at once without mailing and without
                // RefreshUI.
                if (mdiView.SaveCommand() == -1)
                    return;
                try
                {
                    mdiView.GetDocument().SendViaMail();
                    MessageBox.Show("Ведомость была отослана.", "Сообшение");
                }
                catch (Exception ex)
                {
                    // Any mailing failure is wrapped with the original as the inner exception and
                    // leaves the handler, so the success message and RefreshUI are skipped.
                    throw new Exception("Ошибка отправки ведомости персонификации.Проверте настройки отсылки", ex);
                }
            }
            else
                MessageBox.Show("Нельзя отослать незаполненую ведомость", "Сообшение");
            RefreshUI();
            
        }
        /// <summary>
        /// Works in three stages (create the reader, open the file, convert the data), each with
        /// its own error messages; only the last stage produces a document.
        /// </summary>
        private void NewExcelRoll()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Файлы Excel (*.xls)|*.xls|Excel Files (xls.*)|xls.*";
            dlg.FileName = "";
            dlg.DefaultExt = ".xls";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.InitialDirectory = AppOptions.IncompletedPSFolder;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                ExcelReader excelReader;
                try
                {
                    // A failure here is reported as missing Excel automation, whatever the actual
                    // cause.
                    excelReader = new ExcelReader();
                }
                catch
                {
                    ShowError("Не найден файл автоматизации с Excel. Проверте установку компоненты .NET для Excel");
                    return;
                }
                try
                {
                    excelReader.OpenFile(dlg.FileName);
                }
                catch (ExcelInitException e)
                {
                    ShowError(e.Message);
                    return;
                }
                catch (ExcelOpenFileException e)
                {
                    ShowError(e.Message);
                    return;
                }
                catch
                {
                    ShowError("Ошибка открытия файла.");
                    return;
                }
                try
                {
                    // The dataset is taken and the reader is shut down before the roll is built,
                    // so Excel is released before the document is created.
                    ExcelDataConverter dataConverter = new ExcelDataConverter("1.0",excelReader.GetDataSet());
                    excelReader.Shutdown();
                    Roll roll = dataConverter.CreateRoll();
                    MDIDoc doc = new MDIDoc(parentWindow);
                    // Enables the document commands before Create while no child is open yet;
                    // RefreshUI then confirms the state.
                    if (this.ActiveMdiChild == null)
                        this.EnableItems();
                    doc.Create(parentWindow, roll);
                    documentCount++;

                }
                catch (ExcelDataRetriveException e)
                {
                    ShowError(e.Message);
                    return;
                }
                catch (ExcelDataConverterException e)
                {
                    ShowError(e.Message);
                    return;
                }
                catch (Exception)
                {
                    ShowError("Ошибка чтения данных.");
                }
            }
            RefreshUI();     
        }

		private void New()
		{
           
            // Enabled before the chooser opens; if the user cancels, the RefreshUI at the end
            // hides the items again when no child exists.
            if (this.ActiveMdiChild==null)
            {
                this.EnableItems();
            }
            ContractsStorage storage;
            try
            {
                // The contracts file path comes from AppOptions; any failure loading it ends New
                // with a message.
                storage = new ContractsStorage(AppOptions.ContractsStorage);
            }
            catch 
            {
                ShowError("ContractFile error");
                RefreshUI();
                return;
            }
            ContractChooseForm chooseForm = new ContractChooseForm(storage);
            Roll roll=null;
            if (chooseForm.ShowDialog() == DialogResult.OK)
            {
                // The chosen contract is looked up by the id from the dialog, and the storage's
                // Version goes to the converter with it.
                MyContract contract=storage[chooseForm.SelectedContractId];
                try
                {
                    ContractDataConverter dataConverter = new ContractDataConverter(contract, storage.Version);
                    roll = dataConverter.CreateRoll();
                }
                catch
                {
                    ShowError("Не могу создать ведомость персонификации");
                    RefreshUI();
                    return;
                }
                MDIDoc doc = new MDIDoc(parentWindow);
                doc.Create(parentWindow, roll);
                documentCount++;
                
            }
			RefreshUI();   
		}
		/// <summary>
		/// Single place that syncs the commands with the MDI state; callers run it after any action
		/// that may open or close a child.
		/// </summary>
		private  void RefreshUI()
		{
			if (this.ActiveMdiChild!=null)
			{
				this.EnableItems();
			}
			else
			{
				this.DisableItems();
			}
		}
		
		/// <summary>
		/// New, Open and the Excel items stay available; only commands that need an active document
		/// are hidden (menu) or disabled (toolbar).
		/// </summary>
		public void DisableItems()
		{
			this.menuItemClose.Visible=false;	
			this.menuItemSave.Visible=false;	
			this.menuItemPrint.Visible=false;
			this.saveButton.Enabled=false;
			this.printButton.Enabled=false;
            this.miSend.Visible = false;
		}
		public void EnableItems()
		{
			this.menuItemClose.Visible=true;	
			this.menuItemSave.Visible=true;	
			this.menuItemPrint.Visible=true;
			this.saveButton.Enabled=true;
			this.printButton.Enabled=true;
            this.miSend.Visible = true;
		}
		
		/// <summary>
		/// Stores location and size to the registry before closing anything, so the geometry is
		/// kept even if a child cancels the shutdown.
		/// </summary>
		public void ClosingMainAppHandler(object sender, System.ComponentModel.CancelEventArgs e)
		{
			AppOptions.X = this.Location.X;
            AppOptions.Y = this.Location.Y;
			AppOptions.Width = this.Size.Width ;
			AppOptions.Height = this.Size.Height ;
			AppOptions.SaveToRegistry();
			Exit();
			// Cancels the main window's close when Exit left any child open.
			e.Cancel = this.MdiChildren.Length > 0;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The options must load before the geometry is applied; any failure is rethrown
                // wrapped, with the original as the inner exception.
                AppOptions.Load("");
                this.Location = new Point(AppOptions.X, AppOptions.Y);
                this.Size = new Size(AppOptions.Width, AppOptions.Height);
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка загрузки директорий", ex);
            }
            if (AppOptions.IsCryptMode)
            {
                try
                {
                    lib = new NokkStringLib(AppOptions.VegaDb);
                }
                catch (NokkWraperException)
                {
                    // If the crypto databases cannot be loaded, crypt mode is switched off, so
                    // ReciveCrt, CrtSelect and SKey show the not-enabled message instead of using
                    // a null lib.
                    AppOptions.IsCryptMode = false;
                    ShowInfo("Ошибка загрузки баз данных ЦРК. Режим криптографии отключен.");
                }
            }
        }

        private void menuItemWindowCascade_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade); 	
        }

        private void menuItemWindowTile_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void menuItemCheckExcel_Click(object sender, EventArgs e)
        {
            CheckExcel();
        }
        /// <summary>
        /// Opens a workbook the same way NewExcelRoll does, but only runs the reader's check and
        /// shuts it down; no document is created, so no RefreshUI is needed.
        /// </summary>
        private void CheckExcel()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Файлы Excel (*.xls)|*.xls|Excel Files (xls.*)|xls.*";
            dlg.FileName = "";
            dlg.DefaultExt = ".xls";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.InitialDirectory = AppOptions.IncompletedPSFolder;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                ExcelReader excelReader;
                try
                {
                    excelReader = new ExcelReader();
                }
                catch
                {
                    ShowError("Не найден файл автоматизации с Excel. Проверте установку компоненты .NET для Excel");
                    return;
                }
                try
                {
                    excelReader.OpenFile(dlg.FileName);
                }
                catch (ExcelInitException e)
                {
                    ShowError(e.Message);
                    return;
                }
                catch (ExcelOpenFileException e)
                {
                    ShowError(e.Message);
                    return;
                }
                catch
                {
                    ShowError("Ошибка открытия файла.");
                    return;
                }
                excelReader.CheckExcel();
                excelReader.Shutdown();
            }
        }
	}
}
