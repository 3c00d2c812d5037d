/*
 * Hosts one DGenEdit editor in a dialog that fills its client area. Callers reach the editor
 * through GenEditControl. Once the editor loads, Enter and Escape trigger its apply and cancel
 * buttons. After the dialog is shown, the editor's error marks are cleared.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelleRix;

namespace GalvoZa.PatientReg
{
	public class DGenEditForm : Form
	{
		private DGenEdit dGenEdit1;

		private System.ComponentModel.IContainer components = null;

		public DGenEditForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Returns the editor instance created in InitializeComponent.
        /// </summary>
        public DGenEdit GenEditControl 
        {
            get { return dGenEdit1; }
        }

		/// <summary>
		/// Runs when the embedded control loads, so that Enter clicks the control's apply button
		/// and Escape clicks its cancel button.
		/// </summary>
		private void dGenEdit1_Load(object sender, System.EventArgs e)
		{
            AcceptButton = dGenEdit1.ApplyButton;
            CancelButton = dGenEdit1.CancelButton;
		}

		/// <summary>
		/// Mono validates the first field when the dialog takes the focus; the form opens without
		/// the error marks that leaves.
		/// </summary>
		private void DGenEditForm_Shown(object sender, System.EventArgs e)
		{
            // Queued instead of called directly, so the clearing runs after messages already
            // waiting, such as the focus validation.
            BeginInvoke(new MethodInvoker(dGenEdit1.ClearErrors));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, never from the finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The editor is docked to fill a client area of the same size, so it opens at 777 by 417.
		/// EnableAllowFocusChange lets focus leave a field that fails validation.
		/// </summary>
		private void InitializeComponent()
		{
            this.dGenEdit1 = new DGenEdit();
            this.SuspendLayout();
            // 
            // dGenEdit1
            // 
            this.dGenEdit1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.dGenEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGenEdit1.DocManager = null;
            ExternalRPCText text1 = new ExternalRPCText();
            text1.DeleteDataCall = "";
            text1.FieldDefinitionCall = "";
            text1.FieldDefinitionFilter = "";
            text1.FormType = "";
            text1.LoadDatatoEditCall = "";
            text1.SaveDataCall = "";
            this.dGenEdit1.ExternalRPCText = text1;
            this.dGenEdit1.FormDataTable = null;
            this.dGenEdit1.FormDataTableOld = null;
            this.dGenEdit1.FormDefTable = null;
            this.dGenEdit1.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
            this.dGenEdit1.IsBoundRecordChanging = false;
            this.dGenEdit1.IsCurrentRecordModified = false;
            this.dGenEdit1.LayoutControl = null;
            this.dGenEdit1.Location = new System.Drawing.Point(0, 0);
            this.dGenEdit1.Name = "dGenEdit1";
            this.dGenEdit1.NumberOfColumns = 2;
            this.dGenEdit1.Patient = null;
            this.dGenEdit1.Size = new System.Drawing.Size(777, 417);
            this.dGenEdit1.TabIndex = 0;
            this.dGenEdit1.WarningText = "";
            this.dGenEdit1.Load += new System.EventHandler(this.dGenEdit1_Load);
            // 
            // DGenEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(777, 417);
            this.Controls.Add(this.dGenEdit1);
            this.MinimumSize = new System.Drawing.Size(725, 36);
            this.Name = "DGenEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DGenEditForm";
            this.Shown += new System.EventHandler(this.DGenEditForm_Shown);
            this.TransparencyKey = System.Drawing.Color.Lime;
            this.ResumeLayout(false);

		}
    }
}
