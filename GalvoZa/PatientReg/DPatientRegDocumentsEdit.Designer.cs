namespace GalvoZa.PatientReg {
	public partial class DPatientRegDocumentsEdit {
		private System.ComponentModel.IContainer components = null;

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
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnAGGRHIDToday = new Infragistics.Win.Misc.UltraButton();
			this.AGGRHIDT = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label3 = new System.Windows.Forms.Label();
			this.lblAGGPTNPD = new System.Windows.Forms.Label();
			this.lblAGGRHTXT = new Infragistics.Win.Misc.UltraLabel();
			this.AGGRHTXT = new System.Windows.Forms.TextBox();
			this.lblAGGRHIO = new Infragistics.Win.Misc.UltraLabel();
			this.AGGRHIO = new System.Windows.Forms.TextBox();
			this.btnAGGPTRLSToday = new Infragistics.Win.Misc.UltraButton();
			this.AGGPTRLS = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.AGGPTACK = new CheckBoxYN();
			this.AGGPTNPP = new CheckBoxYN();
			this.label1 = new System.Windows.Forms.Label();
			this.lblAGGPTNPP = new System.Windows.Forms.Label();
			this.AGGPTRSI = new System.Windows.Forms.ComboBox();
			this.lblAGGRHIDT = new Infragistics.Win.Misc.UltraLabel();
			this.btnAGGPTNPDToday = new Infragistics.Win.Misc.UltraButton();
			this.AGGPTMRS = new System.Windows.Forms.ComboBox();
			this.lblAGGPTRLS = new Infragistics.Win.Misc.UltraLabel();
			this.lblAGGPTACK = new Infragistics.Win.Misc.UltraLabel();
			this.AGGPTAKN = new System.Windows.Forms.TextBox();
			this.AGGPTNPD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblAGGPTMRS = new Infragistics.Win.Misc.UltraLabel();
			this.lblAGGPTRSI = new Infragistics.Win.Misc.UltraLabel();
			this.lblAGGPTAKN = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AGGRHIDT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AGGPTRLS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AGGPTNPD)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ultraGroupBox2.Controls.Add(this.btnAGGRHIDToday);
			this.ultraGroupBox2.Controls.Add(this.AGGRHIDT);
			this.ultraGroupBox2.Controls.Add(this.label3);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTNPD);
			this.ultraGroupBox2.Controls.Add(this.lblAGGRHTXT);
			this.ultraGroupBox2.Controls.Add(this.AGGRHTXT);
			this.ultraGroupBox2.Controls.Add(this.lblAGGRHIO);
			this.ultraGroupBox2.Controls.Add(this.AGGRHIO);
			this.ultraGroupBox2.Controls.Add(this.btnAGGPTRLSToday);
			this.ultraGroupBox2.Controls.Add(this.AGGPTRLS);
			this.ultraGroupBox2.Controls.Add(this.label2);
			this.ultraGroupBox2.Controls.Add(this.AGGPTACK);
			this.ultraGroupBox2.Controls.Add(this.AGGPTNPP);
			this.ultraGroupBox2.Controls.Add(this.label1);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTNPP);
			this.ultraGroupBox2.Controls.Add(this.AGGPTRSI);
			this.ultraGroupBox2.Controls.Add(this.lblAGGRHIDT);
			this.ultraGroupBox2.Controls.Add(this.btnAGGPTNPDToday);
			this.ultraGroupBox2.Controls.Add(this.AGGPTMRS);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTRLS);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTACK);
			this.ultraGroupBox2.Controls.Add(this.AGGPTAKN);
			this.ultraGroupBox2.Controls.Add(this.AGGPTNPD);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTMRS);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTRSI);
			this.ultraGroupBox2.Controls.Add(this.lblAGGPTAKN);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(719, 389);
			this.ultraGroupBox2.TabIndex = 11;
			this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
			// 
			// btnAGGRHIDToday
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.btnAGGRHIDToday.Appearance = appearance1;
			this.btnAGGRHIDToday.Location = new System.Drawing.Point(580, 219);
			this.btnAGGRHIDToday.Name = "btnAGGRHIDToday";
			this.btnAGGRHIDToday.Size = new System.Drawing.Size(85, 23);
			this.btnAGGRHIDToday.TabIndex = 8;
			this.btnAGGRHIDToday.Text = "Today";
			this.btnAGGRHIDToday.Click += new System.EventHandler(this.btnAGGRHIDToday_Click);
			// 
			// AGGRHIDT
			// 
			this.AGGRHIDT.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.AGGRHIDT.Location = new System.Drawing.Point(413, 221);
			this.AGGRHIDT.Name = "AGGRHIDT";
			this.AGGRHIDT.Size = new System.Drawing.Size(144, 21);
			this.AGGRHIDT.TabIndex = 7;
			this.AGGRHIDT.Value = null;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(13, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(321, 17);
			this.label3.TabIndex = 103;
			this.label3.Text = "Restricted Health Information";
			// 
			// lblAGGPTNPD
			// 
			this.lblAGGPTNPD.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTNPD.Location = new System.Drawing.Point(167, 28);
			this.lblAGGPTNPD.Name = "lblAGGPTNPD";
			this.lblAGGPTNPD.Size = new System.Drawing.Size(138, 16);
			this.lblAGGPTNPD.TabIndex = 102;
			this.lblAGGPTNPD.Text = "Date of Privacy Practices:";
			// 
			// lblAGGRHTXT
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.TextHAlignAsString = "Left";
			this.lblAGGRHTXT.Appearance = appearance2;
			this.lblAGGRHTXT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGRHTXT.Location = new System.Drawing.Point(14, 245);
			this.lblAGGRHTXT.Name = "lblAGGRHTXT";
			this.lblAGGRHTXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAGGRHTXT.Size = new System.Drawing.Size(254, 14);
			this.lblAGGRHTXT.TabIndex = 101;
			this.lblAGGRHTXT.Text = "Reason for Health Information to be restricted:";
			// 
			// AGGRHTXT
			// 
			this.AGGRHTXT.Location = new System.Drawing.Point(15, 261);
			this.AGGRHTXT.MaxLength = 80;
			this.AGGRHTXT.Name = "AGGRHTXT";
			this.AGGRHTXT.Size = new System.Drawing.Size(650, 20);
			this.AGGRHTXT.TabIndex = 9;
			// 
			// lblAGGRHIO
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.TextHAlignAsString = "Left";
			this.lblAGGRHIO.Appearance = appearance3;
			this.lblAGGRHIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGRHIO.Location = new System.Drawing.Point(250, 204);
			this.lblAGGRHIO.Name = "lblAGGRHIO";
			this.lblAGGRHIO.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAGGRHIO.Size = new System.Drawing.Size(143, 14);
			this.lblAGGRHIO.TabIndex = 98;
			this.lblAGGRHIO.Text = "RHI Approving Official:";
			// 
			// AGGRHIO
			// 
			this.AGGRHIO.Location = new System.Drawing.Point(250, 221);
			this.AGGRHIO.MaxLength = 80;
			this.AGGRHIO.Name = "AGGRHIO";
			this.AGGRHIO.Size = new System.Drawing.Size(143, 20);
			this.AGGRHIO.TabIndex = 6;
			// 
			// btnAGGPTRLSToday
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.btnAGGPTRLSToday.Appearance = appearance5;
			this.btnAGGPTRLSToday.Location = new System.Drawing.Point(423, 343);
			this.btnAGGPTRLSToday.Name = "btnAGGPTRLSToday";
			this.btnAGGPTRLSToday.Size = new System.Drawing.Size(85, 23);
			this.btnAGGPTRLSToday.TabIndex = 12;
			this.btnAGGPTRLSToday.Text = "Today";
			this.btnAGGPTRLSToday.Visible = false;
			this.btnAGGPTRLSToday.Click += new System.EventHandler(this.btnAGGPTRLSToday_Click);
			// 
			// AGGPTRLS
			// 
			this.AGGPTRLS.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.AGGPTRLS.Location = new System.Drawing.Point(261, 343);
			this.AGGPTRLS.Name = "AGGPTRLS";
			this.AGGPTRLS.Size = new System.Drawing.Size(144, 21);
			this.AGGPTRLS.TabIndex = 11;
			this.AGGPTRLS.Value = null;
			this.AGGPTRLS.Visible = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(13, 295);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(301, 17);
			this.label2.TabIndex = 92;
			this.label2.Text = "Status of Medical Record";
			// 
			// AGGPTACK
			// 
			this.AGGPTACK.AutoSize = true;
			this.AGGPTACK.BackColor = System.Drawing.Color.Transparent;
			this.AGGPTACK.Location = new System.Drawing.Point(70, 107);
			this.AGGPTACK.Name = "AGGPTACK";
			this.AGGPTACK.Size = new System.Drawing.Size(15, 14);
			this.AGGPTACK.TabIndex = 3;
			this.AGGPTACK.UseVisualStyleBackColor = false;
			this.AGGPTACK.YesNo = "N";
			// 
			// AGGPTNPP
			// 
			this.AGGPTNPP.AutoSize = true;
			this.AGGPTNPP.BackColor = System.Drawing.Color.Transparent;
			this.AGGPTNPP.Location = new System.Drawing.Point(70, 49);
			this.AGGPTNPP.Name = "AGGPTNPP";
			this.AGGPTNPP.Size = new System.Drawing.Size(15, 14);
			this.AGGPTNPP.TabIndex = 0;
			this.AGGPTNPP.UseVisualStyleBackColor = false;
			this.AGGPTNPP.YesNo = "N";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(13, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(203, 17);
			this.label1.TabIndex = 91;
			this.label1.Text = "Notice of Privacy Practices";
			// 
			// lblAGGPTNPP
			// 
			this.lblAGGPTNPP.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTNPP.Location = new System.Drawing.Point(20, 29);
			this.lblAGGPTNPP.Name = "lblAGGPTNPP";
			this.lblAGGPTNPP.Size = new System.Drawing.Size(138, 16);
			this.lblAGGPTNPP.TabIndex = 90;
			this.lblAGGPTNPP.Text = "NPP Rec\'d by Patient:";
			// 
			// AGGPTRSI
			// 
			this.AGGPTRSI.FormattingEnabled = true;
			this.AGGPTRSI.Location = new System.Drawing.Point(15, 220);
			this.AGGPTRSI.Name = "AGGPTRSI";
			this.AGGPTRSI.Size = new System.Drawing.Size(217, 21);
			this.AGGPTRSI.TabIndex = 5;
			// 
			// lblAGGRHIDT
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.TextHAlignAsString = "Left";
			this.lblAGGRHIDT.Appearance = appearance7;
			this.lblAGGRHIDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGRHIDT.Location = new System.Drawing.Point(410, 201);
			this.lblAGGRHIDT.Name = "lblAGGRHIDT";
			this.lblAGGRHIDT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAGGRHIDT.Size = new System.Drawing.Size(76, 14);
			this.lblAGGRHIDT.TabIndex = 87;
			this.lblAGGRHIDT.Text = "RHI Date:";
			// 
			// btnAGGPTNPDToday
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			this.btnAGGPTNPDToday.Appearance = appearance8;
			this.btnAGGPTNPDToday.Location = new System.Drawing.Point(337, 43);
			this.btnAGGPTNPDToday.Name = "btnAGGPTNPDToday";
			this.btnAGGPTNPDToday.Size = new System.Drawing.Size(85, 23);
			this.btnAGGPTNPDToday.TabIndex = 2;
			this.btnAGGPTNPDToday.Text = "Today";
			this.btnAGGPTNPDToday.Click += new System.EventHandler(this.btnAGGPTNPDToday_Click);
			// 
			// AGGPTMRS
			// 
			this.AGGPTMRS.FormattingEnabled = true;
			this.AGGPTMRS.Location = new System.Drawing.Point(14, 343);
			this.AGGPTMRS.Name = "AGGPTMRS";
			this.AGGPTMRS.Size = new System.Drawing.Size(219, 21);
			this.AGGPTMRS.TabIndex = 10;
			// 
			// lblAGGPTRLS
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.TextHAlignAsString = "Left";
			this.lblAGGPTRLS.Appearance = appearance9;
			this.lblAGGPTRLS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGPTRLS.Location = new System.Drawing.Point(261, 325);
			this.lblAGGPTRLS.Name = "lblAGGPTRLS";
			this.lblAGGPTRLS.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAGGPTRLS.Size = new System.Drawing.Size(144, 14);
			this.lblAGGPTRLS.TabIndex = 85;
			this.lblAGGPTRLS.Text = "Release of Information:";
			this.lblAGGPTRLS.Visible = false;
			// 
			// lblAGGPTACK
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.TextHAlignAsString = "Left";
			this.lblAGGPTACK.Appearance = appearance10;
			this.lblAGGPTACK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGPTACK.Location = new System.Drawing.Point(14, 87);
			this.lblAGGPTACK.Name = "lblAGGPTACK";
			this.lblAGGPTACK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAGGPTACK.Size = new System.Drawing.Size(144, 14);
			this.lblAGGPTACK.TabIndex = 83;
			this.lblAGGPTACK.Text = "Acknowledgement Signed:";
			// 
			// AGGPTAKN
			// 
			this.AGGPTAKN.Location = new System.Drawing.Point(11, 147);
			this.AGGPTAKN.MaxLength = 80;
			this.AGGPTAKN.Name = "AGGPTAKN";
			this.AGGPTAKN.Size = new System.Drawing.Size(654, 20);
			this.AGGPTAKN.TabIndex = 4;
			// 
			// AGGPTNPD
			// 
			this.AGGPTNPD.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.AGGPTNPD.Location = new System.Drawing.Point(170, 45);
			this.AGGPTNPD.Name = "AGGPTNPD";
			this.AGGPTNPD.Size = new System.Drawing.Size(144, 21);
			this.AGGPTNPD.TabIndex = 1;
			this.AGGPTNPD.Value = null;
			// 
			// lblAGGPTMRS
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.TextHAlignAsString = "Left";
			this.lblAGGPTMRS.Appearance = appearance4;
			this.lblAGGPTMRS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGPTMRS.Location = new System.Drawing.Point(15, 325);
			this.lblAGGPTMRS.Name = "lblAGGPTMRS";
			this.lblAGGPTMRS.Size = new System.Drawing.Size(136, 14);
			this.lblAGGPTMRS.TabIndex = 61;
			this.lblAGGPTMRS.Text = "Status of Medical Record:";
			// 
			// lblAGGPTRSI
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTRSI.Appearance = appearance6;
			this.lblAGGPTRSI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGPTRSI.Location = new System.Drawing.Point(16, 204);
			this.lblAGGPTRSI.Name = "lblAGGPTRSI";
			this.lblAGGPTRSI.Size = new System.Drawing.Size(154, 14);
			this.lblAGGPTRSI.TabIndex = 56;
			this.lblAGGPTRSI.Text = "RHI Status:";
			// 
			// lblAGGPTAKN
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.TextHAlignAsString = "Left";
			this.lblAGGPTAKN.Appearance = appearance11;
			this.lblAGGPTAKN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAGGPTAKN.Location = new System.Drawing.Point(11, 130);
			this.lblAGGPTAKN.Name = "lblAGGPTAKN";
			this.lblAGGPTAKN.Size = new System.Drawing.Size(205, 14);
			this.lblAGGPTAKN.TabIndex = 54;
			this.lblAGGPTAKN.Text = "Reason Acknowledgement Not Signed:";
			// 
			// DPatientRegDocumentsEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this.ultraGroupBox2);
			this.Name = "DPatientRegDocumentsEdit";
			this.Size = new System.Drawing.Size(719, 389);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AGGRHIDT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AGGPTRLS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AGGPTNPD)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTAKN;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTRSI;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTMRS;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTNPD;
		private System.Windows.Forms.TextBox AGGPTAKN;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTACK;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTRLS;
		private System.Windows.Forms.ComboBox AGGPTMRS;
		private Infragistics.Win.Misc.UltraButton btnAGGPTNPDToday;
		private Infragistics.Win.Misc.UltraLabel lblAGGRHIDT;
		private System.Windows.Forms.ComboBox AGGPTRSI;
		private System.Windows.Forms.Label lblAGGPTNPP;
		private System.Windows.Forms.Label label1;
		private CheckBoxYN AGGPTNPP;
		private CheckBoxYN AGGPTACK;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTRLS;
		private Infragistics.Win.Misc.UltraButton btnAGGPTRLSToday;
		private System.Windows.Forms.TextBox AGGRHIO;
		private Infragistics.Win.Misc.UltraLabel lblAGGRHIO;
		private Infragistics.Win.Misc.UltraLabel lblAGGRHTXT;
		private System.Windows.Forms.TextBox AGGRHTXT;
		private System.Windows.Forms.Label lblAGGPTNPD;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.Misc.UltraButton btnAGGRHIDToday;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGRHIDT;

	}

}
