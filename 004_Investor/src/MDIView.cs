/*
 * An MDI child form for editing one roll document held by an MDIDoc, shown through a PayRollView
 * inside a scrolling panel. The constructor copies the document's fields into the view, and
 * UpdateDoc copies the editable ones back before each save. SaveCommand is the single save path
 * used by both save buttons and by closing. It returns -1 when the user aborts or saving fails,
 * and 0 on success. Closing removes the form from the document's viewList and detaches it from the
 * MDI parent, and once the form is closed the main window disables items if no MDI child is
 * active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Investor
{
 public class MDIView : System.Windows.Forms.Form
 {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.Container components;
  /// <summary>
  /// Document shared with any other views open on it; its viewList and isDirty drive the prompt in
  /// ClosingHandler.
  /// </summary>
  private MDIDoc myDoc;
  private System.Windows.Forms.Button OkButton;
  private System.Windows.Forms.Button SaveCloseButton;
  private PayRollView view;
  private System.Windows.Forms.Panel wrapperPanel;
  private System.Windows.Forms.Button fioSortButton;
  private System.Windows.Forms.Button numberSortButton;
  private System.Windows.Forms.Button CanButton;
  private MainForm mainWin;

  public MDIView(MDIDoc doc, MainForm parent)
  {
   // Must run first, because wrapperPanel is created here and the view is added to it at the end
   // of the constructor.
   InitializeComponent();
   myDoc = doc;
   MdiParent = parent;
   mainWin = parent;
   view = new PayRollView();
   view.RepresentativeName = doc.RollDoc.representative.Name;
   view.RepresentativeId = doc.RollDoc.representative.Id;
   view.PaymentContribution = doc.RollDoc.Overall().ToString();
   view.PaymentPeriodStart = doc.RollDoc.representative.PeriodStartDate;
   view.PaymentPeriodFinish = doc.RollDoc.representative.PeriodFinishDate;
   view.CreationDate = doc.RollDoc.representative.SheetCreationDate;
   view.WitnessName = doc.RollDoc.representative.WitnessName;
   view.WitnessPhone = doc.RollDoc.representative.WitnessPhone;
   view.WitnessRank = doc.RollDoc.representative.WitnessRank;
   view.PayNumber = doc.RollDoc.payment.DocNumber;
   view.PayDate = doc.RollDoc.payment.DocDate;
   view.PayInfo = doc.RollDoc.payment.AgentElements;
   view.ContractNumber = doc.RollDoc.ContractNumber;
   // ContractType "0" shows as fixed and any other value as not fixed, but only "1" disables
   // cells; for example, "2" shows "Не фіксована" with no cells disabled.
   if(doc.RollDoc.ContractType == "0")
    view.ContractType = "Фіксована";
   else
    view.ContractType = "Не фіксована";
   if(doc.RollDoc.ContractType == "1")
    view.CellsToDisable = 4;
   view.Investors = doc.RollDoc.investors.RecepientCollection();
   view.Recipients = doc.RollDoc.representative.recipients;

   // Appends the contract id in single quotes to the title set by InitializeComponent.
   Text+=@"'"+doc.RollDoc.representative.ContractId+@"'";
   wrapperPanel.Controls.Add(view);
  }


  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   if( disposing )
   {
    if (components != null) 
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
   System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MDIView));
   this.OkButton = new System.Windows.Forms.Button();
   this.CanButton = new System.Windows.Forms.Button();
   this.SaveCloseButton = new System.Windows.Forms.Button();
   this.wrapperPanel = new System.Windows.Forms.Panel();
   this.fioSortButton = new System.Windows.Forms.Button();
   this.numberSortButton = new System.Windows.Forms.Button();
   this.SuspendLayout();
   // 
   // OkButton
   // 
   this.OkButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.OkButton.Location = new System.Drawing.Point(320, 352);
   this.OkButton.Name = "OkButton";
   this.OkButton.TabIndex = 0;
   this.OkButton.Text = "Сохранить";
   this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
   // 
   // CanButton
   // 
   this.CanButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.CanButton.Location = new System.Drawing.Point(415, 352);
   this.CanButton.Name = "CanButton";
   this.CanButton.TabIndex = 1;
   this.CanButton.Text = "Отмена";
   this.CanButton.Click += new System.EventHandler(this.CancelButton_Click);
   // 
   // SaveCloseButton
   // 
   this.SaveCloseButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.SaveCloseButton.Location = new System.Drawing.Point(510, 352);
   this.SaveCloseButton.Name = "SaveCloseButton";
   this.SaveCloseButton.Size = new System.Drawing.Size(144, 23);
   this.SaveCloseButton.TabIndex = 2;
   this.SaveCloseButton.Text = "Сохранить и Закрыть";
   this.SaveCloseButton.Click += new System.EventHandler(this.SaveCloseButton_Click);
   // 
   // wrapperPanel
   // 
   this.wrapperPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
    | System.Windows.Forms.AnchorStyles.Left) 
    | System.Windows.Forms.AnchorStyles.Right);
   this.wrapperPanel.AutoScroll = true;
   this.wrapperPanel.Location = new System.Drawing.Point(0, 0);
   this.wrapperPanel.Name = "wrapperPanel";
   this.wrapperPanel.Size = new System.Drawing.Size(664, 328);
   this.wrapperPanel.TabIndex = 3;
   // 
   // fioSortButton
   // 
   this.fioSortButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.fioSortButton.Location = new System.Drawing.Point(8, 352);
   this.fioSortButton.Name = "fioSortButton";
   this.fioSortButton.Size = new System.Drawing.Size(128, 23);
   this.fioSortButton.TabIndex = 4;
   this.fioSortButton.Text = "Сортировать по ФИО";
   this.fioSortButton.Click += new System.EventHandler(this.fioSortButton_Click);
   // 
   // numberSortButton
   // 
   this.numberSortButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.numberSortButton.Location = new System.Drawing.Point(156, 352);
   this.numberSortButton.Name = "numberSortButton";
   this.numberSortButton.Size = new System.Drawing.Size(144, 23);
   this.numberSortButton.TabIndex = 5;
   this.numberSortButton.Text = "Сортировать по номеру";
   this.numberSortButton.Click += new System.EventHandler(this.numberSortButton_Click);
   // 
   // MDIView
   // 
   this.AutoScale = false;
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.AutoScroll = true;
   this.BackColor = System.Drawing.Color.White;
   this.ClientSize = new System.Drawing.Size(664, 389);
   this.Controls.Add(this.numberSortButton);
   this.Controls.Add(this.fioSortButton);
   this.Controls.Add(this.wrapperPanel);
   this.Controls.Add(this.SaveCloseButton);
   this.Controls.Add(this.CanButton);
   this.Controls.Add(this.OkButton);
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.Name = "MDIView";
   this.ShowInTaskbar = false;
   this.Text = "Відомість персоніфікації за пенсійним контрактом ";
   this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
   this.Closing += new System.ComponentModel.CancelEventHandler(this.ClosingHandler);
   this.Load += new System.EventHandler(this.MDIView_Load);
   this.Closed += new System.EventHandler(this.ClosedHandler);
   this.ResumeLayout(false);

  }
  #endregion
  public int SaveCommand()
  {
   // Runs first so the view's edits reach the document before the completeness check and the save;
   // the GetFileName result is not used.
   UpdateDoc();
   GetDocument().GetFileName();
   if(!GetDocument().IsRollCompleted())
   {
    if(MainForm.ShowWarning("Нет всех данных по заверителю ведомости.\r\nПродолжить?")==false)
    {
     return -1;
    }
   }
   // Stays empty outside crypt mode, so SaveDocument then receives an empty user id.
   string userId="";
   if(AppOptions.IsCryptMode)
   {
    CrtListForm clf = new CrtListForm(false);
    SKeyForm skf = new SKeyForm();
    // The key dialog's result is ignored; only cancelling the certificate list aborts the save.
    skf.ShowDialog();
    if ( clf.ShowDialog() == DialogResult.OK )
     userId = clf.SelectedUserId;
    else
     return -1;
   }
   try
   {
    GetDocument().SaveDocument( userId );
   }
   catch(NokkWraper.NokkWraperException ex)
   {
    MainForm.ShowError(ex.Message);
    return -1;
   }
   catch(Exception)
   {
    MainForm.ShowError("Не могу сохранить ведомость персонификации");
    return -1;
   }
   // Reached only on success, so a failed or aborted save leaves the document dirty.
   GetDocument().isDirty = false;
   return 0;
  }

  public void ClosingHandler(object sender , System.ComponentModel.CancelEventArgs e)
  {
   DialogResult result;
   // Prompts only when the document is dirty and this is its last open view; with other views
   // open, this one closes silently and the document stays dirty.
   if(myDoc.isDirty && myDoc.viewList.Count == 1)
   {
    result = MainForm.ShowConfirmation("Сохранить изменения ?");
    if(result == DialogResult.Yes )
    {
     if(SaveCommand() != -1)
     {
      MainForm.ShowInfo("Ведомость персонификации сохранена.");
      myDoc.viewList.Remove(this);
      // Hidden first: Mono recreates a shown child that leaves its MDI parent and fails.
      Hide();
      MdiParent = null;
      myDoc.isDirty = false;
     }
     else
       e.Cancel = true;
    }
    else if(result == DialogResult.Cancel )
    {
     e.Cancel = true;
    }
    else if(result == DialogResult.No)
    {
     // Closing without saving leaves isDirty set.
     myDoc.viewList.Remove(this);
     Hide();
     MdiParent = null;
    }
   }
   else
   {
    myDoc.viewList.Remove(this);
    Hide();
    MdiParent = null;
   }
  }
  public void ClosedHandler(object sender, System.EventArgs e)
  {
   if(mainWin.ActiveMdiChild == null)
   {
    mainWin.DisableItems();
   }
  }

  private void ReposButtons(int Height)
  {
  }
  public MDIDoc GetDocument()
  {
   return myDoc;
  }

  /// <summary>
  /// UpdateRoll is called first; the representative name, id, creation date and contract type are
  /// not copied back.
  /// </summary>
  public void UpdateDoc()
  {
   view.UpdateRoll();
   GetDocument().RollDoc.representative.WitnessName = view.WitnessName;
   GetDocument().RollDoc.representative.WitnessPhone = view.WitnessPhone;
   GetDocument().RollDoc.representative.WitnessRank = view.WitnessRank;
   GetDocument().RollDoc.representative.PeriodStartDate = view.PaymentPeriodStart;
   GetDocument().RollDoc.representative.PeriodFinishDate = view.PaymentPeriodFinish;
   GetDocument().RollDoc.payment.DocNumber = view.PayNumber;
   GetDocument().RollDoc.payment.DocDate = view.PayDate;
   GetDocument().RollDoc.payment.AgentElements = view.PayInfo;
   GetDocument().RollDoc.ContractNumber =view.ContractNumber;
  }

  private void OkButton_Click(object sender, System.EventArgs e)
  {
   if(SaveCommand() != -1)
     MainForm.ShowInfo("Ведомость персонификации сохранена.");
  }

  private void CancelButton_Click(object sender, System.EventArgs e)
  {
   Close();
  }

  private void SaveCloseButton_Click(object sender, System.EventArgs e)
  {
    if(SaveCommand() != -1)
    {
     MainForm.ShowInfo("Ведомость персонификации сохранена.");
     // Clearing isDirty before Close makes ClosingHandler take its no-prompt branch.
     GetDocument().isDirty = false;
	 Close();
    }
  }

  private void MDIView_Load(object sender, System.EventArgs e)
  {
   ReposButtons(view.Location.Y + view.Height);
  }

  private void fioSortButton_Click(object sender, System.EventArgs e)
  {
   // Shows the collection returned by SortbyName; numberSortButton restores the document's
   // recipients collection as stored.
   view.Recipients  = myDoc.RollDoc.representative.recipients.SortbyName();
  }

  private void numberSortButton_Click(object sender, System.EventArgs e)
  {
   view.Recipients  = myDoc.RollDoc.representative.recipients;
  }
 }
}
