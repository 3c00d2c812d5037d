/*
 * A patient-registration user control edits one private-insurance member entry. It covers the
 * member name and HRN labels, relationship, member number, eligibility start and end dates, person
 * code and primary care provider, plus a card-on-file flag with the date it was obtained. The
 * constructor builds the designer layout, then either hides the patient-selection controls for
 * editing or moves the narrow MBDFN box beside the Select Patient button. Choosing a patient opens
 * a scan dialog, writes its DFN into MBDFN, and runs that box through the parent form's
 * GenEditControl validation handlers, so the control must sit on a DGenEditForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolTip;

using System.IO;


namespace GalvoZa.PatientReg
{
    public class DPrivateInsuranceMemberEdit : UserControl
    {
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGPHESD;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPHESD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPHEED;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPHEED;
        private Infragistics.Win.Misc.UltraLabel lblAGGPLMNM;
        private System.Windows.Forms.TextBox AGGPMPCD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPMPCD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPMHRN;
        private Infragistics.Win.Misc.UltraLabel lblAGGPMREL;
        private System.Windows.Forms.Label AGGPMHRN;
        private System.Windows.Forms.TextBox MBDFN;
        public Infragistics.Win.Misc.UltraButton ubtnPPAT;
        private System.Windows.Forms.ComboBox AGGPMREL;
        private System.Windows.Forms.TextBox AGGPMPCP;
        private Infragistics.Win.Misc.UltraLabel lblAGGPMPCP;
        private CheckBoxYN AGGPICCF;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPICRD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPICRD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPICCF;
        private Infragistics.Win.Misc.UltraButton btnAGGPICRDToday;
        private Label AGGPLMNM;
        private Label lblMBDFN;
        private TextBox AGGPMNUM;
        private Infragistics.Win.Misc.UltraLabel lblAGGPMNUM;
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the group box and three date editors enter BeginInit before any
        /// property is set. Each is resumed or ended only after all children are added, so layout
        /// runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGPMNUM = new System.Windows.Forms.TextBox();
            this.lblAGGPMNUM = new Infragistics.Win.Misc.UltraLabel();
            this.lblMBDFN = new Label();
            this.AGGPLMNM = new Label();
            this.btnAGGPICRDToday = new Infragistics.Win.Misc.UltraButton();
            this.AGGPICCF = new GalvoZa.PatientReg.CheckBoxYN();
            this.AGGPICRD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPICRD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPICCF = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPMPCP = new System.Windows.Forms.TextBox();
            this.lblAGGPMPCP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPMREL = new System.Windows.Forms.ComboBox();
            this.ubtnPPAT = new Infragistics.Win.Misc.UltraButton();
            this.AGGPMHRN = new Label();
            this.AGGPMPCD = new System.Windows.Forms.TextBox();
            this.lblAGGPMPCD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPMHRN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPMREL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPLMNM = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPHEED = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPHEED = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPHESD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPHESD = new Infragistics.Win.Misc.UltraLabel();
            this.MBDFN = new System.Windows.Forms.TextBox();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPICRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHEED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHESD)).BeginInit();
            this.SuspendLayout();
            // ultraPanel1
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop25;
            this.ultraPanel1.Appearance = appearance1;
            // ultraPanel1.ClientArea
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(608, 289);
            this.ultraPanel1.TabIndex = 0;
            // ultraGroupBox1
            this.ultraGroupBox1.Controls.Add(this.AGGPMNUM);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPMNUM);
            this.ultraGroupBox1.Controls.Add(this.lblMBDFN);
            this.ultraGroupBox1.Controls.Add(this.AGGPLMNM);
            this.ultraGroupBox1.Controls.Add(this.btnAGGPICRDToday);
            this.ultraGroupBox1.Controls.Add(this.AGGPICCF);
            this.ultraGroupBox1.Controls.Add(this.AGGPICRD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPICRD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPICCF);
            this.ultraGroupBox1.Controls.Add(this.AGGPMPCP);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPMPCP);
            this.ultraGroupBox1.Controls.Add(this.AGGPMREL);
            this.ultraGroupBox1.Controls.Add(this.ubtnPPAT);
            this.ultraGroupBox1.Controls.Add(this.AGGPMHRN);
            this.ultraGroupBox1.Controls.Add(this.AGGPMPCD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPMPCD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPMHRN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPMREL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPLMNM);
            this.ultraGroupBox1.Controls.Add(this.AGGPHEED);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPHEED);
            this.ultraGroupBox1.Controls.Add(this.AGGPHESD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPHESD);
            this.ultraGroupBox1.Controls.Add(this.MBDFN);
            this.ultraGroupBox1.Dock = DockStyle.Fill;
            this.ultraGroupBox1.HeaderBorderStyle = UIElementBorderStyle.WindowsVista;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(608, 289);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // AGGPMNUM
            this.AGGPMNUM.CharacterCasing = CharacterCasing.Upper;
            this.AGGPMNUM.Location = new System.Drawing.Point(9, 155);
            this.AGGPMNUM.Name = "AGGPMNUM";
            this.AGGPMNUM.Size = new System.Drawing.Size(162, 20);
            this.AGGPMNUM.TabIndex = 2;
            // lblAGGPMNUM
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPMNUM.Appearance = appearance22;
            this.lblAGGPMNUM.Location = new System.Drawing.Point(9, 136);
            this.lblAGGPMNUM.Name = "lblAGGPMNUM";
            this.lblAGGPMNUM.Size = new System.Drawing.Size(162, 15);
            this.lblAGGPMNUM.TabIndex = 183;
            this.lblAGGPMNUM.Text = "Member Number";
            // lblMBDFN
            this.lblMBDFN.BackColor = System.Drawing.Color.Transparent;
            this.lblMBDFN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.lblMBDFN.Location = new System.Drawing.Point(149, 19);
            this.lblMBDFN.Name = "lblMBDFN";
            this.lblMBDFN.Size = new System.Drawing.Size(433, 20);
            this.lblMBDFN.TabIndex = 181;
            this.lblMBDFN.Text = "You must select an existing registered patient.";
            // AGGPLMNM
            this.AGGPLMNM.BackColor = System.Drawing.Color.Transparent;
            this.AGGPLMNM.Location = new System.Drawing.Point(9, 64);
            this.AGGPLMNM.Name = "AGGPLMNM";
            this.AGGPLMNM.Size = new System.Drawing.Size(351, 20);
            this.AGGPLMNM.TabIndex = 180;
            // btnAGGPICRDToday
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGPICRDToday.Appearance = appearance23;
            this.btnAGGPICRDToday.Location = new System.Drawing.Point(232, 246);
            this.btnAGGPICRDToday.Name = "btnAGGPICRDToday";
            this.btnAGGPICRDToday.Size = new System.Drawing.Size(85, 23);
            this.btnAGGPICRDToday.TabIndex = 9;
            this.btnAGGPICRDToday.Text = "Today";
            this.btnAGGPICRDToday.Click += new EventHandler(this.btnAGGPICRDToday_Click);
            // AGGPICCF
            this.AGGPICCF.AutoSize = true;
            this.AGGPICCF.BackColor = System.Drawing.Color.Transparent;
            this.AGGPICCF.Location = new System.Drawing.Point(28, 249);
            this.AGGPICCF.Name = "AGGPICCF";
            this.AGGPICCF.Size = new System.Drawing.Size(15, 14);
            this.AGGPICCF.TabIndex = 7;
            this.AGGPICCF.UseVisualStyleBackColor = false;
            this.AGGPICCF.YesNo = "N";
            // AGGPICRD
            this.AGGPICRD.Location = new System.Drawing.Point(122, 247);
            this.AGGPICRD.Name = "AGGPICRD";
            this.AGGPICRD.Size = new System.Drawing.Size(92, 21);
            this.AGGPICRD.TabIndex = 8;
            // lblAGGPICRD
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPICRD.Appearance = appearance24;
            this.lblAGGPICRD.Location = new System.Drawing.Point(125, 228);
            this.lblAGGPICRD.Name = "lblAGGPICRD";
            this.lblAGGPICRD.Size = new System.Drawing.Size(89, 15);
            this.lblAGGPICRD.TabIndex = 176;
            this.lblAGGPICRD.Text = "Date Obtained";
            // lblAGGPICCF
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPICCF.Appearance = appearance25;
            this.lblAGGPICCF.Location = new System.Drawing.Point(9, 228);
            this.lblAGGPICCF.Name = "lblAGGPICCF";
            this.lblAGGPICCF.Size = new System.Drawing.Size(103, 15);
            this.lblAGGPICCF.TabIndex = 175;
            this.lblAGGPICCF.Text = "Card Copy On File";
            // AGGPMPCP
            this.AGGPMPCP.CharacterCasing = CharacterCasing.Upper;
            this.AGGPMPCP.Location = new System.Drawing.Point(107, 201);
            this.AGGPMPCP.Name = "AGGPMPCP";
            this.AGGPMPCP.Size = new System.Drawing.Size(253, 20);
            this.AGGPMPCP.TabIndex = 6;
            // lblAGGPMPCP
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPMPCP.Appearance = appearance11;
            this.lblAGGPMPCP.Location = new System.Drawing.Point(107, 182);
            this.lblAGGPMPCP.Name = "lblAGGPMPCP";
            this.lblAGGPMPCP.Size = new System.Drawing.Size(251, 15);
            this.lblAGGPMPCP.TabIndex = 173;
            this.lblAGGPMPCP.Text = "Primary Care Provider";
            // AGGPMREL
            this.AGGPMREL.FormattingEnabled = true;
            this.AGGPMREL.Location = new System.Drawing.Point(9, 107);
            this.AGGPMREL.Name = "AGGPMREL";
            this.AGGPMREL.Size = new System.Drawing.Size(239, 21);
            this.AGGPMREL.TabIndex = 1;
            // ubtnPPAT
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.Image = "search.ico";
            appearance12.ImageHAlign = HAlign.Right;
            this.ubtnPPAT.Appearance = appearance12;
            this.ubtnPPAT.AutoSize = true;
            this.ubtnPPAT.ButtonStyle = UIElementButtonStyle.WindowsVistaToolbarButton;
            this.ubtnPPAT.Location = new System.Drawing.Point(9, 15);
            this.ubtnPPAT.Name = "ubtnPPAT";
            this.ubtnPPAT.Size = new System.Drawing.Size(100, 26);
            this.ubtnPPAT.TabIndex = 0;
            this.ubtnPPAT.Text = "Select Patient";
            this.ubtnPPAT.Click += new EventHandler(this.ubtnPPAT_Click);
            // AGGPMHRN
            this.AGGPMHRN.BackColor = System.Drawing.Color.Transparent;
            this.AGGPMHRN.Location = new System.Drawing.Point(385, 64);
            this.AGGPMHRN.Name = "AGGPMHRN";
            this.AGGPMHRN.Size = new System.Drawing.Size(144, 20);
            this.AGGPMHRN.TabIndex = 160;
            // AGGPMPCD
            this.AGGPMPCD.CharacterCasing = CharacterCasing.Upper;
            this.AGGPMPCD.Location = new System.Drawing.Point(9, 201);
            this.AGGPMPCD.Name = "AGGPMPCD";
            this.AGGPMPCD.Size = new System.Drawing.Size(75, 20);
            this.AGGPMPCD.TabIndex = 5;
            // lblAGGPMPCD
            this.lblAGGPMPCD.AccessibleRole = AccessibleRole.None;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPMPCD.Appearance = appearance13;
            this.lblAGGPMPCD.Location = new System.Drawing.Point(9, 182);
            this.lblAGGPMPCD.Name = "lblAGGPMPCD";
            this.lblAGGPMPCD.Size = new System.Drawing.Size(74, 15);
            this.lblAGGPMPCD.TabIndex = 80;
            this.lblAGGPMPCD.Text = "Person Code";
            // lblAGGPMHRN
            this.lblAGGPMHRN.AccessibleRole = AccessibleRole.None;
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPMHRN.Appearance = appearance14;
            this.lblAGGPMHRN.Location = new System.Drawing.Point(385, 47);
            this.lblAGGPMHRN.Name = "lblAGGPMHRN";
            this.lblAGGPMHRN.Size = new System.Drawing.Size(144, 15);
            this.lblAGGPMHRN.TabIndex = 78;
            this.lblAGGPMHRN.Text = "HRN";
            // lblAGGPMREL
            this.lblAGGPMREL.AccessibleRole = AccessibleRole.None;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPMREL.Appearance = appearance15;
            this.lblAGGPMREL.Location = new System.Drawing.Point(9, 88);
            this.lblAGGPMREL.Name = "lblAGGPMREL";
            this.lblAGGPMREL.Size = new System.Drawing.Size(144, 15);
            this.lblAGGPMREL.TabIndex = 76;
            this.lblAGGPMREL.Text = "Relationship";
            // lblAGGPLMNM
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPLMNM.Appearance = appearance16;
            this.lblAGGPLMNM.Location = new System.Drawing.Point(9, 47);
            this.lblAGGPLMNM.Name = "lblAGGPLMNM";
            this.lblAGGPLMNM.Size = new System.Drawing.Size(351, 15);
            this.lblAGGPLMNM.TabIndex = 74;
            this.lblAGGPLMNM.Text = "Member";
            // AGGPHEED
            this.AGGPHEED.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGPHEED.Location = new System.Drawing.Point(326, 155);
            this.AGGPHEED.MaskInput = "{date}";
            this.AGGPHEED.Name = "AGGPHEED";
            this.AGGPHEED.Size = new System.Drawing.Size(92, 21);
            this.AGGPHEED.TabIndex = 4;
            this.AGGPHEED.Value = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            // lblAGGPHEED
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPHEED.Appearance = appearance17;
            this.lblAGGPHEED.Location = new System.Drawing.Point(326, 136);
            this.lblAGGPHEED.Name = "lblAGGPHEED";
            this.lblAGGPHEED.Size = new System.Drawing.Size(92, 15);
            this.lblAGGPHEED.TabIndex = 63;
            this.lblAGGPHEED.Text = "Elig End";
            // AGGPHESD
            this.AGGPHESD.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGPHESD.Location = new System.Drawing.Point(205, 155);
            this.AGGPHESD.MaskInput = "{date}";
            this.AGGPHESD.Name = "AGGPHESD";
            this.AGGPHESD.Size = new System.Drawing.Size(92, 21);
            this.AGGPHESD.TabIndex = 3;
            this.AGGPHESD.Value = null;
            // lblAGGPHESD
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPHESD.Appearance = appearance18;
            this.lblAGGPHESD.Location = new System.Drawing.Point(205, 136);
            this.lblAGGPHESD.Name = "lblAGGPHESD";
            this.lblAGGPHESD.Size = new System.Drawing.Size(92, 15);
            this.lblAGGPHESD.TabIndex = 47;
            this.lblAGGPHESD.Text = "Elig Start";
            // MBDFN
            this.MBDFN.Location = new System.Drawing.Point(102, 19);
            this.MBDFN.Name = "MBDFN";
            this.MBDFN.Size = new System.Drawing.Size(1, 20);
            this.MBDFN.TabIndex = 162;
            // DPrivateInsuranceMemberEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "DPrivateInsuranceMemberEdit";
            this.Size = new System.Drawing.Size(608, 289);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPICRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHEED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHESD)).EndInit();
            this.ResumeLayout(false);

        }

        #region Variables

        System.ComponentModel.IContainer components = null;

        
        #endregion

        #region Constructors

        /// <summary>
        /// Passing true hides the patient-selection button, its hint label, the MBDFN box and the
        /// Today button; passing false keeps them and moves MBDFN.
        /// </summary>
        public DPrivateInsuranceMemberEdit(bool blnEdit)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            InitializeForm(blnEdit);
        }
        #endregion
               
        #region Functions

        private void InitializeForm(bool blnEdit)
        {
            if (blnEdit)
            {
                btnAGGPICRDToday.Visible = false;
                btnAGGPICRDToday.Enabled = false;

                ubtnPPAT.Visible = false;
                ubtnPPAT.Enabled = false;
                lblMBDFN.Visible = false;
                MBDFN.Visible = false;
                MBDFN.Enabled = false;

            }
            else
            {
                // MBDFN is 1 pixel wide, and placing it 2 pixels inside the button's right edge
                // tucks it against the button; with the designer sizes that is 9 + 100 - 2 = 107
                // across and 15 + 3 = 18 down.
                MBDFN.Location = new Point(ubtnPPAT.Location.X + ubtnPPAT.Width - 2, ubtnPPAT.Location.Y + 3);
            }
        }

        private void ubtnPPAT_Click(object sender, EventArgs e)
        {
            DPrivateInsurancePatientScan newDPrivateInsurancePatientScan = new DPrivateInsurancePatientScan();
            
            DialogResult dlgResult = newDPrivateInsurancePatientScan.ShowDialog();
            
            // Any result other than Cancel, such as OK, is treated as a selection.
            if (dlgResult != DialogResult.Cancel)
            {
                MBDFN.Text = newDPrivateInsurancePatientScan.DFN.ToString();
                // Modified is set by hand because assigning Text in code leaves it false.
                MBDFN.Modified = true;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validating(MBDFN, new System.ComponentModel.CancelEventArgs() );
                ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validated(MBDFN, new EventArgs() );
                // Text and Modified are set again after the handlers run, so the box ends holding
                // the dialog's DFN and flagged as changed whatever the handlers did to it.
                MBDFN.Text = newDPrivateInsurancePatientScan.DFN.ToString();
                MBDFN.Modified = true;
            }

                
        }

        private void btnAGGPICRDToday_Click(object sender, EventArgs e)
        {
            // A disabled date editor is left unchanged; otherwise it gets today's date with a
            // midnight time.
            if (AGGPICRD.Enabled)
            {
                AGGPICRD.Value = DateTime.Today;
            }
        }

#endregion
    }
}
