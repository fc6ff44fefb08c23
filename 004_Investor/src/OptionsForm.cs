/*
 * Edits the mail settings and the crypt-mode flag held in static AppOptions. The constructor
 * copies the current values into the controls. OK writes them back, tries to load the shared
 * MainForm.lib if crypt mode is now on and it is still missing, and then saves to the registry.
 * Cancel closes without touching AppOptions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Investor
{
	/// <summary>
	/// Настройки программы: отсылка почтой и режим криптографии
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox mailGroupBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox smtpTextBox;
		private System.Windows.Forms.TextBox sourceTextBox;
		private System.Windows.Forms.TextBox destTextBox;
		private System.Windows.Forms.GroupBox cryptGroupBox;
		private System.Windows.Forms.CheckBox cryptCheckBox;
		private System.Windows.Forms.Label cryptLabel;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CanButton;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsForm()
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();

			smtpTextBox.Text = AppOptions.SMTPServer;
			sourceTextBox.Text = AppOptions.SourceAddress;
			destTextBox.Text = AppOptions.DestAddress;
			cryptCheckBox.Checked = AppOptions.IsCryptMode;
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
			this.mailGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.smtpTextBox = new System.Windows.Forms.TextBox();
			this.sourceTextBox = new System.Windows.Forms.TextBox();
			this.destTextBox = new System.Windows.Forms.TextBox();
			this.cryptGroupBox = new System.Windows.Forms.GroupBox();
			this.cryptCheckBox = new System.Windows.Forms.CheckBox();
			this.cryptLabel = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.CanButton = new System.Windows.Forms.Button();
			this.mailGroupBox.SuspendLayout();
			this.cryptGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mailGroupBox
			// 
			this.mailGroupBox.Controls.Add(this.destTextBox);
			this.mailGroupBox.Controls.Add(this.sourceTextBox);
			this.mailGroupBox.Controls.Add(this.smtpTextBox);
			this.mailGroupBox.Controls.Add(this.label3);
			this.mailGroupBox.Controls.Add(this.label2);
			this.mailGroupBox.Controls.Add(this.label1);
			this.mailGroupBox.Location = new System.Drawing.Point(8, 8);
			this.mailGroupBox.Name = "mailGroupBox";
			this.mailGroupBox.Size = new System.Drawing.Size(376, 112);
			this.mailGroupBox.TabIndex = 0;
			this.mailGroupBox.TabStop = false;
			this.mailGroupBox.Text = "Отсылка ведомостей";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "SMTP сервер :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// smtpTextBox
			// 
			this.smtpTextBox.Location = new System.Drawing.Point(144, 24);
			this.smtpTextBox.Name = "smtpTextBox";
			this.smtpTextBox.Size = new System.Drawing.Size(216, 20);
			this.smtpTextBox.TabIndex = 1;
			this.smtpTextBox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Адрес отправителя :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sourceTextBox
			// 
			this.sourceTextBox.Location = new System.Drawing.Point(144, 52);
			this.sourceTextBox.Name = "sourceTextBox";
			this.sourceTextBox.Size = new System.Drawing.Size(216, 20);
			this.sourceTextBox.TabIndex = 3;
			this.sourceTextBox.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Адрес получателя :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// destTextBox
			// 
			this.destTextBox.Location = new System.Drawing.Point(144, 80);
			this.destTextBox.Name = "destTextBox";
			this.destTextBox.Size = new System.Drawing.Size(216, 20);
			this.destTextBox.TabIndex = 5;
			this.destTextBox.Text = "";
			// 
			// cryptGroupBox
			// 
			this.cryptGroupBox.Controls.Add(this.cryptLabel);
			this.cryptGroupBox.Controls.Add(this.cryptCheckBox);
			this.cryptGroupBox.Location = new System.Drawing.Point(8, 128);
			this.cryptGroupBox.Name = "cryptGroupBox";
			this.cryptGroupBox.Size = new System.Drawing.Size(376, 80);
			this.cryptGroupBox.TabIndex = 1;
			this.cryptGroupBox.TabStop = false;
			this.cryptGroupBox.Text = "Криптография (ЦРК)";
			// 
			// cryptCheckBox
			// 
			this.cryptCheckBox.Location = new System.Drawing.Point(12, 20);
			this.cryptCheckBox.Name = "cryptCheckBox";
			this.cryptCheckBox.Size = new System.Drawing.Size(348, 20);
			this.cryptCheckBox.TabIndex = 0;
			this.cryptCheckBox.Text = "Режим криптографии";
			// 
			// cryptLabel
			// 
			this.cryptLabel.Location = new System.Drawing.Point(12, 44);
			this.cryptLabel.Name = "cryptLabel";
			this.cryptLabel.Size = new System.Drawing.Size(348, 28);
			this.cryptLabel.TabIndex = 1;
			this.cryptLabel.Text = "Базы ЦРК загружаются из папки VegaDb рядом с программой.";
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(224, 220);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CanButton
			// 
			this.CanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanButton.Location = new System.Drawing.Point(309, 220);
			this.CanButton.Name = "CanButton";
			this.CanButton.Size = new System.Drawing.Size(75, 23);
			this.CanButton.TabIndex = 3;
			this.CanButton.Text = "Отмена";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CanButton;
			this.ClientSize = new System.Drawing.Size(392, 253);
			this.Controls.Add(this.CanButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.cryptGroupBox);
			this.Controls.Add(this.mailGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройки";
			this.mailGroupBox.ResumeLayout(false);
			this.cryptGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Переносит настройки в AppOptions и сохраняет их в реестре
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// Text is trimmed before storing, so a box holding only spaces is saved as an empty
			// string.
			AppOptions.SMTPServer = smtpTextBox.Text.Trim();
			AppOptions.SourceAddress = sourceTextBox.Text.Trim();
			AppOptions.DestAddress = destTextBox.Text.Trim();
			AppOptions.IsCryptMode = cryptCheckBox.Checked;
			// Как и при запуске: без баз ЦРК режим криптографии отключается
			if(AppOptions.IsCryptMode && MainForm.lib == null)
			{
				try
				{
					// The library is created only when MainForm.lib is still null; an instance
					// that already exists is kept and shared as is.
					MainForm.lib = new NokkWraper.NokkStringLib(AppOptions.VegaDb);
				}
				catch(NokkWraper.NokkWraperException)
				{
					// The mode is switched back off before SaveToRegistry runs, so the saved
					// setting matches what could actually be loaded.
					AppOptions.IsCryptMode = false;
					MainForm.ShowInfo("Ошибка загрузки баз данных ЦРК. Режим криптографии отключен.");
				}
			}
			if(!AppOptions.SaveToRegistry())
				MainForm.ShowError("Не могу сохранить настройки в реестре.");
			// The dialog closes with OK even when saving fails, because AppOptions in memory
			// already hold the new values.
			this.DialogResult = DialogResult.OK;
		}
	}
}
