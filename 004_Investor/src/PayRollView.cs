/*
 * Shows and edits one personification sheet as a user control. String properties map one-to-one
 * onto the header, payment and witness text boxes and hold no state of their own. The recipients
 * grid is bound to a RecipientCollection and is editable except for its first CellsToDisable
 * columns. The investors grid is bound to an ArrayList and is read-only. Before reading Recipients
 * back, the owner calls UpdateRoll so that a cell still being typed into reaches the Recipient
 * objects. Assigning Recipients commits such an edit to the old list first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Syvitor.StandartGrid;
using TALDAZA.PersonificationSheet;

namespace Investor
{
	/// <summary>
	/// Представление ведомости персонификации: реквизиты ведомости и таблицы получателей
	/// </summary>
	public class PayRollView : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label recipientsLabel;
		private System.Windows.Forms.Label investorsLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.TextBox idTextBox;
		private System.Windows.Forms.TextBox contractNumberTextBox;
		private System.Windows.Forms.TextBox contractTypeTextBox;
		private System.Windows.Forms.TextBox creationDateTextBox;
		private System.Windows.Forms.TextBox periodStartTextBox;
		private System.Windows.Forms.TextBox periodFinishTextBox;
		private System.Windows.Forms.TextBox contributionTextBox;
		private System.Windows.Forms.TextBox payNumberTextBox;
		private System.Windows.Forms.TextBox payDateTextBox;
		private System.Windows.Forms.TextBox payInfoTextBox;
		private System.Windows.Forms.TextBox witnessNameTextBox;
		private System.Windows.Forms.TextBox witnessPhoneTextBox;
		private System.Windows.Forms.TextBox witnessRankTextBox;
		private System.Windows.Forms.GroupBox payGroupBox;
		private System.Windows.Forms.GroupBox witnessGroupBox;
		private Syvitor.StandartGrid.StandartDataGrid recipientsGrid;
		private Syvitor.StandartGrid.StandartGridTableStyle recipientsTableStyle;
		private Syvitor.StandartGrid.StandartTextBoxColumn recipientsNumberColumn;
		private Syvitor.StandartGrid.StandartTextBoxColumn recipientsNameColumn;
		private Syvitor.StandartGrid.StandartTextBoxColumn recipientsAccountColumn;
		private Syvitor.StandartGrid.StandartTextBoxColumn recipientsContributionColumn;
		private Syvitor.StandartGrid.StandartDataGrid investorsGrid;
		private Syvitor.StandartGrid.StandartGridTableStyle investorsTableStyle;
		private Syvitor.StandartGrid.StandartTextBoxColumn investorsNumberColumn;
		private Syvitor.StandartGrid.StandartTextBoxColumn investorsNameColumn;
		private Syvitor.StandartGrid.StandartTextBoxColumn investorsAccountColumn;
		private Syvitor.StandartGrid.StandartTextBoxColumn investorsContributionColumn;

		/// <summary>
		/// Количество первых столбцов таблицы получателей, закрытых для правки
		/// </summary>
		private int cellsToDisable = 0;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PayRollView()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.recipientsLabel = new System.Windows.Forms.Label();
			this.investorsLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.idTextBox = new System.Windows.Forms.TextBox();
			this.contractNumberTextBox = new System.Windows.Forms.TextBox();
			this.contractTypeTextBox = new System.Windows.Forms.TextBox();
			this.creationDateTextBox = new System.Windows.Forms.TextBox();
			this.periodStartTextBox = new System.Windows.Forms.TextBox();
			this.periodFinishTextBox = new System.Windows.Forms.TextBox();
			this.contributionTextBox = new System.Windows.Forms.TextBox();
			this.payNumberTextBox = new System.Windows.Forms.TextBox();
			this.payDateTextBox = new System.Windows.Forms.TextBox();
			this.payInfoTextBox = new System.Windows.Forms.TextBox();
			this.witnessNameTextBox = new System.Windows.Forms.TextBox();
			this.witnessPhoneTextBox = new System.Windows.Forms.TextBox();
			this.witnessRankTextBox = new System.Windows.Forms.TextBox();
			this.payGroupBox = new System.Windows.Forms.GroupBox();
			this.witnessGroupBox = new System.Windows.Forms.GroupBox();
			this.recipientsGrid = new Syvitor.StandartGrid.StandartDataGrid();
			this.recipientsTableStyle = new Syvitor.StandartGrid.StandartGridTableStyle();
			this.recipientsNumberColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.recipientsNameColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.recipientsAccountColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.recipientsContributionColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.investorsGrid = new Syvitor.StandartGrid.StandartDataGrid();
			this.investorsTableStyle = new Syvitor.StandartGrid.StandartGridTableStyle();
			this.investorsNumberColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.investorsNameColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.investorsAccountColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.investorsContributionColumn = new Syvitor.StandartGrid.StandartTextBoxColumn();
			this.payGroupBox.SuspendLayout();
			this.witnessGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.recipientsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.investorsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Вкладчик :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(130, 8);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.ReadOnly = true;
			this.nameTextBox.Size = new System.Drawing.Size(280, 20);
			this.nameTextBox.TabIndex = 1;
			this.nameTextBox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(418, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Код :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// idTextBox
			// 
			this.idTextBox.Location = new System.Drawing.Point(464, 8);
			this.idTextBox.Name = "idTextBox";
			this.idTextBox.ReadOnly = true;
			this.idTextBox.Size = new System.Drawing.Size(168, 20);
			this.idTextBox.TabIndex = 3;
			this.idTextBox.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Номер контракта :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contractNumberTextBox
			// 
			this.contractNumberTextBox.Location = new System.Drawing.Point(130, 34);
			this.contractNumberTextBox.Name = "contractNumberTextBox";
			this.contractNumberTextBox.Size = new System.Drawing.Size(100, 20);
			this.contractNumberTextBox.TabIndex = 5;
			this.contractNumberTextBox.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(236, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Тип контракта :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contractTypeTextBox
			// 
			this.contractTypeTextBox.Location = new System.Drawing.Point(340, 34);
			this.contractTypeTextBox.Name = "contractTypeTextBox";
			this.contractTypeTextBox.ReadOnly = true;
			this.contractTypeTextBox.Size = new System.Drawing.Size(92, 20);
			this.contractTypeTextBox.TabIndex = 7;
			this.contractTypeTextBox.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(436, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(106, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Дата создания :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// creationDateTextBox
			// 
			this.creationDateTextBox.Location = new System.Drawing.Point(544, 34);
			this.creationDateTextBox.Name = "creationDateTextBox";
			this.creationDateTextBox.ReadOnly = true;
			this.creationDateTextBox.Size = new System.Drawing.Size(88, 20);
			this.creationDateTextBox.TabIndex = 9;
			this.creationDateTextBox.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 20);
			this.label6.TabIndex = 10;
			this.label6.Text = "Период с :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// periodStartTextBox
			// 
			this.periodStartTextBox.Location = new System.Drawing.Point(130, 60);
			this.periodStartTextBox.Name = "periodStartTextBox";
			this.periodStartTextBox.Size = new System.Drawing.Size(90, 20);
			this.periodStartTextBox.TabIndex = 11;
			this.periodStartTextBox.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(226, 60);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(34, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "по :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// periodFinishTextBox
			// 
			this.periodFinishTextBox.Location = new System.Drawing.Point(262, 60);
			this.periodFinishTextBox.Name = "periodFinishTextBox";
			this.periodFinishTextBox.Size = new System.Drawing.Size(90, 20);
			this.periodFinishTextBox.TabIndex = 13;
			this.periodFinishTextBox.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(436, 60);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(106, 20);
			this.label8.TabIndex = 14;
			this.label8.Text = "Сумма взноса :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contributionTextBox
			// 
			this.contributionTextBox.Location = new System.Drawing.Point(544, 60);
			this.contributionTextBox.Name = "contributionTextBox";
			this.contributionTextBox.ReadOnly = true;
			this.contributionTextBox.Size = new System.Drawing.Size(88, 20);
			this.contributionTextBox.TabIndex = 15;
			this.contributionTextBox.Text = "";
			// 
			// payGroupBox
			// 
			this.payGroupBox.Controls.Add(this.payInfoTextBox);
			this.payGroupBox.Controls.Add(this.label11);
			this.payGroupBox.Controls.Add(this.payDateTextBox);
			this.payGroupBox.Controls.Add(this.label10);
			this.payGroupBox.Controls.Add(this.payNumberTextBox);
			this.payGroupBox.Controls.Add(this.label9);
			this.payGroupBox.Location = new System.Drawing.Point(8, 88);
			this.payGroupBox.Name = "payGroupBox";
			this.payGroupBox.Size = new System.Drawing.Size(624, 48);
			this.payGroupBox.TabIndex = 16;
			this.payGroupBox.TabStop = false;
			this.payGroupBox.Text = "Платежный документ";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 18);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 20);
			this.label9.TabIndex = 0;
			this.label9.Text = "Номер :";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// payNumberTextBox
			// 
			this.payNumberTextBox.Location = new System.Drawing.Point(66, 18);
			this.payNumberTextBox.Name = "payNumberTextBox";
			this.payNumberTextBox.Size = new System.Drawing.Size(90, 20);
			this.payNumberTextBox.TabIndex = 1;
			this.payNumberTextBox.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(164, 18);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 20);
			this.label10.TabIndex = 2;
			this.label10.Text = "Дата :";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// payDateTextBox
			// 
			this.payDateTextBox.Location = new System.Drawing.Point(214, 18);
			this.payDateTextBox.Name = "payDateTextBox";
			this.payDateTextBox.Size = new System.Drawing.Size(84, 20);
			this.payDateTextBox.TabIndex = 3;
			this.payDateTextBox.Text = "";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(306, 18);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(82, 20);
			this.label11.TabIndex = 4;
			this.label11.Text = "Реквизиты :";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// payInfoTextBox
			// 
			this.payInfoTextBox.Location = new System.Drawing.Point(390, 18);
			this.payInfoTextBox.Name = "payInfoTextBox";
			this.payInfoTextBox.Size = new System.Drawing.Size(226, 20);
			this.payInfoTextBox.TabIndex = 5;
			this.payInfoTextBox.Text = "";
			// 
			// witnessGroupBox
			// 
			this.witnessGroupBox.Controls.Add(this.witnessRankTextBox);
			this.witnessGroupBox.Controls.Add(this.label14);
			this.witnessGroupBox.Controls.Add(this.witnessPhoneTextBox);
			this.witnessGroupBox.Controls.Add(this.label13);
			this.witnessGroupBox.Controls.Add(this.witnessNameTextBox);
			this.witnessGroupBox.Controls.Add(this.label12);
			this.witnessGroupBox.Location = new System.Drawing.Point(8, 142);
			this.witnessGroupBox.Name = "witnessGroupBox";
			this.witnessGroupBox.Size = new System.Drawing.Size(624, 48);
			this.witnessGroupBox.TabIndex = 17;
			this.witnessGroupBox.TabStop = false;
			this.witnessGroupBox.Text = "Заверитель ведомости";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 18);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(46, 20);
			this.label12.TabIndex = 0;
			this.label12.Text = "ФИО :";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// witnessNameTextBox
			// 
			this.witnessNameTextBox.Location = new System.Drawing.Point(56, 18);
			this.witnessNameTextBox.Name = "witnessNameTextBox";
			this.witnessNameTextBox.Size = new System.Drawing.Size(190, 20);
			this.witnessNameTextBox.TabIndex = 1;
			this.witnessNameTextBox.Text = "";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(254, 18);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(70, 20);
			this.label13.TabIndex = 2;
			this.label13.Text = "Телефон :";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// witnessPhoneTextBox
			// 
			this.witnessPhoneTextBox.Location = new System.Drawing.Point(326, 18);
			this.witnessPhoneTextBox.Name = "witnessPhoneTextBox";
			this.witnessPhoneTextBox.Size = new System.Drawing.Size(90, 20);
			this.witnessPhoneTextBox.TabIndex = 3;
			this.witnessPhoneTextBox.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(424, 18);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(84, 20);
			this.label14.TabIndex = 4;
			this.label14.Text = "Должность :";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// witnessRankTextBox
			// 
			this.witnessRankTextBox.Location = new System.Drawing.Point(510, 18);
			this.witnessRankTextBox.Name = "witnessRankTextBox";
			this.witnessRankTextBox.Size = new System.Drawing.Size(106, 20);
			this.witnessRankTextBox.TabIndex = 5;
			this.witnessRankTextBox.Text = "";
			// 
			// recipientsLabel
			// 
			this.recipientsLabel.Location = new System.Drawing.Point(8, 198);
			this.recipientsLabel.Name = "recipientsLabel";
			this.recipientsLabel.Size = new System.Drawing.Size(300, 16);
			this.recipientsLabel.TabIndex = 18;
			this.recipientsLabel.Text = "Получатели :";
			// 
			// recipientsGrid
			// 
			this.recipientsGrid.DataMember = "";
			this.recipientsGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.recipientsGrid.Location = new System.Drawing.Point(8, 216);
			this.recipientsGrid.Name = "recipientsGrid";
			this.recipientsGrid.ReadOnly = false;
			this.recipientsGrid.Size = new System.Drawing.Size(624, 200);
			this.recipientsGrid.TabIndex = 19;
			this.recipientsGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									  this.recipientsTableStyle});
			// 
			// recipientsTableStyle
			// 
			this.recipientsTableStyle.DataGrid = this.recipientsGrid;
			this.recipientsTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.recipientsNumberColumn,
																												  this.recipientsNameColumn,
																												  this.recipientsAccountColumn,
																												  this.recipientsContributionColumn});
			this.recipientsTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.recipientsTableStyle.MappingName = "RecipientCollection";
			// 
			// recipientsNumberColumn
			// 
			this.recipientsNumberColumn.Format = "";
			this.recipientsNumberColumn.FormatInfo = null;
			this.recipientsNumberColumn.HeaderText = "№";
			this.recipientsNumberColumn.MappingName = "Number";
			this.recipientsNumberColumn.Width = 40;
			// 
			// recipientsNameColumn
			// 
			this.recipientsNameColumn.Format = "";
			this.recipientsNameColumn.FormatInfo = null;
			this.recipientsNameColumn.HeaderText = "ФИО";
			this.recipientsNameColumn.MappingName = "Name";
			this.recipientsNameColumn.Width = 260;
			// 
			// recipientsAccountColumn
			// 
			this.recipientsAccountColumn.Format = "";
			this.recipientsAccountColumn.FormatInfo = null;
			this.recipientsAccountColumn.HeaderText = "Идентификационный номер";
			this.recipientsAccountColumn.MappingName = "AccountId";
			this.recipientsAccountColumn.Width = 170;
			// 
			// recipientsContributionColumn
			// 
			this.recipientsContributionColumn.Format = "";
			this.recipientsContributionColumn.FormatInfo = null;
			this.recipientsContributionColumn.HeaderText = "Сумма";
			this.recipientsContributionColumn.MappingName = "Contribution";
			this.recipientsContributionColumn.Width = 100;
			// 
			// investorsLabel
			// 
			this.investorsLabel.Location = new System.Drawing.Point(8, 424);
			this.investorsLabel.Name = "investorsLabel";
			this.investorsLabel.Size = new System.Drawing.Size(300, 16);
			this.investorsLabel.TabIndex = 20;
			this.investorsLabel.Text = "Получатели по вкладчикам :";
			// 
			// investorsGrid
			// 
			this.investorsGrid.DataMember = "";
			this.investorsGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.investorsGrid.Location = new System.Drawing.Point(8, 442);
			this.investorsGrid.Name = "investorsGrid";
			this.investorsGrid.Size = new System.Drawing.Size(624, 150);
			this.investorsGrid.TabIndex = 21;
			this.investorsGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.investorsTableStyle});
			// 
			// investorsTableStyle
			// 
			this.investorsTableStyle.DataGrid = this.investorsGrid;
			this.investorsTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												 this.investorsNumberColumn,
																												 this.investorsNameColumn,
																												 this.investorsAccountColumn,
																												 this.investorsContributionColumn});
			this.investorsTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.investorsTableStyle.MappingName = "ArrayList";
			this.investorsTableStyle.ReadOnly = true;
			// 
			// investorsNumberColumn
			// 
			this.investorsNumberColumn.Format = "";
			this.investorsNumberColumn.FormatInfo = null;
			this.investorsNumberColumn.HeaderText = "№";
			this.investorsNumberColumn.MappingName = "Number";
			this.investorsNumberColumn.Width = 40;
			// 
			// investorsNameColumn
			// 
			this.investorsNameColumn.Format = "";
			this.investorsNameColumn.FormatInfo = null;
			this.investorsNameColumn.HeaderText = "ФИО";
			this.investorsNameColumn.MappingName = "Name";
			this.investorsNameColumn.Width = 260;
			// 
			// investorsAccountColumn
			// 
			this.investorsAccountColumn.Format = "";
			this.investorsAccountColumn.FormatInfo = null;
			this.investorsAccountColumn.HeaderText = "Идентификационный номер";
			this.investorsAccountColumn.MappingName = "AccountId";
			this.investorsAccountColumn.Width = 170;
			// 
			// investorsContributionColumn
			// 
			this.investorsContributionColumn.Format = "";
			this.investorsContributionColumn.FormatInfo = null;
			this.investorsContributionColumn.HeaderText = "Сумма";
			this.investorsContributionColumn.MappingName = "Contribution";
			this.investorsContributionColumn.Width = 100;
			// 
			// PayRollView
			// 
			this.Controls.Add(this.investorsGrid);
			this.Controls.Add(this.investorsLabel);
			this.Controls.Add(this.recipientsGrid);
			this.Controls.Add(this.recipientsLabel);
			this.Controls.Add(this.witnessGroupBox);
			this.Controls.Add(this.payGroupBox);
			this.Controls.Add(this.contributionTextBox);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.periodFinishTextBox);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.periodStartTextBox);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.creationDateTextBox);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.contractTypeTextBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.contractNumberTextBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.idTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.label1);
			this.Name = "PayRollView";
			this.Size = new System.Drawing.Size(640, 600);
			this.Load += new System.EventHandler(this.PayRollView_Load);
			this.payGroupBox.ResumeLayout(false);
			this.witnessGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.recipientsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.investorsGrid)).EndInit();
			this.ResumeLayout(false);

			// The columns are sized to the grid width once the styles are in place.
			this.recipientsGrid.HorizontalAutoResize = true;
			this.investorsGrid.HorizontalAutoResize = true;
		}
		#endregion

		#region Реквизиты ведомости
		/// <summary>
		/// Имя вкладчика (представителя)
		/// </summary>
		public string RepresentativeName
		{
			// The name, id, contract type, creation date and contribution boxes are read-only, so
			// their text changes only through these setters; the other boxes also return whatever
			// the user typed.
			get { return nameTextBox.Text; }
			set { nameTextBox.Text = value; }
		}

		/// <summary>
		/// Идентификационный код вкладчика
		/// </summary>
		public string RepresentativeId
		{
			get { return idTextBox.Text; }
			set { idTextBox.Text = value; }
		}

		/// <summary>
		/// Общая сумма взноса
		/// </summary>
		public string PaymentContribution
		{
			get { return contributionTextBox.Text; }
			set { contributionTextBox.Text = value; }
		}

		public string PaymentPeriodStart
		{
			get { return periodStartTextBox.Text; }
			set { periodStartTextBox.Text = value; }
		}

		public string PaymentPeriodFinish
		{
			get { return periodFinishTextBox.Text; }
			set { periodFinishTextBox.Text = value; }
		}

		public string CreationDate
		{
			get { return creationDateTextBox.Text; }
			set { creationDateTextBox.Text = value; }
		}

		public string WitnessName
		{
			get { return witnessNameTextBox.Text; }
			set { witnessNameTextBox.Text = value; }
		}

		public string WitnessPhone
		{
			get { return witnessPhoneTextBox.Text; }
			set { witnessPhoneTextBox.Text = value; }
		}

		public string WitnessRank
		{
			get { return witnessRankTextBox.Text; }
			set { witnessRankTextBox.Text = value; }
		}

		/// <summary>
		/// Номер платежного документа
		/// </summary>
		public string PayNumber
		{
			get { return payNumberTextBox.Text; }
			set { payNumberTextBox.Text = value; }
		}

		/// <summary>
		/// Дата платежного документа
		/// </summary>
		public string PayDate
		{
			get { return payDateTextBox.Text; }
			set { payDateTextBox.Text = value; }
		}

		/// <summary>
		/// Реквизиты платежного документа
		/// </summary>
		public string PayInfo
		{
			get { return payInfoTextBox.Text; }
			set { payInfoTextBox.Text = value; }
		}

		public string ContractNumber
		{
			// Unlike the contract type box, this box is editable, so the getter may return a
			// number the user changed.
			get { return contractNumberTextBox.Text; }
			set { contractNumberTextBox.Text = value; }
		}

		/// <summary>
		/// Тип контракта, как он показывается пользователю
		/// </summary>
		public string ContractType
		{
			get { return contractTypeTextBox.Text; }
			set { contractTypeTextBox.Text = value; }
		}
		#endregion

		#region Получатели
		/// <summary>
		/// Сколько первых столбцов таблицы получателей закрыто для правки
		/// </summary>
		public int CellsToDisable
		{
			get
			{
				return cellsToDisable;
			}
			set
			{
				// Columns lock in grid order Number, Name, AccountId, Contribution: for example, 2
				// locks Number and Name, 0 or a negative value unlocks all, and 4 or more locks
				// all four.
				cellsToDisable = value;
				for(int i = 0; i < recipientsTableStyle.GridColumnStyles.Count; i++)
					recipientsTableStyle.GridColumnStyles[i].ReadOnly = (i < cellsToDisable);
			}
		}

		/// <summary>
		/// Получатели всех вкладчиков ведомости (Recipient), только для просмотра
		/// </summary>
		public ArrayList Investors
		{
			get
			{
				// Returns null when nothing is bound or the bound object is not an ArrayList.
				return investorsGrid.DataSource as ArrayList;
			}
			set
			{
				// investorsTableStyle has MappingName "ArrayList", and a DataGrid applies a table
				// style only when that name matches the bound list's type name, so only an
				// ArrayList gets these columns and read-only mode.
				investorsGrid.DataSource = value;
				FitColumns();
			}
		}

		/// <summary>
		/// Получатели вкладчика ведомости. Повторное присваивание (сортировка) заново
		/// связывает таблицу с коллекцией.
		/// </summary>
		public RecipientCollection Recipients
		{
			get
			{
				return recipientsGrid.DataSource as RecipientCollection;
			}
			set
			{
				// A pending cell edit is written to the old list before the grid is rebound.
				EndGridEdit();
				// Likewise, recipientsTableStyle maps to "RecipientCollection", so the column
				// layout and CellsToDisable locking apply only to a list of that type.
				recipientsGrid.DataSource = value;
				FitColumns();
			}
		}

		/// <summary>
		/// Переносит незавершенную правку таблицы получателей в объекты Recipient
		/// </summary>
		public void UpdateRoll()
		{
			// Call this before reading Recipients or saving the sheet; otherwise a value still in
			// the editing cell is not yet in its Recipient.
			EndGridEdit();
		}

		/// <summary>
		/// Заново распределяет ширину столбцов по ширине таблиц: после привязки у таблицы
		/// может появиться вертикальная полоса прокрутки.
		/// </summary>
		private void FitColumns()
		{
			recipientsGrid.HorizontalAutoResize = true;
			investorsGrid.HorizontalAutoResize = true;
		}

		private void PayRollView_Load(object sender, System.EventArgs e)
		{
			// FitColumns runs again on Load because the control's final size is known only at that
			// point.
			FitColumns();
		}

		/// <summary>
		/// Завершает правку текущей ячейки таблицы получателей
		/// </summary>
		private void EndGridEdit()
		{
			// With nothing bound, or no binding context yet, there is no edit to commit.
			if(recipientsGrid.DataSource == null || recipientsGrid.BindingContext == null)
				return;
			CurrencyManager cm = (CurrencyManager)recipientsGrid.BindingContext[recipientsGrid.DataSource];
			// An empty list has no current row, so there is nothing to end.
			if(cm.Count > 0)
			{
				DataGridCell cell = recipientsGrid.CurrentCell;
				// The column index is checked against the style count before indexing; EndEdit
				// with abort false writes the cell's text into that column, and EndCurrentEdit
				// then commits the row to the underlying Recipient.
				if(cell.ColumnNumber >= 0 && cell.ColumnNumber < recipientsTableStyle.GridColumnStyles.Count)
					recipientsGrid.EndEdit(recipientsTableStyle.GridColumnStyles[cell.ColumnNumber], cell.RowNumber, false);
				cm.EndCurrentEdit();
			}
		}
		#endregion
	}
}
