/*
 * Shows a fixed-size modal box with the program title, a one-line description and a version line;
 * the constructor fills in the version text once the controls are built, so the shown version
 * always comes from the running assembly rather than from a typed string.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace Investor
{
	/// <summary>
	/// О программе
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label infoLabel;
		/// <summary>
		/// This one button is both AcceptButton and CancelButton and carries DialogResult.OK, so
		/// Enter, Esc and a click all close the box with OK.
		/// </summary>
		private System.Windows.Forms.Button OkButton;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AboutForm()
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();

			// The version is that of the exe, so the box always matches the running build.
			versionLabel.Text = "Версия " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Очистить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here and only
				// base.Dispose releases anything.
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
			this.nameLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.infoLabel = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14F, System.Drawing.FontStyle.Bold);
			this.nameLabel.Location = new System.Drawing.Point(16, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(264, 28);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Вкладчик";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new System.Drawing.Point(16, 52);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(264, 16);
			this.versionLabel.TabIndex = 1;
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(16, 76);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(264, 32);
			this.infoLabel.TabIndex = 2;
			this.infoLabel.Text = "Ведомости персонификации по пенсионным контрактам";
			this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(110, 120);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 3;
			this.OkButton.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.OkButton;
			this.ClientSize = new System.Drawing.Size(296, 157);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.nameLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "О программе";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
