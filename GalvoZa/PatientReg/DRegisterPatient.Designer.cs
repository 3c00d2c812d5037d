namespace GalvoZa.PatientReg {
    partial class DRegisterPatient {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Windows.Forms.TextBox AGGPTHME;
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ugbPatientDemog = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTVET = new System.Windows.Forms.Label();
            this.AGGPTVET = new GalvoZa.PatientReg.CheckBoxYN();
            this.btnAssignTempHrn = new System.Windows.Forms.Button();
            this.lblAGGPTHRN = new System.Windows.Forms.Label();
            this.lblAGGPTELG = new System.Windows.Forms.Label();
            this.lblAGGPTCLB = new System.Windows.Forms.Label();
            this.AGGPTELG = new System.Windows.Forms.ComboBox();
            this.AGGPTCLB = new System.Windows.Forms.ComboBox();
            this.AGGPTMAR = new System.Windows.Forms.ComboBox();
            this.AGGPTHRN = new System.Windows.Forms.TextBox();
            this.AGGNOSSN = new System.Windows.Forms.ComboBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbTribal = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGPTTEN = new System.Windows.Forms.TextBox();
            this.AGGPTTRQ = new System.Windows.Forms.TextBox();
            this.AGGPTTRI = new System.Windows.Forms.ComboBox();
            this.AGGPTBLQ = new System.Windows.Forms.TextBox();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbAddress = new Infragistics.Win.Misc.UltraGroupBox();
            this.DFN = new System.Windows.Forms.Label();
            this.lblAGGPTCDT = new System.Windows.Forms.Label();
            this.lblAGGPTSTE = new System.Windows.Forms.Label();
            this.lblAGGPTCTY = new System.Windows.Forms.Label();
            this.AGGPTPBS = new System.Windows.Forms.ComboBox();
            this.AGGPTPBC = new System.Windows.Forms.TextBox();
            this.lblAGGPTCOM = new System.Windows.Forms.Label();
            this.AGGPTWPH = new System.Windows.Forms.TextBox();
            this.AGGPTHPH = new System.Windows.Forms.TextBox();
            this.AGGPTCOM = new GalvoZa.PatientReg.LabelLookup();
            this.AGGPTZIP = new System.Windows.Forms.TextBox();
            this.AGGPTCDT = new System.Windows.Forms.TextBox();
            this.AGGPTSTE = new System.Windows.Forms.ComboBox();
            this.AGGPTCTY = new System.Windows.Forms.TextBox();
            this.AGGPTAD1 = new System.Windows.Forms.TextBox();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbPatientIdentifiers = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTDOB = new System.Windows.Forms.Label();
            this.lblAGGPTSEX = new System.Windows.Forms.Label();
            this.AGGPTLNM = new System.Windows.Forms.TextBox();
            this.ubtnPatScan = new Infragistics.Win.Misc.UltraButton();
            this.ubtnAssignPseudo = new System.Windows.Forms.Button();
            this.lblAGGPTLNM = new System.Windows.Forms.Label();
            this.AGGPTSFX = new System.Windows.Forms.TextBox();
            this.AGGPTMNM = new System.Windows.Forms.TextBox();
            this.AGGPTFNM = new System.Windows.Forms.TextBox();
            this.AGGPTDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGPTSEX = new System.Windows.Forms.ComboBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTSSN = new System.Windows.Forms.TextBox();
            this.lblAGGPTFNM = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTHME = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientDemog)).BeginInit();
            this.ugbPatientDemog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbTribal)).BeginInit();
            this.ugbTribal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress)).BeginInit();
            this.ugbAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTCOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientIdentifiers)).BeginInit();
            this.ugbPatientIdentifiers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTDOB)).BeginInit();
            this.SuspendLayout();
            // 
            // AGGPTHME
            // 
            AGGPTHME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            AGGPTHME.Location = new System.Drawing.Point(13, 161);
            AGGPTHME.Margin = new System.Windows.Forms.Padding(4);
            AGGPTHME.Multiline = true;
            AGGPTHME.Name = "AGGPTHME";
            AGGPTHME.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            AGGPTHME.Size = new System.Drawing.Size(896, 40);
            AGGPTHME.TabIndex = 16;
            // 
            // ugbPatientDemog
            // 
            this.ugbPatientDemog.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugbPatientDemog.Controls.Add(this.lblAGGPTVET);
            this.ugbPatientDemog.Controls.Add(this.AGGPTVET);
            this.ugbPatientDemog.Controls.Add(this.btnAssignTempHrn);
            this.ugbPatientDemog.Controls.Add(this.lblAGGPTHRN);
            this.ugbPatientDemog.Controls.Add(this.lblAGGPTELG);
            this.ugbPatientDemog.Controls.Add(this.lblAGGPTCLB);
            this.ugbPatientDemog.Controls.Add(this.AGGPTELG);
            this.ugbPatientDemog.Controls.Add(this.AGGPTCLB);
            this.ugbPatientDemog.Controls.Add(this.AGGPTMAR);
            this.ugbPatientDemog.Controls.Add(this.AGGPTHRN);
            this.ugbPatientDemog.Controls.Add(this.AGGNOSSN);
            this.ugbPatientDemog.Controls.Add(this.ultraLabel6);
            this.ugbPatientDemog.Controls.Add(this.ultraLabel8);
            this.ugbPatientDemog.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbPatientDemog.Enabled = false;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ugbPatientDemog.HeaderAppearance = appearance1;
            this.ugbPatientDemog.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbPatientDemog.Location = new System.Drawing.Point(0, 137);
            this.ugbPatientDemog.Margin = new System.Windows.Forms.Padding(4);
            this.ugbPatientDemog.Name = "ugbPatientDemog";
            this.ugbPatientDemog.Size = new System.Drawing.Size(951, 144);
            this.ugbPatientDemog.TabIndex = 1;
            this.ugbPatientDemog.Text = "Patient Demographics";
            this.ugbPatientDemog.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblAGGPTVET
            // 
            this.lblAGGPTVET.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTVET.Location = new System.Drawing.Point(721, 81);
            this.lblAGGPTVET.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTVET.Name = "lblAGGPTVET";
            this.lblAGGPTVET.Size = new System.Drawing.Size(133, 17);
            this.lblAGGPTVET.TabIndex = 71;
            this.lblAGGPTVET.Text = "Veteran:";
            // 
            // AGGPTVET
            // 
            this.AGGPTVET.AutoSize = true;
            this.AGGPTVET.Location = new System.Drawing.Point(725, 103);
            this.AGGPTVET.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTVET.Name = "AGGPTVET";
            this.AGGPTVET.Size = new System.Drawing.Size(18, 17);
            this.AGGPTVET.TabIndex = 6;
            this.AGGPTVET.UseVisualStyleBackColor = true;
            this.AGGPTVET.YesNo = "N";
            // 
            // btnAssignTempHrn
            // 
            this.btnAssignTempHrn.BackColor = System.Drawing.Color.LightGray;
            this.btnAssignTempHrn.Location = new System.Drawing.Point(287, 42);
            this.btnAssignTempHrn.Margin = new System.Windows.Forms.Padding(4);
            this.btnAssignTempHrn.Name = "btnAssignTempHrn";
            this.btnAssignTempHrn.Size = new System.Drawing.Size(155, 28);
            this.btnAssignTempHrn.TabIndex = 1;
            this.btnAssignTempHrn.Text = "Assign Temp HRN";
            this.btnAssignTempHrn.UseVisualStyleBackColor = false;
            this.btnAssignTempHrn.Click += new System.EventHandler(this.btnAssignTempHrn_Click);
            // 
            // lblAGGPTHRN
            // 
            this.lblAGGPTHRN.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTHRN.Location = new System.Drawing.Point(9, 26);
            this.lblAGGPTHRN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTHRN.Name = "lblAGGPTHRN";
            this.lblAGGPTHRN.Size = new System.Drawing.Size(215, 17);
            this.lblAGGPTHRN.TabIndex = 67;
            this.lblAGGPTHRN.Text = "Health Record Number:";
            // 
            // lblAGGPTELG
            // 
            this.lblAGGPTELG.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTELG.Location = new System.Drawing.Point(467, 81);
            this.lblAGGPTELG.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTELG.Name = "lblAGGPTELG";
            this.lblAGGPTELG.Size = new System.Drawing.Size(215, 17);
            this.lblAGGPTELG.TabIndex = 66;
            this.lblAGGPTELG.Text = "Eligibilty Status:";
            // 
            // lblAGGPTCLB
            // 
            this.lblAGGPTCLB.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTCLB.Location = new System.Drawing.Point(9, 81);
            this.lblAGGPTCLB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTCLB.Name = "lblAGGPTCLB";
            this.lblAGGPTCLB.Size = new System.Drawing.Size(417, 16);
            this.lblAGGPTCLB.TabIndex = 65;
            this.lblAGGPTCLB.Text = "Classification/Beneficiary:";
            // 
            // AGGPTELG
            // 
            this.AGGPTELG.FormattingEnabled = true;
            this.AGGPTELG.Location = new System.Drawing.Point(471, 100);
            this.AGGPTELG.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTELG.Name = "AGGPTELG";
            this.AGGPTELG.Size = new System.Drawing.Size(223, 24);
            this.AGGPTELG.TabIndex = 5;
            // 
            // AGGPTCLB
            // 
            this.AGGPTCLB.FormattingEnabled = true;
            this.AGGPTCLB.Location = new System.Drawing.Point(12, 100);
            this.AGGPTCLB.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTCLB.Name = "AGGPTCLB";
            this.AGGPTCLB.Size = new System.Drawing.Size(428, 24);
            this.AGGPTCLB.TabIndex = 4;
            // 
            // AGGPTMAR
            // 
            this.AGGPTMAR.FormattingEnabled = true;
            this.AGGPTMAR.Location = new System.Drawing.Point(725, 44);
            this.AGGPTMAR.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTMAR.Name = "AGGPTMAR";
            this.AGGPTMAR.Size = new System.Drawing.Size(184, 24);
            this.AGGPTMAR.TabIndex = 3;
            // 
            // AGGPTHRN
            // 
            this.AGGPTHRN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTHRN.Location = new System.Drawing.Point(12, 44);
            this.AGGPTHRN.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTHRN.Name = "AGGPTHRN";
            this.AGGPTHRN.Size = new System.Drawing.Size(241, 22);
            this.AGGPTHRN.TabIndex = 0;
            // 
            // AGGNOSSN
            // 
            this.AGGNOSSN.FormattingEnabled = true;
            this.AGGNOSSN.Location = new System.Drawing.Point(471, 44);
            this.AGGNOSSN.Margin = new System.Windows.Forms.Padding(4);
            this.AGGNOSSN.Name = "AGGNOSSN";
            this.AGGNOSSN.Size = new System.Drawing.Size(223, 24);
            this.AGGNOSSN.TabIndex = 2;
            // 
            // ultraLabel6
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance2;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(725, 26);
            this.ultraLabel6.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel6.TabIndex = 54;
            this.ultraLabel6.Text = "Marital Status:";
            // 
            // ultraLabel8
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance3;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(471, 26);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel8.TabIndex = 47;
            this.ultraLabel8.Text = "Reason for no SSN:";
            // 
            // ultraLabel12
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance4;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(16, 140);
            this.ultraLabel12.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel12.TabIndex = 57;
            this.ultraLabel12.Text = "Location of Home:";
            // 
            // ugbTribal
            // 
            this.ugbTribal.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugbTribal.Controls.Add(this.AGGPTTEN);
            this.ugbTribal.Controls.Add(this.AGGPTTRQ);
            this.ugbTribal.Controls.Add(this.AGGPTTRI);
            this.ugbTribal.Controls.Add(this.AGGPTBLQ);
            this.ugbTribal.Controls.Add(this.ultraLabel21);
            this.ugbTribal.Controls.Add(this.ultraLabel20);
            this.ugbTribal.Controls.Add(this.ultraLabel17);
            this.ugbTribal.Controls.Add(this.ultraLabel18);
            this.ugbTribal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbTribal.Enabled = false;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ugbTribal.HeaderAppearance = appearance5;
            this.ugbTribal.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbTribal.Location = new System.Drawing.Point(0, 281);
            this.ugbTribal.Margin = new System.Windows.Forms.Padding(4);
            this.ugbTribal.Name = "ugbTribal";
            this.ugbTribal.Size = new System.Drawing.Size(951, 86);
            this.ugbTribal.TabIndex = 2;
            this.ugbTribal.Text = "Tribal Information";
            this.ugbTribal.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // AGGPTTEN
            // 
            this.AGGPTTEN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTTEN.Location = new System.Drawing.Point(725, 43);
            this.AGGPTTEN.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTTEN.Name = "AGGPTTEN";
            this.AGGPTTEN.Size = new System.Drawing.Size(184, 22);
            this.AGGPTTEN.TabIndex = 3;
            // 
            // AGGPTTRQ
            // 
            this.AGGPTTRQ.Location = new System.Drawing.Point(545, 43);
            this.AGGPTTRQ.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTTRQ.Name = "AGGPTTRQ";
            this.AGGPTTRQ.Size = new System.Drawing.Size(148, 22);
            this.AGGPTTRQ.TabIndex = 2;
            // 
            // AGGPTTRI
            // 
            this.AGGPTTRI.FormattingEnabled = true;
            this.AGGPTTRI.Location = new System.Drawing.Point(220, 43);
            this.AGGPTTRI.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTTRI.Name = "AGGPTTRI";
            this.AGGPTTRI.Size = new System.Drawing.Size(299, 24);
            this.AGGPTTRI.TabIndex = 1;
            // 
            // AGGPTBLQ
            // 
            this.AGGPTBLQ.Location = new System.Drawing.Point(13, 43);
            this.AGGPTBLQ.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTBLQ.Name = "AGGPTBLQ";
            this.AGGPTBLQ.Size = new System.Drawing.Size(175, 22);
            this.AGGPTBLQ.TabIndex = 0;
            // 
            // ultraLabel21
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel21.Appearance = appearance6;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(725, 25);
            this.ultraLabel21.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(192, 20);
            this.ultraLabel21.TabIndex = 65;
            this.ultraLabel21.Text = "Tribal Enrollment Number:";
            // 
            // ultraLabel20
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel20.Appearance = appearance7;
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(545, 25);
            this.ultraLabel20.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(163, 18);
            this.ultraLabel20.TabIndex = 62;
            this.ultraLabel20.Text = "Tribe Quantum:";
            // 
            // ultraLabel17
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.Appearance = appearance8;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(220, 25);
            this.ultraLabel17.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel17.TabIndex = 47;
            this.ultraLabel17.Text = "Tribe of Membership:";
            // 
            // ultraLabel18
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel18.Appearance = appearance9;
            this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel18.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(160, 18);
            this.ultraLabel18.TabIndex = 46;
            this.ultraLabel18.Text = "Indian Blood Quantum:";
            // 
            // ugbAddress
            // 
            appearance10.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ugbAddress.Appearance = appearance10;
            this.ugbAddress.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ugbAddress.Controls.Add(this.DFN);
            this.ugbAddress.Controls.Add(this.lblAGGPTCDT);
            this.ugbAddress.Controls.Add(this.lblAGGPTSTE);
            this.ugbAddress.Controls.Add(this.lblAGGPTCTY);
            this.ugbAddress.Controls.Add(this.AGGPTPBS);
            this.ugbAddress.Controls.Add(this.AGGPTPBC);
            this.ugbAddress.Controls.Add(this.lblAGGPTCOM);
            this.ugbAddress.Controls.Add(this.AGGPTWPH);
            this.ugbAddress.Controls.Add(this.AGGPTHPH);
            this.ugbAddress.Controls.Add(this.AGGPTCOM);
            this.ugbAddress.Controls.Add(this.AGGPTZIP);
            this.ugbAddress.Controls.Add(this.AGGPTCDT);
            this.ugbAddress.Controls.Add(this.AGGPTSTE);
            this.ugbAddress.Controls.Add(AGGPTHME);
            this.ugbAddress.Controls.Add(this.AGGPTCTY);
            this.ugbAddress.Controls.Add(this.AGGPTAD1);
            this.ugbAddress.Controls.Add(this.ultraLabel29);
            this.ugbAddress.Controls.Add(this.ultraLabel28);
            this.ugbAddress.Controls.Add(this.ultraLabel27);
            this.ugbAddress.Controls.Add(this.ultraLabel12);
            this.ugbAddress.Controls.Add(this.ultraLabel22);
            this.ugbAddress.Controls.Add(this.ultraLabel26);
            this.ugbAddress.Controls.Add(this.ultraLabel23);
            this.ugbAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbAddress.Enabled = false;
            this.ugbAddress.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbAddress.Location = new System.Drawing.Point(0, 367);
            this.ugbAddress.Margin = new System.Windows.Forms.Padding(4);
            this.ugbAddress.Name = "ugbAddress";
            this.ugbAddress.Size = new System.Drawing.Size(951, 271);
            this.ugbAddress.TabIndex = 3;
            this.ugbAddress.Text = "Address";
            this.ugbAddress.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // DFN
            // 
            this.DFN.AutoSize = true;
            this.DFN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DFN.Location = new System.Drawing.Point(587, 226);
            this.DFN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DFN.Name = "DFN";
            this.DFN.Size = new System.Drawing.Size(0, 17);
            this.DFN.TabIndex = 71;
            this.DFN.Visible = false;
            // 
            // lblAGGPTCDT
            // 
            this.lblAGGPTCDT.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTCDT.Location = new System.Drawing.Point(320, 209);
            this.lblAGGPTCDT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTCDT.Name = "lblAGGPTCDT";
            this.lblAGGPTCDT.Size = new System.Drawing.Size(215, 17);
            this.lblAGGPTCDT.TabIndex = 70;
            this.lblAGGPTCDT.Text = "Date Moved:";
            // 
            // lblAGGPTSTE
            // 
            this.lblAGGPTSTE.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSTE.Location = new System.Drawing.Point(240, 81);
            this.lblAGGPTSTE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTSTE.Name = "lblAGGPTSTE";
            this.lblAGGPTSTE.Size = new System.Drawing.Size(115, 16);
            this.lblAGGPTSTE.TabIndex = 66;
            this.lblAGGPTSTE.Text = "State:";
            // 
            // lblAGGPTCTY
            // 
            this.lblAGGPTCTY.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTCTY.Location = new System.Drawing.Point(12, 81);
            this.lblAGGPTCTY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTCTY.Name = "lblAGGPTCTY";
            this.lblAGGPTCTY.Size = new System.Drawing.Size(200, 16);
            this.lblAGGPTCTY.TabIndex = 65;
            this.lblAGGPTCTY.Text = "City:";
            // 
            // AGGPTPBS
            // 
            this.AGGPTPBS.FormattingEnabled = true;
            this.AGGPTPBS.Location = new System.Drawing.Point(725, 98);
            this.AGGPTPBS.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTPBS.Name = "AGGPTPBS";
            this.AGGPTPBS.Size = new System.Drawing.Size(184, 24);
            this.AGGPTPBS.TabIndex = 15;
            // 
            // AGGPTPBC
            // 
            this.AGGPTPBC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTPBC.Location = new System.Drawing.Point(545, 100);
            this.AGGPTPBC.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTPBC.Name = "AGGPTPBC";
            this.AGGPTPBC.Size = new System.Drawing.Size(148, 22);
            this.AGGPTPBC.TabIndex = 14;
            // 
            // lblAGGPTCOM
            // 
            this.lblAGGPTCOM.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTCOM.Location = new System.Drawing.Point(9, 208);
            this.lblAGGPTCOM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTCOM.Name = "lblAGGPTCOM";
            this.lblAGGPTCOM.Size = new System.Drawing.Size(268, 16);
            this.lblAGGPTCOM.TabIndex = 64;
            this.lblAGGPTCOM.Text = "Current Community:";
            // 
            // AGGPTWPH
            // 
            this.AGGPTWPH.Location = new System.Drawing.Point(725, 48);
            this.AGGPTWPH.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTWPH.Name = "AGGPTWPH";
            this.AGGPTWPH.Size = new System.Drawing.Size(184, 22);
            this.AGGPTWPH.TabIndex = 13;
            // 
            // AGGPTHPH
            // 
            this.AGGPTHPH.Location = new System.Drawing.Point(545, 48);
            this.AGGPTHPH.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTHPH.Name = "AGGPTHPH";
            this.AGGPTHPH.Size = new System.Drawing.Size(148, 22);
            this.AGGPTHPH.TabIndex = 12;
            // 
            // AGGPTCOM
            // 
            this.AGGPTCOM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AGGPTCOM.BackColor = System.Drawing.SystemColors.Window;
            this.AGGPTCOM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AGGPTCOM.DisplayMember = null;
            this.AGGPTCOM.DisplayText = "";
            this.AGGPTCOM.KeyValue = null;
            this.AGGPTCOM.Location = new System.Drawing.Point(13, 226);
            this.AGGPTCOM.LookupColSortOrder = null;
            this.AGGPTCOM.LookupMember = null;
            this.AGGPTCOM.Margin = new System.Windows.Forms.Padding(0);
            this.AGGPTCOM.MaximumSize = new System.Drawing.Size(266, 34);
            this.AGGPTCOM.Name = "AGGPTCOM";
            this.AGGPTCOM.ParentErrorProvider = null;
            this.AGGPTCOM.ReadOnly = false;
            this.AGGPTCOM.Size = new System.Drawing.Size(263, 30);
            this.AGGPTCOM.TabIndex = 17;
            this.AGGPTCOM.TableName = null;
            this.AGGPTCOM.TableScreen = null;
            this.AGGPTCOM.TokenParseMethodDelegate = null;
            this.AGGPTCOM.ValueMember = null;
            // 
            // AGGPTZIP
            // 
            this.AGGPTZIP.Location = new System.Drawing.Point(417, 100);
            this.AGGPTZIP.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTZIP.Name = "AGGPTZIP";
            this.AGGPTZIP.Size = new System.Drawing.Size(101, 22);
            this.AGGPTZIP.TabIndex = 11;
            // 
            // AGGPTCDT
            // 
            this.AGGPTCDT.Location = new System.Drawing.Point(324, 229);
            this.AGGPTCDT.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTCDT.Name = "AGGPTCDT";
            this.AGGPTCDT.Size = new System.Drawing.Size(195, 22);
            this.AGGPTCDT.TabIndex = 18;
            // 
            // AGGPTSTE
            // 
            this.AGGPTSTE.FormattingEnabled = true;
            this.AGGPTSTE.Location = new System.Drawing.Point(244, 100);
            this.AGGPTSTE.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTSTE.Name = "AGGPTSTE";
            this.AGGPTSTE.Size = new System.Drawing.Size(141, 24);
            this.AGGPTSTE.TabIndex = 10;
            // 
            // AGGPTCTY
            // 
            this.AGGPTCTY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTCTY.Location = new System.Drawing.Point(16, 100);
            this.AGGPTCTY.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTCTY.Name = "AGGPTCTY";
            this.AGGPTCTY.Size = new System.Drawing.Size(195, 22);
            this.AGGPTCTY.TabIndex = 9;
            // 
            // AGGPTAD1
            // 
            this.AGGPTAD1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTAD1.Location = new System.Drawing.Point(16, 48);
            this.AGGPTAD1.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTAD1.Name = "AGGPTAD1";
            this.AGGPTAD1.Size = new System.Drawing.Size(503, 22);
            this.AGGPTAD1.TabIndex = 8;
            // 
            // ultraLabel29
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel29.Appearance = appearance11;
            this.ultraLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel29.Location = new System.Drawing.Point(725, 81);
            this.ultraLabel29.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(176, 18);
            this.ultraLabel29.TabIndex = 61;
            this.ultraLabel29.Text = "Place of Birth [State]:";
            // 
            // ultraLabel28
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel28.Appearance = appearance12;
            this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.Location = new System.Drawing.Point(545, 81);
            this.ultraLabel28.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(149, 18);
            this.ultraLabel28.TabIndex = 59;
            this.ultraLabel28.Text = "Place of Birth [City]:";
            // 
            // ultraLabel27
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel27.Appearance = appearance13;
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.Location = new System.Drawing.Point(725, 30);
            this.ultraLabel27.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel27.TabIndex = 57;
            this.ultraLabel27.Text = "Work Phone:";
            // 
            // ultraLabel22
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel22.Appearance = appearance14;
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(417, 81);
            this.ultraLabel22.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(92, 18);
            this.ultraLabel22.TabIndex = 55;
            this.ultraLabel22.Text = "Zip Code:";
            // 
            // ultraLabel26
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel26.Appearance = appearance15;
            this.ultraLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel26.Location = new System.Drawing.Point(545, 30);
            this.ultraLabel26.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel26.TabIndex = 53;
            this.ultraLabel26.Text = "Residence Phone:";
            // 
            // ultraLabel23
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel23.Appearance = appearance16;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel23.Location = new System.Drawing.Point(16, 32);
            this.ultraLabel23.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel23.TabIndex = 46;
            this.ultraLabel23.Text = "Street Address [Line 1]:";
            // 
            // ugbPatientIdentifiers
            // 
            this.ugbPatientIdentifiers.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTDOB);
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
            this.ugbPatientIdentifiers.Controls.Add(this.ultraLabel13);
            this.ugbPatientIdentifiers.Controls.Add(this.ultraLabel5);
            this.ugbPatientIdentifiers.Controls.Add(this.ultraLabel4);
            this.ugbPatientIdentifiers.Controls.Add(this.AGGPTSSN);
            this.ugbPatientIdentifiers.Controls.Add(this.lblAGGPTFNM);
            this.ugbPatientIdentifiers.Controls.Add(this.ultraLabel9);
            this.ugbPatientIdentifiers.Dock = System.Windows.Forms.DockStyle.Top;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ugbPatientIdentifiers.HeaderAppearance = appearance17;
            this.ugbPatientIdentifiers.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbPatientIdentifiers.Location = new System.Drawing.Point(0, 0);
            this.ugbPatientIdentifiers.Margin = new System.Windows.Forms.Padding(4);
            this.ugbPatientIdentifiers.Name = "ugbPatientIdentifiers";
            this.ugbPatientIdentifiers.Size = new System.Drawing.Size(951, 137);
            this.ugbPatientIdentifiers.TabIndex = 0;
            this.ugbPatientIdentifiers.Text = "Patient Identifiers";
            this.ugbPatientIdentifiers.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblAGGPTDOB
            // 
            this.lblAGGPTDOB.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTDOB.Location = new System.Drawing.Point(12, 75);
            this.lblAGGPTDOB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTDOB.Name = "lblAGGPTDOB";
            this.lblAGGPTDOB.Size = new System.Drawing.Size(133, 18);
            this.lblAGGPTDOB.TabIndex = 54;
            this.lblAGGPTDOB.Text = "Date of Birth:";
            // 
            // lblAGGPTSEX
            // 
            this.lblAGGPTSEX.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSEX.Location = new System.Drawing.Point(608, 75);
            this.lblAGGPTSEX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTSEX.Name = "lblAGGPTSEX";
            this.lblAGGPTSEX.Size = new System.Drawing.Size(133, 18);
            this.lblAGGPTSEX.TabIndex = 53;
            this.lblAGGPTSEX.Text = "Sex:";
            // 
            // AGGPTLNM
            // 
            this.AGGPTLNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTLNM.Location = new System.Drawing.Point(13, 42);
            this.AGGPTLNM.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTLNM.Name = "AGGPTLNM";
            this.AGGPTLNM.Size = new System.Drawing.Size(240, 22);
            this.AGGPTLNM.TabIndex = 0;
            // 
            // ubtnPatScan
            // 
            this.ubtnPatScan.Location = new System.Drawing.Point(753, 92);
            this.ubtnPatScan.Margin = new System.Windows.Forms.Padding(4);
            this.ubtnPatScan.Name = "ubtnPatScan";
            this.ubtnPatScan.Size = new System.Drawing.Size(157, 28);
            this.ubtnPatScan.TabIndex = 8;
            this.ubtnPatScan.Text = "Scan for Duplicates";
            this.ubtnPatScan.Click += new System.EventHandler(this.ubtnPatScan_Click);
            // 
            // ubtnAssignPseudo
            // 
            this.ubtnAssignPseudo.BackColor = System.Drawing.Color.LightGray;
            this.ubtnAssignPseudo.Location = new System.Drawing.Point(465, 92);
            this.ubtnAssignPseudo.Margin = new System.Windows.Forms.Padding(4);
            this.ubtnAssignPseudo.Name = "ubtnAssignPseudo";
            this.ubtnAssignPseudo.Size = new System.Drawing.Size(121, 28);
            this.ubtnAssignPseudo.TabIndex = 6;
            this.ubtnAssignPseudo.Text = "Assign Pseudo";
            this.ubtnAssignPseudo.UseVisualStyleBackColor = false;
            this.ubtnAssignPseudo.Visible = false;
            this.ubtnAssignPseudo.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblAGGPTLNM
            // 
            this.lblAGGPTLNM.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTLNM.Location = new System.Drawing.Point(12, 25);
            this.lblAGGPTLNM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAGGPTLNM.Name = "lblAGGPTLNM";
            this.lblAGGPTLNM.Size = new System.Drawing.Size(133, 18);
            this.lblAGGPTLNM.TabIndex = 51;
            this.lblAGGPTLNM.Text = "Last Name:";
            // 
            // AGGPTSFX
            // 
            this.AGGPTSFX.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTSFX.Location = new System.Drawing.Point(803, 42);
            this.AGGPTSFX.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTSFX.Name = "AGGPTSFX";
            this.AGGPTSFX.Size = new System.Drawing.Size(107, 22);
            this.AGGPTSFX.TabIndex = 3;
            // 
            // AGGPTMNM
            // 
            this.AGGPTMNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTMNM.Location = new System.Drawing.Point(612, 42);
            this.AGGPTMNM.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTMNM.Name = "AGGPTMNM";
            this.AGGPTMNM.Size = new System.Drawing.Size(167, 22);
            this.AGGPTMNM.TabIndex = 2;
            // 
            // AGGPTFNM
            // 
            this.AGGPTFNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTFNM.Location = new System.Drawing.Point(287, 42);
            this.AGGPTFNM.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTFNM.Name = "AGGPTFNM";
            this.AGGPTFNM.Size = new System.Drawing.Size(299, 22);
            this.AGGPTFNM.TabIndex = 1;
            // 
            // AGGPTDOB
            // 
            this.AGGPTDOB.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGPTDOB.Location = new System.Drawing.Point(13, 94);
            this.AGGPTDOB.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTDOB.Name = "AGGPTDOB";
            this.AGGPTDOB.Size = new System.Drawing.Size(241, 24);
            this.AGGPTDOB.TabIndex = 4;
            this.AGGPTDOB.Value = null;
            // 
            // AGGPTSEX
            // 
            this.AGGPTSEX.FormattingEnabled = true;
            this.AGGPTSEX.Location = new System.Drawing.Point(612, 94);
            this.AGGPTSEX.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTSEX.Name = "AGGPTSEX";
            this.AGGPTSEX.Size = new System.Drawing.Size(109, 24);
            this.AGGPTSEX.TabIndex = 7;
            // 
            // ultraLabel13
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = appearance18;
            this.ultraLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(260, 33);
            this.ultraLabel13.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(19, 39);
            this.ultraLabel13.TabIndex = 50;
            this.ultraLabel13.Text = ",";
            // 
            // ultraLabel5
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance19;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(803, 25);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(104, 18);
            this.ultraLabel5.TabIndex = 49;
            this.ultraLabel5.Text = "Suffix:";
            // 
            // ultraLabel4
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance20;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(612, 25);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel4.TabIndex = 48;
            this.ultraLabel4.Text = "Middle:";
            // 
            // AGGPTSSN
            // 
            this.AGGPTSSN.Location = new System.Drawing.Point(287, 95);
            this.AGGPTSSN.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPTSSN.Name = "AGGPTSSN";
            this.AGGPTSSN.Size = new System.Drawing.Size(153, 22);
            this.AGGPTSSN.TabIndex = 5;
            // 
            // lblAGGPTFNM
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTFNM.Appearance = appearance21;
            this.lblAGGPTFNM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTFNM.Location = new System.Drawing.Point(287, 25);
            this.lblAGGPTFNM.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPTFNM.Name = "lblAGGPTFNM";
            this.lblAGGPTFNM.Size = new System.Drawing.Size(196, 18);
            this.lblAGGPTFNM.TabIndex = 47;
            this.lblAGGPTFNM.Text = "First Name:";
            // 
            // ultraLabel9
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance22;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(287, 75);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(196, 18);
            this.ultraLabel9.TabIndex = 46;
            this.ultraLabel9.Text = "Social Security No:";
            // 
            // DRegisterPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.ugbAddress);
            this.Controls.Add(this.ugbTribal);
            this.Controls.Add(this.ugbPatientDemog);
            this.Controls.Add(this.ugbPatientIdentifiers);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DRegisterPatient";
            this.Size = new System.Drawing.Size(951, 638);
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientDemog)).EndInit();
            this.ugbPatientDemog.ResumeLayout(false);
            this.ugbPatientDemog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbTribal)).EndInit();
            this.ugbTribal.ResumeLayout(false);
            this.ugbTribal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress)).EndInit();
            this.ugbAddress.ResumeLayout(false);
            this.ugbAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTCOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPatientIdentifiers)).EndInit();
            this.ugbPatientIdentifiers.ResumeLayout(false);
            this.ugbPatientIdentifiers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTDOB)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ugbPatientDemog;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraGroupBox ugbTribal;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraGroupBox ugbAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private System.Windows.Forms.ComboBox AGGPTMAR;
        private System.Windows.Forms.ComboBox AGGNOSSN;
        private System.Windows.Forms.ComboBox AGGPTELG;
        private System.Windows.Forms.ComboBox AGGPTCLB;
        private System.Windows.Forms.ComboBox AGGPTTRI;
        private System.Windows.Forms.TextBox AGGPTBLQ;
        private System.Windows.Forms.TextBox AGGPTTRQ;
        private System.Windows.Forms.TextBox AGGPTTEN;
        private System.Windows.Forms.TextBox AGGPTZIP;
        private System.Windows.Forms.ComboBox AGGPTSTE;
        private System.Windows.Forms.TextBox AGGPTCTY;
        private System.Windows.Forms.TextBox AGGPTAD1;
        private System.Windows.Forms.TextBox AGGPTHPH;
        private System.Windows.Forms.ComboBox AGGPTPBS;
        private System.Windows.Forms.TextBox AGGPTPBC;
        private System.Windows.Forms.TextBox AGGPTWPH;
        private System.Windows.Forms.TextBox AGGPTCDT;
        private System.Windows.Forms.TextBox AGGPTHRN;
        private LabelLookup AGGPTCOM;
        private System.Windows.Forms.Label lblAGGPTCOM;
        private System.Windows.Forms.Label lblAGGPTCTY;
        private System.Windows.Forms.Label lblAGGPTSTE;
        private System.Windows.Forms.Label lblAGGPTELG;
        private System.Windows.Forms.Label lblAGGPTCLB;
        private System.Windows.Forms.Button btnAssignTempHrn;
        private System.Windows.Forms.Label lblAGGPTCDT;
        private System.Windows.Forms.Label lblAGGPTVET;
        private CheckBoxYN AGGPTVET;
        private System.Windows.Forms.Label lblAGGPTHRN;
        private Infragistics.Win.Misc.UltraGroupBox ugbPatientIdentifiers;
        private System.Windows.Forms.TextBox AGGPTSSN;
        private System.Windows.Forms.TextBox AGGPTLNM;
        private Infragistics.Win.Misc.UltraButton ubtnPatScan;
        private System.Windows.Forms.Button ubtnAssignPseudo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private System.Windows.Forms.Label lblAGGPTLNM;
        private System.Windows.Forms.TextBox AGGPTSFX;
        private System.Windows.Forms.TextBox AGGPTMNM;
        private System.Windows.Forms.TextBox AGGPTFNM;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTDOB;
        private System.Windows.Forms.ComboBox AGGPTSEX;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTFNM;
        private System.Windows.Forms.Label DFN;
        private System.Windows.Forms.Label lblAGGPTDOB;
        private System.Windows.Forms.Label lblAGGPTSEX;
    }
}
