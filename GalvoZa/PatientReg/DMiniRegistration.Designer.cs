namespace GalvoZa.PatientReg
{
    partial class DMiniRegistration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ugbMiniReg = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTHRN = new System.Windows.Forms.Label();
            this.btnAssignTempHrn = new System.Windows.Forms.Button();
            this.AGGPTHME = new System.Windows.Forms.TextBox();
            this.AGGNOSSN = new System.Windows.Forms.ComboBox();
            this.AGGPTHRN = new System.Windows.Forms.TextBox();
            this.AGGPTMAR = new System.Windows.Forms.ComboBox();
            this.lblAGGPTHME = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTMAR = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNOSSN = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnAssignPseudo = new System.Windows.Forms.Button();
            this.AGGPTDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGPTSEX = new System.Windows.Forms.ComboBox();
            this.AGGPTSSN = new System.Windows.Forms.TextBox();
            this.lblAGGPTDOB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTSSN = new Infragistics.Win.Misc.UltraLabel();
            this.ugbPatientIdentifiers = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTSEX = new System.Windows.Forms.Label();
            this.AGGPTLNM = new System.Windows.Forms.TextBox();
            this.ubtnPatScan = new Infragistics.Win.Misc.UltraButton();
            this.lblAGGPTLNM = new System.Windows.Forms.Label();
            this.AGGPTSFX = new System.Windows.Forms.TextBox();
            this.AGGPTMNM = new System.Windows.Forms.TextBox();
            this.AGGPTFNM = new System.Windows.Forms.TextBox();
            this.lblNameComma = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTSFX = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTMNM = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTFNM = new Infragistics.Win.Misc.UltraLabel();
            this.DFN = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ugbMiniReg)).BeginInit();
            this.ugbMiniReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientIdentifiers)).BeginInit();
            this.ugbPatientIdentifiers.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbMiniReg
            // 
            this.ugbMiniReg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded1;
            this.ugbMiniReg.Controls.Add(this.lblAGGPTHRN);
            this.ugbMiniReg.Controls.Add(this.btnAssignTempHrn);
            this.ugbMiniReg.Controls.Add(this.AGGPTHME);
            this.ugbMiniReg.Controls.Add(this.AGGNOSSN);
            this.ugbMiniReg.Controls.Add(this.AGGPTHRN);
            this.ugbMiniReg.Controls.Add(this.AGGPTMAR);
            this.ugbMiniReg.Controls.Add(this.lblAGGPTHME);
            this.ugbMiniReg.Controls.Add(this.lblAGGPTMAR);
            this.ugbMiniReg.Controls.Add(this.lblAGGNOSSN);
            this.ugbMiniReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbMiniReg.Enabled = false;
            this.ugbMiniReg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbMiniReg.Location = new System.Drawing.Point(0, 111);
            this.ugbMiniReg.Name = "ugbMiniReg";
            this.ugbMiniReg.Size = new System.Drawing.Size(698, 111);
            this.ugbMiniReg.TabIndex = 1;
            this.ugbMiniReg.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGPTHRN
            // 
            this.lblAGGPTHRN.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTHRN.Location = new System.Drawing.Point(10, 15);
            this.lblAGGPTHRN.Name = "lblAGGPTHRN";
            this.lblAGGPTHRN.Size = new System.Drawing.Size(150, 15);
            this.lblAGGPTHRN.TabIndex = 58;
            this.lblAGGPTHRN.Text = "Health Record Number:";
            // 
            // btnAssignTempHrn
            // 
            this.btnAssignTempHrn.BackColor = System.Drawing.Color.LightGray;
            this.btnAssignTempHrn.Location = new System.Drawing.Point(215, 29);
            this.btnAssignTempHrn.Name = "btnAssignTempHrn";
            this.btnAssignTempHrn.Size = new System.Drawing.Size(116, 23);
            this.btnAssignTempHrn.TabIndex = 3;
            this.btnAssignTempHrn.Text = "Assign Temp HRN";
            this.btnAssignTempHrn.UseVisualStyleBackColor = false;
            this.btnAssignTempHrn.Click += new System.EventHandler(this.btnAssignTempHrn_Click);
            // 
            // AGGPTHME
            // 
            this.AGGPTHME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTHME.Location = new System.Drawing.Point(13, 76);
            this.AGGPTHME.Name = "AGGPTHME";
            this.AGGPTHME.Size = new System.Drawing.Size(670, 20);
            this.AGGPTHME.TabIndex = 6;
            // 
            // AGGNOSSN
            // 
            this.AGGNOSSN.FormattingEnabled = true;
            this.AGGNOSSN.Location = new System.Drawing.Point(526, 31);
            this.AGGNOSSN.Name = "AGGNOSSN";
            this.AGGNOSSN.Size = new System.Drawing.Size(157, 21);
            this.AGGNOSSN.TabIndex = 5;
            // 
            // AGGPTHRN
            // 
            this.AGGPTHRN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTHRN.Location = new System.Drawing.Point(13, 31);
            this.AGGPTHRN.Name = "AGGPTHRN";
            this.AGGPTHRN.Size = new System.Drawing.Size(178, 20);
            this.AGGPTHRN.TabIndex = 2;
            // 
            // AGGPTMAR
            // 
            this.AGGPTMAR.FormattingEnabled = true;
            this.AGGPTMAR.Location = new System.Drawing.Point(337, 31);
            this.AGGPTMAR.Name = "AGGPTMAR";
            this.AGGPTMAR.Size = new System.Drawing.Size(167, 21);
            this.AGGPTMAR.TabIndex = 4;
            // 
            // lblAGGPTHME
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTHME.Appearance = appearance1;
            this.lblAGGPTHME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTHME.Location = new System.Drawing.Point(12, 60);
            this.lblAGGPTHME.Name = "lblAGGPTHME";
            this.lblAGGPTHME.Size = new System.Drawing.Size(147, 15);
            this.lblAGGPTHME.TabIndex = 57;
            this.lblAGGPTHME.Text = "Location of Home:";
            // 
            // lblAGGPTMAR
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTMAR.Appearance = appearance2;
            this.lblAGGPTMAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTMAR.Location = new System.Drawing.Point(337, 15);
            this.lblAGGPTMAR.Name = "lblAGGPTMAR";
            this.lblAGGPTMAR.Size = new System.Drawing.Size(147, 15);
            this.lblAGGPTMAR.TabIndex = 54;
            this.lblAGGPTMAR.Text = "Marital Status:";
            // 
            // lblAGGNOSSN
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNOSSN.Appearance = appearance3;
            this.lblAGGNOSSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNOSSN.Location = new System.Drawing.Point(526, 15);
            this.lblAGGNOSSN.Name = "lblAGGNOSSN";
            this.lblAGGNOSSN.Size = new System.Drawing.Size(147, 15);
            this.lblAGGNOSSN.TabIndex = 47;
            this.lblAGGNOSSN.Text = "Reason for no SSN:";
            // 
            // ubtnAssignPseudo
            // 
            this.ubtnAssignPseudo.BackColor = System.Drawing.Color.LightGray;
            this.ubtnAssignPseudo.Location = new System.Drawing.Point(349, 75);
            this.ubtnAssignPseudo.Name = "ubtnAssignPseudo";
            this.ubtnAssignPseudo.Size = new System.Drawing.Size(91, 23);
            this.ubtnAssignPseudo.TabIndex = 6;
            this.ubtnAssignPseudo.Text = "Assign Pseudo";
            this.ubtnAssignPseudo.UseVisualStyleBackColor = false;
            this.ubtnAssignPseudo.Visible = false;
            this.ubtnAssignPseudo.Click += new System.EventHandler(this.ubtnAssignPseudo_Click);
            // 
            // AGGPTDOB
            // 
            this.AGGPTDOB.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGPTDOB.Location = new System.Drawing.Point(10, 76);
            this.AGGPTDOB.Name = "AGGPTDOB";
            this.AGGPTDOB.Size = new System.Drawing.Size(181, 21);
            this.AGGPTDOB.TabIndex = 4;
            this.AGGPTDOB.Value = null;
            // 
            // AGGPTSEX
            // 
            this.AGGPTSEX.FormattingEnabled = true;
            this.AGGPTSEX.Location = new System.Drawing.Point(459, 76);
            this.AGGPTSEX.Name = "AGGPTSEX";
            this.AGGPTSEX.Size = new System.Drawing.Size(79, 21);
            this.AGGPTSEX.TabIndex = 7;
            // 
            // AGGPTSSN
            // 
            this.AGGPTSSN.Location = new System.Drawing.Point(215, 77);
            this.AGGPTSSN.Name = "AGGPTSSN";
            this.AGGPTSSN.Size = new System.Drawing.Size(116, 20);
            this.AGGPTSSN.TabIndex = 5;
            // 
            // lblAGGPTDOB
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTDOB.Appearance = appearance4;
            this.lblAGGPTDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTDOB.Location = new System.Drawing.Point(9, 61);
            this.lblAGGPTDOB.Name = "lblAGGPTDOB";
            this.lblAGGPTDOB.Size = new System.Drawing.Size(147, 15);
            this.lblAGGPTDOB.TabIndex = 52;
            this.lblAGGPTDOB.Text = "Date of Birth:";
            // 
            // lblAGGPTSSN
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSSN.Appearance = appearance5;
            this.lblAGGPTSSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTSSN.Location = new System.Drawing.Point(215, 61);
            this.lblAGGPTSSN.Name = "lblAGGPTSSN";
            this.lblAGGPTSSN.Size = new System.Drawing.Size(147, 15);
            this.lblAGGPTSSN.TabIndex = 46;
            this.lblAGGPTSSN.Text = "Social Security No:";
            // 
            // ugbPatientIdentifiers
            // 
            this.ugbPatientIdentifiers.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded1;
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTSEX);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTLNM);
            this.ugbPatientIdentifiers.Controls.Add(this.ubtnPatScan);
            this.ugbPatientIdentifiers.Controls.Add(this.ubtnAssignPseudo);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTLNM);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTSFX);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTMNM);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTFNM);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTDOB);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTSEX);
            this.ugbPatientIdentifiers.Controls.Add(this.lblNameComma);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTSFX);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTMNM);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTSSN);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTFNM);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTDOB);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTSSN);
            this.ugbPatientIdentifiers.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbPatientIdentifiers.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbPatientIdentifiers.Location = new System.Drawing.Point(0, 0);
            this.ugbPatientIdentifiers.Name = "ugbPatientIdentifiers";
            this.ugbPatientIdentifiers.Size = new System.Drawing.Size(698, 111);
            this.ugbPatientIdentifiers.TabIndex = 0;
            this.ugbPatientIdentifiers.Text = "Patient Identifiers";
            this.ugbPatientIdentifiers.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGPTSEX
            // 
            this.lblAGGPTSEX.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSEX.Location = new System.Drawing.Point(459, 61);
            this.lblAGGPTSEX.Name = "lblAGGPTSEX";
            this.lblAGGPTSEX.Size = new System.Drawing.Size(100, 15);
            this.lblAGGPTSEX.TabIndex = 55;
            this.lblAGGPTSEX.Text = "Sex:";
            // 
            // AGGPTLNM
            // 
            this.AGGPTLNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTLNM.Location = new System.Drawing.Point(10, 34);
            this.AGGPTLNM.Name = "AGGPTLNM";
            this.AGGPTLNM.Size = new System.Drawing.Size(181, 20);
            this.AGGPTLNM.TabIndex = 0;
            // 
            // ubtnPatScan
            // 
            this.ubtnPatScan.Location = new System.Drawing.Point(565, 75);
            this.ubtnPatScan.Name = "ubtnPatScan";
            this.ubtnPatScan.Size = new System.Drawing.Size(118, 23);
            this.ubtnPatScan.TabIndex = 8;
            this.ubtnPatScan.Text = "Scan for Duplicates";
            this.ubtnPatScan.Click += new System.EventHandler(this.ubtnPatScan_Click);
            // 
            // lblAGGPTLNM
            // 
            this.lblAGGPTLNM.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTLNM.Location = new System.Drawing.Point(9, 20);
            this.lblAGGPTLNM.Name = "lblAGGPTLNM";
            this.lblAGGPTLNM.Size = new System.Drawing.Size(100, 15);
            this.lblAGGPTLNM.TabIndex = 51;
            this.lblAGGPTLNM.Text = "Last Name:";
            // 
            // AGGPTSFX
            // 
            this.AGGPTSFX.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTSFX.Location = new System.Drawing.Point(602, 34);
            this.AGGPTSFX.Name = "AGGPTSFX";
            this.AGGPTSFX.Size = new System.Drawing.Size(81, 20);
            this.AGGPTSFX.TabIndex = 3;
            // 
            // AGGPTMNM
            // 
            this.AGGPTMNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTMNM.Location = new System.Drawing.Point(459, 34);
            this.AGGPTMNM.Name = "AGGPTMNM";
            this.AGGPTMNM.Size = new System.Drawing.Size(126, 20);
            this.AGGPTMNM.TabIndex = 2;
            // 
            // AGGPTFNM
            // 
            this.AGGPTFNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTFNM.Location = new System.Drawing.Point(215, 34);
            this.AGGPTFNM.Name = "AGGPTFNM";
            this.AGGPTFNM.Size = new System.Drawing.Size(225, 20);
            this.AGGPTFNM.TabIndex = 1;
            // 
            // lblNameComma
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextVAlignAsString = "Middle";
            this.lblNameComma.Appearance = appearance6;
            this.lblNameComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameComma.Location = new System.Drawing.Point(195, 27);
            this.lblNameComma.Name = "lblNameComma";
            this.lblNameComma.Size = new System.Drawing.Size(14, 32);
            this.lblNameComma.TabIndex = 50;
            this.lblNameComma.Text = ",";
            // 
            // lblAGGPTSFX
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSFX.Appearance = appearance7;
            this.lblAGGPTSFX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTSFX.Location = new System.Drawing.Point(602, 20);
            this.lblAGGPTSFX.Name = "lblAGGPTSFX";
            this.lblAGGPTSFX.Size = new System.Drawing.Size(78, 15);
            this.lblAGGPTSFX.TabIndex = 49;
            this.lblAGGPTSFX.Text = "Suffix:";
            // 
            // lblAGGPTMNM
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTMNM.Appearance = appearance10;
            this.lblAGGPTMNM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTMNM.Location = new System.Drawing.Point(459, 20);
            this.lblAGGPTMNM.Name = "lblAGGPTMNM";
            this.lblAGGPTMNM.Size = new System.Drawing.Size(147, 15);
            this.lblAGGPTMNM.TabIndex = 48;
            this.lblAGGPTMNM.Text = "Middle:";
            // 
            // lblAGGPTFNM
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTFNM.Appearance = appearance8;
            this.lblAGGPTFNM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTFNM.Location = new System.Drawing.Point(215, 20);
            this.lblAGGPTFNM.Name = "lblAGGPTFNM";
            this.lblAGGPTFNM.Size = new System.Drawing.Size(147, 15);
            this.lblAGGPTFNM.TabIndex = 47;
            this.lblAGGPTFNM.Text = "First Name:";
            // 
            // DFN
            // 
            this.DFN.AutoSize = true;
            this.DFN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DFN.Location = new System.Drawing.Point(7, 190);
            this.DFN.Name = "DFN";
            this.DFN.Size = new System.Drawing.Size(0, 13);
            this.DFN.TabIndex = 59;
            this.DFN.Visible = false;
            // 
            // DMiniRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.DFN);
            this.Controls.Add(this.ugbMiniReg);
            this.Controls.Add(this.ugbPatientIdentifiers);
            this.Name = "DMiniRegistration";
            this.Size = new System.Drawing.Size(698, 222);
            ((System.ComponentModel.ISupportInitialize)(this.ugbMiniReg)).EndInit();
            this.ugbMiniReg.ResumeLayout(false);
            this.ugbMiniReg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientIdentifiers)).EndInit();
            this.ugbPatientIdentifiers.ResumeLayout(false);
            this.ugbPatientIdentifiers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private Infragistics.Win.Misc.UltraGroupBox ugbMiniReg;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTHME;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTMAR;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTDOB;
        private Infragistics.Win.Misc.UltraLabel lblAGGNOSSN;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTSSN;
        private Infragistics.Win.Misc.UltraGroupBox ugbPatientIdentifiers;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTSFX;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTMNM;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTFNM;
        private Infragistics.Win.Misc.UltraLabel lblNameComma;
        private System.Windows.Forms.TextBox AGGPTLNM;
        private System.Windows.Forms.TextBox AGGPTFNM;
        private System.Windows.Forms.TextBox AGGPTMNM;
        private System.Windows.Forms.TextBox AGGPTSFX;
        private System.Windows.Forms.ComboBox AGGPTSEX;
        private System.Windows.Forms.TextBox AGGPTSSN;
        private System.Windows.Forms.ComboBox AGGPTMAR;
        private System.Windows.Forms.ComboBox AGGNOSSN;
        private System.Windows.Forms.TextBox AGGPTHME;
        private System.Windows.Forms.TextBox AGGPTHRN;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTDOB;
        private System.Windows.Forms.Button btnAssignTempHrn;
        private System.Windows.Forms.Label lblAGGPTHRN;
        private System.Windows.Forms.Label lblAGGPTLNM;
        private System.Windows.Forms.Button ubtnAssignPseudo;
        private Infragistics.Win.Misc.UltraButton ubtnPatScan;
        private System.Windows.Forms.Label DFN;
        private System.Windows.Forms.Label lblAGGPTSEX;
    }
}
