/*
 * Two WinForms user controls. PatientLookup pairs a text editor with a button. A click takes the
 * typed text, clears the editor and runs QuickSearch, which shows a patient selection dialog. For
 * each patient picked, it either focuses a view that is already open or opens the patient once a
 * sensitivity check passes. Refresh shrinks or grows the editor to fit its text, capped by
 * MaximumSize, and rebuilds the layout. DOtherLanguagesAdd only lays out a group box holding a
 * label and a combo box.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace GalvoZa.PatientReg
{
    public class PatientLookup : UserControl, System.ComponentModel.ISupportInitialize
    {
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.ToolTip ttpLabel;
        private System.Windows.Forms.ImageList imageListiCareMain;
        private Button btnPatientSearch;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utePatientSearch;

        #region Private

        /// <summary>
        /// Backing field for ParentErrorProvider; the shown code only stores it and never reads it.
        /// </summary>
        private ErrorProvider m_ParentErrorProvider;
        #endregion

        #region Protected
        /// <summary>
        /// The components container owns the image list, binding source and tooltip. The button and
        /// editor are child controls, so the base Dispose releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Sets MaximumSize to 250x35, which Refresh uses as the width cap. The button finds its
        /// icon by the key "NavForward.bmp", so renaming that key leaves the button without an
        /// image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientLookup));
            this.imageListiCareMain = new System.Windows.Forms.ImageList(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ttpLabel = new System.Windows.Forms.ToolTip(this.components);
            this.btnPatientSearch = new System.Windows.Forms.Button();
            this.utePatientSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePatientSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListiCareMain
            // 
            this.imageListiCareMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListiCareMain.ImageStream")));
            this.imageListiCareMain.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListiCareMain.Images.SetKeyName(0, "Zoom.bmp");
            this.imageListiCareMain.Images.SetKeyName(1, "Copy.bmp");
            this.imageListiCareMain.Images.SetKeyName(2, "Cut.bmp");
            this.imageListiCareMain.Images.SetKeyName(3, "Delete.bmp");
            this.imageListiCareMain.Images.SetKeyName(4, "DeleteTable.bmp");
            this.imageListiCareMain.Images.SetKeyName(5, "Find.bmp");
            this.imageListiCareMain.Images.SetKeyName(6, "NewCard.bmp");
            this.imageListiCareMain.Images.SetKeyName(7, "NewDocument.bmp");
            this.imageListiCareMain.Images.SetKeyName(8, "Open.bmp");
            this.imageListiCareMain.Images.SetKeyName(9, "OpenSelectedItem.bmp");
            this.imageListiCareMain.Images.SetKeyName(10, "Paste.bmp");
            this.imageListiCareMain.Images.SetKeyName(11, "Print.bmp");
            this.imageListiCareMain.Images.SetKeyName(12, "PrintPreview.bmp");
            this.imageListiCareMain.Images.SetKeyName(13, "PrintPreviewDialog.bmp");
            this.imageListiCareMain.Images.SetKeyName(14, "Properties.bmp");
            this.imageListiCareMain.Images.SetKeyName(15, "Refresh.bmp");
            this.imageListiCareMain.Images.SetKeyName(16, "RefreshDocView.bmp");
            this.imageListiCareMain.Images.SetKeyName(17, "Save.bmp");
            this.imageListiCareMain.Images.SetKeyName(18, "Search.bmp");
            this.imageListiCareMain.Images.SetKeyName(19, "Table.bmp");
            this.imageListiCareMain.Images.SetKeyName(20, "OpenFolder.bmp");
            this.imageListiCareMain.Images.SetKeyName(21, "Run.bmp");
            this.imageListiCareMain.Images.SetKeyName(22, "share.bmp");
            this.imageListiCareMain.Images.SetKeyName(23, "sharedFolder.bmp");
            this.imageListiCareMain.Images.SetKeyName(24, "Computer.ico");
            this.imageListiCareMain.Images.SetKeyName(25, "ArrangeSideBySide.bmp");
            this.imageListiCareMain.Images.SetKeyName(26, "gear_32.bmp");
            this.imageListiCareMain.Images.SetKeyName(27, "excel-ultra.bmp");
            this.imageListiCareMain.Images.SetKeyName(28, "Handtrans.gif");
            this.imageListiCareMain.Images.SetKeyName(29, "Alert.bmp");
            this.imageListiCareMain.Images.SetKeyName(30, "Edit_Undo.bmp");
            this.imageListiCareMain.Images.SetKeyName(31, "Envelope.bmp");
            this.imageListiCareMain.Images.SetKeyName(32, "BackgroundWorker.bmp");
            this.imageListiCareMain.Images.SetKeyName(33, "AddTable.bmp");
            this.imageListiCareMain.Images.SetKeyName(34, "user.ico");
            this.imageListiCareMain.Images.SetKeyName(35, "appwindow_info_annotation_16.bmp");
            this.imageListiCareMain.Images.SetKeyName(36, "EditInformation.bmp");
            this.imageListiCareMain.Images.SetKeyName(37, "EditTable.bmp");
            this.imageListiCareMain.Images.SetKeyName(38, "Help.bmp");
            this.imageListiCareMain.Images.SetKeyName(39, "document.bmp");
            this.imageListiCareMain.Images.SetKeyName(40, "NavForward.bmp");
            // 
            // ttpLabel
            // 
            this.ttpLabel.AutomaticDelay = 0;
            this.ttpLabel.AutoPopDelay = 20000;
            this.ttpLabel.InitialDelay = 0;
            this.ttpLabel.ReshowDelay = 0;
            // 
            // btnPatientSearch
            // 
            this.btnPatientSearch.ImageKey = "NavForward.bmp";
            this.btnPatientSearch.ImageList = this.imageListiCareMain;
            this.btnPatientSearch.Location = new System.Drawing.Point(223, 7);
            this.btnPatientSearch.Name = "btnPatientSearch";
            this.btnPatientSearch.Size = new System.Drawing.Size(23, 24);
            this.btnPatientSearch.TabIndex = 3;
            this.btnPatientSearch.UseVisualStyleBackColor = true;
            this.btnPatientSearch.Click += new System.EventHandler(this.btnPatientSearch_Click);
            // 
            // utePatientSearch
            // 
            this.utePatientSearch.Location = new System.Drawing.Point(3, 7);
            this.utePatientSearch.Name = "utePatientSearch";
            this.utePatientSearch.Size = new System.Drawing.Size(219, 21);
            this.utePatientSearch.TabIndex = 1;
            this.utePatientSearch.ValueChanged += new System.EventHandler(this.utePatientSearch_ValueChanged);
            this.utePatientSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utePatientSearch_KeyPress);
            this.utePatientSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utePatientSearch_KeyDown);
            // 
            // PatientLookup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.utePatientSearch);
            this.Controls.Add(this.btnPatientSearch);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(250, 35);
            this.Name = "PatientLookup";
            this.Size = new System.Drawing.Size(250, 35);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePatientSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Private


        private void utePatientSearch_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        #endregion

        private void utePatientSearch_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// QuickSearch does not read this field; it goes through the static
        /// PatientRegDocumentManager.Current and DPatRegMain members instead.
        /// </summary>
        PatientRegDocumentManager m_DocManager;
        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set { m_DocManager = value; }
        }

        private System.ComponentModel.IContainer components = null;

        #region Construction / Destruction...

        public PatientLookup()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Same as the default constructor, but also stores the given error provider.
        /// </summary>
        public PatientLookup(ErrorProvider epParentErrorProvider)
        {
            InitializeComponent();
            this.ParentErrorProvider = epParentErrorProvider;

        }

        #endregion

        public Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditor
        {
            get { return utePatientSearch; }
        }

        #region Properties


        /// <summary>
        /// Gets/sets the error provider that belongs to any controls in which this control appears.
        /// </summary>
        public ErrorProvider ParentErrorProvider
        {
            get { return m_ParentErrorProvider; }
            set { m_ParentErrorProvider = value; }
        }


        /// <summary>
        /// Reads and writes the editor's Text directly, with no other state kept.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return utePatientSearch.Text;
            }
            set { utePatientSearch.Text = value; }

        }

        /// <summary>
        /// Refresh positions whichever button this field holds at the time it runs.
        /// </summary>
        public System.Windows.Forms.Button PatientLookupButton
        {
            get
            {
                return btnPatientSearch;
            }
            set { btnPatientSearch = value; }

        }

        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Forwards only to bindingSource1; the editor's own Begin/EndInit calls happen inside
        /// InitializeComponent.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
        }

        #endregion

        #region Public

        /// <summary>
        /// Overridden implementation of the <see cref="UserControl.Refresh"/> method.  Sizes the text editor
        /// to its text within the maximum width, places the search button beside it, resizes the control
        /// and then invokes the base's method.
        /// </summary>
        public override void Refresh()
        {
            // Turn on the autosize, rip out the size of the text, then turn the autosize back off.
            utePatientSearch.AutoSize = true;
            // Refreshing while AutoSize is on makes Width reflect the text, so the next line can
            // read the natural width before AutoSize is turned off.
            utePatientSearch.Refresh();
            int TextEditorWidth = utePatientSearch.Width;
            utePatientSearch.AutoSize = false;
            // Matching the editor height to the button keeps the two controls level on the single
            // row.
            utePatientSearch.Height = btnPatientSearch.Height;

            // Example: with MaximumSize width 250 and a button 23 wide, the limit is 250 - 30 =
            // 220. An editor that wants 300 is cut to 220, the button goes to x = 222 and the
            // control becomes 250x35.
            if (TextEditorWidth > this.MaximumSize.Width - (btnPatientSearch.Width + 7))
            {

                utePatientSearch.Width = this.MaximumSize.Width - (btnPatientSearch.Width + 7);
                utePatientSearch.Refresh();
                utePatientSearch.Location = new System.Drawing.Point(0, 0);
                btnPatientSearch.Location = new System.Drawing.Point(utePatientSearch.Width + 2, 0);
                this.Height = this.MaximumSize.Height;
                this.Width = this.MaximumSize.Width;
            }
            else
            {
                // Example: a natural width of 120 puts the button at x = 122 and makes the control
                // 120 + 23 + 2 = 145 wide and as tall as the button.
                utePatientSearch.Width = TextEditorWidth;
                utePatientSearch.Refresh();
                utePatientSearch.Location = new System.Drawing.Point(0, 0);
                btnPatientSearch.Location = new System.Drawing.Point(utePatientSearch.Width + 2, 0);
                this.Height = btnPatientSearch.Height;
                this.Width = utePatientSearch.Width + btnPatientSearch.Width + 2;

            }
            base.Refresh();
        }


        public void QuickSearch(string strSearchText, System.Windows.Forms.UserControl uCalling)
        {
            string PatID = "";
            // Text containing "^" is rejected with a message before any dialog opens.
            if (strSearchText.Contains("^"))
            {
                MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.", "RPMS Patient Registration");
            }
            else
            {
                DSelectPatient dlg = new DSelectPatient(strSearchText, 5);
                dlg.Text = "Quick Patient Search";
                try
                {
                    // On Cancel the method returns here, but the finally block still disposes the
                    // dialog and restores the cursor.
                    if (dlg.ShowDialog(uCalling) == DialogResult.Cancel)
                        return;

                    Cursor.Current = Cursors.WaitCursor;
                    // Every ID selected in the dialog is handled in turn, so picking several
                    // patients opens or focuses several.
                    for (int i = 0; i < dlg.DFNs.Count; i++)
                    {
                        PatID = dlg.DFNs[i].ToString();
                        // Convert.ToInt32 throws on non-numeric text. Here that exception reaches
                        // the caller, and btnPatientSearch_Click catches it and shows its message.
                        DPatientViewControl patientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(Convert.ToInt32(PatID, 10));
                        // A null view means the patient is not open yet. Otherwise the existing
                        // patient's menu is given focus instead of opening a second copy.
                        if (patientView == null)
                        {
                            // The patient is opened only if SensitivePatientCheck returns true; a
                            // false result skips this ID without a message.
                            if (iCareUtilities.SensitivePatientCheck(Convert.ToInt32(PatID, 10), "", ""))
                            {
                                int intPatID;
                                if (int.TryParse(PatID, out intPatID))
                                {
                                    PatientRegDocumentManager.DPatRegMain.OpenPatient(intPatID);
                                }
                                else
                                {
                                    MessageBox.Show(this, "There was a problem opening the selected patient.  Patient ID is: " + PatID, "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                        }
                        else
                        {
                            PatientRegDocumentManager.DPatRegMain.SetPatientMenuFocus(PatID.ToString());
                        }
                    }
                }
                finally
                {
                    dlg.Dispose();
                    Cursor.Current = Cursors.Default;
                }
            }
        }


        public void btnPatientSearch_Click(object sender, EventArgs e)
        {
            try
            {

                string strSearchText = utePatientSearch.Text;
                if (strSearchText != "")
                {
                    // The editor is cleared before the search runs, so the typed text is lost even
                    // if the dialog is cancelled or an exception follows.
                    utePatientSearch.Text = "";
                    this.QuickSearch(strSearchText, this);
                }
                else
                {
                    MessageBox.Show(this, "Please enter search text, before clicking the search button.");
                }
            }
            catch (Exception ex)
            {
                // Catches any exception from QuickSearch, such as an ID parse failure, and shows
                // its message.
                MessageBox.Show(this, ex.Message, "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion



        /// <summary>
        /// Copies the editor text into the tooltip and calls Refresh so the control resizes to the
        /// new text. Any exception is shown in a message box.
        /// </summary>
        private void utePatientSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.ttpLabel.SetToolTip(utePatientSearch, utePatientSearch.Text);
                Refresh();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

        }

        /// <summary>
        /// Moves focus from the editor to the user control itself whenever the editor's value
        /// changes.
        /// </summary>
        private void utePatientSearch_ValueChanged(object sender, EventArgs e)
        {
            this.Focus();
        }
    }

    /// <summary>
    /// A fixed layout: a group box fills the control and holds a caption label and a combo box. The
    /// shown code adds no items or handlers to the combo box.
    /// </summary>
    public class DOtherLanguagesAdd : UserControl
    {
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.ComboBox AGGLGOTH;
        private Infragistics.Win.Misc.UltraLabel lblAGGLGOTH;
        private System.ComponentModel.IContainer components = null;

        #region Construction / Destruction...

        public DOtherLanguagesAdd()
        {
            InitializeComponent();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The group box is docked to Fill, so it follows the 347x98 control size.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGLGOTH = new Infragistics.Win.Misc.UltraLabel();
            this.AGGLGOTH = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblAGGLGOTH);
            this.ultraGroupBox1.Controls.Add(this.AGGLGOTH);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(347, 98);
            this.ultraGroupBox1.TabIndex = 18;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblAGGLGOTH
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGLGOTH.Appearance = appearance1;
            this.lblAGGLGOTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGLGOTH.Location = new System.Drawing.Point(16, 18);
            this.lblAGGLGOTH.Name = "lblAGGLGOTH";
            this.lblAGGLGOTH.Size = new System.Drawing.Size(155, 15);
            this.lblAGGLGOTH.TabIndex = 79;
            this.lblAGGLGOTH.Text = "Other Languages:";
            // 
            // AGGLGOTH
            // 
            this.AGGLGOTH.FormattingEnabled = true;
            this.AGGLGOTH.Location = new System.Drawing.Point(16, 39);
            this.AGGLGOTH.Name = "AGGLGOTH";
            this.AGGLGOTH.Size = new System.Drawing.Size(307, 21);
            this.AGGLGOTH.TabIndex = 78;
            // 
            // DOtherLanguagesAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DOtherLanguagesAdd";
            this.Size = new System.Drawing.Size(347, 98);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
