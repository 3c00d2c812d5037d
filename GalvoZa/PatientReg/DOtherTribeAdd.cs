/*
 * Builds a user control whose docked group box holds a tribe combo box, a quantum text box and
 * three hidden labels. The constructor stores the record number in the sDFN property and in
 * AGGDFN, which is only safe after InitializeComponent has created the child controls.
 */
using System.Drawing;

using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;


namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Panel for adding another tribe and its quantum to one patient; the record number passed to
	/// the constructor is held in sDFN and mirrored into the hidden AGGDFN label.
	/// </summary>
	public class DOtherTribeAdd : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Docked to Fill, so it resizes with the control.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Uses the default drop-down style, so the user may type text as well as pick an item.
        /// </summary>
        private System.Windows.Forms.ComboBox AGGOTTRI;
        private System.Windows.Forms.Label lblAGGOTTRQ;
        private System.Windows.Forms.Label lblAGGOTTRI;
        private TextBox AGGOTTRQ;
        private Label AGGDFN;
        private Label MIEN;
        /// <summary>
        /// Hidden caption "DFN" placed beside AGGDFN.
        /// </summary>
        private Label label1;

        /// <summary>
        /// Holds whatever the constructor received, including null or an empty string.
        /// </summary>
        private string dfnValue;

		/// <summary>
		/// InitializeComponent never assigns this, so Dispose's null check skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public DOtherTribeAdd(string dfn)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Add any constructor code after InitializeComponent call
            sDFN = dfn;
            // AGGDFN and MIEN are hidden labels, so their text is kept only for code that reads
            // them, never for display.
            AGGDFN.Text = dfn;
            // Clears the designer placeholder text so MIEN starts empty.
            MIEN.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed children are released only on an explicit Dispose, never from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MIEN = new System.Windows.Forms.Label();
            this.AGGDFN = new System.Windows.Forms.Label();
            this.lblAGGOTTRQ = new System.Windows.Forms.Label();
            this.lblAGGOTTRI = new System.Windows.Forms.Label();
            this.AGGOTTRQ = new System.Windows.Forms.TextBox();
            this.AGGOTTRI = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.MIEN);
            this.ultraGroupBox1.Controls.Add(this.AGGDFN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGOTTRQ);
            this.ultraGroupBox1.Controls.Add(this.lblAGGOTTRI);
            this.ultraGroupBox1.Controls.Add(this.AGGOTTRQ);
            this.ultraGroupBox1.Controls.Add(this.AGGOTTRI);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(496, 157);
            this.ultraGroupBox1.TabIndex = 19;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "DFN";
            this.label1.Visible = false;
            // 
            // MIEN
            // 
            this.MIEN.AutoSize = true;
            this.MIEN.BackColor = System.Drawing.Color.Transparent;
            this.MIEN.Location = new System.Drawing.Point(336, 53);
            this.MIEN.Name = "MIEN";
            this.MIEN.Size = new System.Drawing.Size(35, 13);
            this.MIEN.TabIndex = 84;
            this.MIEN.Text = "label1";
            this.MIEN.Visible = false;
            // 
            // AGGDFN
            // 
            this.AGGDFN.AutoSize = true;
            this.AGGDFN.BackColor = System.Drawing.Color.Transparent;
            this.AGGDFN.Location = new System.Drawing.Point(48, 53);
            this.AGGDFN.Name = "AGGDFN";
            this.AGGDFN.Size = new System.Drawing.Size(35, 13);
            this.AGGDFN.TabIndex = 83;
            this.AGGDFN.Text = "label1";
            this.AGGDFN.Visible = false;
            // 
            // lblAGGOTTRQ
            // 
            this.lblAGGOTTRQ.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGOTTRQ.Location = new System.Drawing.Point(306, 11);
            this.lblAGGOTTRQ.Name = "lblAGGOTTRQ";
            this.lblAGGOTTRQ.Size = new System.Drawing.Size(142, 16);
            this.lblAGGOTTRQ.TabIndex = 82;
            this.lblAGGOTTRQ.Text = "Quantum:";
            // 
            // lblAGGOTTRI
            // 
            this.lblAGGOTTRI.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGOTTRI.Location = new System.Drawing.Point(13, 11);
            this.lblAGGOTTRI.Name = "lblAGGOTTRI";
            this.lblAGGOTTRI.Size = new System.Drawing.Size(142, 16);
            this.lblAGGOTTRI.TabIndex = 81;
            this.lblAGGOTTRI.Text = "Other Tribe:";
            // 
            // AGGOTTRQ
            // 
            this.AGGOTTRQ.Location = new System.Drawing.Point(309, 30);
            this.AGGOTTRQ.Name = "AGGOTTRQ";
            this.AGGOTTRQ.Size = new System.Drawing.Size(117, 20);
            this.AGGOTTRQ.TabIndex = 80;
            // 
            // AGGOTTRI
            // 
            this.AGGOTTRI.FormattingEnabled = true;
            this.AGGOTTRI.Location = new System.Drawing.Point(13, 29);
            this.AGGOTTRI.Name = "AGGOTTRI";
            this.AGGOTTRI.Size = new System.Drawing.Size(270, 21);
            this.AGGOTTRI.TabIndex = 78;
            // 
            // DOtherTribeAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DOtherTribeAdd";
            this.Size = new System.Drawing.Size(496, 157);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// Setting this later does not update AGGDFN.Text, so the two can differ.
        /// </summary>
        public string sDFN
        {
            get
            {
                return dfnValue;
            }
            // Stores the value unchecked; null is accepted.
            set
            {
                dfnValue = value;
            }
        }
    }
}
