/*
 * Shows a patient's additional registration notes as read-only text in a rich text box, and opens
 * a dialog to edit them. RefreshData asks the document manager for a data table named "Patient"
 * and puts the AGGRGINF field of its first row into the text box. EditRegNotes locks the patient
 * record and sets up a DGenEditForm with the definition, load and save calls for the same form
 * type. After the dialog closes it refreshes this panel and the patient view, and it releases the
 * lock in a finally block. The key, mouse, enter and click handlers each hide the caret in the
 * read-only box.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using System.Drawing;
using Infragistics.Win.Misc;
using System.Runtime.InteropServices;
using GalvoZa.PatientReg;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Displays the additional registration notes of a patient
    /// </summary>
    public class DRegNotes : UserControl
    {
        #region Properties

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern long  ShowCaret(IntPtr hwnd);

        /// <summary>
        /// Win32 caret hiding for the given window handle. Every call here catches
        /// EntryPointNotFoundException, so a platform without this user32 entry point skips the
        /// call instead of failing.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern long HideCaret(IntPtr hwnd);

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyToolStripMenuItem;

        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        private UltraGroupBox ugbFamilyDetail;
        private UltraButton ubtnEdit;
        private UltraLabel ulShortCutKey;
        /// <summary>
        /// Holds at most one table named "Patient". RefreshData replaces that table on each call.
        /// </summary>
        private System.Data.DataSet m_dsPatientView = new System.Data.DataSet();
        private RichTextBoxPrintCtrl.RichTextBoxPrintCtrl AGGRGINF;
        /// <summary>
        /// An empty string means no field is passed on. Any other value is forwarded to the edit
        /// control when the dialog is built.
        /// </summary>
        private string m_strSetFocusOn = string.Empty;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the manager and patient. No data is loaded here, so the text box stays empty
        /// until RefreshData runs.
        /// </summary>
        public DRegNotes(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
        {
            InitializeComponent();
            this.DocManager = docMgr;
            this.Patient = docPat;
        }

        /// <summary>
        /// This allows us to set the focus and select which ever text box we 
        /// need to (double click and select on patient demographics).  Using
        /// focus() did not work.. includes a select command.
        /// </summary>
        public string SetFocusOn
        {
            get { return m_strSetFocusOn; }
            set { m_strSetFocusOn = value; }
        }
        
        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set { m_DocManager = value; }
        }

        public PtDocument Patient
        {
            get { return m_PtDocument; }
            set { m_PtDocument = value; }
        }

        #endregion

        public void RefreshData()
        {
            //do not show caret in the middle of the edit box of RichTextBox.
            try { HideCaret(this.AGGRGINF.Handle); } catch (EntryPointNotFoundException) { } // no user32 on Mono

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string sPatient = Convert.ToString(this.Patient.DFN);
                // The call is caret-delimited: command, form type, then patient DFN. For example,
                // DFN 123 gives "AGG BUILD WINDOW DISPLAY^Additional Registration Info^123".
                // EditRegNotes uses the same string as its load call.
                string strCall = "AGG BUILD WINDOW DISPLAY^Additional Registration Info^" + sPatient;
                DataTable dt = this.DocManager.RPMSDataTable(strCall, "Patient");

                // The old "Patient" table is removed first because a DataSet rejects a second
                // table with the same name, and the lookup below reads the table by that name.
                if (this.m_dsPatientView.Tables.IndexOf("Patient") != -1)
                {
                    this.m_dsPatientView.Tables.Remove("Patient");
                }
                this.m_dsPatientView.Tables.Add(dt);

                // Only the first row is read. An empty result throws here, and the catch below
                // leaves the previous text in the box.
                DataRow dr = this.m_dsPatientView.Tables["Patient"].Rows[0];
                this.AGGRGINF.Text = iCareUtilities.RowToValStr(dr, "AGGRGINF");
            }
            catch
            { 
                // do nothing
            }
            finally
            {
                // Runs in finally, so the wait cursor is cleared even when the fetch or the row
                // read fails.
                Cursor.Current = Cursors.Arrow;
            }
        }

        public void EditRegNotes()
        {
            // If the lock is not obtained, nothing is shown and no unlock is attempted.
            Boolean bLocked = PatientRegDocumentManager.Current.AttemptPatientLock(Patient.DFN.ToString());
            try
            {
                if (bLocked)
                {
                    DGenEditForm f = new DGenEditForm();
                    f.Text = "Reg notes for " + Patient.PatientName + " - " + Patient.HRN.ToString();
                    f.GenEditControl.Patient = Patient;
                    f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    f.GenEditControl.ExternalRPCText.FormType = "Additional Registration Info";
                    f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Additional Registration Info^" + "C";
                    f.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Additional Registration Info^" + Patient.DFN.ToString();
                    f.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Additional Registration Info^" + Patient.DFN.ToString();
                    // Passes the requested field only when one was set.
                    if (this.SetFocusOn != string.Empty)
                    {
                        f.GenEditControl.SetFocusOn = this.SetFocusOn;
                    }

                    // DRegNotesEdit supplies the layout that the generic edit control fills.
                    DRegNotesEdit RegninfoControl = new DRegNotesEdit();
                    f.GenEditControl.LayoutControl = RegninfoControl;

                    f.GenEditControl.InitializeForm();
                    DialogResult result = f.ShowDialog();

                    // Runs after the dialog closes, whether it was saved or cancelled. The panel
                    // and the patient view's errors and demographics are reloaded to match the
                    // server.
                    RefreshData();
                    DPatientViewControl vc = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                    vc.RefreshErrors();
                    vc.RefreshDemographics();
                }
            }
            finally
            {
                // Unlocks only a lock this call obtained.
                if (bLocked)
                {
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
                }
            }
        }

        #region Events

        private void ubtnEdit_Click(object sender, EventArgs e)
        {
            //// Refresh data before opening Edit Form
            this.RefreshData();
            // The Edit button reloads the notes before the dialog opens.
            this.EditRegNotes();
        }

         private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // Copies only when text is selected. The menu item also carries the Ctrl+C shortcut.
           if (this.AGGRGINF.SelectionLength > 0)
                this.AGGRGINF.Copy();
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ugbFamilyDetail = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.AGGRGINF = new RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();

            ((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).BeginInit();
            this.ugbFamilyDetail.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbFamilyDetail
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ugbFamilyDetail.Appearance = appearance1;
            this.ugbFamilyDetail.Controls.Add(this.ulShortCutKey);
            this.ugbFamilyDetail.Controls.Add(this.AGGRGINF);
            this.ugbFamilyDetail.Controls.Add(this.ubtnEdit);
            this.ugbFamilyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbFamilyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance4.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ugbFamilyDetail.HeaderAppearance = appearance4;
            this.ugbFamilyDetail.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugbFamilyDetail.Location = new System.Drawing.Point(0, 0);
            this.ugbFamilyDetail.Name = "ugbFamilyDetail";
            this.ugbFamilyDetail.Size = new System.Drawing.Size(953, 339);
            this.ugbFamilyDetail.TabIndex = 5;
            this.ugbFamilyDetail.Text = "Notes";
            this.ugbFamilyDetail.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance6;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(716, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(131, 15);
            this.ulShortCutKey.TabIndex = 45;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + R";
            // 
            // AGGRGINF
            // 
            this.AGGRGINF.BackColor = System.Drawing.Color.White;
            this.AGGRGINF.ContextMenuStrip = this.contextMenuStrip1;
            this.AGGRGINF.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.AGGRGINF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AGGRGINF.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGRGINF.HideSelection = false;
            this.AGGRGINF.Location = new System.Drawing.Point(2, 18);
            this.AGGRGINF.Name = "AGGRGINF";
            this.AGGRGINF.ReadOnly = true;
            this.AGGRGINF.Size = new System.Drawing.Size(949, 319);
            this.AGGRGINF.TabIndex = 5;
            this.AGGRGINF.Text = "";
            this.AGGRGINF.KeyDown += new KeyEventHandler(this.AGGRGINF_KeyDown);
            this.AGGRGINF.MouseDown += new MouseEventHandler(this.AGGRGINF_MouseDown);
            this.AGGRGINF.Enter += new EventHandler(this.AGGRGINF_Enter);
            this.AGGRGINF.Click += new EventHandler(this.AGGRGINF_Enter);
           
           
            
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance7;
            this.ubtnEdit.Location = new System.Drawing.Point(854, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(89, 20);
            this.ubtnEdit.TabIndex = 0;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new EventHandler(this.ubtnEdit_Click);
            // 
            // DRegNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.ugbFamilyDetail);
            this.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DRegNotes";
            this.Size = new System.Drawing.Size(953, 339);
            ((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).EndInit();
            this.ugbFamilyDetail.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion Component Designer generated code

        private void AGGRGINF_KeyDown(object sender, KeyEventArgs e)
        {
           //do not show caret in the middle of the edit box of RichTextBox.
             try { HideCaret(this.AGGRGINF.Handle); } catch (EntryPointNotFoundException) { } // no user32 on Mono
             // Marks every key as handled, so the box does not act on the keystroke.
             e.Handled = true;
         }

            private void AGGRGINF_MouseDown(object sender, MouseEventArgs e)
        {
           //do not show caret in the middle of the edit box of RichTextBox.
             try { HideCaret(this.AGGRGINF.Handle); } catch (EntryPointNotFoundException) { } // no user32 on Mono
         }

            /// <summary>
            /// Handles both the Enter and the Click events of the box.
            /// </summary>
            private void AGGRGINF_Enter(object sender, EventArgs e)
            {
             //do not show caret in the middle of the edit box of RichTextBox.
                try { HideCaret(this.AGGRGINF.Handle); } catch (EntryPointNotFoundException) { } // no user32 on Mono
            }


        }
    }
