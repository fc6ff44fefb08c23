using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace Investor
{
	/// <summary>
	/// Печатная версия ведомости: просмотр и печать
	/// </summary>
	public class PrintForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox printTextBox;
		private System.Windows.Forms.Button PrintButton;
		private System.Windows.Forms.Button CloseButton;

		/// <summary>
		/// Строки печатного листа
		/// </summary>
		private string[] lines;

		/// <summary>
		/// Первая строка следующей печатаемой страницы
		/// </summary>
		private int nextLine;

		/// <summary>
		/// Шрифт печати
		/// </summary>
		private Font printFont;

		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Создание формы
		/// </summary>
		/// <param name="xml">Печатная версия ведомости (MDIDoc.GetPrintVer)</param>
		public PrintForm(string xml)
		{
			//
			// Необходимо для поддержки конструктора форм Windows Forms
			//
			InitializeComponent();

			lines = Transform(xml).Replace("\r\n", "\n").Split('\n');
			printTextBox.Text = string.Join("\r\n", lines);
			printTextBox.Select(0, 0);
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
				if(printFont != null)
				{
					printFont.Dispose();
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
			this.printTextBox = new System.Windows.Forms.TextBox();
			this.PrintButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// printTextBox
			// 
			this.printTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.printTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.printTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.printTextBox.Location = new System.Drawing.Point(8, 8);
			this.printTextBox.Multiline = true;
			this.printTextBox.Name = "printTextBox";
			this.printTextBox.ReadOnly = true;
			this.printTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.printTextBox.Size = new System.Drawing.Size(680, 448);
			this.printTextBox.TabIndex = 0;
			this.printTextBox.Text = "";
			this.printTextBox.WordWrap = false;
			// 
			// PrintButton
			// 
			this.PrintButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.PrintButton.Location = new System.Drawing.Point(504, 468);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(88, 23);
			this.PrintButton.TabIndex = 1;
			this.PrintButton.Text = "Печать ...";
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(600, 468);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(88, 23);
			this.CloseButton.TabIndex = 2;
			this.CloseButton.Text = "Закрыть";
			// 
			// PrintForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(696, 501);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.PrintButton);
			this.Controls.Add(this.printTextBox);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 240);
			this.Name = "PrintForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Печать ведомости персонификации";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Преобразует печатную версию в текст встроенным шаблоном Investor.Print.xslt
		/// </summary>
		private static string Transform(string xml)
		{
			XslCompiledTransform xslt = new XslCompiledTransform();
			using(Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("Investor.Print.xslt"))
			{
				xslt.Load(new XmlTextReader(s));
			}
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			StringWriter sw = new StringWriter();
			using(XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
			{
				xslt.Transform(reader, null, sw);
			}
			return sw.ToString();
		}

		/// <summary>
		/// Печать на выбранном принтере
		/// </summary>
		private void PrintButton_Click(object sender, System.EventArgs e)
		{
			PrintDocument document = new PrintDocument();
			document.DocumentName = this.Text;
			document.BeginPrint += new PrintEventHandler(this.Document_BeginPrint);
			document.PrintPage += new PrintPageEventHandler(this.Document_PrintPage);

			PrintDialog dlg = new PrintDialog();
			dlg.Document = document;
			dlg.AllowSomePages = false;
			dlg.AllowSelection = false;
			if(dlg.ShowDialog() != DialogResult.OK)
				return;
			try
			{
				document.Print();
			}
			catch(Exception ex)
			{
				MainForm.ShowError("Ошибка печати.\r\n" + ex.Message);
			}
		}

		private void Document_BeginPrint(object sender, PrintEventArgs e)
		{
			nextLine = 0;
			if(printFont == null)
				printFont = new Font(FontFamily.GenericMonospace, 9F);
		}

		/// <summary>
		/// Печатает строки, помещающиеся на страницу; длинная строка переносится
		/// по ширине страницы.
		/// </summary>
		private void Document_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Mono's print surface draws text in 1/72 inch where the page is laid out in 1/100 inch.
			if(Type.GetType("Mono.Runtime") != null)
				e.Graphics.ScaleTransform(0.72f, 0.72f);
			RectangleF area = e.MarginBounds;
			float y = area.Top;
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			float lineHeight = printFont.GetHeight(e.Graphics);
			while(nextLine < lines.Length)
			{
				string line = lines[nextLine];
				float height = lineHeight;
				if(line.Length > 0)
					height = Math.Max(lineHeight, e.Graphics.MeasureString(line, printFont, (int)area.Width, format).Height);
				// A line that does not fit goes to the next page, unless it is the first one of the
				// page and would never fit.
				if(y + height > area.Bottom && y > area.Top)
					break;
				e.Graphics.DrawString(line, printFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, height), format);
				y += height;
				nextLine++;
			}
			format.Dispose();
			e.HasMorePages = nextLine < lines.Length;
		}
	}
}
