/*
 * Shows signature details taken from an XML string with a SignInfo root. The constructor builds
 * the controls, then loads the XML and copies each child element's text into its label through
 * GetValue. The message turns red unless Valid is exactly "true", so "True" or a missing element
 * also shows red. The OK and Cancel buttons only set the form's DialogResult.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Investor
{
	/// <summary>
	/// Информация о подписи ведомости, показывается перед ее открытием
	/// </summary>
	public class SignInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelUserId;
		private System.Windows.Forms.Label labelCrtNum;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Enter and Escape reach these buttons through AcceptButton and CancelButton.
		/// </summary>
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CanButton;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Создание формы
		/// </summary>
		/// <param name="xml">SignInfo: UserId, Name, CrtNum, Date, Valid, Message</param>
		public SignInfo(string xml)
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();

			XmlDocument doc = new XmlDocument();
			// With a null resolver, loading does not fetch external entities or DTDs. Malformed
			// XML makes LoadXml throw, so the form is never shown.
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			// A missing element leaves its label empty instead of failing.
			labelName.Text = GetValue(doc, "Name");
			labelUserId.Text = GetValue(doc, "UserId");
			labelCrtNum.Text = GetValue(doc, "CrtNum");
			labelDate.Text = GetValue(doc, "Date");
			labelMessage.Text = GetValue(doc, "Message");
			// A signature that does not hold is shown in red; opening is still left to the user.
			if(GetValue(doc, "Valid") != "true")
				labelMessage.ForeColor = System.Drawing.Color.Red;
		}

		/// <summary>
		/// Очистить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container stays null here, since nothing is added to it.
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelUserId = new System.Windows.Forms.Label();
			this.labelCrtNum = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.CanButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelMessage);
			this.groupBox1.Controls.Add(this.labelDate);
			this.groupBox1.Controls.Add(this.labelCrtNum);
			this.groupBox1.Controls.Add(this.labelUserId);
			this.groupBox1.Controls.Add(this.labelName);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 176);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Подпись ведомости";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Подписал :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(192, 20);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(172, 20);
			this.labelName.TabIndex = 1;
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(176, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Идентификатор пользователя :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelUserId
			// 
			this.labelUserId.Location = new System.Drawing.Point(192, 44);
			this.labelUserId.Name = "labelUserId";
			this.labelUserId.Size = new System.Drawing.Size(172, 20);
			this.labelUserId.TabIndex = 3;
			this.labelUserId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Номер сертификата :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCrtNum
			// 
			this.labelCrtNum.Location = new System.Drawing.Point(192, 68);
			this.labelCrtNum.Name = "labelCrtNum";
			this.labelCrtNum.Size = new System.Drawing.Size(172, 20);
			this.labelCrtNum.TabIndex = 5;
			this.labelCrtNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(176, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Дата подписи :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDate
			// 
			this.labelDate.Location = new System.Drawing.Point(192, 92);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(172, 20);
			this.labelDate.TabIndex = 7;
			this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 116);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(176, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Результат проверки :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(12, 136);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(352, 32);
			this.labelMessage.TabIndex = 9;
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(224, 196);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "OK";
			// 
			// CanButton
			// 
			this.CanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanButton.Location = new System.Drawing.Point(309, 196);
			this.CanButton.Name = "CanButton";
			this.CanButton.Size = new System.Drawing.Size(75, 23);
			this.CanButton.TabIndex = 2;
			this.CanButton.Text = "Отмена";
			// 
			// SignInfo
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CanButton;
			this.ClientSize = new System.Drawing.Size(392, 229);
			this.Controls.Add(this.CanButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SignInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Информация о подписи";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Текст элемента SignInfo/key, пустая строка если его нет
		/// </summary>
		private static string GetValue(XmlDocument doc, string key)
		{
			// The absolute path matches only children of a root named SignInfo. If several
			// elements share the key, the first one wins.
			XmlNode node = doc.SelectSingleNode("/SignInfo/" + key);
			if(node == null)
				return "";
			return node.InnerText;
		}
	}
}
