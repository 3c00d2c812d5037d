namespace GalvoZa.PatientReg
{
    partial class DTribalMembership
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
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
            this.ugbTribalMembership = new Infragistics.Win.Misc.UltraGroupBox();
            this.nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            this.AGGPTTEN = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTELG = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTCLB = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTTRQ = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGOTRB = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTTRI = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTBLQ = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugbTribalMembership)).BeginInit();
            this.ugbTribalMembership.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbTribalMembership
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ugbTribalMembership.Appearance = appearance1;
            this.ugbTribalMembership.Controls.Add(this.nonFlickerPanel1);
            this.ugbTribalMembership.Controls.Add(this.ulShortCutKey);
            this.ugbTribalMembership.Controls.Add(this.ubtnEdit);
            this.ugbTribalMembership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbTribalMembership.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance2.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ugbTribalMembership.HeaderAppearance = appearance2;
            this.ugbTribalMembership.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ugbTribalMembership.Location = new System.Drawing.Point(0, 0);
            this.ugbTribalMembership.Name = "ugbTribalMembership";
            this.ugbTribalMembership.Size = new System.Drawing.Size(860, 98);
            this.ugbTribalMembership.TabIndex = 2;
            this.ugbTribalMembership.Text = "Tribal Membership";
            this.ugbTribalMembership.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(this.AGGPTTEN);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel2);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTELG);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTCLB);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel12);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel11);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTTRQ);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel14);
            this.nonFlickerPanel1.Controls.Add(this.AGGOTRB);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTTRI);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel4);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel3);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTBLQ);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(856, 78);
            this.nonFlickerPanel1.TabIndex = 46;
            // 
            // AGGPTTEN
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTTEN.Appearance = appearance3;
            this.AGGPTTEN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTTEN.Location = new System.Drawing.Point(520, 23);
            this.AGGPTTEN.Name = "AGGPTTEN";
            this.AGGPTTEN.Size = new System.Drawing.Size(187, 14);
            this.AGGPTTEN.TabIndex = 52;
            // 
            // ultraLabel2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(374, 23);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel2.TabIndex = 51;
            this.ultraLabel2.Text = "Tribal Enrollment No:";
            // 
            // AGGPTELG
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTELG.Appearance = appearance5;
            this.AGGPTELG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTELG.Location = new System.Drawing.Point(520, 3);
            this.AGGPTELG.Name = "AGGPTELG";
            this.AGGPTELG.Size = new System.Drawing.Size(187, 14);
            this.AGGPTELG.TabIndex = 50;
            // 
            // AGGPTCLB
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTCLB.Appearance = appearance6;
            this.AGGPTCLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTCLB.Location = new System.Drawing.Point(159, 3);
            this.AGGPTCLB.Name = "AGGPTCLB";
            this.AGGPTCLB.Size = new System.Drawing.Size(224, 14);
            this.AGGPTCLB.TabIndex = 49;
            // 
            // ultraLabel12
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance7;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(374, 3);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel12.TabIndex = 48;
            this.ultraLabel12.Text = "Eligibility Status:";
            // 
            // ultraLabel11
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance8;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(12, 3);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel11.TabIndex = 47;
            this.ultraLabel11.Text = "Classification/Benificiary:";
            // 
            // AGGPTTRQ
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTTRQ.Appearance = appearance9;
            this.AGGPTTRQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTTRQ.Location = new System.Drawing.Point(520, 43);
            this.AGGPTTRQ.Name = "AGGPTTRQ";
            this.AGGPTTRQ.Size = new System.Drawing.Size(187, 14);
            this.AGGPTTRQ.TabIndex = 46;
            // 
            // ultraLabel14
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.TextHAlignAsString = "Right";
            this.ultraLabel14.Appearance = appearance10;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel14.Location = new System.Drawing.Point(422, 43);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel14.TabIndex = 45;
            this.ultraLabel14.Text = "Tribe Quantum:";
            // 
            // AGGOTRB
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.AGGOTRB.Appearance = appearance11;
            this.AGGOTRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGOTRB.Location = new System.Drawing.Point(159, 63);
            this.AGGOTRB.Name = "AGGOTRB";
            this.AGGOTRB.Size = new System.Drawing.Size(634, 14);
            this.AGGOTRB.TabIndex = 44;
            // 
            // AGGPTTRI
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTTRI.Appearance = appearance12;
            this.AGGPTTRI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTTRI.Location = new System.Drawing.Point(159, 23);
            this.AGGPTTRI.Name = "AGGPTTRI";
            this.AGGPTTRI.Size = new System.Drawing.Size(224, 14);
            this.AGGPTTRI.TabIndex = 43;
            // 
            // ultraLabel4
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance13;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(12, 63);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel4.TabIndex = 42;
            this.ultraLabel4.Text = "Other Tribes:";
            // 
            // ultraLabel3
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance14;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(12, 23);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel3.TabIndex = 41;
            this.ultraLabel3.Text = "Tribe of Membership:";
            // 
            // AGGPTBLQ
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTBLQ.Appearance = appearance15;
            this.AGGPTBLQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTBLQ.Location = new System.Drawing.Point(159, 43);
            this.AGGPTBLQ.Name = "AGGPTBLQ";
            this.AGGPTBLQ.Size = new System.Drawing.Size(224, 14);
            this.AGGPTBLQ.TabIndex = 40;
            // 
            // ultraLabel1
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance16;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 43);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel1.TabIndex = 39;
            this.ultraLabel1.Text = "Indian Blood Quantum:";
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance17;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(658, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(111, 14);
            this.ulShortCutKey.TabIndex = 45;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + B";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance18;
            this.ubtnEdit.Location = new System.Drawing.Point(775, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 0;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
            // 
            // DTribalMembership
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugbTribalMembership);
            this.Name = "DTribalMembership";
            this.Size = new System.Drawing.Size(860, 98);
            ((System.ComponentModel.ISupportInitialize)(this.ugbTribalMembership)).EndInit();
            this.ugbTribalMembership.ResumeLayout(false);
            this.nonFlickerPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ugbTribalMembership;
        private Infragistics.Win.Misc.UltraButton ubtnEdit;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        private TelleRix.NonFlickerPanel nonFlickerPanel1;
        private Infragistics.Win.Misc.UltraLabel AGGPTTEN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel AGGPTELG;
        private Infragistics.Win.Misc.UltraLabel AGGPTCLB;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel AGGPTTRQ;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel AGGOTRB;
        private Infragistics.Win.Misc.UltraLabel AGGPTTRI;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel AGGPTBLQ;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
