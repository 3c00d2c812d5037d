namespace GalvoZa.PatientReg {
    partial class DUserRoles {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DUserRoles ) );
            TelleRix.ExternalRPCText telleRixExternalRPCText1 = new TelleRix.ExternalRPCText();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.imageListUserRoles = new System.Windows.Forms.ImageList( this.components );
            this.multipleItemEditor1 = new TelleRix.MultipleItemEditor();
            this.SuspendLayout();
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point( 429, 324 );
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size( 75, 23 );
            this.ubtnOK.TabIndex = 1;
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler( this.ubtnOK_Click );
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point( 510, 324 );
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.ubtnCancel.TabIndex = 2;
            this.ubtnCancel.Text = "Cancel";
            // 
            // imageListUserRoles
            // 
            this.imageListUserRoles.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListUserRoles.ImageStream" ) ) );
            this.imageListUserRoles.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListUserRoles.Images.SetKeyName( 0, "SuccessComplete.bmp" );
            this.imageListUserRoles.Images.SetKeyName( 1, "Help.bmp" );
            // 
            // multipleItemEditor1
            // 
            this.multipleItemEditor1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.multipleItemEditor1.DataSource = null;
            this.multipleItemEditor1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.multipleItemEditor1.DropDownEditorButton = null;
            telleRixExternalRPCText1.DeleteDataCall = "";
            telleRixExternalRPCText1.FieldDefinitionCall = "";
            telleRixExternalRPCText1.FieldDefinitionFilter = "";
            telleRixExternalRPCText1.FormType = "";
            telleRixExternalRPCText1.LoadDatatoEditCall = "";
            telleRixExternalRPCText1.SaveDataCall = "";
            this.multipleItemEditor1.ExternalRPCText = telleRixExternalRPCText1;
            this.multipleItemEditor1.Location = new System.Drawing.Point( 0, 0 );
            this.multipleItemEditor1.Name = "multipleItemEditor1";
            this.multipleItemEditor1.ReadOnly = false;
            this.multipleItemEditor1.ShowOKCancel = false;
            this.multipleItemEditor1.Size = new System.Drawing.Size( 597, 310 );
            this.multipleItemEditor1.SubDefDataTable = null;
            this.multipleItemEditor1.TabIndex = 0;
            this.multipleItemEditor1.UltraTextEditor = null;
            // 
            // DUserRoles
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size( 597, 359 );
            this.Controls.Add( this.ubtnCancel );
            this.Controls.Add( this.ubtnOK );
            this.Controls.Add( this.multipleItemEditor1 );
            this.Name = "DUserRoles";
            this.ShowIcon = false;
            this.Text = "iCare User Access Roles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.DUserRoles_FormClosing );
            this.ResumeLayout( false );

        }

        #endregion

        private TelleRix.MultipleItemEditor multipleItemEditor1;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private System.Windows.Forms.ImageList imageListUserRoles;
    }
}
