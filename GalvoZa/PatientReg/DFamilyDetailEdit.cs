/*
 * Edits a patient's family information in one docked group box: father's and mother's names,
 * cities and states of birth, mother's maiden name, and father's, mother's and spouse's employers.
 * When focus leaves one of the three name boxes, the name is checked for a leading or trailing
 * comma. The result is stored as error text in errorProvider1. isNameValidated reads that text to
 * set the host's Apply button and to cancel a pending save. The host must be a DGenEditForm, since
 * Load and every Leave handler cast ParentForm to it, and Paint also pulls focus back to a
 * malformed name.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace GalvoZa.PatientReg
{
  public class DFamilyDetailEdit : System.Windows.Forms.UserControl
  {
    private PatientRegDocumentManager m_DocManager;
    /// <summary>
    /// Docked to fill the control and holds every label and input, so its 781 by 264 size matches
    /// the control's own.
    /// </summary>
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.Misc.UltraLabel lblAGGFTCTB;
    private Infragistics.Win.Misc.UltraLabel lblAGGFTNME;
    private Infragistics.Win.Misc.UltraLabel lblAGGFTEMN;
    private Infragistics.Win.Misc.UltraLabel lblAGGFTSTB;
    private Infragistics.Win.Misc.UltraLabel lblAGGMTEMN;
    private Infragistics.Win.Misc.UltraLabel lblAGGMTSTB;
    private Infragistics.Win.Misc.UltraLabel lblAGGMTCTB;
    private Infragistics.Win.Misc.UltraLabel lblAGGMTMDN;
    private System.Windows.Forms.ComboBox AGGMTSTB;
    private System.Windows.Forms.ComboBox AGGFTSTB;
    private System.Windows.Forms.TextBox AGGMTCTB;
    private System.Windows.Forms.TextBox AGGMTMDN;
    private System.Windows.Forms.TextBox AGGFTCTB;
    private System.Windows.Forms.TextBox AGGFTNME;
    /// <summary>
    /// The designer leaves the table, member, key and parse-delegate settings of all three employer
    /// lookups null.
    /// </summary>
    private LabelLookup AGGFTEMN;
    private LabelLookup AGGMTEMN;
    private GalvoZa.PatientReg.LabelLookup AGGSPEMN;
    private Infragistics.Win.Misc.UltraLabel lblAGGSPEMN;
    private Infragistics.Win.Misc.UltraLabel lblAGGMTNME;
    private System.Windows.Forms.TextBox AGGMTNME;
    /// <summary>
    /// Its per-control error strings are the only stored record of name validity. Setting or
    /// clearing an error on a name box through this public field therefore changes whether Apply is
    /// enabled and whether saving goes ahead.
    /// </summary>
    public System.Windows.Forms.ErrorProvider errorProvider1;


    /// <summary>
    /// errorProvider1 is created inside the components container, so disposing the container
    /// releases it; child controls are disposed by the base call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.AGGSPEMN = new GalvoZa.PatientReg.LabelLookup();
      this.lblAGGSPEMN = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGMTNME = new Infragistics.Win.Misc.UltraLabel();
      this.AGGMTNME = new System.Windows.Forms.TextBox();
      this.AGGMTEMN = new GalvoZa.PatientReg.LabelLookup();
      this.AGGFTEMN = new GalvoZa.PatientReg.LabelLookup();
      this.AGGMTSTB = new System.Windows.Forms.ComboBox();
      this.AGGFTSTB = new System.Windows.Forms.ComboBox();
      this.AGGMTCTB = new System.Windows.Forms.TextBox();
      this.AGGMTMDN = new System.Windows.Forms.TextBox();
      this.AGGFTCTB = new System.Windows.Forms.TextBox();
      this.AGGFTNME = new System.Windows.Forms.TextBox();
      this.lblAGGMTEMN = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGMTSTB = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGMTCTB = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGMTMDN = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGFTEMN = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGFTSTB = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGFTCTB = new Infragistics.Win.Misc.UltraLabel();
      this.lblAGGFTNME = new Infragistics.Win.Misc.UltraLabel();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.AGGSPEMN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AGGMTEMN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.AGGFTEMN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Controls.Add(this.AGGSPEMN);
      this.ultraGroupBox1.Controls.Add(this.lblAGGSPEMN);
      this.ultraGroupBox1.Controls.Add(this.lblAGGMTNME);
      this.ultraGroupBox1.Controls.Add(this.AGGMTNME);
      this.ultraGroupBox1.Controls.Add(this.AGGMTEMN);
      this.ultraGroupBox1.Controls.Add(this.AGGFTEMN);
      this.ultraGroupBox1.Controls.Add(this.AGGMTSTB);
      this.ultraGroupBox1.Controls.Add(this.AGGFTSTB);
      this.ultraGroupBox1.Controls.Add(this.AGGMTCTB);
      this.ultraGroupBox1.Controls.Add(this.AGGMTMDN);
      this.ultraGroupBox1.Controls.Add(this.AGGFTCTB);
      this.ultraGroupBox1.Controls.Add(this.AGGFTNME);
      this.ultraGroupBox1.Controls.Add(this.lblAGGMTEMN);
      this.ultraGroupBox1.Controls.Add(this.lblAGGMTSTB);
      this.ultraGroupBox1.Controls.Add(this.lblAGGMTCTB);
      this.ultraGroupBox1.Controls.Add(this.lblAGGMTMDN);
      this.ultraGroupBox1.Controls.Add(this.lblAGGFTEMN);
      this.ultraGroupBox1.Controls.Add(this.lblAGGFTSTB);
      this.ultraGroupBox1.Controls.Add(this.lblAGGFTCTB);
      this.ultraGroupBox1.Controls.Add(this.lblAGGFTNME);
      this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
      this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(781, 264);
      this.ultraGroupBox1.TabIndex = 3;
      this.ultraGroupBox1.Text = "Family Information";
      this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
      // 
      // AGGSPEMN
      // 
      this.AGGSPEMN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.AGGSPEMN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.AGGSPEMN.DisplayMember = null;
      this.AGGSPEMN.DisplayText = "";
      this.AGGSPEMN.KeyValue = null;
      this.AGGSPEMN.Location = new System.Drawing.Point(10, 230);
      this.AGGSPEMN.LookupColSortOrder = null;
      this.AGGSPEMN.LookupMember = null;
      this.AGGSPEMN.Margin = new System.Windows.Forms.Padding(0);
      this.AGGSPEMN.MaximumSize = new System.Drawing.Size(200, 28);
      this.AGGSPEMN.Name = "AGGSPEMN";
      this.AGGSPEMN.ParentErrorProvider = null;
      this.AGGSPEMN.ReadOnly = false;
      this.AGGSPEMN.Size = new System.Drawing.Size(200, 19);
      this.AGGSPEMN.TabIndex = 10;
      this.AGGSPEMN.TableName = null;
      this.AGGSPEMN.TableScreen = null;
      this.AGGSPEMN.TokenParseMethodDelegate = null;
      this.AGGSPEMN.ValueMember = null;
      // 
      // lblAGGSPEMN
      // 
      appearance1.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGSPEMN.Appearance = appearance1;
      this.lblAGGSPEMN.Location = new System.Drawing.Point(10, 212);
      this.lblAGGSPEMN.Name = "lblAGGSPEMN";
      this.lblAGGSPEMN.Size = new System.Drawing.Size(142, 15);
      this.lblAGGSPEMN.TabIndex = 50;
      this.lblAGGSPEMN.Text = "Spouse\'s Employer:";
      // 
      // lblAGGMTNME
      // 
      appearance2.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGMTNME.Appearance = appearance2;
      this.lblAGGMTNME.Location = new System.Drawing.Point(10, 113);
      this.lblAGGMTNME.Name = "lblAGGMTNME";
      this.lblAGGMTNME.Size = new System.Drawing.Size(126, 15);
      this.lblAGGMTNME.TabIndex = 48;
      this.lblAGGMTNME.Text = "Mother\'s Name:";
      // 
      // AGGMTNME
      // 
      this.AGGMTNME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.AGGMTNME.Location = new System.Drawing.Point(10, 130);
      this.AGGMTNME.Name = "AGGMTNME";
      this.AGGMTNME.Size = new System.Drawing.Size(314, 20);
      this.AGGMTNME.TabIndex = 5;
      this.AGGMTNME.Leave += new System.EventHandler(this.AGGMTNME_Leave);
      // 
      // AGGMTEMN
      // 
      this.AGGMTEMN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.AGGMTEMN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.AGGMTEMN.DisplayMember = null;
      this.AGGMTEMN.DisplayText = "";
      this.AGGMTEMN.KeyValue = null;
      this.AGGMTEMN.Location = new System.Drawing.Point(347, 177);
      this.AGGMTEMN.LookupColSortOrder = null;
      this.AGGMTEMN.LookupMember = null;
      this.AGGMTEMN.Margin = new System.Windows.Forms.Padding(0);
      this.AGGMTEMN.MaximumSize = new System.Drawing.Size(200, 28);
      this.AGGMTEMN.Name = "AGGMTEMN";
      this.AGGMTEMN.ParentErrorProvider = null;
      this.AGGMTEMN.ReadOnly = false;
      this.AGGMTEMN.Size = new System.Drawing.Size(200, 19);
      this.AGGMTEMN.TabIndex = 9;
      this.AGGMTEMN.TableName = null;
      this.AGGMTEMN.TableScreen = null;
      this.AGGMTEMN.TokenParseMethodDelegate = null;
      this.AGGMTEMN.ValueMember = null;
      // 
      // AGGFTEMN
      // 
      this.AGGFTEMN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.AGGFTEMN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.AGGFTEMN.DisplayMember = null;
      this.AGGFTEMN.DisplayText = "";
      this.AGGFTEMN.KeyValue = null;
      this.AGGFTEMN.Location = new System.Drawing.Point(10, 85);
      this.AGGFTEMN.LookupColSortOrder = null;
      this.AGGFTEMN.LookupMember = null;
      this.AGGFTEMN.Margin = new System.Windows.Forms.Padding(0);
      this.AGGFTEMN.MaximumSize = new System.Drawing.Size(200, 28);
      this.AGGFTEMN.Name = "AGGFTEMN";
      this.AGGFTEMN.ParentErrorProvider = null;
      this.AGGFTEMN.ReadOnly = false;
      this.AGGFTEMN.Size = new System.Drawing.Size(200, 19);
      this.AGGFTEMN.TabIndex = 4;
      this.AGGFTEMN.TableName = null;
      this.AGGFTEMN.TableScreen = null;
      this.AGGFTEMN.TokenParseMethodDelegate = null;
      this.AGGFTEMN.ValueMember = null;
      // 
      // AGGMTSTB
      // 
      this.AGGMTSTB.FormattingEnabled = true;
      this.AGGMTSTB.Location = new System.Drawing.Point(542, 129);
      this.AGGMTSTB.Name = "AGGMTSTB";
      this.AGGMTSTB.Size = new System.Drawing.Size(217, 21);
      this.AGGMTSTB.TabIndex = 7;
      // 
      // AGGFTSTB
      // 
      this.AGGFTSTB.FormattingEnabled = true;
      this.AGGFTSTB.Location = new System.Drawing.Point(542, 41);
      this.AGGFTSTB.Name = "AGGFTSTB";
      this.AGGFTSTB.Size = new System.Drawing.Size(217, 21);
      this.AGGFTSTB.TabIndex = 3;
      // 
      // AGGMTCTB
      // 
      this.AGGMTCTB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.AGGMTCTB.Location = new System.Drawing.Point(347, 130);
      this.AGGMTCTB.Name = "AGGMTCTB";
      this.AGGMTCTB.Size = new System.Drawing.Size(174, 20);
      this.AGGMTCTB.TabIndex = 6;
      // 
      // AGGMTMDN
      // 
      this.AGGMTMDN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.AGGMTMDN.Location = new System.Drawing.Point(10, 177);
      this.AGGMTMDN.Name = "AGGMTMDN";
      this.AGGMTMDN.Size = new System.Drawing.Size(314, 20);
      this.AGGMTMDN.TabIndex = 8;
      this.AGGMTMDN.Leave += new System.EventHandler(this.AGGMTMDN_Leave);
      // 
      // AGGFTCTB
      // 
      this.AGGFTCTB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.AGGFTCTB.Location = new System.Drawing.Point(347, 41);
      this.AGGFTCTB.Name = "AGGFTCTB";
      this.AGGFTCTB.Size = new System.Drawing.Size(174, 20);
      this.AGGFTCTB.TabIndex = 2;
      // 
      // AGGFTNME
      // 
      this.AGGFTNME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.AGGFTNME.Location = new System.Drawing.Point(10, 41);
      this.AGGFTNME.Name = "AGGFTNME";
      this.AGGFTNME.Size = new System.Drawing.Size(314, 20);
      this.AGGFTNME.TabIndex = 1;
      this.AGGFTNME.Leave += new System.EventHandler(this.AGGFTNME_Leave);
      // 
      // lblAGGMTEMN
      // 
      appearance3.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGMTEMN.Appearance = appearance3;
      this.lblAGGMTEMN.Location = new System.Drawing.Point(347, 159);
      this.lblAGGMTEMN.Name = "lblAGGMTEMN";
      this.lblAGGMTEMN.Size = new System.Drawing.Size(162, 15);
      this.lblAGGMTEMN.TabIndex = 35;
      this.lblAGGMTEMN.Text = "Mother\'s Employer:";
      // 
      // lblAGGMTSTB
      // 
      appearance4.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGMTSTB.Appearance = appearance4;
      this.lblAGGMTSTB.Location = new System.Drawing.Point(542, 113);
      this.lblAGGMTSTB.Name = "lblAGGMTSTB";
      this.lblAGGMTSTB.Size = new System.Drawing.Size(175, 15);
      this.lblAGGMTSTB.TabIndex = 33;
      this.lblAGGMTSTB.Text = "Mother\'s State of Birth:";
      // 
      // lblAGGMTCTB
      // 
      appearance5.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGMTCTB.Appearance = appearance5;
      this.lblAGGMTCTB.Location = new System.Drawing.Point(347, 113);
      this.lblAGGMTCTB.Name = "lblAGGMTCTB";
      this.lblAGGMTCTB.Size = new System.Drawing.Size(162, 15);
      this.lblAGGMTCTB.TabIndex = 30;
      this.lblAGGMTCTB.Text = "Mother\'s City of Birth:";
      // 
      // lblAGGMTMDN
      // 
      appearance6.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGMTMDN.Appearance = appearance6;
      this.lblAGGMTMDN.Location = new System.Drawing.Point(10, 159);
      this.lblAGGMTMDN.Name = "lblAGGMTMDN";
      this.lblAGGMTMDN.Size = new System.Drawing.Size(159, 15);
      this.lblAGGMTMDN.TabIndex = 28;
      this.lblAGGMTMDN.Text = "Mother\'s Maiden Name:";
      // 
      // lblAGGFTEMN
      // 
      appearance7.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGFTEMN.Appearance = appearance7;
      this.lblAGGFTEMN.Location = new System.Drawing.Point(10, 67);
      this.lblAGGFTEMN.Name = "lblAGGFTEMN";
      this.lblAGGFTEMN.Size = new System.Drawing.Size(115, 15);
      this.lblAGGFTEMN.TabIndex = 27;
      this.lblAGGFTEMN.Text = "Father\'s Employer:";
      // 
      // lblAGGFTSTB
      // 
      appearance8.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGFTSTB.Appearance = appearance8;
      this.lblAGGFTSTB.Location = new System.Drawing.Point(542, 24);
      this.lblAGGFTSTB.Name = "lblAGGFTSTB";
      this.lblAGGFTSTB.Size = new System.Drawing.Size(158, 15);
      this.lblAGGFTSTB.TabIndex = 25;
      this.lblAGGFTSTB.Text = "Father\'s State of Birth:";
      // 
      // lblAGGFTCTB
      // 
      appearance9.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGFTCTB.Appearance = appearance9;
      this.lblAGGFTCTB.Location = new System.Drawing.Point(347, 24);
      this.lblAGGFTCTB.Name = "lblAGGFTCTB";
      this.lblAGGFTCTB.Size = new System.Drawing.Size(162, 15);
      this.lblAGGFTCTB.TabIndex = 10;
      this.lblAGGFTCTB.Text = "Father\'s City of Birth:";
      // 
      // lblAGGFTNME
      // 
      appearance10.BackColor = System.Drawing.Color.Transparent;
      this.lblAGGFTNME.Appearance = appearance10;
      this.lblAGGFTNME.Location = new System.Drawing.Point(10, 24);
      this.lblAGGFTNME.Name = "lblAGGFTNME";
      this.lblAGGFTNME.Size = new System.Drawing.Size(126, 15);
      this.lblAGGFTNME.TabIndex = 0;
      this.lblAGGFTNME.Text = "Father\'s Name:";
      // 
      // errorProvider1
      // 
      this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.errorProvider1.ContainerControl = this;
      // 
      // DFamilyDetailEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraGroupBox1);
      this.Name = "DFamilyDetailEdit";
      this.Size = new System.Drawing.Size(781, 264);
      this.Load += new System.EventHandler(this.DFamilyDetailEdit_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.DFamilyDetailEdit_Paint);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.AGGSPEMN)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AGGMTEMN)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.AGGFTEMN)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Stays null until InitializeComponent creates it, which is why Dispose checks for null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public DFamilyDetailEdit(PatientRegDocumentManager docMgr)
    {
      // The document manager is stored before the designer builds the controls.
      this.DocManager = docMgr;
      // The Load and Paint handlers wired in here fire later, once the control is shown, so
      // ParentForm is available to them.
      InitializeComponent();
    }

    /// <summary>
    /// Only stores and returns the manager passed to the constructor; nothing in this control's
    /// validation depends on it.
    /// </summary>
    public PatientRegDocumentManager DocManager
    {
      set { this.m_DocManager = value; }
      get { return this.m_DocManager; }
    }

    // check all names for the same format
    private bool isNameValidated()
    {
      // A name counts as valid only by its error text, which the Leave handlers alone set. A field
      // with a stray comma that was never left therefore still passes here.
      if(this.errorProvider1.GetError(this.AGGMTMDN) == "" && 
         this.errorProvider1.GetError(this.AGGMTNME) == "" &&
         this.errorProvider1.GetError(this.AGGFTNME) == "")
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    #region Event Handling

    /// <summary>
    /// The cast assumes the host is a DGenEditForm. Hooking the save event here rather than in the
    /// constructor is needed because ParentForm is not set until the control is placed on a form.
    /// </summary>
    private void DFamilyDetailEdit_Load(object sender, EventArgs e)
    {
      ((DGenEditForm)this.ParentForm).GenEditControl.BeforeSaveClick += new CancelEventHandler(GenEditControl_BeforeSaveClick);
    }

    /// <summary>
    /// Runs before the parent form saves, and cancelling stops the save. Only the error state of
    /// the three name fields is consulted; birthplaces and employers are not checked.
    /// </summary>
    private void GenEditControl_BeforeSaveClick(object sender, CancelEventArgs e)
    {
      bool nameErrorFree = isNameValidated();
      // Example: leaving the mother's name as ",SMITH" sets its error text, so isNameValidated
      // returns false and the save is cancelled.
      if (!nameErrorFree)
      {
        e.Cancel = true;
      }
    }
    #endregion

    /// <summary>
    /// Each repaint moves focus to the first name that starts or ends with a comma, checking in the
    /// order father, mother, maiden name. A user cannot settle on another control while one is
    /// malformed.
    /// </summary>
    private void DFamilyDetailEdit_Paint(object sender, PaintEventArgs e)
    {
      // The check matches "SMITH," and ",SMITH" but not "SMITH, JOHN"; an empty field passes.
      if (this.AGGFTNME.Text.StartsWith(",") || this.AGGFTNME.Text.EndsWith(","))
      {
        this.AGGFTNME.Focus();
      }
      else if (this.AGGMTNME.Text.StartsWith(",") || this.AGGMTNME.Text.EndsWith(","))
      {
        this.AGGMTNME.Focus();
      }
      else if (this.AGGMTMDN.Text.StartsWith(",") || this.AGGMTMDN.Text.EndsWith(","))
      {
        this.AGGMTMDN.Focus();
      }
    }

    private void AGGMTMDN_Leave(object sender, EventArgs e)
    {
      if ((this.AGGMTMDN.Text.EndsWith(",")) || (this.AGGMTMDN.Text.StartsWith(",")))
      {
        this.errorProvider1.SetError(this.AGGMTMDN, "Name is not in correct format");
        // Returning focus keeps the user in the bad field. Apply is turned off outright, whatever
        // the other fields hold.
        this.AGGMTMDN.Focus();
        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = false;
      }
      else
      {
        // Clearing with an empty string is what isNameValidated looks for. Apply comes back only
        // when the other two names are also clear.
        this.errorProvider1.SetError(this.AGGMTMDN, "");
        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = isNameValidated();
      }
       
    }

    private void AGGFTNME_Leave(object sender, EventArgs e)
    {
      if ((this.AGGFTNME.Text.EndsWith(",")) || (this.AGGFTNME.Text.StartsWith(",")))
      {
        this.errorProvider1.SetError(this.AGGFTNME, "Name is not in correct format");
        // The error text set above, not the box's current text, is what isNameValidated and the
        // save check read later.
        this.AGGFTNME.Focus();
        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = false;
      }
      else
      {
        // Apply is re-enabled only if the mother's names are also error-free.
        this.errorProvider1.SetError(this.AGGFTNME, "");
        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = isNameValidated();
      }
    }

    private void AGGMTNME_Leave(object sender, EventArgs e)
    {
      // Example: "JONES," ends with a comma, so the error is set and Apply disabled; "JONES, MARY"
      // passes because its comma is inside the name.
      if ((this.AGGMTNME.Text.EndsWith(",")) || (this.AGGMTNME.Text.StartsWith(",")))
      {
        this.errorProvider1.SetError(this.AGGMTNME, "Name is not in correct format");
        this.AGGMTNME.Focus();
        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = false;
      }
      else
      {
        // Apply is re-enabled only if the father's name and maiden name are also error-free.
        this.errorProvider1.SetError(this.AGGMTNME, "");
        ((DGenEditForm)this.ParentForm).GenEditControl.ApplyButton.Enabled = isNameValidated();
      }
    }
    }
}
