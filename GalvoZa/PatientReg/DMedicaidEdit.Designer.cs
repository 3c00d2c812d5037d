using System.Windows.Forms;
using Infragistics.Win.Misc;
using TelleRix;
namespace GalvoZa.PatientReg
{
    partial class DMedicaidEdit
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText eTuneRelationshipsRPC = new TelleRix.ExternalRPCText();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.MDELIG = new TelleRix.MultipleItemEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnAGGMDCRDToday = new Infragistics.Win.Misc.UltraButton();
            this.AGGMDCCF = new GalvoZa.PatientReg.CheckBoxYN();
            this.AGGMDGRP = new GalvoZa.PatientReg.LabelLookup();
            this.AGGMDGRN = new System.Windows.Forms.Label();
            this.AGGMDPLN = new System.Windows.Forms.ComboBox();
            this.AGGMDRCD = new System.Windows.Forms.TextBox();
            this.AGGMDPCP = new System.Windows.Forms.TextBox();
            this.AGGMDREL = new System.Windows.Forms.ComboBox();
            this.AGGMDSTE = new System.Windows.Forms.ComboBox();
            this.AGGMDNUM = new System.Windows.Forms.TextBox();
            this.AGGMDNME = new System.Windows.Forms.TextBox();
            this.AGGMDCRD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGMDDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMDRCD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDPCP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDGRN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDGRP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDREL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDCRD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDCCF = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDPLN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDSTE = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDDOB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDNUM = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMDNME = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDGRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDCRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDDOB)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(933, 569);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.MDELIG);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 370);
            this.ultraGroupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(933, 199);
            this.ultraGroupBox2.TabIndex = 5;
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // MDELIG
            // 
            this.MDELIG.DataSource = null;
            this.MDELIG.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MDELIG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MDELIG.DropDownEditorButton = null;
            eTuneRelationshipsRPC.DeleteDataCall = "";
            eTuneRelationshipsRPC.FieldDefinitionCall = "";
            eTuneRelationshipsRPC.FieldDefinitionFilter = "";
            eTuneRelationshipsRPC.FormType = "";
            eTuneRelationshipsRPC.LoadDatatoEditCall = "";
            eTuneRelationshipsRPC.SaveDataCall = "";
            this.MDELIG.ExternalRPCText = eTuneRelationshipsRPC;
            this.MDELIG.Location = new System.Drawing.Point(3, 2);
            this.MDELIG.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MDELIG.Name = "MDELIG";
            this.MDELIG.ReadOnly = false;
            this.MDELIG.ShowOKCancel = true;
            this.MDELIG.Size = new System.Drawing.Size(927, 194);
            this.MDELIG.SubDefDataTable = null;
            this.MDELIG.TabIndex = 0;
            this.MDELIG.UltraTextEditor = null;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnAGGMDCRDToday);
            this.ultraGroupBox1.Controls.Add(this.AGGMDCCF);
            this.ultraGroupBox1.Controls.Add(this.AGGMDGRP);
            this.ultraGroupBox1.Controls.Add(this.AGGMDGRN);
            this.ultraGroupBox1.Controls.Add(this.AGGMDPLN);
            this.ultraGroupBox1.Controls.Add(this.AGGMDRCD);
            this.ultraGroupBox1.Controls.Add(this.AGGMDPCP);
            this.ultraGroupBox1.Controls.Add(this.AGGMDREL);
            this.ultraGroupBox1.Controls.Add(this.AGGMDSTE);
            this.ultraGroupBox1.Controls.Add(this.AGGMDNUM);
            this.ultraGroupBox1.Controls.Add(this.AGGMDNME);
            this.ultraGroupBox1.Controls.Add(this.AGGMDCRD);
            this.ultraGroupBox1.Controls.Add(this.AGGMDDOB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDRCD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDPCP);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDGRN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDGRP);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDREL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDCRD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDCCF);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDPLN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDSTE);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDDOB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDNUM);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDNME);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(933, 370);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Medicaid";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // btnAGGMDCRDToday
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGMDCRDToday.Appearance = appearance2;
            this.btnAGGMDCRDToday.Location = new System.Drawing.Point(441, 159);
            this.btnAGGMDCRDToday.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAGGMDCRDToday.Name = "btnAGGMDCRDToday";
            this.btnAGGMDCRDToday.Size = new System.Drawing.Size(113, 28);
            this.btnAGGMDCRDToday.TabIndex = 7;
            this.btnAGGMDCRDToday.Text = "Today";
            this.btnAGGMDCRDToday.Click += new System.EventHandler(this.btnAGGMDCRDToday_Click);
            // 
            // AGGMDCCF
            // 
            this.AGGMDCCF.AutoSize = true;
            this.AGGMDCCF.BackColor = System.Drawing.Color.Transparent;
            this.AGGMDCCF.Location = new System.Drawing.Point(15, 161);
            this.AGGMDCCF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDCCF.Name = "AGGMDCCF";
            this.AGGMDCCF.Size = new System.Drawing.Size(18, 17);
            this.AGGMDCCF.TabIndex = 5;
            this.AGGMDCCF.UseVisualStyleBackColor = false;
            this.AGGMDCCF.YesNo = "N";
            // 
            // AGGMDGRP
            // 
            this.AGGMDGRP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AGGMDGRP.DisplayMember = null;
            this.AGGMDGRP.DisplayText = "";
            this.AGGMDGRP.KeyValue = null;
            this.AGGMDGRP.Location = new System.Drawing.Point(15, 261);
            this.AGGMDGRP.LookupColSortOrder = null;
            this.AGGMDGRP.LookupMember = null;
            this.AGGMDGRP.Margin = new System.Windows.Forms.Padding(0);
            this.AGGMDGRP.MaximumSize = new System.Drawing.Size(267, 34);
            this.AGGMDGRP.Name = "AGGMDGRP";
            this.AGGMDGRP.ParentErrorProvider = null;
            this.AGGMDGRP.ReadOnly = false;
            this.AGGMDGRP.Size = new System.Drawing.Size(267, 31);
            this.AGGMDGRP.TabIndex = 9;
            this.AGGMDGRP.TableName = null;
            this.AGGMDGRP.TableScreen = null;
            this.AGGMDGRP.TokenParseMethodDelegate = null;
            this.AGGMDGRP.ValueMember = null;
            // 
            // AGGMDGRN
            // 
            this.AGGMDGRN.BackColor = System.Drawing.Color.White;
            this.AGGMDGRN.Location = new System.Drawing.Point(385, 263);
            this.AGGMDGRN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AGGMDGRN.Name = "AGGMDGRN";
            this.AGGMDGRN.Size = new System.Drawing.Size(263, 26);
            this.AGGMDGRN.TabIndex = 14;
            // 
            // AGGMDPLN
            // 
            this.AGGMDPLN.FormattingEnabled = true;
            this.AGGMDPLN.Location = new System.Drawing.Point(319, 103);
            this.AGGMDPLN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDPLN.Name = "AGGMDPLN";
            this.AGGMDPLN.Size = new System.Drawing.Size(431, 24);
            this.AGGMDPLN.TabIndex = 4;
            // 
            // AGGMDRCD
            // 
            this.AGGMDRCD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMDRCD.Location = new System.Drawing.Point(319, 320);
            this.AGGMDRCD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDRCD.Name = "AGGMDRCD";
            this.AGGMDRCD.Size = new System.Drawing.Size(265, 22);
            this.AGGMDRCD.TabIndex = 11;
            // 
            // AGGMDPCP
            // 
            this.AGGMDPCP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMDPCP.Location = new System.Drawing.Point(15, 320);
            this.AGGMDPCP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDPCP.Name = "AGGMDPCP";
            this.AGGMDPCP.Size = new System.Drawing.Size(261, 22);
            this.AGGMDPCP.TabIndex = 10;
            // 
            // AGGMDREL
            // 
            this.AGGMDREL.FormattingEnabled = true;
            this.AGGMDREL.Location = new System.Drawing.Point(13, 208);
            this.AGGMDREL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDREL.Name = "AGGMDREL";
            this.AGGMDREL.Size = new System.Drawing.Size(441, 24);
            this.AGGMDREL.TabIndex = 8;
            // 
            // AGGMDSTE
            // 
            this.AGGMDSTE.FormattingEnabled = true;
            this.AGGMDSTE.Location = new System.Drawing.Point(13, 103);
            this.AGGMDSTE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDSTE.Name = "AGGMDSTE";
            this.AGGMDSTE.Size = new System.Drawing.Size(261, 24);
            this.AGGMDSTE.TabIndex = 3;
            // 
            // AGGMDNUM
            // 
            this.AGGMDNUM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMDNUM.Location = new System.Drawing.Point(319, 52);
            this.AGGMDNUM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDNUM.Name = "AGGMDNUM";
            this.AGGMDNUM.Size = new System.Drawing.Size(261, 22);
            this.AGGMDNUM.TabIndex = 1;
            // 
            // AGGMDNME
            // 
            this.AGGMDNME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMDNME.Location = new System.Drawing.Point(13, 52);
            this.AGGMDNME.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDNME.Name = "AGGMDNME";
            this.AGGMDNME.Size = new System.Drawing.Size(265, 22);
            this.AGGMDNME.TabIndex = 0;
            // 
            // AGGMDCRD
            // 
            this.AGGMDCRD.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMDCRD.Location = new System.Drawing.Point(173, 161);
            this.AGGMDCRD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDCRD.MaskInput = "{date}";
            this.AGGMDCRD.Name = "AGGMDCRD";
            this.AGGMDCRD.Size = new System.Drawing.Size(240, 24);
            this.AGGMDCRD.TabIndex = 6;
            this.AGGMDCRD.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // AGGMDDOB
            // 
            this.AGGMDDOB.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMDDOB.Location = new System.Drawing.Point(620, 52);
            this.AGGMDDOB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMDDOB.MaskInput = "{date}";
            this.AGGMDDOB.Name = "AGGMDDOB";
            this.AGGMDDOB.Size = new System.Drawing.Size(152, 24);
            this.AGGMDDOB.TabIndex = 2;
            this.AGGMDDOB.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGMDRCD
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDRCD.Appearance = appearance3;
            this.lblAGGMDRCD.Location = new System.Drawing.Point(319, 298);
            this.lblAGGMDRCD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDRCD.Name = "lblAGGMDRCD";
            this.lblAGGMDRCD.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMDRCD.TabIndex = 52;
            this.lblAGGMDRCD.Text = "Rate Code";
            // 
            // lblAGGMDPCP
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDPCP.Appearance = appearance4;
            this.lblAGGMDPCP.Location = new System.Drawing.Point(15, 298);
            this.lblAGGMDPCP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDPCP.Name = "lblAGGMDPCP";
            this.lblAGGMDPCP.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMDPCP.TabIndex = 51;
            this.lblAGGMDPCP.Text = "Primary Care Provider";
            // 
            // lblAGGMDGRN
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDGRN.Appearance = appearance5;
            this.lblAGGMDGRN.Location = new System.Drawing.Point(385, 241);
            this.lblAGGMDGRN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDGRN.Name = "lblAGGMDGRN";
            this.lblAGGMDGRN.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMDGRN.TabIndex = 48;
            this.lblAGGMDGRN.Text = "Group Number";
            // 
            // lblAGGMDGRP
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDGRP.Appearance = appearance6;
            this.lblAGGMDGRP.Location = new System.Drawing.Point(13, 239);
            this.lblAGGMDGRP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDGRP.Name = "lblAGGMDGRP";
            this.lblAGGMDGRP.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMDGRP.TabIndex = 41;
            this.lblAGGMDGRP.Text = "Group Name";
            // 
            // lblAGGMDREL
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDREL.Appearance = appearance7;
            this.lblAGGMDREL.Location = new System.Drawing.Point(13, 186);
            this.lblAGGMDREL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDREL.Name = "lblAGGMDREL";
            this.lblAGGMDREL.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMDREL.TabIndex = 45;
            this.lblAGGMDREL.Text = "Relationship to Insured";
            // 
            // lblAGGMDCRD
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDCRD.Appearance = appearance8;
            this.lblAGGMDCRD.Location = new System.Drawing.Point(173, 139);
            this.lblAGGMDCRD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDCRD.Name = "lblAGGMDCRD";
            this.lblAGGMDCRD.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMDCRD.TabIndex = 41;
            this.lblAGGMDCRD.Text = "Date Obtained";
            // 
            // lblAGGMDCCF
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDCCF.Appearance = appearance9;
            this.lblAGGMDCCF.Location = new System.Drawing.Point(13, 139);
            this.lblAGGMDCCF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDCCF.Name = "lblAGGMDCCF";
            this.lblAGGMDCCF.Size = new System.Drawing.Size(153, 18);
            this.lblAGGMDCCF.TabIndex = 42;
            this.lblAGGMDCCF.Text = "Card Copy On File";
            // 
            // lblAGGMDPLN
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDPLN.Appearance = appearance10;
            this.lblAGGMDPLN.Location = new System.Drawing.Point(319, 84);
            this.lblAGGMDPLN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDPLN.Name = "lblAGGMDPLN";
            this.lblAGGMDPLN.Size = new System.Drawing.Size(180, 18);
            this.lblAGGMDPLN.TabIndex = 32;
            this.lblAGGMDPLN.Text = "Plan";
            // 
            // lblAGGMDSTE
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDSTE.Appearance = appearance11;
            this.lblAGGMDSTE.Location = new System.Drawing.Point(13, 84);
            this.lblAGGMDSTE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDSTE.Name = "lblAGGMDSTE";
            this.lblAGGMDSTE.Size = new System.Drawing.Size(180, 18);
            this.lblAGGMDSTE.TabIndex = 30;
            this.lblAGGMDSTE.Text = "State";
            // 
            // lblAGGMDDOB
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDDOB.Appearance = appearance12;
            this.lblAGGMDDOB.Location = new System.Drawing.Point(619, 30);
            this.lblAGGMDDOB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDDOB.Name = "lblAGGMDDOB";
            this.lblAGGMDDOB.Size = new System.Drawing.Size(231, 18);
            this.lblAGGMDDOB.TabIndex = 25;
            this.lblAGGMDDOB.Text = "Medicaid Date Of Birth";
            // 
            // lblAGGMDNUM
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDNUM.Appearance = appearance13;
            this.lblAGGMDNUM.Location = new System.Drawing.Point(319, 30);
            this.lblAGGMDNUM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDNUM.Name = "lblAGGMDNUM";
            this.lblAGGMDNUM.Size = new System.Drawing.Size(231, 18);
            this.lblAGGMDNUM.TabIndex = 10;
            this.lblAGGMDNUM.Text = "Medicaid Number";
            // 
            // lblAGGMDNME
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMDNME.Appearance = appearance14;
            this.lblAGGMDNME.Location = new System.Drawing.Point(13, 30);
            this.lblAGGMDNME.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMDNME.Name = "lblAGGMDNME";
            this.lblAGGMDNME.Size = new System.Drawing.Size(267, 18);
            this.lblAGGMDNME.TabIndex = 0;
            this.lblAGGMDNME.Text = "Medicaid Name";
            // 
            // DMedicaidEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DMedicaidEdit";
            this.Size = new System.Drawing.Size(933, 569);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDGRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDCRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDDOB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraPanel ultraPanel1;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel lblAGGMDNME;
        private UltraLabel lblAGGMDNUM;
        private UltraLabel lblAGGMDDOB;
        private UltraLabel lblAGGMDPLN;
        private UltraLabel lblAGGMDSTE;
        private UltraGroupBox ultraGroupBox2;
        private MultipleItemEditor MDELIG;
        private UltraLabel lblAGGMDGRN;
        private UltraLabel lblAGGMDGRP;
        private UltraLabel lblAGGMDREL;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMDCRD;
        private UltraLabel lblAGGMDCRD;
        private UltraLabel lblAGGMDCCF;
        private UltraLabel lblAGGMDRCD;
        private UltraLabel lblAGGMDPCP;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMDDOB;
        private System.Windows.Forms.TextBox AGGMDNUM;
        private System.Windows.Forms.TextBox AGGMDNME;
        private System.Windows.Forms.ComboBox AGGMDREL;
        private System.Windows.Forms.ComboBox AGGMDSTE;
        private System.Windows.Forms.TextBox AGGMDPCP;
        private System.Windows.Forms.TextBox AGGMDRCD;
        private System.Windows.Forms.ComboBox AGGMDPLN;
        private System.Windows.Forms.Label AGGMDGRN;
        private LabelLookup AGGMDGRP;
        private CheckBoxYN AGGMDCCF;
        private UltraButton btnAGGMDCRDToday;

    }
}
