/*
 * A modal error dialog with a message line and a details panel that the user can show or hide. The
 * static Show overloads create the dialog, fill Message and Details, show it modally and then
 * dispose it. ShowManaged checks a process-wide strategy list in the order the strategies were
 * registered, and the first strategy that accepts the exception builds the message and details.
 * Strategies must be registered before ShowManaged is called; if none matches, the exception is
 * shown through Show(Exception).
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Investor
{
	public class ErrorBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by all dialogs for the whole process; entries are only ever added, and their
		/// order decides which strategy wins.
		/// </summary>
		protected static ArrayList _ExceptionStrategyList = new ArrayList( );

		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Clicking this link switches the details panel between shown and hidden.
		/// </summary>
		private System.Windows.Forms.LinkLabel c_FakeLink;
		private System.Windows.Forms.Panel c_DetailsPanel;
		private System.Windows.Forms.TextBox c_DetailMessage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label c_MessageText;
		private System.Windows.Forms.Label c_MessageCaption;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button OkButton;

		/// <summary>
		/// Конструктор
		/// </summary>
		public ErrorBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts in the collapsed state, so the form is set to 180 pixels high even though the
			// designer size is taller.
			HideDetail( );
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(ErrorBox) );
			this.panel3 = new System.Windows.Forms.Panel();
			this.OkButton = new System.Windows.Forms.Button();
			this.c_FakeLink = new System.Windows.Forms.LinkLabel();
			this.c_DetailsPanel = new System.Windows.Forms.Panel();
			this.c_DetailMessage = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.c_MessageText = new System.Windows.Forms.Label();
			this.c_MessageCaption = new System.Windows.Forms.Label();
			this.panel3.SuspendLayout();
			this.c_DetailsPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.OkButton);
			this.panel3.Controls.Add(this.c_FakeLink);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 273);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(330, 36);
			this.panel3.TabIndex = 12;
			// 
			// OkButton
			// 
			this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OkButton.Location = new System.Drawing.Point(240, 8);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 24);
			this.OkButton.TabIndex = 8;
			this.OkButton.Text = "Ok";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// c_FakeLink
			// 
			this.c_FakeLink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.c_FakeLink.Location = new System.Drawing.Point(16, 8);
			this.c_FakeLink.Name = "c_FakeLink";
			this.c_FakeLink.Size = new System.Drawing.Size(152, 21);
			this.c_FakeLink.TabIndex = 7;
			this.c_FakeLink.TabStop = true;
			this.c_FakeLink.Text = "Дополнительно";
			this.c_FakeLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.c_FakeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.c_FakeLink_LinkClicked_1);
			// 
			// c_DetailsPanel
			// 
			this.c_DetailsPanel.BackColor = System.Drawing.Color.Transparent;
			this.c_DetailsPanel.Controls.Add(this.c_DetailMessage);
			this.c_DetailsPanel.Controls.Add(this.label1);
			this.c_DetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_DetailsPanel.Location = new System.Drawing.Point(0, 74);
			this.c_DetailsPanel.Name = "c_DetailsPanel";
			this.c_DetailsPanel.Size = new System.Drawing.Size(330, 235);
			this.c_DetailsPanel.TabIndex = 11;
			this.c_DetailsPanel.Visible = false;
			// 
			// c_DetailMessage
			// 
			this.c_DetailMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.c_DetailMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.c_DetailMessage.Location = new System.Drawing.Point(16, 16);
			this.c_DetailMessage.Multiline = true;
			this.c_DetailMessage.Name = "c_DetailMessage";
			this.c_DetailMessage.ReadOnly = true;
			this.c_DetailMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.c_DetailMessage.Size = new System.Drawing.Size(304, 167);
			this.c_DetailMessage.TabIndex = 3;
			this.c_DetailMessage.Text = "";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(69, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(106, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Дополнительно:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.c_MessageText);
			this.panel1.Controls.Add(this.c_MessageCaption);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(330, 74);
			this.panel1.TabIndex = 10;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// c_MessageText
			// 
			this.c_MessageText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.c_MessageText.Location = new System.Drawing.Point(80, 28);
			this.c_MessageText.Name = "c_MessageText";
			this.c_MessageText.Size = new System.Drawing.Size(202, 42);
			this.c_MessageText.TabIndex = 1;
			// 
			// c_MessageCaption
			// 
			this.c_MessageCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.c_MessageCaption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.c_MessageCaption.Location = new System.Drawing.Point(80, 12);
			this.c_MessageCaption.Name = "c_MessageCaption";
			this.c_MessageCaption.Size = new System.Drawing.Size(106, 13);
			this.c_MessageCaption.TabIndex = 2;
			this.c_MessageCaption.Text = "Cообщение:";
			// 
			// ErrorBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 309);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.c_DetailsPanel);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ErrorBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ошибка";
			this.panel3.ResumeLayout(false);
			this.c_DetailsPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Статический метод для отображения простого сообщения об ошибке
		/// </summary>
		/// <param name="message"></param>
		/// <param name="details"></param>
		public static void Show( string message, string details )
		{
			ErrorBox tMessageBoxForm = new ErrorBox();

			tMessageBoxForm.Message = message; //error text
			tMessageBoxForm.Details = details; //error details

			tMessageBoxForm.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// once the user has dismissed it.
			tMessageBoxForm.Dispose();
		}

		/// <summary>
		/// Статический метод для отображения простого сообщения об ошибке
		/// </summary>
		/// <param name="message"></param>
		public static void Show( string message )
		{
			// Shows the message with an empty details box.
			Show( message, "" );
		}

		/// <summary>
		/// Статический метод для отображения указанного исключения
		/// </summary>
		/// <param name="ex"></param>
		public static void Show( Exception ex )
		{
			// The exception text becomes the message, and its type, stack trace and source become
			// the details.
			Show( ex.Message, GetDescriptionFromException( ex ) );
		}

		/// <summary>
		/// Статический метод для отображения исключения с учетом стратегий
		/// </summary>
		/// <param name="ex"></param>
		public static void ShowManaged( Exception ex )
		{
			// Пройдемся по всем известным стратегиям и
			// определим, кому соответствует данное исключение
			foreach ( IExceptionStrategy strategy in _ExceptionStrategyList )
			{
				// The first strategy that matches ends the search; a SimpleExceptionStrategy
				// accepts every exception, so any strategy registered after it is never reached.
				if ( strategy.TestException( ex ) )
				{
					// With SimpleExceptionStrategy, an outer exception that wraps an IOException
					// shows the outer Message as the message, and the details show the inner
					// message followed by the IOException's type, stack trace and source.
					if ( ex.InnerException != null )
					{
						Show ( strategy.GetMessage( ex ), strategy.GetDescription( ex.InnerException ) );
					}
					else
					{
						// Without an inner exception the strategy's GetMessage is not called, and
						// the caption is always this fixed text.
						Show ( "Системная ошибка", strategy.GetDescription( ex ) );
					}
					return;
				}
			}

			// Ни одна стратегия не подошла для данного исключения.
			// Выводим без обработки
			Show( ex );
		}

		/// <summary>
		/// Сообщение об ошибке
		/// </summary>
		public string Message
		{
			set { c_MessageText.Text = value; }
			get { return c_MessageText.Text; }
		}

		/// <summary>
		/// Детали ошибки
		/// </summary>
		public string Details
		{
			set { c_DetailMessage.Text = value; }
			get { return c_DetailMessage.Text; }
		}

		/// <summary>
		/// Обработчик нажатия на "ссылку" "Показать подробнее"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c_FakeLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if ( IsDetailVisible() )
				HideDetail();
			else
				ShowDetail();
		}

		/// <summary>
		/// Регистрация новой стратегии вывода исключений
		/// </summary>
		/// <param name="strategy"></param>
		public static void RegistryExceptionStrategy( IExceptionStrategy strategy )
		{
			// Duplicates are allowed; each new strategy goes to the end of the list and is checked
			// after all earlier ones.
			_ExceptionStrategyList.Add( strategy );
		}

		/// <summary>
		/// Возвращает детальную информацию об исключении
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public static string GetDescriptionFromException( Exception ex )
		{
			// Gives e.g. "Exception type: System.IO.IOException", a blank line, "Stack trace:
			// ...", a blank line, then "Source: ...". A null StackTrace or Source simply adds
			// nothing to the string.
			return "Exception type: "+ex.GetType( ).FullName+"\r\n\r\nStack trace: "+ex.StackTrace+"\r\n\r\nSource: "+ex.Source;
		}

		protected bool IsDetailVisible()
		{
			return c_DetailsPanel.Visible;
		}

		/// <summary>
		/// Показать детальную информацию
		/// </summary>
		protected void ShowDetail()
		{
			// The details panel fills the space between the top and bottom panels, so making the
			// form taller (320 instead of 180) is what makes the details visible.
			this.Height = 320;
			c_DetailsPanel.Visible = true;			
			c_FakeLink.Text = "Дополнительно (скрыть)";
		}

		/// <summary>
		/// Скрыть детальную информацию
		/// </summary>
		protected void HideDetail()
		{
			this.Height = 180;
			c_DetailsPanel.Visible = false;			
			c_FakeLink.Text = "Дополнительно";
		}


		private void c_FakeLink_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// This is the handler that InitializeComponent attaches to the link; it decides from
			// the panel's current visibility whether to show or hide the details.
			if ( IsDetailVisible() )
				HideDetail();
			else
				ShowDetail();
		}

		/// <summary>
		/// OkButton has no DialogResult set, so this Close call is what ends ShowDialog.
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
