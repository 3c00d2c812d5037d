namespace GalvoZa.PatientReg
{
    partial class DMedicareEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            TelleRix.ExternalRPCText externalRPCText15 = new TelleRix.ExternalRPCText();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.MCELIG = new TelleRix.MultipleItemEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnAGGMCABNToday = new Infragistics.Win.Misc.UltraButton();
            this.btnAGGMCIMPToday = new Infragistics.Win.Misc.UltraButton();
            this.AGGMCABN = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMCABN = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMCIMP = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMCIMP = new Infragistics.Win.Misc.UltraLabel();
            this.btnAGGMCROIToday = new Infragistics.Win.Misc.UltraButton();
            this.AGGLSTDT = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGLSTDT = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMCROI = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMCROI = new System.Windows.Forms.Label();
            this.btnAGGMCCRDToday = new Infragistics.Win.Misc.UltraButton();
            this.AGGMCCCF = new GalvoZa.PatientReg.CheckBoxYN();
            this.lblAGGMCQMB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCCRD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCCCF = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCDOB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGMCSUF = new System.Windows.Forms.Label();
            this.lblAGGMCNUM = new System.Windows.Forms.Label();
            this.lblAGGMCNME = new System.Windows.Forms.Label();
            this.AGGMCPCP = new System.Windows.Forms.TextBox();
            this.AGGMCNUM = new System.Windows.Forms.TextBox();
            this.AGGMCNME = new System.Windows.Forms.TextBox();
            this.AGGMCQMB = new System.Windows.Forms.ComboBox();
            this.AGGMCSUF = new System.Windows.Forms.ComboBox();
            this.AGGMCDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGMCCRD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGMCPCP = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCombo3 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCABN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCIMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGLSTDT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCROI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCCRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo3)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)38;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(897, 644);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.MCELIG);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox4.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 362);
            this.ultraGroupBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(897, 282);
            this.ultraGroupBox4.TabIndex = 7;
            this.ultraGroupBox4.Text = "Eligibility";
            this.ultraGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // MCELIG
            // 
            this.MCELIG.DataSource = null;
            this.MCELIG.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MCELIG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MCELIG.DropDownEditorButton = null;
            externalRPCText15.DeleteDataCall = "";
            externalRPCText15.FieldDefinitionCall = "";
            externalRPCText15.FieldDefinitionFilter = "";
            externalRPCText15.FormType = "";
            externalRPCText15.LoadDatatoEditCall = "";
            externalRPCText15.SaveDataCall = "";
            this.MCELIG.ExternalRPCText = externalRPCText15;
            this.MCELIG.Location = new System.Drawing.Point(3, 21);
            this.MCELIG.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MCELIG.Name = "MCELIG";
            this.MCELIG.ReadOnly = false;
            this.MCELIG.ShowOKCancel = true;
            this.MCELIG.Size = new System.Drawing.Size(891, 258);
            this.MCELIG.SubDefDataTable = null;
            this.MCELIG.TabIndex = 0;
            this.MCELIG.UltraTextEditor = null;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnAGGMCABNToday);
            this.ultraGroupBox1.Controls.Add(this.btnAGGMCIMPToday);
            this.ultraGroupBox1.Controls.Add(this.AGGMCABN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCABN);
            this.ultraGroupBox1.Controls.Add(this.AGGMCIMP);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCIMP);
            this.ultraGroupBox1.Controls.Add(this.btnAGGMCROIToday);
            this.ultraGroupBox1.Controls.Add(this.AGGLSTDT);
            this.ultraGroupBox1.Controls.Add(this.lblAGGLSTDT);
            this.ultraGroupBox1.Controls.Add(this.AGGMCROI);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCROI);
            this.ultraGroupBox1.Controls.Add(this.btnAGGMCCRDToday);
            this.ultraGroupBox1.Controls.Add(this.AGGMCCCF);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCQMB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCCRD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCCCF);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCDOB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCSUF);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCNUM);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCNME);
            this.ultraGroupBox1.Controls.Add(this.AGGMCPCP);
            this.ultraGroupBox1.Controls.Add(this.AGGMCNUM);
            this.ultraGroupBox1.Controls.Add(this.AGGMCNME);
            this.ultraGroupBox1.Controls.Add(this.AGGMCQMB);
            this.ultraGroupBox1.Controls.Add(this.AGGMCSUF);
            this.ultraGroupBox1.Controls.Add(this.AGGMCDOB);
            this.ultraGroupBox1.Controls.Add(this.AGGMCCRD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMCPCP);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(897, 362);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Medicare";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // btnAGGMCABNToday
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGMCABNToday.Appearance = appearance16;
            this.btnAGGMCABNToday.Location = new System.Drawing.Point(308, 153);
            this.btnAGGMCABNToday.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAGGMCABNToday.Name = "btnAGGMCABNToday";
            this.btnAGGMCABNToday.Size = new System.Drawing.Size(113, 28);
            this.btnAGGMCABNToday.TabIndex = 6;
            this.btnAGGMCABNToday.Text = "Today";
            this.btnAGGMCABNToday.Click += new System.EventHandler(this.btnAGGMCABNToday_Click);
            // 
            // btnAGGMCIMPToday
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGMCIMPToday.Appearance = appearance17;
            this.btnAGGMCIMPToday.Location = new System.Drawing.Point(308, 98);
            this.btnAGGMCIMPToday.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAGGMCIMPToday.Name = "btnAGGMCIMPToday";
            this.btnAGGMCIMPToday.Size = new System.Drawing.Size(113, 28);
            this.btnAGGMCIMPToday.TabIndex = 4;
            this.btnAGGMCIMPToday.Text = "Today";
            this.btnAGGMCIMPToday.Click += new System.EventHandler(this.btnAGGMCIMPToday_Click);
            // 
            // AGGMCABN
            // 
            this.AGGMCABN.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMCABN.Location = new System.Drawing.Point(9, 155);
            this.AGGMCABN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCABN.MaskInput = "{date}";
            this.AGGMCABN.Name = "AGGMCABN";
            this.AGGMCABN.Size = new System.Drawing.Size(265, 25);
            this.AGGMCABN.TabIndex = 5;
            this.AGGMCABN.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGMCABN
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCABN.Appearance = appearance18;
            this.lblAGGMCABN.Location = new System.Drawing.Point(9, 134);
            this.lblAGGMCABN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCABN.Name = "lblAGGMCABN";
            this.lblAGGMCABN.Size = new System.Drawing.Size(257, 18);
            this.lblAGGMCABN.TabIndex = 164;
            this.lblAGGMCABN.Text = "Advance Beneficiary Notice";
            // 
            // AGGMCIMP
            // 
            this.AGGMCIMP.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMCIMP.Location = new System.Drawing.Point(9, 101);
            this.AGGMCIMP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCIMP.MaskInput = "{date}";
            this.AGGMCIMP.Name = "AGGMCIMP";
            this.AGGMCIMP.Size = new System.Drawing.Size(265, 25);
            this.AGGMCIMP.TabIndex = 3;
            this.AGGMCIMP.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGMCIMP
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCIMP.Appearance = appearance19;
            this.lblAGGMCIMP.Location = new System.Drawing.Point(9, 80);
            this.lblAGGMCIMP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCIMP.Name = "lblAGGMCIMP";
            this.lblAGGMCIMP.Size = new System.Drawing.Size(291, 18);
            this.lblAGGMCIMP.TabIndex = 162;
            this.lblAGGMCIMP.Text = "IMP MSG FORM MCR SIG OBTAINED";
            // 
            // btnAGGMCROIToday
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGMCROIToday.Appearance = appearance20;
            this.btnAGGMCROIToday.Location = new System.Drawing.Point(308, 44);
            this.btnAGGMCROIToday.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAGGMCROIToday.Name = "btnAGGMCROIToday";
            this.btnAGGMCROIToday.Size = new System.Drawing.Size(113, 28);
            this.btnAGGMCROIToday.TabIndex = 1;
            this.btnAGGMCROIToday.Text = "Today";
            this.btnAGGMCROIToday.Click += new System.EventHandler(this.btnAGGMCROIToday_Click);
            // 
            // AGGLSTDT
            // 
            this.AGGLSTDT.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGLSTDT.Location = new System.Drawing.Point(604, 47);
            this.AGGLSTDT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGLSTDT.MaskInput = "{date}";
            this.AGGLSTDT.Name = "AGGLSTDT";
            this.AGGLSTDT.Size = new System.Drawing.Size(265, 25);
            this.AGGLSTDT.TabIndex = 2;
            this.AGGLSTDT.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGLSTDT
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLSTDT.Appearance = appearance21;
            this.lblAGGLSTDT.Location = new System.Drawing.Point(604, 26);
            this.lblAGGLSTDT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGLSTDT.Name = "lblAGGLSTDT";
            this.lblAGGLSTDT.Size = new System.Drawing.Size(257, 18);
            this.lblAGGLSTDT.TabIndex = 159;
            this.lblAGGLSTDT.Text = "Date of Last Update";
            // 
            // AGGMCROI
            // 
            this.AGGMCROI.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMCROI.Location = new System.Drawing.Point(9, 47);
            this.AGGMCROI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCROI.MaskInput = "{date}";
            this.AGGMCROI.Name = "AGGMCROI";
            this.AGGMCROI.Size = new System.Drawing.Size(264, 25);
            this.AGGMCROI.TabIndex = 0;
            this.AGGMCROI.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGMCROI
            // 
            this.lblAGGMCROI.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCROI.Location = new System.Drawing.Point(8, 26);
            this.lblAGGMCROI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGMCROI.Name = "lblAGGMCROI";
            this.lblAGGMCROI.Size = new System.Drawing.Size(232, 18);
            this.lblAGGMCROI.TabIndex = 79;
            this.lblAGGMCROI.Text = "Release of Information Date";
            // 
            // btnAGGMCCRDToday
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGMCCRDToday.Appearance = appearance22;
            this.btnAGGMCCRDToday.Location = new System.Drawing.Point(601, 315);
            this.btnAGGMCCRDToday.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAGGMCCRDToday.Name = "btnAGGMCCRDToday";
            this.btnAGGMCCRDToday.Size = new System.Drawing.Size(113, 28);
            this.btnAGGMCCRDToday.TabIndex = 15;
            this.btnAGGMCCRDToday.Text = "Today";
            this.btnAGGMCCRDToday.Click += new System.EventHandler(this.btnAGGMCCRDToday_Click);
            // 
            // AGGMCCCF
            // 
            this.AGGMCCCF.AutoSize = true;
            this.AGGMCCCF.BackColor = System.Drawing.Color.Transparent;
            this.AGGMCCCF.Location = new System.Drawing.Point(41, 318);
            this.AGGMCCCF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCCCF.Name = "AGGMCCCF";
            this.AGGMCCCF.Size = new System.Drawing.Size(18, 17);
            this.AGGMCCCF.TabIndex = 13;
            this.AGGMCCCF.UseVisualStyleBackColor = false;
            this.AGGMCCCF.YesNo = "N";
            // 
            // lblAGGMCQMB
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCQMB.Appearance = appearance23;
            this.lblAGGMCQMB.Location = new System.Drawing.Point(601, 241);
            this.lblAGGMCQMB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCQMB.Name = "lblAGGMCQMB";
            this.lblAGGMCQMB.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMCQMB.TabIndex = 77;
            this.lblAGGMCQMB.Text = "QMB/SLMB";
            // 
            // lblAGGMCCRD
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCCRD.Appearance = appearance24;
            this.lblAGGMCCRD.Location = new System.Drawing.Point(305, 297);
            this.lblAGGMCCRD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCCRD.Name = "lblAGGMCCRD";
            this.lblAGGMCCRD.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMCCRD.TabIndex = 76;
            this.lblAGGMCCRD.Text = "Date Obtained";
            // 
            // lblAGGMCCCF
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCCCF.Appearance = appearance25;
            this.lblAGGMCCCF.Location = new System.Drawing.Point(9, 297);
            this.lblAGGMCCCF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCCCF.Name = "lblAGGMCCCF";
            this.lblAGGMCCCF.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMCCCF.TabIndex = 75;
            this.lblAGGMCCCF.Text = "Card Copy On File";
            // 
            // lblAGGMCDOB
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCDOB.Appearance = appearance26;
            this.lblAGGMCDOB.Location = new System.Drawing.Point(305, 241);
            this.lblAGGMCDOB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCDOB.Name = "lblAGGMCDOB";
            this.lblAGGMCDOB.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMCDOB.TabIndex = 74;
            this.lblAGGMCDOB.Text = "Medicare Date Of Birth";
            // 
            // lblAGGMCSUF
            // 
            this.lblAGGMCSUF.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCSUF.Location = new System.Drawing.Point(597, 185);
            this.lblAGGMCSUF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGMCSUF.Name = "lblAGGMCSUF";
            this.lblAGGMCSUF.Size = new System.Drawing.Size(232, 18);
            this.lblAGGMCSUF.TabIndex = 72;
            this.lblAGGMCSUF.Text = "Medicare Suffix";
            // 
            // lblAGGMCNUM
            // 
            this.lblAGGMCNUM.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCNUM.Location = new System.Drawing.Point(301, 185);
            this.lblAGGMCNUM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGMCNUM.Name = "lblAGGMCNUM";
            this.lblAGGMCNUM.Size = new System.Drawing.Size(232, 18);
            this.lblAGGMCNUM.TabIndex = 71;
            this.lblAGGMCNUM.Text = "Medicare Number";
            // 
            // lblAGGMCNME
            // 
            this.lblAGGMCNME.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCNME.Location = new System.Drawing.Point(5, 185);
            this.lblAGGMCNME.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGMCNME.Name = "lblAGGMCNME";
            this.lblAGGMCNME.Size = new System.Drawing.Size(232, 18);
            this.lblAGGMCNME.TabIndex = 70;
            this.lblAGGMCNME.Text = "Medicare Name";
            // 
            // AGGMCPCP
            // 
            this.AGGMCPCP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMCPCP.Location = new System.Drawing.Point(9, 263);
            this.AGGMCPCP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCPCP.Name = "AGGMCPCP";
            this.AGGMCPCP.Size = new System.Drawing.Size(265, 23);
            this.AGGMCPCP.TabIndex = 10;
            // 
            // AGGMCNUM
            // 
            this.AGGMCNUM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMCNUM.Location = new System.Drawing.Point(305, 208);
            this.AGGMCNUM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCNUM.Name = "AGGMCNUM";
            this.AGGMCNUM.Size = new System.Drawing.Size(263, 23);
            this.AGGMCNUM.TabIndex = 8;
            // 
            // AGGMCNME
            // 
            this.AGGMCNME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMCNME.Location = new System.Drawing.Point(9, 207);
            this.AGGMCNME.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCNME.Name = "AGGMCNME";
            this.AGGMCNME.Size = new System.Drawing.Size(265, 23);
            this.AGGMCNME.TabIndex = 7;
            // 
            // AGGMCQMB
            // 
            this.AGGMCQMB.FormattingEnabled = true;
            this.AGGMCQMB.Location = new System.Drawing.Point(601, 261);
            this.AGGMCQMB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCQMB.Name = "AGGMCQMB";
            this.AGGMCQMB.Size = new System.Drawing.Size(259, 27);
            this.AGGMCQMB.TabIndex = 12;
            // 
            // AGGMCSUF
            // 
            this.AGGMCSUF.FormattingEnabled = true;
            this.AGGMCSUF.Location = new System.Drawing.Point(601, 207);
            this.AGGMCSUF.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCSUF.Name = "AGGMCSUF";
            this.AGGMCSUF.Size = new System.Drawing.Size(259, 27);
            this.AGGMCSUF.TabIndex = 9;
            // 
            // AGGMCDOB
            // 
            this.AGGMCDOB.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMCDOB.Location = new System.Drawing.Point(305, 263);
            this.AGGMCDOB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCDOB.MaskInput = "{date}";
            this.AGGMCDOB.Name = "AGGMCDOB";
            this.AGGMCDOB.Size = new System.Drawing.Size(264, 25);
            this.AGGMCDOB.TabIndex = 11;
            this.AGGMCDOB.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // AGGMCCRD
            // 
            this.AGGMCCRD.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGMCCRD.Location = new System.Drawing.Point(305, 318);
            this.AGGMCCRD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AGGMCCRD.MaskInput = "{date}";
            this.AGGMCCRD.Name = "AGGMCCRD";
            this.AGGMCCRD.Size = new System.Drawing.Size(265, 25);
            this.AGGMCCRD.TabIndex = 14;
            this.AGGMCCRD.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGMCPCP
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGMCPCP.Appearance = appearance27;
            this.lblAGGMCPCP.Location = new System.Drawing.Point(9, 241);
            this.lblAGGMCPCP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblAGGMCPCP.Name = "lblAGGMCPCP";
            this.lblAGGMCPCP.Size = new System.Drawing.Size(192, 18);
            this.lblAGGMCPCP.TabIndex = 51;
            this.lblAGGMCPCP.Text = "Primary Care Provider";
            // 
            // ultraCombo3
            // 
            this.ultraCombo3.CheckedListSettings.CheckStateMember = "";
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo3.DisplayLayout.Appearance = appearance28;
            this.ultraCombo3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo3.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
            this.ultraCombo3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo3.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.ultraCombo3.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo3.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo3.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo3.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.ultraCombo3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo3.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo3.DisplayLayout.Override.CellAppearance = appearance35;
            this.ultraCombo3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraCombo3.DisplayLayout.Override.CellPadding = 0;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo3.DisplayLayout.Override.GroupByRowAppearance = appearance2;
            appearance3.TextHAlignAsString = "Left";
            this.ultraCombo3.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ultraCombo3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraCombo3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo3.DisplayLayout.Override.RowAppearance = appearance4;
            this.ultraCombo3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo3.DisplayLayout.Override.TemplateAddRowAppearance = appearance5;
            this.ultraCombo3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo3.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo3.Location = new System.Drawing.Point(11, 132);
            this.ultraCombo3.Name = "ultraCombo3";
            this.ultraCombo3.Size = new System.Drawing.Size(144, 25);
            this.ultraCombo3.TabIndex = 22;
            // 
            // DMedicareEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DMedicareEdit";
            this.Size = new System.Drawing.Size(897, 644);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCABN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCIMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGLSTDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCROI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMCCRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCPCP;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCDOB;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCCRD;
        private System.Windows.Forms.ComboBox AGGMCSUF;
        private System.Windows.Forms.ComboBox AGGMCQMB;
        private System.Windows.Forms.TextBox AGGMCPCP;
        private System.Windows.Forms.TextBox AGGMCNUM;
        private System.Windows.Forms.TextBox AGGMCNME;
        private System.Windows.Forms.Label lblAGGMCNME;
        private System.Windows.Forms.Label lblAGGMCSUF;
        private System.Windows.Forms.Label lblAGGMCNUM;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCQMB;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCCRD;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCCCF;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCDOB;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo3;
        private TelleRix.MultipleItemEditor MCELIG;
        private CheckBoxYN AGGMCCCF;
        private Infragistics.Win.Misc.UltraButton btnAGGMCCRDToday;
        private System.Windows.Forms.Label lblAGGMCROI;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCROI;
        private Infragistics.Win.Misc.UltraLabel lblAGGLSTDT;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGLSTDT;
        private Infragistics.Win.Misc.UltraButton btnAGGMCROIToday;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCIMP;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCIMP;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGMCABN;
        private Infragistics.Win.Misc.UltraLabel lblAGGMCABN;
        private Infragistics.Win.Misc.UltraButton btnAGGMCIMPToday;
        private Infragistics.Win.Misc.UltraButton btnAGGMCABNToday;
    }
}
