/*
 * A dialog that shows, loads and unloads the secret key held by MainForm.lib. The labels always
 * reflect the library's CurrentSKey and CurrentUserId: they are set on load, and after a failed
 * load or unload they are refreshed from the library rather than from the attempted values.
 * Loading asks for a key file and then a password before calling LoadKey. Only the OK button sets
 * a dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Investor
{
 public class SKeyForm : System.Windows.Forms.Form
 {
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.Button OkButton;
  private System.Windows.Forms.Label skLabel;
  private System.Windows.Forms.Button LoadButton;
  private System.Windows.Forms.Label statusLabel;
  private System.Windows.Forms.Button UnloadKeyButton;
  private System.Windows.Forms.GroupBox groupBox1;
  private System.Windows.Forms.Label label2;
  private System.Windows.Forms.Label label3;
  private System.Windows.Forms.Label labelUserId;
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.Container components;

  public SKeyForm()
  {
   //
   // Required for Windows Form Designer support
   //
   InitializeComponent();
  }

  protected override void Dispose(bool disposing)
  {
   if (disposing)
   {
    if(components!=null)
    {
     components.Dispose();
    }
   }

   base.Dispose(disposing);
  }
  #region Windows Form Designer generated code

  private void InitializeComponent()
  {
   this.label1 = new System.Windows.Forms.Label();
   this.skLabel = new System.Windows.Forms.Label();
   this.OkButton = new System.Windows.Forms.Button();
   this.LoadButton = new System.Windows.Forms.Button();
   this.statusLabel = new System.Windows.Forms.Label();
   this.UnloadKeyButton = new System.Windows.Forms.Button();
   this.groupBox1 = new System.Windows.Forms.GroupBox();
   this.label2 = new System.Windows.Forms.Label();
   this.label3 = new System.Windows.Forms.Label();
   this.labelUserId = new System.Windows.Forms.Label();
   this.groupBox1.SuspendLayout();
   this.SuspendLayout();
   // 
   // label1
   // 
   this.label1.Location = new System.Drawing.Point(16, 16);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(128, 16);
   this.label1.TabIndex = 0;
   this.label1.Text = "Секретный ключ :";
   // 
   // skLabel
   // 
   this.skLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.skLabel.Location = new System.Drawing.Point(16, 32);
   this.skLabel.Name = "skLabel";
   this.skLabel.Size = new System.Drawing.Size(232, 56);
   this.skLabel.TabIndex = 1;
   // 
   // OkButton
   // 
   this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
   this.OkButton.Location = new System.Drawing.Point(280, 104);
   this.OkButton.Name = "OkButton";
   this.OkButton.Size = new System.Drawing.Size(112, 24);
   this.OkButton.TabIndex = 2;
   this.OkButton.Text = "OK";
   // 
   // LoadButton
   // 
   this.LoadButton.Location = new System.Drawing.Point(280, 64);
   this.LoadButton.Name = "LoadButton";
   this.LoadButton.Size = new System.Drawing.Size(112, 24);
   this.LoadButton.TabIndex = 6;
   this.LoadButton.Text = "Загрузить ключ ...";
   this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
   // 
   // statusLabel
   // 
   this.statusLabel.Location = new System.Drawing.Point(104, 96);
   this.statusLabel.Name = "statusLabel";
   this.statusLabel.Size = new System.Drawing.Size(144, 20);
   this.statusLabel.TabIndex = 7;
   // 
   // UnloadKeyButton
   // 
   this.UnloadKeyButton.Location = new System.Drawing.Point(280, 24);
   this.UnloadKeyButton.Name = "UnloadKeyButton";
   this.UnloadKeyButton.Size = new System.Drawing.Size(112, 24);
   this.UnloadKeyButton.TabIndex = 8;
   this.UnloadKeyButton.Text = "Выгрузить ключ";
   this.UnloadKeyButton.Click += new System.EventHandler(this.UnloadKeyButton_Click);
   // 
   // groupBox1
   // 
   this.groupBox1.Controls.Add(this.labelUserId);
   this.groupBox1.Controls.Add(this.label3);
   this.groupBox1.Controls.Add(this.label2);
   this.groupBox1.Controls.Add(this.label1);
   this.groupBox1.Controls.Add(this.statusLabel);
   this.groupBox1.Controls.Add(this.skLabel);
   this.groupBox1.Location = new System.Drawing.Point(8, 8);
   this.groupBox1.Name = "groupBox1";
   this.groupBox1.Size = new System.Drawing.Size(264, 160);
   this.groupBox1.TabIndex = 9;
   this.groupBox1.TabStop = false;
   this.groupBox1.Text = "Текущий секретный ключ";
   // 
   // label2
   // 
   this.label2.Location = new System.Drawing.Point(16, 96);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(64, 16);
   this.label2.TabIndex = 8;
   this.label2.Text = "Статус :";
   // 
   // label3
   // 
   this.label3.Location = new System.Drawing.Point(16, 120);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(88, 24);
   this.label3.TabIndex = 9;
   this.label3.Text = "Идентификатор пользователя :";
   // 
   // labelUserId
   // 
   this.labelUserId.Location = new System.Drawing.Point(104, 128);
   this.labelUserId.Name = "labelUserId";
   this.labelUserId.Size = new System.Drawing.Size(144, 20);
   this.labelUserId.TabIndex = 10;
   // 
   // SKeyForm
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(410, 191);
   this.Controls.Add(this.groupBox1);
   this.Controls.Add(this.UnloadKeyButton);
   this.Controls.Add(this.LoadButton);
   this.Controls.Add(this.OkButton);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "SKeyForm";
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "Секретный ключ";
   this.Load += new System.EventHandler(this.SKeyForm_Load);
   this.groupBox1.ResumeLayout(false);
   this.ResumeLayout(false);

  }
  #endregion

  private void LoadButton_Click(object sender, System.EventArgs e)
  {
   System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
   // Accepts files with a .key extension or files named key with any extension; CheckFileExists
   // rejects paths that do not exist.
   dlg.Filter = "Файлы key (*.key)|*.key|key Files (key.*)|key.*";
   dlg.FileName = "";
   dlg.DefaultExt = ".key";
   dlg.CheckFileExists = true;
   dlg.CheckPathExists = true;
   if (dlg.ShowDialog() == DialogResult.OK)
   {
    PasswordForm pf = new PasswordForm();
    // Cancelling either the file dialog or the password dialog leaves every label unchanged.
    if (pf.ShowDialog() == DialogResult.OK)
    {
     // Set before LoadKey so the attempted path is visible while the wait cursor shows.
     skLabel.Text = dlg.FileName;
     this.Cursor = Cursors.WaitCursor;
     try
     {
      MainForm.lib.LoadKey( skLabel.Text, pf.GetPassword() );
     }
     catch(NokkWraper.NokkWraperException ex)
     {
      // Resets to whatever key the library still holds, replacing the failed path.
      skLabel.Text = MainForm.lib.CurrentSKey;
      if(MainForm.lib.CurrentSKey != "")
       statusLabel.Text = "Ключ загружен.";
      else
       statusLabel.Text = "Ключ не загружен.";
      this.Cursor = Cursors.Arrow;
      MainForm.ShowInfo(ex.Message);
      return;
     }
     this.Cursor = Cursors.Arrow;
     labelUserId.Text = MainForm.lib.CurrentUserId;
     statusLabel.Text = "Ключ загружен.";
     MainForm.ShowInfo("Ключ успешно загружен.");
    }
   }
  }

  private void SKeyForm_Load(object sender, System.EventArgs e)
  {
   skLabel.Text = MainForm.lib.CurrentSKey;
   // An empty CurrentSKey means no key is loaded, so the user id label is cleared.
   if(MainForm.lib.CurrentSKey != "")
   {
    statusLabel.Text = "Ключ загружен.";
    labelUserId.Text = MainForm.lib.CurrentUserId;
   }
   else
   {
    labelUserId.Text = "";
    statusLabel.Text = "Ключ не загружен.";
   }
  }

  private void UnloadKeyButton_Click(object sender, System.EventArgs e)
  {
   // Acts only when a user id is present; otherwise the click does nothing.
   if(MainForm.lib.CurrentUserId != "")
   {
    try
    {
     MainForm.lib.UnloadLastKey();
    }
    catch(NokkWraper.NokkWraperException ex)
    {
     // On failure, refreshes the labels from the library's current state.
     skLabel.Text = MainForm.lib.CurrentSKey;
     if(MainForm.lib.CurrentSKey != "")
     {
      labelUserId.Text = MainForm.lib.CurrentUserId;
      statusLabel.Text = "Ключ загружен.";
     }
     else
     {
      labelUserId.Text = "";
      statusLabel.Text = "Ключ не загружен.";
     }
     MainForm.ShowError(ex.Message);
     return;
    }
    // A successful unload clears the path and user id labels.
    statusLabel.Text = "Ключ незагружен.";
    skLabel.Text = "";
    labelUserId.Text = "";
    MainForm.ShowInfo("Ключ успешно выгружен.");
   }
  }
 }
}
