/*
 * Shows the certificates returned by MainForm.lib.GetCrtInfoList() in a list box and fills the two
 * info labels for the selected one. The list box shows each item's Name, and SelectedUserId
 * returns its UserId. Pressing OK with nothing selected keeps the form open. Passing true to the
 * constructor hides the Cancel button.
 */
using System;
using NokkWraper;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Investor
{
	/// <summary>
	/// Форма выбора текущего сертификата 
	/// </summary>
	public class CrtListForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button SelectButton;
		/// <summary>
		/// This is the same list that is bound as the list box DataSource, so a list box index is
		/// also an index into this list; ShowInfo relies on that.
		/// </summary>
		private ArrayList crts;

		/// <summary>
		/// Список сертификатов
		/// </summary>
		private System.Windows.Forms.ListBox crtListBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelCrtNum;
		private System.Windows.Forms.Label labelUserId;
		private System.Windows.Forms.Button CanButton;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Создание формы
		/// </summary>
		/// <param name="toView">Формирует форму для просмота информации о сертификате</param>
		public CrtListForm(bool toView)
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();

			// With Cancel hidden, OK is the only button left, but the window close box still
			// closes the form.
			if(toView)
			{
				CanButton.Visible = false;
			}
				else
				CanButton.Visible = true;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(CrtListForm) );
			this.SelectButton = new System.Windows.Forms.Button();
			this.CanButton = new System.Windows.Forms.Button();
			this.crtListBox = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelUserId = new System.Windows.Forms.Label();
			this.labelCrtNum = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// SelectButton
			// 
			this.SelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SelectButton.Location = new System.Drawing.Point(184, 16);
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Size = new System.Drawing.Size(72, 23);
			this.SelectButton.TabIndex = 1;
			this.SelectButton.Text = "OK";
			// 
			// CanButton
			// 
			this.CanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanButton.Location = new System.Drawing.Point(184, 48);
			this.CanButton.Name = "CanButton";
			this.CanButton.Size = new System.Drawing.Size(72, 23);
			this.CanButton.TabIndex = 2;
			this.CanButton.Text = "Отмена";
			// 
			// crtListBox
			// 
			this.crtListBox.ColumnWidth = 50;
			this.crtListBox.Location = new System.Drawing.Point(8, 8);
			this.crtListBox.Name = "crtListBox";
			this.crtListBox.Size = new System.Drawing.Size(168, 134);
			this.crtListBox.TabIndex = 4;
			this.crtListBox.SelectedIndexChanged += new System.EventHandler(this.crtListBox_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelUserId);
			this.groupBox1.Controls.Add(this.labelCrtNum);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 152);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 88);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Информация о сертификате";
			// 
			// labelUserId
			// 
			this.labelUserId.Location = new System.Drawing.Point(24, 64);
			this.labelUserId.Name = "labelUserId";
			this.labelUserId.Size = new System.Drawing.Size(100, 16);
			this.labelUserId.TabIndex = 3;
			this.labelUserId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCrtNum
			// 
			this.labelCrtNum.Location = new System.Drawing.Point(24, 32);
			this.labelCrtNum.Name = "labelCrtNum";
			this.labelCrtNum.Size = new System.Drawing.Size(100, 16);
			this.labelCrtNum.TabIndex = 2;
			this.labelCrtNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(176, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Идентификатор пользователя :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Номер сертификата :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CrtListForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(266, 255);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.crtListBox);
			this.Controls.Add(this.CanButton);
			this.Controls.Add(this.SelectButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CrtListForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Список текущих сертификатов";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CrtListForm_Closing);
			this.Load += new System.EventHandler(this.CrtListForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Идентификатор пользователя выбранного сертификата
		/// </summary>
		public string SelectedUserId
		{
			get
			{
				// Because ValueMember is "UserId", SelectedValue is the selected item's UserId;
				// "as string" gives null when nothing is selected or the value is not a string.
				return crtListBox.SelectedValue as string;
			}
		}

		/// <summary>
		/// Наполняет список сертификатами
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CrtListForm_Load(object sender, System.EventArgs e)
		{
			// Each item's Name is shown as its text, and its UserId becomes the SelectedValue read
			// by SelectedUserId.
			crtListBox.DisplayMember="Name";
			crtListBox.ValueMember="UserId";

			// Инициализация списка сертификатов
			crts=MainForm.lib.GetCrtInfoList();

			// Display items in a listbox            
			crtListBox.DataSource=crts;

			// Fills the labels for the item that is selected after binding; with an empty list no
			// item is selected and the labels stay blank.
			ShowInfo();
		}

		/// <summary>
		/// Запрет закрытия формы без выбранного сертификата
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CrtListForm_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// Если не выбран сертификат - форму закрывать нельзя !			
			if(crtListBox.SelectedIndex==-1 && this.DialogResult==DialogResult.OK)
			{
				// Applies to OK only; Cancel and the close box still close the form.
				e.Cancel=true;
			}
		}

		/// <summary>
		/// Отображение информации о сертификате
		/// </summary>
		private void ShowInfo()
		{
			// With no selection (-1) the labels are left as they were and not cleared.
			if( crtListBox.SelectedIndex != - 1 )
			{
				// Each list element must be a CrtInfo; any other type makes the "as" cast give
				// null, and reading CrtNum then throws.
				labelCrtNum.Text= ( crts[ crtListBox.SelectedIndex ] as CrtInfo ).CrtNum.ToString( );
				labelUserId.Text=( crts[ crtListBox.SelectedIndex ] as CrtInfo ).UserId;
			}
		}

		/// <summary>
		/// При обновлении выводит информацию о сертификате
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crtListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowInfo();
		}
	}
}
