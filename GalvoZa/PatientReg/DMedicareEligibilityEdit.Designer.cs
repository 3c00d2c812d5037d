namespace GalvoZa.PatientReg
{
    partial class DMedicareEligibilityEdit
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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGMCPN = new System.Windows.Forms.ComboBox();
            this.AGGMCGN = new GalvoZa.PatientReg.LabelLookup();
            this.AGGMCPC = new System.Windows.Forms.TextBox();
            this.AGGMCIDN = new System.Windows.Forms.TextBox();
            this.AGGMCMN = new System.Windows.Forms.TextBox();
            this.lblAGGMCGN = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMRDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMRDOB = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMCG = new System.Windows.Forms.ComboBox();
            this.lblAGGMCG = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCPC = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCIDN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCMN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCPN = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMCCOV = new System.Windows.Forms.ComboBox();
            this.AGGMCEED = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMCEED = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCCOV = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMCESD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMCESD = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCGN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMRDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCEED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCESD)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(517, 279);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.AGGMCPN);
            this.ultraGroupBox1.Controls.Add(this.AGGMCGN);
            this.ultraGroupBox1.Controls.Add(this.AGGMCPC);
            this.ultraGroupBox1.Controls.Add(this.AGGMCIDN);
            this.ultraGroupBox1.Controls.Add(this.AGGMCMN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCGN);
            this.ultraGroupBox1.Controls.Add(this.AGGMRDOB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMRDOB);
            this.ultraGroupBox1.Controls.Add(this.AGGMCG);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCG);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCPC);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCIDN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCMN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCPN);
            this.ultraGroupBox1.Controls.Add(this.AGGMCCOV);
            this.ultraGroupBox1.Controls.Add(this.AGGMCEED);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCEED);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCCOV);
            this.ultraGroupBox1.Controls.Add(this.AGGMCESD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCESD);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(517, 279);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // AGGMCPN
            // 
            this.AGGMCPN.FormattingEnabled = true;
            this.AGGMCPN.Location = new System.Drawing.Point(8, 138);
            this.AGGMCPN.Name = "AGGMCPN";
            this.AGGMCPN.Size = new System.Drawing.Size(258, 21);
            this.AGGMCPN.TabIndex = 5;
            // 
            // AGGMCGN
            // 
            this.AGGMCGN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AGGMCGN.DisplayMember = null;
            this.AGGMCGN.DisplayText = "";
            this.AGGMCGN.KeyValue = null;
            this.AGGMCGN.Location = new System.Drawing.Point(7, 231);
            this.AGGMCGN.LookupColSortOrder = null;
            this.AGGMCGN.LookupMember = null;
            this.AGGMCGN.Margin = new System.Windows.Forms.Padding(0);
            this.AGGMCGN.MaximumSize = new System.Drawing.Size(200, 28);
            this.AGGMCGN.Name = "AGGMCGN";
            this.AGGMCGN.ParentErrorProvider = null;
            this.AGGMCGN.ReadOnly = false;
            this.AGGMCGN.Size = new System.Drawing.Size(200, 28);
            this.AGGMCGN.TabIndex = 9;
            this.AGGMCGN.TableName = null;
            this.AGGMCGN.TableScreen = null;
            this.AGGMCGN.TokenParseMethodDelegate = null;
            this.AGGMCGN.ValueMember = null;
            // 
            // AGGMCPC
            // 
            this.AGGMCPC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMCPC.Location = new System.Drawing.Point(297, 138);
            this.AGGMCPC.Name = "AGGMCPC";
            this.AGGMCPC.Size = new System.Drawing.Size(136, 20);
            this.AGGMCPC.TabIndex = 6;
            // 
            // AGGMCIDN
            // 
            this.AGGMCIDN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMCIDN.Location = new System.Drawing.Point(297, 91);
            this.AGGMCIDN.Name = "AGGMCIDN";
            this.AGGMCIDN.Size = new System.Drawing.Size(93, 20);
            this.AGGMCIDN.TabIndex = 4;
            // 
            // AGGMCMN
            // 
            this.AGGMCMN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMCMN.Location = new System.Drawing.Point(7, 91);
            this.AGGMCMN.Name = "AGGMCMN";
            this.AGGMCMN.Size = new System.Drawing.Size(259, 20);
            this.AGGMCMN.TabIndex = 3;
            // 
            // lblAGGMCGN
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCGN.Appearance = appearance2;
            this.lblAGGMCGN.Location = new System.Drawing.Point(7, 213);
            this.lblAGGMCGN.Name = "lblAGGMCGN";
            this.lblAGGMCGN.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCGN.TabIndex = 77;
            this.lblAGGMCGN.Text = "Group Name";
            // 
            // AGGMRDOB
            // 
            this.AGGMRDOB.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGMRDOB.Location = new System.Drawing.Point(185, 186);
            this.AGGMRDOB.MaskInput = "{date}";
            this.AGGMRDOB.Name = "AGGMRDOB";
            this.AGGMRDOB.Size = new System.Drawing.Size(144, 21);
            this.AGGMRDOB.TabIndex = 8;
            this.AGGMRDOB.Value = null;
            // 
            // lblAGGMRDOB
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMRDOB.Appearance = appearance4;
            this.lblAGGMRDOB.Location = new System.Drawing.Point(185, 165);
            this.lblAGGMRDOB.Name = "lblAGGMRDOB";
            this.lblAGGMRDOB.Size = new System.Drawing.Size(142, 15);
            this.lblAGGMRDOB.TabIndex = 75;
            this.lblAGGMRDOB.Text = "DOB";
            // 
            // AGGMCG
            // 
            this.AGGMCG.FormattingEnabled = true;
            this.AGGMCG.Location = new System.Drawing.Point(8, 186);
            this.AGGMCG.Name = "AGGMCG";
            this.AGGMCG.Size = new System.Drawing.Size(144, 21);
            this.AGGMCG.TabIndex = 7;
            // 
            // lblAGGMCG
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCG.Appearance = appearance3;
            this.lblAGGMCG.Location = new System.Drawing.Point(8, 165);
            this.lblAGGMCG.Name = "lblAGGMCG";
            this.lblAGGMCG.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCG.TabIndex = 73;
            this.lblAGGMCG.Text = "Gender";
            // 
            // lblAGGMCPC
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCPC.Appearance = appearance6;
            this.lblAGGMCPC.Location = new System.Drawing.Point(297, 117);
            this.lblAGGMCPC.Name = "lblAGGMCPC";
            this.lblAGGMCPC.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCPC.TabIndex = 72;
            this.lblAGGMCPC.Text = "Person Code";
            // 
            // lblAGGMCIDN
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCIDN.Appearance = appearance5;
            this.lblAGGMCIDN.Location = new System.Drawing.Point(297, 70);
            this.lblAGGMCIDN.Name = "lblAGGMCIDN";
            this.lblAGGMCIDN.Size = new System.Drawing.Size(93, 15);
            this.lblAGGMCIDN.TabIndex = 70;
            this.lblAGGMCIDN.Text = "ID Number";
            // 
            // lblAGGMCMN
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCMN.Appearance = appearance9;
            this.lblAGGMCMN.Location = new System.Drawing.Point(7, 70);
            this.lblAGGMCMN.Name = "lblAGGMCMN";
            this.lblAGGMCMN.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCMN.TabIndex = 68;
            this.lblAGGMCMN.Text = "Medicare Name";
            // 
            // lblAGGMCPN
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCPN.Appearance = appearance7;
            this.lblAGGMCPN.Location = new System.Drawing.Point(7, 117);
            this.lblAGGMCPN.Name = "lblAGGMCPN";
            this.lblAGGMCPN.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCPN.TabIndex = 66;
            this.lblAGGMCPN.Text = "Plan Name";
            // 
            // AGGMCCOV
            // 
            this.AGGMCCOV.FormattingEnabled = true;
            this.AGGMCCOV.Location = new System.Drawing.Point(6, 43);
            this.AGGMCCOV.Name = "AGGMCCOV";
            this.AGGMCCOV.Size = new System.Drawing.Size(137, 21);
            this.AGGMCCOV.TabIndex = 0;
            // 
            // AGGMCEED
            // 
            this.AGGMCEED.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGMCEED.Location = new System.Drawing.Point(345, 42);
            this.AGGMCEED.MaskInput = "{date}";
            this.AGGMCEED.Name = "AGGMCEED";
            this.AGGMCEED.Size = new System.Drawing.Size(144, 21);
            this.AGGMCEED.TabIndex = 2;
            this.AGGMCEED.Value = null;
            // 
            // lblAGGMCEED
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCEED.Appearance = appearance8;
            this.lblAGGMCEED.Location = new System.Drawing.Point(345, 21);
            this.lblAGGMCEED.Name = "lblAGGMCEED";
            this.lblAGGMCEED.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCEED.TabIndex = 63;
            this.lblAGGMCEED.Text = "Eligibility End Date";
            // 
            // lblAGGMCCOV
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCCOV.Appearance = appearance10;
            this.lblAGGMCCOV.Location = new System.Drawing.Point(6, 21);
            this.lblAGGMCCOV.Name = "lblAGGMCCOV";
            this.lblAGGMCCOV.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMCCOV.TabIndex = 61;
            this.lblAGGMCCOV.Text = "Type of Coverage";
            // 
            // AGGMCESD
            // 
            this.AGGMCESD.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGMCESD.Location = new System.Drawing.Point(174, 42);
            this.AGGMCESD.MaskInput = "{date}";
            this.AGGMCESD.Name = "AGGMCESD";
            this.AGGMCESD.Size = new System.Drawing.Size(144, 21);
            this.AGGMCESD.TabIndex = 1;
            this.AGGMCESD.Value = null;
            // 
            // lblAGGMCESD
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCESD.Appearance = appearance11;
            this.lblAGGMCESD.Location = new System.Drawing.Point(174, 21);
            this.lblAGGMCESD.Name = "lblAGGMCESD";
            this.lblAGGMCESD.Size = new System.Drawing.Size(142, 15);
            this.lblAGGMCESD.TabIndex = 47;
            this.lblAGGMCESD.Text = "Eligibility Start Date";
            // 
            // DMedicareEligibilityEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "DMedicareEligibilityEdit";
            this.Size = new System.Drawing.Size(517, 279);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCGN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMRDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCEED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCESD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCESD;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCESD;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCCOV;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCEED;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCEED;
        private System.Windows.Forms.ComboBox AGGMCCOV;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCPN;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCPC;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCIDN;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCMN;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCGN;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMRDOB;
        private Infragistics.Win.Misc.UltraLabel lblAGGMRDOB;
        private System.Windows.Forms.ComboBox AGGMCG;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCG;
        private System.Windows.Forms.TextBox AGGMCPC;
        private System.Windows.Forms.TextBox AGGMCIDN;
        private System.Windows.Forms.TextBox AGGMCMN;
        private System.Windows.Forms.ComboBox AGGMCPN;
        private LabelLookup AGGMCGN;
    }
}
