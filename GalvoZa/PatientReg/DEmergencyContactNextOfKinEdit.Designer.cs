namespace GalvoZa.PatientReg
{
    partial class DEmergencyContactNextOfKinEdit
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnECPatAddress = new System.Windows.Forms.Button();
            this.btnNKAddress = new System.Windows.Forms.Button();
            this.AGGECORL = new System.Windows.Forms.TextBox();
            this.lblAGGECORL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGECWPH = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECWPH = new System.Windows.Forms.TextBox();
            this.lblAGGECZIP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGECREL = new System.Windows.Forms.ComboBox();
            this.AGGECPHN = new System.Windows.Forms.TextBox();
            this.AGGECZIP = new System.Windows.Forms.TextBox();
            this.AGGECSTE = new System.Windows.Forms.ComboBox();
            this.AGGECCTY = new System.Windows.Forms.TextBox();
            this.AGGECAD3 = new System.Windows.Forms.TextBox();
            this.AGGECAD2 = new System.Windows.Forms.TextBox();
            this.AGGECAD1 = new System.Windows.Forms.TextBox();
            this.AGGECNME = new System.Windows.Forms.TextBox();
            this.lblAGGECAD1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGECNME = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGECREL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGECPHN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGECSTE = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGECCTY = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnNKPatAddress = new System.Windows.Forms.Button();
            this.btnCopyAddresstoEC = new System.Windows.Forms.Button();
            this.AGGNKORL = new System.Windows.Forms.TextBox();
            this.lblAGGNKORL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKWPH = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKWPH = new System.Windows.Forms.TextBox();
            this.AGGNKCTY = new System.Windows.Forms.TextBox();
            this.AGGNKSTE = new System.Windows.Forms.ComboBox();
            this.AGGNKZIP = new System.Windows.Forms.TextBox();
            this.AGGNKREL = new System.Windows.Forms.ComboBox();
            this.AGGNKPHN = new System.Windows.Forms.TextBox();
            this.AGGNKAD3 = new System.Windows.Forms.TextBox();
            this.AGGNKAD2 = new System.Windows.Forms.TextBox();
            this.AGGNKAD1 = new System.Windows.Forms.TextBox();
            this.AGGNKNME = new System.Windows.Forms.TextBox();
            this.lblAGGNKREL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKPHN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKNME = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKZIP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKSTE = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKCTY = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNKAD1 = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnECPatAddress);
            this.ultraGroupBox1.Controls.Add(this.btnNKAddress);
            this.ultraGroupBox1.Controls.Add(this.AGGECORL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECORL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECWPH);
            this.ultraGroupBox1.Controls.Add(this.AGGECWPH);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECZIP);
            this.ultraGroupBox1.Controls.Add(this.AGGECREL);
            this.ultraGroupBox1.Controls.Add(this.AGGECPHN);
            this.ultraGroupBox1.Controls.Add(this.AGGECZIP);
            this.ultraGroupBox1.Controls.Add(this.AGGECSTE);
            this.ultraGroupBox1.Controls.Add(this.AGGECCTY);
            this.ultraGroupBox1.Controls.Add(this.AGGECAD3);
            this.ultraGroupBox1.Controls.Add(this.AGGECAD2);
            this.ultraGroupBox1.Controls.Add(this.AGGECAD1);
            this.ultraGroupBox1.Controls.Add(this.AGGECNME);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECAD1);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECNME);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECREL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECPHN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECSTE);
            this.ultraGroupBox1.Controls.Add(this.lblAGGECCTY);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(634, 266);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "Emergency Contact";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // btnECPatAddress
            // 
            this.btnECPatAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECPatAddress.Location = new System.Drawing.Point(9, 21);
            this.btnECPatAddress.Name = "btnECPatAddress";
            this.btnECPatAddress.Size = new System.Drawing.Size(149, 21);
            this.btnECPatAddress.TabIndex = 0;
            this.btnECPatAddress.Text = "Copy Patient Address";
            this.btnECPatAddress.UseVisualStyleBackColor = true;
            this.btnECPatAddress.Click += new System.EventHandler(this.btnECPatAddress_Click);
            // 
            // btnNKAddress
            // 
            this.btnNKAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNKAddress.Location = new System.Drawing.Point(184, 21);
            this.btnNKAddress.Name = "btnNKAddress";
            this.btnNKAddress.Size = new System.Drawing.Size(257, 21);
            this.btnNKAddress.TabIndex = 1;
            this.btnNKAddress.Text = "Copy Address from Next of Kin";
            this.btnNKAddress.UseVisualStyleBackColor = true;
            this.btnNKAddress.Click += new System.EventHandler(this.btnNKAddress_Click);
            // 
            // AGGECORL
            // 
            this.AGGECORL.BackColor = System.Drawing.SystemColors.Window;
            this.AGGECORL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGECORL.Location = new System.Drawing.Point(258, 154);
            this.AGGECORL.Name = "AGGECORL";
            this.AGGECORL.Size = new System.Drawing.Size(351, 20);
            this.AGGECORL.TabIndex = 12;
            this.AGGECORL.EnabledChanged += new System.EventHandler(this.AGGECORL_EnabledChanged);
            // 
            // lblAGGECORL
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECORL.Appearance = appearance1;
            this.lblAGGECORL.Location = new System.Drawing.Point(259, 133);
            this.lblAGGECORL.Name = "lblAGGECORL";
            this.lblAGGECORL.Size = new System.Drawing.Size(121, 15);
            this.lblAGGECORL.TabIndex = 62;
            this.lblAGGECORL.Text = "Other Relationship:";
            // 
            // lblAGGECWPH
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECWPH.Appearance = appearance2;
            this.lblAGGECWPH.Location = new System.Drawing.Point(443, 46);
            this.lblAGGECWPH.Name = "lblAGGECWPH";
            this.lblAGGECWPH.Size = new System.Drawing.Size(167, 15);
            this.lblAGGECWPH.TabIndex = 60;
            this.lblAGGECWPH.Text = "Work Phone:";
            // 
            // AGGECWPH
            // 
            this.AGGECWPH.Location = new System.Drawing.Point(443, 62);
            this.AGGECWPH.Name = "AGGECWPH";
            this.AGGECWPH.Size = new System.Drawing.Size(167, 20);
            this.AGGECWPH.TabIndex = 4;
            // 
            // lblAGGECZIP
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECZIP.Appearance = appearance3;
            this.lblAGGECZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGECZIP.Location = new System.Drawing.Point(258, 220);
            this.lblAGGECZIP.Name = "lblAGGECZIP";
            this.lblAGGECZIP.Size = new System.Drawing.Size(68, 15);
            this.lblAGGECZIP.TabIndex = 58;
            this.lblAGGECZIP.Text = "Zip Code:";
            // 
            // AGGECREL
            // 
            this.AGGECREL.FormattingEnabled = true;
            this.AGGECREL.Location = new System.Drawing.Point(259, 106);
            this.AGGECREL.Name = "AGGECREL";
            this.AGGECREL.Size = new System.Drawing.Size(351, 21);
            this.AGGECREL.TabIndex = 11;
            // 
            // AGGECPHN
            // 
            this.AGGECPHN.Location = new System.Drawing.Point(259, 62);
            this.AGGECPHN.Name = "AGGECPHN";
            this.AGGECPHN.Size = new System.Drawing.Size(157, 20);
            this.AGGECPHN.TabIndex = 3;
            // 
            // AGGECZIP
            // 
            this.AGGECZIP.Location = new System.Drawing.Point(258, 239);
            this.AGGECZIP.Name = "AGGECZIP";
            this.AGGECZIP.Size = new System.Drawing.Size(101, 20);
            this.AGGECZIP.TabIndex = 10;
            // 
            // AGGECSTE
            // 
            this.AGGECSTE.FormattingEnabled = true;
            this.AGGECSTE.Location = new System.Drawing.Point(8, 238);
            this.AGGECSTE.Name = "AGGECSTE";
            this.AGGECSTE.Size = new System.Drawing.Size(234, 21);
            this.AGGECSTE.TabIndex = 9;
            // 
            // AGGECCTY
            // 
            this.AGGECCTY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGECCTY.Location = new System.Drawing.Point(9, 196);
            this.AGGECCTY.Name = "AGGECCTY";
            this.AGGECCTY.Size = new System.Drawing.Size(233, 20);
            this.AGGECCTY.TabIndex = 8;
            // 
            // AGGECAD3
            // 
            this.AGGECAD3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGECAD3.Location = new System.Drawing.Point(9, 159);
            this.AGGECAD3.Name = "AGGECAD3";
            this.AGGECAD3.Size = new System.Drawing.Size(233, 20);
            this.AGGECAD3.TabIndex = 7;
            // 
            // AGGECAD2
            // 
            this.AGGECAD2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGECAD2.Location = new System.Drawing.Point(8, 133);
            this.AGGECAD2.Name = "AGGECAD2";
            this.AGGECAD2.Size = new System.Drawing.Size(233, 20);
            this.AGGECAD2.TabIndex = 6;
            // 
            // AGGECAD1
            // 
            this.AGGECAD1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGECAD1.Location = new System.Drawing.Point(8, 107);
            this.AGGECAD1.Name = "AGGECAD1";
            this.AGGECAD1.Size = new System.Drawing.Size(233, 20);
            this.AGGECAD1.TabIndex = 5;
            // 
            // AGGECNME
            // 
            this.AGGECNME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGECNME.Location = new System.Drawing.Point(8, 62);
            this.AGGECNME.Name = "AGGECNME";
            this.AGGECNME.Size = new System.Drawing.Size(234, 20);
            this.AGGECNME.TabIndex = 2;
            this.AGGECNME.Leave += new System.EventHandler(this.AGGECNME_Leave);
            // 
            // lblAGGECAD1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECAD1.Appearance = appearance4;
            this.lblAGGECAD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGECAD1.Location = new System.Drawing.Point(9, 88);
            this.lblAGGECAD1.Name = "lblAGGECAD1";
            this.lblAGGECAD1.Size = new System.Drawing.Size(213, 15);
            this.lblAGGECAD1.TabIndex = 36;
            this.lblAGGECAD1.Text = "Street Address:";
            // 
            // lblAGGECNME
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECNME.Appearance = appearance5;
            this.lblAGGECNME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGECNME.Location = new System.Drawing.Point(9, 46);
            this.lblAGGECNME.Name = "lblAGGECNME";
            this.lblAGGECNME.Size = new System.Drawing.Size(147, 15);
            this.lblAGGECNME.TabIndex = 28;
            this.lblAGGECNME.Text = "Name:";
            // 
            // lblAGGECREL
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECREL.Appearance = appearance6;
            this.lblAGGECREL.Location = new System.Drawing.Point(259, 88);
            this.lblAGGECREL.Name = "lblAGGECREL";
            this.lblAGGECREL.Size = new System.Drawing.Size(121, 15);
            this.lblAGGECREL.TabIndex = 17;
            this.lblAGGECREL.Text = "Relationship:";
            // 
            // lblAGGECPHN
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECPHN.Appearance = appearance7;
            this.lblAGGECPHN.Location = new System.Drawing.Point(259, 46);
            this.lblAGGECPHN.Name = "lblAGGECPHN";
            this.lblAGGECPHN.Size = new System.Drawing.Size(136, 15);
            this.lblAGGECPHN.TabIndex = 10;
            this.lblAGGECPHN.Text = "Phone:";
            // 
            // lblAGGECSTE
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECSTE.Appearance = appearance8;
            this.lblAGGECSTE.Location = new System.Drawing.Point(9, 222);
            this.lblAGGECSTE.Name = "lblAGGECSTE";
            this.lblAGGECSTE.Size = new System.Drawing.Size(67, 15);
            this.lblAGGECSTE.TabIndex = 6;
            this.lblAGGECSTE.Text = "State:";
            // 
            // lblAGGECCTY
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGECCTY.Appearance = appearance9;
            this.lblAGGECCTY.Location = new System.Drawing.Point(9, 182);
            this.lblAGGECCTY.Name = "lblAGGECCTY";
            this.lblAGGECCTY.Size = new System.Drawing.Size(126, 15);
            this.lblAGGECCTY.TabIndex = 4;
            this.lblAGGECCTY.Text = "City:";
            // 
            // ultraGroupBox2
            // 
            appearance10.FontData.BoldAsString = "False";
            this.ultraGroupBox2.Appearance = appearance10;
            this.ultraGroupBox2.Controls.Add(this.btnNKPatAddress);
            this.ultraGroupBox2.Controls.Add(this.btnCopyAddresstoEC);
            this.ultraGroupBox2.Controls.Add(this.AGGNKORL);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKORL);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKWPH);
            this.ultraGroupBox2.Controls.Add(this.AGGNKWPH);
            this.ultraGroupBox2.Controls.Add(this.AGGNKCTY);
            this.ultraGroupBox2.Controls.Add(this.AGGNKSTE);
            this.ultraGroupBox2.Controls.Add(this.AGGNKZIP);
            this.ultraGroupBox2.Controls.Add(this.AGGNKREL);
            this.ultraGroupBox2.Controls.Add(this.AGGNKPHN);
            this.ultraGroupBox2.Controls.Add(this.AGGNKAD3);
            this.ultraGroupBox2.Controls.Add(this.AGGNKAD2);
            this.ultraGroupBox2.Controls.Add(this.AGGNKAD1);
            this.ultraGroupBox2.Controls.Add(this.AGGNKNME);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKREL);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKPHN);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKNME);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKZIP);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKSTE);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKCTY);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNKAD1);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 266);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(634, 268);
            this.ultraGroupBox2.TabIndex = 7;
            this.ultraGroupBox2.Text = "Next of Kin";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // btnNKPatAddress
            // 
            this.btnNKPatAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNKPatAddress.Location = new System.Drawing.Point(10, 21);
            this.btnNKPatAddress.Name = "btnNKPatAddress";
            this.btnNKPatAddress.Size = new System.Drawing.Size(148, 21);
            this.btnNKPatAddress.TabIndex = 13;
            this.btnNKPatAddress.Text = "Copy Patient Address";
            this.btnNKPatAddress.UseVisualStyleBackColor = true;
            this.btnNKPatAddress.Click += new System.EventHandler(this.btnNKPatAddress_Click);
            // 
            // btnCopyAddresstoEC
            // 
            this.btnCopyAddresstoEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyAddresstoEC.Location = new System.Drawing.Point(184, 21);
            this.btnCopyAddresstoEC.Name = "btnCopyAddresstoEC";
            this.btnCopyAddresstoEC.Size = new System.Drawing.Size(257, 21);
            this.btnCopyAddresstoEC.TabIndex = 14;
            this.btnCopyAddresstoEC.Text = "Copy Address from Emergency Contact";
            this.btnCopyAddresstoEC.UseVisualStyleBackColor = true;
            this.btnCopyAddresstoEC.Click += new System.EventHandler(this.btnCopyAddresstoEC_Click);
            // 
            // AGGNKORL
            // 
            this.AGGNKORL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGNKORL.Location = new System.Drawing.Point(259, 160);
            this.AGGNKORL.Name = "AGGNKORL";
            this.AGGNKORL.Size = new System.Drawing.Size(351, 20);
            this.AGGNKORL.TabIndex = 25;
            this.AGGNKORL.EnabledChanged += new System.EventHandler(this.AGGNKORL_EnabledChanged);
            // 
            // lblAGGNKORL
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKORL.Appearance = appearance11;
            this.lblAGGNKORL.Location = new System.Drawing.Point(259, 140);
            this.lblAGGNKORL.Name = "lblAGGNKORL";
            this.lblAGGNKORL.Size = new System.Drawing.Size(121, 15);
            this.lblAGGNKORL.TabIndex = 66;
            this.lblAGGNKORL.Text = "Other Relationship:";
            // 
            // lblAGGNKWPH
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKWPH.Appearance = appearance12;
            this.lblAGGNKWPH.Location = new System.Drawing.Point(443, 47);
            this.lblAGGNKWPH.Name = "lblAGGNKWPH";
            this.lblAGGNKWPH.Size = new System.Drawing.Size(167, 15);
            this.lblAGGNKWPH.TabIndex = 65;
            this.lblAGGNKWPH.Text = "Work Phone:";
            // 
            // AGGNKWPH
            // 
            this.AGGNKWPH.Location = new System.Drawing.Point(443, 64);
            this.AGGNKWPH.Name = "AGGNKWPH";
            this.AGGNKWPH.Size = new System.Drawing.Size(167, 20);
            this.AGGNKWPH.TabIndex = 17;
            // 
            // AGGNKCTY
            // 
            this.AGGNKCTY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGNKCTY.Location = new System.Drawing.Point(9, 200);
            this.AGGNKCTY.Name = "AGGNKCTY";
            this.AGGNKCTY.Size = new System.Drawing.Size(231, 20);
            this.AGGNKCTY.TabIndex = 21;
            // 
            // AGGNKSTE
            // 
            this.AGGNKSTE.FormattingEnabled = true;
            this.AGGNKSTE.Location = new System.Drawing.Point(9, 239);
            this.AGGNKSTE.Name = "AGGNKSTE";
            this.AGGNKSTE.Size = new System.Drawing.Size(231, 21);
            this.AGGNKSTE.TabIndex = 22;
            // 
            // AGGNKZIP
            // 
            this.AGGNKZIP.Location = new System.Drawing.Point(258, 240);
            this.AGGNKZIP.Name = "AGGNKZIP";
            this.AGGNKZIP.Size = new System.Drawing.Size(101, 20);
            this.AGGNKZIP.TabIndex = 23;
            // 
            // AGGNKREL
            // 
            this.AGGNKREL.FormattingEnabled = true;
            this.AGGNKREL.Location = new System.Drawing.Point(259, 108);
            this.AGGNKREL.Name = "AGGNKREL";
            this.AGGNKREL.Size = new System.Drawing.Size(351, 21);
            this.AGGNKREL.TabIndex = 24;
            // 
            // AGGNKPHN
            // 
            this.AGGNKPHN.Location = new System.Drawing.Point(259, 64);
            this.AGGNKPHN.Name = "AGGNKPHN";
            this.AGGNKPHN.Size = new System.Drawing.Size(157, 20);
            this.AGGNKPHN.TabIndex = 16;
            // 
            // AGGNKAD3
            // 
            this.AGGNKAD3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGNKAD3.Location = new System.Drawing.Point(9, 160);
            this.AGGNKAD3.Name = "AGGNKAD3";
            this.AGGNKAD3.Size = new System.Drawing.Size(231, 20);
            this.AGGNKAD3.TabIndex = 20;
            // 
            // AGGNKAD2
            // 
            this.AGGNKAD2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGNKAD2.Location = new System.Drawing.Point(9, 135);
            this.AGGNKAD2.Name = "AGGNKAD2";
            this.AGGNKAD2.Size = new System.Drawing.Size(231, 20);
            this.AGGNKAD2.TabIndex = 19;
            // 
            // AGGNKAD1
            // 
            this.AGGNKAD1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGNKAD1.Location = new System.Drawing.Point(8, 109);
            this.AGGNKAD1.Name = "AGGNKAD1";
            this.AGGNKAD1.Size = new System.Drawing.Size(232, 20);
            this.AGGNKAD1.TabIndex = 18;
            // 
            // AGGNKNME
            // 
            this.AGGNKNME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGNKNME.Location = new System.Drawing.Point(8, 64);
            this.AGGNKNME.Name = "AGGNKNME";
            this.AGGNKNME.Size = new System.Drawing.Size(232, 20);
            this.AGGNKNME.TabIndex = 15;
            this.AGGNKNME.Leave += new System.EventHandler(this.AGGNKNME_Leave);
            // 
            // lblAGGNKREL
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKREL.Appearance = appearance13;
            this.lblAGGNKREL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKREL.Location = new System.Drawing.Point(259, 93);
            this.lblAGGNKREL.Name = "lblAGGNKREL";
            this.lblAGGNKREL.Size = new System.Drawing.Size(121, 15);
            this.lblAGGNKREL.TabIndex = 48;
            this.lblAGGNKREL.Text = "Relationship:";
            // 
            // lblAGGNKPHN
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKPHN.Appearance = appearance14;
            this.lblAGGNKPHN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKPHN.Location = new System.Drawing.Point(259, 47);
            this.lblAGGNKPHN.Name = "lblAGGNKPHN";
            this.lblAGGNKPHN.Size = new System.Drawing.Size(136, 15);
            this.lblAGGNKPHN.TabIndex = 45;
            this.lblAGGNKPHN.Text = "Phone:";
            // 
            // lblAGGNKNME
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKNME.Appearance = appearance15;
            this.lblAGGNKNME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKNME.Location = new System.Drawing.Point(9, 47);
            this.lblAGGNKNME.Name = "lblAGGNKNME";
            this.lblAGGNKNME.Size = new System.Drawing.Size(147, 15);
            this.lblAGGNKNME.TabIndex = 0;
            this.lblAGGNKNME.Text = "Name:";
            // 
            // lblAGGNKZIP
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKZIP.Appearance = appearance16;
            this.lblAGGNKZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKZIP.Location = new System.Drawing.Point(259, 222);
            this.lblAGGNKZIP.Name = "lblAGGNKZIP";
            this.lblAGGNKZIP.Size = new System.Drawing.Size(68, 15);
            this.lblAGGNKZIP.TabIndex = 43;
            this.lblAGGNKZIP.Text = "Zip Code:";
            // 
            // lblAGGNKSTE
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKSTE.Appearance = appearance17;
            this.lblAGGNKSTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKSTE.Location = new System.Drawing.Point(9, 222);
            this.lblAGGNKSTE.Name = "lblAGGNKSTE";
            this.lblAGGNKSTE.Size = new System.Drawing.Size(67, 15);
            this.lblAGGNKSTE.TabIndex = 41;
            this.lblAGGNKSTE.Text = "State:";
            // 
            // lblAGGNKCTY
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKCTY.Appearance = appearance18;
            this.lblAGGNKCTY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKCTY.Location = new System.Drawing.Point(9, 184);
            this.lblAGGNKCTY.Name = "lblAGGNKCTY";
            this.lblAGGNKCTY.Size = new System.Drawing.Size(126, 15);
            this.lblAGGNKCTY.TabIndex = 39;
            this.lblAGGNKCTY.Text = "City:";
            // 
            // lblAGGNKAD1
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNKAD1.Appearance = appearance19;
            this.lblAGGNKAD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNKAD1.Location = new System.Drawing.Point(9, 93);
            this.lblAGGNKAD1.Name = "lblAGGNKAD1";
            this.lblAGGNKAD1.Size = new System.Drawing.Size(213, 15);
            this.lblAGGNKAD1.TabIndex = 35;
            this.lblAGGNKAD1.Text = "Street Address:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // DEmergencyContactNextOfKinEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DEmergencyContactNextOfKinEdit";
            this.Size = new System.Drawing.Size(634, 534);
            this.Load += new System.EventHandler(this.DEmergencyContactNextOfKinEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGECREL;
        private Infragistics.Win.Misc.UltraLabel lblAGGECPHN;
        private Infragistics.Win.Misc.UltraLabel lblAGGECSTE;
        private Infragistics.Win.Misc.UltraLabel lblAGGECCTY;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKREL;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKPHN;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKZIP;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKSTE;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKCTY;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKAD1;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKNME;
        private System.Data.DataSet m_dsPatientView = new System.Data.DataSet();
        private Infragistics.Win.Misc.UltraLabel lblAGGECAD1;
        private Infragistics.Win.Misc.UltraLabel lblAGGECNME;
        private System.Windows.Forms.TextBox AGGECAD3;
        private System.Windows.Forms.TextBox AGGECAD2;
        private System.Windows.Forms.TextBox AGGECAD1;
        private System.Windows.Forms.TextBox AGGECNME;
        private System.Windows.Forms.TextBox AGGECCTY;
        private System.Windows.Forms.ComboBox AGGECSTE;
        private System.Windows.Forms.TextBox AGGECZIP;
        private System.Windows.Forms.TextBox AGGECPHN;
        private System.Windows.Forms.ComboBox AGGECREL;
        private System.Windows.Forms.TextBox AGGNKAD3;
        private System.Windows.Forms.TextBox AGGNKAD2;
        private System.Windows.Forms.TextBox AGGNKAD1;
        private System.Windows.Forms.TextBox AGGNKNME;
        private System.Windows.Forms.TextBox AGGNKPHN;
        private System.Windows.Forms.ComboBox AGGNKREL;
        private System.Windows.Forms.TextBox AGGNKZIP;
        private System.Windows.Forms.ComboBox AGGNKSTE;
        private System.Windows.Forms.TextBox AGGNKCTY;
        private Infragistics.Win.Misc.UltraLabel lblAGGECZIP;
        private Infragistics.Win.Misc.UltraLabel lblAGGECORL;
        private Infragistics.Win.Misc.UltraLabel lblAGGECWPH;
        private System.Windows.Forms.TextBox AGGECWPH;
        private System.Windows.Forms.TextBox AGGECORL;
        private System.Windows.Forms.TextBox AGGNKORL;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKORL;
        private Infragistics.Win.Misc.UltraLabel lblAGGNKWPH;
        private System.Windows.Forms.TextBox AGGNKWPH;
        private System.Windows.Forms.Button btnNKAddress;
        private System.Windows.Forms.Button btnCopyAddresstoEC;
        private System.Windows.Forms.Button btnECPatAddress;
        private System.Windows.Forms.Button btnNKPatAddress;
        public System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
