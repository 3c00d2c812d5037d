namespace GalvoZa.PatientReg
{
    partial class LabelLookup
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelLookup));
            this.ubtnButton = new Infragistics.Win.Misc.UltraButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ttpLabel = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnButton
            // 
            appearance1.Image = "search.ico";
            this.ubtnButton.Appearance = appearance1;
            this.ubtnButton.AutoSize = true;
            this.ubtnButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ubtnButton.ImageList = this.imageList1;
            this.ubtnButton.Location = new System.Drawing.Point(171, -1);
            this.ubtnButton.Name = "ubtnButton";
            this.ubtnButton.Size = new System.Drawing.Size(26, 26);
            this.ubtnButton.TabIndex = 1;
            this.ubtnButton.Click += new System.EventHandler(this.ubtnButton_Click);
            // 
            // lblLabel
            // 
            this.lblLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this.lblLabel.Appearance = appearance2;
            this.lblLabel.Location = new System.Drawing.Point(0, 0);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(170, 24);
            this.lblLabel.TabIndex = 2;
            this.lblLabel.TextChanged += new System.EventHandler(this.lblLabel_TextChanged);
            // 
            // ttpLabel
            // 
            this.ttpLabel.AutomaticDelay = 0;
            this.ttpLabel.AutoPopDelay = 20000;
            this.ttpLabel.InitialDelay = 0;
            this.ttpLabel.ReshowDelay = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Expand_large.bmp");
            this.imageList1.Images.SetKeyName(1, "search.ico");
            // 
            // LabelLookup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ubtnButton);
            this.Controls.Add(this.lblLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(200, 28);
            this.Name = "LabelLookup";
            this.Size = new System.Drawing.Size(200, 28);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Infragistics.Win.Misc.UltraButton ubtnButton;
        private System.Windows.Forms.BindingSource bindingSource1;
        public Infragistics.Win.Misc.UltraLabel lblLabel;
        private System.Windows.Forms.ToolTip ttpLabel;
        private System.Windows.Forms.ImageList imageList1;
    }
}
