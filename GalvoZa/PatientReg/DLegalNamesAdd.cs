/*
 * A user control that shows one group box for recording a patient's changed legal name, the proof
 * provided, a document number, and a Yes/No check for also adding the name as an alias. The name
 * box and the alias check are public fields, so the hosting form reads them directly, while the
 * proof and document fields stay private. The patient identifier is kept in one string field that
 * callers set and read through sDFN.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
namespace GalvoZa.PatientReg {
	/// <summary>
	/// Add a Legal Name For a Patient.
	/// </summary>
	public class DLegalNamesAdd : UserControl {
		public DLegalNamesAdd() {
			InitializeComponent();
		}

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private System.Windows.Forms.Label lblAGGLNPRF;
		private System.Windows.Forms.ComboBox AGGLNPRF;
		private System.Windows.Forms.TextBox AGGLGDOC;
		private System.Windows.Forms.Label lblAGGLNMC;
		private System.Windows.Forms.Label lblAGGLGDOC;
		/// <summary>
		/// Public so the hosting form can read the entered name; the box upper-cases typed input.
		/// </summary>
		public System.Windows.Forms.TextBox AGGLNMC;
		private System.Windows.Forms.Label lblALIASCK;
		/// <summary>
		/// Public for the same reason; it starts unchecked with its YesNo value set to "N".
		/// </summary>
		public CheckBoxYN ALIASCK;
		/// <summary>
		/// Backing store for sDFN; null until a caller assigns it.
		/// </summary>
		private string patientDfn;//Patient DFN

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblALIASCK = new System.Windows.Forms.Label();
			this.ALIASCK = new GalvoZa.PatientReg.CheckBoxYN();
			this.lblAGGLGDOC = new System.Windows.Forms.Label();
			this.AGGLGDOC = new System.Windows.Forms.TextBox();
			this.lblAGGLNMC = new System.Windows.Forms.Label();
			this.AGGLNMC = new System.Windows.Forms.TextBox();
			this.lblAGGLNPRF = new System.Windows.Forms.Label();
			this.AGGLNPRF = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.lblALIASCK);
			this.ultraGroupBox2.Controls.Add(this.ALIASCK);
			this.ultraGroupBox2.Controls.Add(this.lblAGGLGDOC);
			this.ultraGroupBox2.Controls.Add(this.AGGLGDOC);
			this.ultraGroupBox2.Controls.Add(this.lblAGGLNMC);
			this.ultraGroupBox2.Controls.Add(this.AGGLNMC);
			this.ultraGroupBox2.Controls.Add(this.lblAGGLNPRF);
			this.ultraGroupBox2.Controls.Add(this.AGGLNPRF);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.StrongIn;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(630, 148);
			this.ultraGroupBox2.TabIndex = 4;
			this.ultraGroupBox2.Text = "Legal Name";
			this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.XP;
			// 
			// lblALIASCK
			// 
			this.lblALIASCK.AutoSize = true;
			this.lblALIASCK.BackColor = System.Drawing.Color.Transparent;
			this.lblALIASCK.Location = new System.Drawing.Point(379, 53);
			this.lblALIASCK.Name = "lblALIASCK";
			this.lblALIASCK.Size = new System.Drawing.Size(66, 13);
			this.lblALIASCK.TabIndex = 1;
			this.lblALIASCK.Text = "Add As Alias";
			// 
			// ALIASCK
			// 
			this.ALIASCK.AutoSize = true;
			this.ALIASCK.BackColor = System.Drawing.Color.Transparent;
			this.ALIASCK.Location = new System.Drawing.Point(358, 53);
			this.ALIASCK.Name = "ALIASCK";
			this.ALIASCK.Size = new System.Drawing.Size(15, 14);
			this.ALIASCK.TabIndex = 8;
			this.ALIASCK.UseVisualStyleBackColor = false;
			this.ALIASCK.YesNo = "N";
			// 
			// lblAGGLGDOC
			// 
			this.lblAGGLGDOC.AutoSize = true;
			this.lblAGGLGDOC.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGLGDOC.Location = new System.Drawing.Point(449, 82);
			this.lblAGGLGDOC.Name = "lblAGGLGDOC";
			this.lblAGGLGDOC.Size = new System.Drawing.Size(99, 13);
			this.lblAGGLGDOC.TabIndex = 7;
			this.lblAGGLGDOC.Text = "Document Number:";
			// 
			// AGGLGDOC
			// 
			this.AGGLGDOC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGLGDOC.Location = new System.Drawing.Point(452, 100);
			this.AGGLGDOC.Name = "AGGLGDOC";
			this.AGGLGDOC.Size = new System.Drawing.Size(135, 20);
			this.AGGLGDOC.TabIndex = 3;
			// 
			// lblAGGLNMC
			// 
			this.lblAGGLNMC.AutoSize = true;
			this.lblAGGLNMC.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGLNMC.Location = new System.Drawing.Point(22, 33);
			this.lblAGGLNMC.Name = "lblAGGLNMC";
			this.lblAGGLNMC.Size = new System.Drawing.Size(100, 13);
			this.lblAGGLNMC.TabIndex = 5;
			this.lblAGGLNMC.Text = "Name Changed To:";
			// 
			// AGGLNMC
			// 
			this.AGGLNMC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGLNMC.Location = new System.Drawing.Point(25, 50);
			this.AGGLNMC.Name = "AGGLNMC";
			this.AGGLNMC.Size = new System.Drawing.Size(306, 20);
			this.AGGLNMC.TabIndex = 0;
			// 
			// lblAGGLNPRF
			// 
			this.lblAGGLNPRF.AutoSize = true;
			this.lblAGGLNPRF.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGLNPRF.Location = new System.Drawing.Point(22, 81);
			this.lblAGGLNPRF.Name = "lblAGGLNPRF";
			this.lblAGGLNPRF.Size = new System.Drawing.Size(80, 13);
			this.lblAGGLNPRF.TabIndex = 1;
			this.lblAGGLNPRF.Text = "Proof Provided:";
			// 
			// AGGLNPRF
			// 
			this.AGGLNPRF.FormattingEnabled = true;
			this.AGGLNPRF.Location = new System.Drawing.Point(25, 99);
			this.AGGLNPRF.Name = "AGGLNPRF";
			this.AGGLNPRF.Size = new System.Drawing.Size(411, 21);
			this.AGGLNPRF.TabIndex = 2;
			// 
			// DLegalNamesAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox2);
			this.Name = "DLegalNamesAdd";
			this.Size = new System.Drawing.Size(630, 148);
			this.Load += new System.EventHandler(this.DLegalNamesAdd_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Events
		/// <summary>
		/// User presses Enter or Escape
		/// </summary>
		/// <param name="sender">TextBox with focus</param>
		/// <param name="e">Key Pressed</param>
		private void AGGLNDTC_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
			if (e.KeyCode == Keys.Escape) { //Close Dialog
				this.ParentForm.Close();
			}
			if (e.KeyCode == Keys.Enter) { //Set Change in Name and AGGL record
				this.AGGLNMC.Focus();
				this.ParentForm.AcceptButton.PerformClick();
			}
		}
		/// <summary>
		/// Load form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DLegalNamesAdd_Load(object sender, EventArgs e) {
		}
		#endregion
		/// <summary>
		/// Patient's DFN
		/// </summary>
		public string sDFN {
			get { return patientDfn; }
			// Stores the value exactly as given, without checks, so null or empty strings are kept
			// as they are.
			set { patientDfn = value; }
		}
	}
}
