/*
 * A user control that shows five criterion check boxes and two combo boxes, and keeps focus on
 * itself while fewer than two of the check boxes are ticked. OnLoad hooks the containing form's
 * Shown event, so the Validating handler does nothing until the dialog is on screen. After that,
 * Validating counts the ticked boxes and cancels validation with a message when the count is below
 * two. It skips the check when the form's DialogResult is Cancel.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace GalvoZa.PatientReg
{
	public class DRepDuplicatePatient : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private System.Windows.Forms.Label lblQIN;
		private System.Windows.Forms.ComboBox QIN;
		private System.Windows.Forms.Label lblQALL;
		private System.Windows.Forms.ComboBox QALL;
		private CheckBoxYN QM;
		private CheckBoxYN QCOM;
		private CheckBoxYN QSSN;
		private CheckBoxYN QDOB;
		private CheckBoxYN QNAM;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DRepDuplicatePatient()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitializeForm();
		}

		public void InitializeForm()
		{
		}

		/// <summary>
		/// Mono moves the focus through this panel while the dialog is being shown and validates
		/// the panel on the way, which would ask for two criteria before any could be ticked; the
		/// check waits until the dialog is on screen and waits for input.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// FindForm returns null when the control is not on a form yet; the flag is then never
			// set, and the minimum is never enforced.
			Form frm = FindForm();
			if (frm != null)
				frm.Shown += delegate { frm.BeginInvoke((MethodInvoker)delegate { m_bDialogShown = true; }); };
		}

		/// <summary>
		/// This flag is set only from the Shown handler, through BeginInvoke, so it turns true
		/// after messages already queued during showing; while false, Validating returns at once.
		/// </summary>
		private bool m_bDialogShown;

		private void DRepDuplicatePatient_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Mono also validates when the dialog closes; a cancelled dialog (its Cancel button
			// does not cause validation) needs no criteria.
			if (!m_bDialogShown || (FindForm() != null && FindForm().DialogResult == DialogResult.Cancel))
				return;
			// Ticking name and date of birth gives 2, which passes; name alone gives 1, which
			// cancels.
			int iQCa = 0;
			if (QNAM.Checked) iQCa = iQCa +1;
			if (QDOB.Checked) iQCa = iQCa +1;
			if (QSSN.Checked) iQCa = iQCa +1;
			if (QCOM.Checked) iQCa = iQCa +1;
			if (QM.Checked) iQCa = iQCa +1;

			// With fewer than two criteria, whichever way the message box is closed, e.Cancel
			// is set and focus stays here.
			if (iQCa < 2)
			{
				MessageBox.Show("You need to select at least 2 options from the left column before clicking OK", "Select 2 or more", MessageBoxButtons.OKCancel);
				e.Cancel = true;
			}
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			lblQIN = new System.Windows.Forms.Label();
			QIN = new System.Windows.Forms.ComboBox();
			lblQALL = new System.Windows.Forms.Label();
			QALL = new System.Windows.Forms.ComboBox();
			ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			QM = new CheckBoxYN();
			QCOM = new CheckBoxYN();
			QSSN = new CheckBoxYN();
			QDOB = new CheckBoxYN();
			QNAM = new CheckBoxYN();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(656, 155);
			this.ultraPanel1.TabIndex = 0;
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(QM);
			this.ultraGroupBox1.Controls.Add(QCOM);
			this.ultraGroupBox1.Controls.Add(QSSN);
			this.ultraGroupBox1.Controls.Add(QDOB);
			this.ultraGroupBox1.Controls.Add(QNAM);
			this.ultraGroupBox1.Controls.Add(lblQIN);
			this.ultraGroupBox1.Controls.Add(QIN);
			this.ultraGroupBox1.Controls.Add(lblQALL);
			this.ultraGroupBox1.Controls.Add(QALL);
			this.ultraGroupBox1.Controls.Add(ultraLabel8);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSoft;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(656, 155);
			this.ultraGroupBox1.TabIndex = 2;
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lblQIN
			// 
			this.lblQIN.AutoSize = true;
			this.lblQIN.BackColor = System.Drawing.Color.Transparent;
			this.lblQIN.Location = new System.Drawing.Point(369, 86);
			this.lblQIN.Name = "lblQIN";
			this.lblQIN.Size = new System.Drawing.Size(262, 13);
			this.lblQIN.TabIndex = 43;
			this.lblQIN.Text = "Do you wish to include inactive or deceased patients?";
			// 
			// QIN
			// 
			this.QIN.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.QIN.FormattingEnabled = true;
			this.QIN.Location = new System.Drawing.Point(372, 108);
			this.QIN.Name = "QIN";
			this.QIN.Size = new System.Drawing.Size(80, 21);
			this.QIN.TabIndex = 42;
			// 
			// lblQALL
			// 
			this.lblQALL.AutoSize = true;
			this.lblQALL.BackColor = System.Drawing.Color.Transparent;
			this.lblQALL.Location = new System.Drawing.Point(369, 35);
			this.lblQALL.Name = "lblQALL";
			this.lblQALL.Size = new System.Drawing.Size(244, 13);
			this.lblQALL.TabIndex = 41;
			this.lblQALL.Text = "Do you wish to include across all active locations?";
			// 
			// QALL
			// 
			this.QALL.Cursor = System.Windows.Forms.Cursors.Default;
			this.QALL.FormattingEnabled = true;
			this.QALL.Location = new System.Drawing.Point(372, 54);
			this.QALL.Name = "QALL";
			this.QALL.Size = new System.Drawing.Size(80, 21);
			this.QALL.TabIndex = 40;
			// 
			// ultraLabel8
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.Appearance = appearance5;
			this.ultraLabel8.Location = new System.Drawing.Point(6, 14);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(213, 15);
			this.ultraLabel8.TabIndex = 20;
			this.ultraLabel8.Text = "Select 2 or more*:";
			// 
			// QM
			// 
			this.QM.AutoSize = true;
			this.QM.BackColor = System.Drawing.Color.Transparent;
			this.QM.Location = new System.Drawing.Point(6, 127);
			this.QM.Name = "QM";
			this.QM.Size = new System.Drawing.Size(135, 17);
			this.QM.TabIndex = 48;
			this.QM.Text = "Mother\'s Maiden Name";
			this.QM.UseVisualStyleBackColor = false;
			this.QM.YesNo = "N";
			// 
			// QCOM
			// 
			this.QCOM.AutoSize = true;
			this.QCOM.BackColor = System.Drawing.Color.Transparent;
			this.QCOM.Location = new System.Drawing.Point(6, 104);
			this.QCOM.Name = "QCOM";
			this.QCOM.Size = new System.Drawing.Size(114, 17);
			this.QCOM.TabIndex = 47;
			this.QCOM.Text = "Current Community";
			this.QCOM.UseVisualStyleBackColor = false;
			this.QCOM.YesNo = "N";
			// 
			// QSSN
			// 
			this.QSSN.AutoSize = true;
			this.QSSN.BackColor = System.Drawing.Color.Transparent;
			this.QSSN.Location = new System.Drawing.Point(6, 81);
			this.QSSN.Name = "QSSN";
			this.QSSN.Size = new System.Drawing.Size(136, 17);
			this.QSSN.TabIndex = 46;
			this.QSSN.Text = "Social Security Number";
			this.QSSN.UseVisualStyleBackColor = false;
			this.QSSN.YesNo = "N";
			// 
			// QDOB
			// 
			this.QDOB.AutoSize = true;
			this.QDOB.BackColor = System.Drawing.Color.Transparent;
			this.QDOB.Location = new System.Drawing.Point(6, 58);
			this.QDOB.Name = "QDOB";
			this.QDOB.Size = new System.Drawing.Size(85, 17);
			this.QDOB.TabIndex = 45;
			this.QDOB.Text = "Date of Birth";
			this.QDOB.UseVisualStyleBackColor = false;
			this.QDOB.YesNo = "N";
			// 
			// QNAM
			// 
			this.QNAM.AutoSize = true;
			this.QNAM.BackColor = System.Drawing.Color.Transparent;
			this.QNAM.Location = new System.Drawing.Point(6, 35);
			this.QNAM.Name = "QNAM";
			this.QNAM.Size = new System.Drawing.Size(193, 17);
			this.QNAM.TabIndex = 44;
			this.QNAM.Text = "Last Name and First initial of patient";
			this.QNAM.UseVisualStyleBackColor = false;
			this.QNAM.YesNo = "N";
			// 
			// DRepDuplicatePatient
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraPanel1);
			this.Name = "DRepDuplicatePatient";
			this.Size = new System.Drawing.Size(656, 155);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.DRepDuplicatePatient_Validating);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
