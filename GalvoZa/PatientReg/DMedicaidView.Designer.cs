namespace GalvoZa.PatientReg
{
    partial class DMedicaidView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ugpMedicaid;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdInsurance;
        private Infragistics.Win.Misc.UltraGroupBox ugpStatusButtons;
        private Infragistics.Win.Misc.UltraButton btnEdit;
        private Infragistics.Win.Misc.UltraLabel lblPolicyNumberData;
        private Infragistics.Win.Misc.UltraLabel lblSubscriberData;
        private Infragistics.Win.Misc.UltraLabel lblPolicyNumber;
        private Infragistics.Win.Misc.UltraLabel lblSubscriber;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.Misc.UltraLabel lblStatus;
        private Infragistics.Win.Misc.UltraLabel lblStateData;
        private Infragistics.Win.Misc.UltraLabel lblPlanData;
        private Infragistics.Win.Misc.UltraLabel lblState;
        private Infragistics.Win.Misc.UltraLabel lblPlan;
        private TelleRix.NonFlickerPanel nfpInfoDisplay;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ugdInsurance_Band_0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugdInsurance_Band_0_Column_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMDECV", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugdInsurance_Band_0_Column_1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MIEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugdInsurance_Band_0_Column_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMDESD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugdInsurance_Band_0_Column_3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGMDEED");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.ugpMedicaid = new Infragistics.Win.Misc.UltraGroupBox();
            this.nfpInfoDisplay = new TelleRix.NonFlickerPanel();
            this.lblSubscriber = new Infragistics.Win.Misc.UltraLabel();
            this.lblPolicyNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblStateData = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlan = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlanData = new Infragistics.Win.Misc.UltraLabel();
            this.lblState = new Infragistics.Win.Misc.UltraLabel();
            this.lblPolicyNumberData = new Infragistics.Win.Misc.UltraLabel();
            this.lblSubscriberData = new Infragistics.Win.Misc.UltraLabel();
            this.ugdInsurance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugpStatusButtons = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.btnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugpMedicaid)).BeginInit();
            this.ugpMedicaid.SuspendLayout();
            this.nfpInfoDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpStatusButtons)).BeginInit();
            this.ugpStatusButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugpMedicaid
            // 
            this.ugpMedicaid.Controls.Add(this.nfpInfoDisplay);
            this.ugpMedicaid.Controls.Add(this.ugdInsurance);
            this.ugpMedicaid.Controls.Add(this.ugpStatusButtons);
            this.ugpMedicaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugpMedicaid.Location = new System.Drawing.Point(0, 0);
            this.ugpMedicaid.Name = "ugpMedicaid";
            this.ugpMedicaid.Size = new System.Drawing.Size(750, 150);
            this.ugpMedicaid.TabIndex = 108;
            this.ugpMedicaid.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // nfpInfoDisplay
            // 
            this.nfpInfoDisplay.AutoScroll = true;
            this.nfpInfoDisplay.Controls.Add(this.lblSubscriber);
            this.nfpInfoDisplay.Controls.Add(this.lblPolicyNumber);
            this.nfpInfoDisplay.Controls.Add(this.lblStateData);
            this.nfpInfoDisplay.Controls.Add(this.lblPlan);
            this.nfpInfoDisplay.Controls.Add(this.lblPlanData);
            this.nfpInfoDisplay.Controls.Add(this.lblState);
            this.nfpInfoDisplay.Controls.Add(this.lblPolicyNumberData);
            this.nfpInfoDisplay.Controls.Add(this.lblSubscriberData);
            this.nfpInfoDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nfpInfoDisplay.Location = new System.Drawing.Point(2, 29);
            this.nfpInfoDisplay.Name = "nfpInfoDisplay";
            this.nfpInfoDisplay.Size = new System.Drawing.Size(446, 119);
            this.nfpInfoDisplay.TabIndex = 120;
            // 
            // lblSubscriber
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblSubscriber.Appearance = appearance1;
            this.lblSubscriber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubscriber.Location = new System.Drawing.Point(6, 6);
            this.lblSubscriber.Name = "lblSubscriber";
            this.lblSubscriber.Size = new System.Drawing.Size(69, 15);
            this.lblSubscriber.TabIndex = 112;
            this.lblSubscriber.Text = "Subscriber";
            // 
            // lblPolicyNumber
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblPolicyNumber.Appearance = appearance2;
            this.lblPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPolicyNumber.Location = new System.Drawing.Point(6, 27);
            this.lblPolicyNumber.Name = "lblPolicyNumber";
            this.lblPolicyNumber.Size = new System.Drawing.Size(69, 15);
            this.lblPolicyNumber.TabIndex = 114;
            this.lblPolicyNumber.Text = "Policy No.";
            // 
            // lblStateData
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblStateData.Appearance = appearance3;
            this.lblStateData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStateData.Location = new System.Drawing.Point(81, 69);
            this.lblStateData.Name = "lblStateData";
            this.lblStateData.Size = new System.Drawing.Size(199, 15);
            this.lblStateData.TabIndex = 119;
            // 
            // lblPlan
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblPlan.Appearance = appearance4;
            this.lblPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPlan.Location = new System.Drawing.Point(6, 48);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Size = new System.Drawing.Size(69, 15);
            this.lblPlan.TabIndex = 116;
            this.lblPlan.Text = "Plan";
            // 
            // lblPlanData
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblPlanData.Appearance = appearance5;
            this.lblPlanData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanData.Location = new System.Drawing.Point(81, 48);
            this.lblPlanData.Name = "lblPlanData";
            this.lblPlanData.Size = new System.Drawing.Size(221, 15);
            this.lblPlanData.TabIndex = 117;
            // 
            // lblState
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblState.Appearance = appearance6;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblState.Location = new System.Drawing.Point(6, 69);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(69, 15);
            this.lblState.TabIndex = 118;
            this.lblState.Text = "State";
            // 
            // lblPolicyNumberData
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblPolicyNumberData.Appearance = appearance7;
            this.lblPolicyNumberData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolicyNumberData.Location = new System.Drawing.Point(81, 27);
            this.lblPolicyNumberData.Name = "lblPolicyNumberData";
            this.lblPolicyNumberData.Size = new System.Drawing.Size(199, 15);
            this.lblPolicyNumberData.TabIndex = 115;
            // 
            // lblSubscriberData
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblSubscriberData.Appearance = appearance8;
            this.lblSubscriberData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriberData.Location = new System.Drawing.Point(81, 6);
            this.lblSubscriberData.Name = "lblSubscriberData";
            this.lblSubscriberData.Size = new System.Drawing.Size(221, 15);
            this.lblSubscriberData.TabIndex = 113;
            // 
            // ugdInsurance
            // 
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdInsurance.DisplayLayout.Appearance = appearance9;
            this.ugdInsurance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ugdInsurance_Band_0_Column_0.Header.Caption = "Coverage";
            ugdInsurance_Band_0_Column_0.Header.VisiblePosition = 2;
            ugdInsurance_Band_0_Column_0.Width = 120;
            ugdInsurance_Band_0_Column_1.Header.VisiblePosition = 3;
            ugdInsurance_Band_0_Column_1.Hidden = true;
            ugdInsurance_Band_0_Column_2.Header.Caption = "Start Date";
            ugdInsurance_Band_0_Column_2.Header.VisiblePosition = 0;
            ugdInsurance_Band_0_Column_2.Width = 88;
            ugdInsurance_Band_0_Column_3.Header.Caption = "End Date";
            ugdInsurance_Band_0_Column_3.Header.VisiblePosition = 1;
            ugdInsurance_Band_0_Column_3.Width = 88;
            ugdInsurance_Band_0.Columns.AddRange(new object[] {
            ugdInsurance_Band_0_Column_0,
            ugdInsurance_Band_0_Column_1,
            ugdInsurance_Band_0_Column_2,
            ugdInsurance_Band_0_Column_3});
            this.ugdInsurance.DisplayLayout.BandsSerializer.Add(ugdInsurance_Band_0);
            this.ugdInsurance.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdInsurance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdInsurance.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.ugdInsurance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdInsurance.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.ugdInsurance.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdInsurance.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdInsurance.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdInsurance.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.ugdInsurance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugdInsurance.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdInsurance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdInsurance.DisplayLayout.Override.CellAppearance = appearance19;
            this.ugdInsurance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugdInsurance.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance22.TextHAlignAsString = "Left";
            this.ugdInsurance.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugdInsurance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugdInsurance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.ugdInsurance.DisplayLayout.Override.RowAppearance = appearance21;
            this.ugdInsurance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdInsurance.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ugdInsurance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdInsurance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugdInsurance.Dock = System.Windows.Forms.DockStyle.Right;
            this.ugdInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugdInsurance.Location = new System.Drawing.Point(448, 29);
            this.ugdInsurance.Name = "ugdInsurance";
            this.ugdInsurance.Size = new System.Drawing.Size(300, 119);
            this.ugdInsurance.TabIndex = 111;
            this.ugdInsurance.Text = "ultraGrid1";
            // 
            // ugpStatusButtons
            // 
            this.ugpStatusButtons.Controls.Add(this.lblStatus);
            this.ugpStatusButtons.Controls.Add(this.lblTitle);
            this.ugpStatusButtons.Controls.Add(this.btnEdit);
            this.ugpStatusButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugpStatusButtons.Location = new System.Drawing.Point(2, 0);
            this.ugpStatusButtons.Name = "ugpStatusButtons";
            this.ugpStatusButtons.Size = new System.Drawing.Size(746, 29);
            this.ugpStatusButtons.TabIndex = 2;
            this.ugpStatusButtons.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007Ribbon;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlignAsString = "Right";
            this.lblStatus.Appearance = appearance14;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(610, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(62, 15);
            this.lblStatus.TabIndex = 109;
            // 
            // lblTitle
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance = appearance23;
            this.lblTitle.Location = new System.Drawing.Point(5, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(249, 15);
            this.lblTitle.TabIndex = 108;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Appearance = appearance24;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(678, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(65, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // DMedicaidView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ugpMedicaid);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 25);
            this.Name = "DMedicaidView";
            this.Size = new System.Drawing.Size(750, 150);
            ((System.ComponentModel.ISupportInitialize)(this.ugpMedicaid)).EndInit();
            this.ugpMedicaid.ResumeLayout(false);
            this.nfpInfoDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpStatusButtons)).EndInit();
            this.ugpStatusButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
