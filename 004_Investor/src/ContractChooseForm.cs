/*
 * Lets the user pick one contract from a storage supplied by the caller. The constructor lists
 * each contract as its id and investor name, and the Load handler stretches the name column. OK,
 * Enter or a double-click closes the dialog with OK only while a row is selected. Cancel or Esc
 * closes it with Cancel. After an OK result the caller reads SelectedContractId.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using InvestorModel;

namespace Investor
{
	/// <summary>
	/// Выбор контракта для новой ведомости
	/// </summary>
	public class ContractChooseForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView contractsListView;
		private System.Windows.Forms.ColumnHeader idColumnHeader;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CanButton;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Создание формы
		/// </summary>
		/// <param name="storage">Хранилище, контракты которого предлагаются на выбор</param>
		public ContractChooseForm(ContractsStorage storage)
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();

			// Rows follow the storage's index order, and each item's text is the contract Id,
			// which SelectedContractId later returns, so the id must stay in the first column.
			for(int i = 0; i < storage.Count; i++)
			{
				MyContract contract = storage[i];
				ListViewItem item = new ListViewItem(contract.Id);
				item.SubItems.Add(contract.Investor.Name);
				contractsListView.Items.Add(item);
			}
			// Preselecting the first row lets Enter accept at once; with an empty storage nothing
			// is selected, and OK only shows a prompt.
			if(contractsListView.Items.Count > 0)
				contractsListView.Items[0].Selected = true;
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
			this.OkButton = new System.Windows.Forms.Button();
			this.CanButton = new System.Windows.Forms.Button();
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
			this.contractsListView.Size = new System.Drawing.Size(392, 216);
			this.contractsListView.TabIndex = 0;
			this.contractsListView.View = System.Windows.Forms.View.Details;
			this.contractsListView.DoubleClick += new System.EventHandler(this.OkButton_Click);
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
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(240, 236);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CanButton
			// 
			this.CanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanButton.Location = new System.Drawing.Point(325, 236);
			this.CanButton.Name = "CanButton";
			this.CanButton.Size = new System.Drawing.Size(75, 23);
			this.CanButton.TabIndex = 2;
			this.CanButton.Text = "Отмена";
			// 
			// ContractChooseForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CanButton;
			this.ClientSize = new System.Drawing.Size(408, 269);
			this.Controls.Add(this.CanButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.contractsListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContractChooseForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Выбор контракта";
			this.Load += new System.EventHandler(this.ContractChooseForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void ContractChooseForm_Load(object sender, System.EventArgs e)
		{
			// The investor column takes the rest of the list width, which is known only after scaling.
			nameColumnHeader.Width = contractsListView.ClientSize.Width - idColumnHeader.Width - 4;
		}

		/// <summary>
		/// Номер выбранного контракта, null если ничего не выбрано
		/// </summary>
		public string SelectedContractId
		{
			get
			{
				if(contractsListView.SelectedItems.Count == 0)
					return null;
				// MultiSelect is off, so at most one item is selected and index 0 is the choice.
				return contractsListView.SelectedItems[0].Text;
			}
		}

		/// <summary>
		/// Закрывает форму с OK только при выбранном контракте
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// OkButton has no DialogResult of its own, so the dialog stays open until this handler
			// sets one; the list's DoubleClick is wired here too and gets the same check.
			if(SelectedContractId == null)
			{
				MainForm.ShowInfo("Выберите контракт.");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
