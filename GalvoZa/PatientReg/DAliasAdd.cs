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
	/// Control for adding Aliases to a patient's record.
	/// Only New Aliases can be added.
	/// </summary>
	public class DAliasAdd : UserControl {
		public DAliasAdd() {
			InitializeComponent();
		}

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private System.Windows.Forms.Label lblAGGLNMC;
		private System.Windows.Forms.TextBox AGGPTALS;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components is never assigned in this control, so this check keeps Dispose from
			// throwing.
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
			this.lblAGGLNMC = new System.Windows.Forms.Label();
			this.AGGPTALS = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.lblAGGLNMC);
			this.ultraGroupBox2.Controls.Add(this.AGGPTALS);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.StrongIn;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(650, 153);
			this.ultraGroupBox2.TabIndex = 5;
			this.ultraGroupBox2.Text = "Alias";
			this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.XP;
			// 
			// lblAGGLNMC
			// 
			this.lblAGGLNMC.AutoSize = true;
			this.lblAGGLNMC.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGLNMC.Location = new System.Drawing.Point(74, 54);
			this.lblAGGLNMC.Name = "lblAGGLNMC";
			this.lblAGGLNMC.Size = new System.Drawing.Size(32, 13);
			this.lblAGGLNMC.TabIndex = 5;
			this.lblAGGLNMC.Text = "Alias:";
			// 
			// AGGPTALS
			// 
			this.AGGPTALS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGPTALS.Location = new System.Drawing.Point(123, 51);
			this.AGGPTALS.Name = "AGGPTALS";
			this.AGGPTALS.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AGGPTALS_PreviewKeyDown);
			this.AGGPTALS.Size = new System.Drawing.Size(436, 20);
			this.AGGPTALS.TabIndex = 2;
			// 
			// DAliasAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox2);
			this.Name = "DAliasAdd";
			this.Size = new System.Drawing.Size(650, 153);
			this.Load += new System.EventHandler(this.DAliasAdd_Load);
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
		private void AGGPTALS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
			// Both branches need the control to sit on a form, and the Enter branch also needs
			// that form's AcceptButton set.
			if (e.KeyCode == Keys.Escape) { //Close Dialog
				this.ParentForm.Close();
			}
			if (e.KeyCode == Keys.Enter) { //Save alias to patient and close dialog.
				e.IsInputKey = true;
				SendKeys.Send("{TAB}");
				this.ParentForm.AcceptButton.PerformClick();
			}
		}
		#endregion
		/// <summary>
		/// Load Form and enable all controls.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DAliasAdd_Load(object sender, EventArgs e) {
			// Only direct children are visited, which here means just the group box. The alias box
			// inside it takes its effective enabled state from the group box.
			foreach (Control ctl in this.Controls) {
				ctl.Enabled = true;
			}
		}
	}

}
