/*
 * Edits the program's own contract storage, whose path comes from AppOptions.ContractsStorage.
 * Load opens the storage and fills the list. Add merges every contract from another chosen file,
 * and Remove deletes the selected one. Each change goes to the storage object first, and the list
 * is then rebuilt from it by FillList, so the list always mirrors the storage rather than being
 * edited item by item. If the storage cannot be opened, the field stays null and Add and Remove
 * are disabled, so neither handler reaches it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using InvestorModel;

namespace Investor
{
	/// <summary>
	/// Справочник контрактов программы (файл Contracts.xml)
	/// </summary>
	public class ContractsManageForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView contractsListView;
		private System.Windows.Forms.ColumnHeader idColumnHeader;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button CloseButton;

		/// <summary>
		/// Хранилище контрактов программы, null если его файл не читается
		/// </summary>
		private ContractsStorage storage;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ContractsManageForm()
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Очистить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows Forms
		/// <summary>
		/// Требуемый метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.contractsListView = new System.Windows.Forms.ListView();
			this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.AddButton = new System.Windows.Forms.Button();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// contractsListView
			// 
			this.contractsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.idColumnHeader,
																							  this.nameColumnHeader});
			this.contractsListView.FullRowSelect = true;
			this.contractsListView.GridLines = true;
			this.contractsListView.HideSelection = false;
			this.contractsListView.Location = new System.Drawing.Point(8, 8);
			this.contractsListView.MultiSelect = false;
			this.contractsListView.Name = "contractsListView";
			this.contractsListView.Size = new System.Drawing.Size(392, 248);
			this.contractsListView.TabIndex = 0;
			this.contractsListView.View = System.Windows.Forms.View.Details;
			// 
			// idColumnHeader
			// 
			this.idColumnHeader.Text = "Номер контракта";
			this.idColumnHeader.Width = 120;
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "Вкладчик";
			this.nameColumnHeader.Width = 250;
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(408, 8);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(96, 23);
			this.AddButton.TabIndex = 1;
			this.AddButton.Text = "Добавить ...";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// RemoveButton
			// 
			this.RemoveButton.Location = new System.Drawing.Point(408, 40);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(96, 23);
			this.RemoveButton.TabIndex = 2;
			this.RemoveButton.Text = "Удалить";
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(408, 233);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(96, 23);
			this.CloseButton.TabIndex = 3;
			this.CloseButton.Text = "Закрыть";
			// 
			// ContractsManageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(512, 265);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.RemoveButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.contractsListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContractsManageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Контракты";
			this.Load += new System.EventHandler(this.ContractsManageForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Загружает файл контрактов программы
		/// </summary>
		private void ContractsManageForm_Load(object sender, System.EventArgs e)
		{
			// The investor column takes the rest of the list width, which is known only after scaling.
			nameColumnHeader.Width = contractsListView.ClientSize.Width - idColumnHeader.Width - 4;
			// Opening the storage reads its file; any exception here ends Load before FillList,
			// which would otherwise index a null storage.
			try
			{
				storage = new ContractsStorage(AppOptions.ContractsStorage);
			}
			catch(Exception ex)
			{
				// Without a readable storage nothing can be added or removed; only Close is left.
				storage = null;
				AddButton.Enabled = false;
				RemoveButton.Enabled = false;
				MainForm.ShowError("Ошибка чтения файла контрактов " + AppOptions.ContractsStorage + "\r\n" + ex.Message);
				return;
			}
			FillList();
		}

		/// <summary>
		/// Заполняет список контрактами хранилища
		/// </summary>
		private void FillList()
		{
			// Clear comes before the rebuild, so repeated calls after add or remove never
			// duplicate rows; BeginUpdate and EndUpdate hold back redrawing until all rows are in.
			contractsListView.BeginUpdate();
			contractsListView.Items.Clear();
			for(int i = 0; i < storage.Count; i++)
			{
				MyContract contract = storage[i];
				ListViewItem item = new ListViewItem(contract.Id);
				item.SubItems.Add(contract.Investor.Name);
				contractsListView.Items.Add(item);
			}
			contractsListView.EndUpdate();
		}

		/// <summary>
		/// Добавляет контракты из другого файла контрактов. Каждый отказ хранилища
		/// (например, повторный номер) показывается, остальные контракты добавляются.
		/// </summary>
		private void AddButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Файлы контрактов (*.xml)|*.xml|Все файлы (*.*)|*.*";
			dlg.FileName = "";
			dlg.DefaultExt = ".xml";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			if(dlg.ShowDialog() == DialogResult.OK)
				AddContracts(dlg.FileName);
		}

		/// <summary>
		/// A file that cannot be opened as a storage adds nothing. Otherwise each contract is tried
		/// on its own: a PSException shows its own message, any other failure is prefixed with the
		/// contract id, and the loop goes on. For example, five source contracts with one refused
		/// give four additions and one message.
		/// </summary>
		private void AddContracts(string file)
		{
			ContractsStorage source;
			try
			{
				source = new ContractsStorage(file);
			}
			catch(Exception ex)
			{
				MainForm.ShowError("Файл " + file + " не является файлом контрактов.\r\n" + ex.Message);
				return;
			}

			for(int i = 0; i < source.Count; i++)
			{
				try
				{
					storage.AddContract(source[i]);
				}
				catch(TALDAZA.PersonificationSheet.PSException ex)
				{
					MainForm.ShowError(ex.Message);
				}
				catch(Exception ex)
				{
					MainForm.ShowError("Не могу добавить контракт " + source[i].Id + "\r\n" + ex.Message);
				}
			}
			// The list is rebuilt even after failures, so it shows exactly what the storage
			// accepted.
			FillList();
		}

		/// <summary>
		/// Удаляет выбранный контракт
		/// </summary>
		private void RemoveButton_Click(object sender, System.EventArgs e)
		{
			if(contractsListView.SelectedItems.Count == 0)
			{
				MainForm.ShowInfo("Выберите контракт.");
				return;
			}
			// Item text is the contract Id that FillList put there, so it is the key
			// RemoveContract expects.
			string id = contractsListView.SelectedItems[0].Text;
			try
			{
				storage.RemoveContract(id);
			}
			catch(Exception ex)
			{
				MainForm.ShowError("Не могу удалить контракт " + id + "\r\n" + ex.Message);
			}
			// Rebuilding after a failed removal keeps the list equal to the storage's actual
			// contents.
			FillList();
		}
	}
}
