/*
 * Lists the error checks the server reports for one patient in a grid, with a count in the status
 * bar. RefreshData fetches the rows for a DFN and copies them into a new three-column table of
 * Type, Section and Message. It binds that table and then asks the linked patient view to refresh
 * its own errors. The Refresh tool repeats the load for the last DFN, and Close shuts the host
 * form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// The registration error checks of one patient: a list of the errors and warnings the server
    /// finds in the record (type, section, message). Its menu bar, toolbar and status bar start
    /// hidden; a host shows them when the control stands alone (DDisplayAllErrors).
    /// </summary>
    public class DErrorChecks : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Optional; while it is null, RefreshData skips the patient view update.
        /// </summary>
        private DPatientViewControl m_PatientView;
        /// <summary>
        /// Holds the last DFN passed to RefreshData so the Refresh tool can reload it; it is empty
        /// until the first load.
        /// </summary>
        private string m_strDFN = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private UltraGrid ugdErrorChecks;
        private UltraStatusBar ustsErrorChecks;
        private UltraToolbarsManager utbmErrorChecks;
        private UltraToolbar utbErrorCheck;
        private UltraToolbar utbMainMenu;

        public DErrorChecks()
        {
            InitializeComponent();
        }

        #region Public properties
        /// <summary>The patient view whose error count is refreshed with the list.</summary>
        public DPatientViewControl PatientView
        {
            set { m_PatientView = value; }
        }

        public UltraGrid ErrorGrid
        {
            get { return ugdErrorChecks; }
        }

        public UltraStatusBar UltraStatusBar
        {
            get { return ustsErrorChecks; }
        }

        public UltraToolbar UltraToolbarErrorCheck
        {
            get { return utbErrorCheck; }
        }

        public UltraToolbar UltraToolbarMainMenu
        {
            get { return utbMainMenu; }
        }
        #endregion

        /// <summary>
        /// Loads the error checks of the patient with this DFN.
        /// </summary>
        public void RefreshData(string strDFN)
        {
            // The DFN is stored before the query, so Refresh retries this DFN even when the load
            // fails.
            m_strDFN = strDFN;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable("AGG PATIENT ERROR CHECKS^" + strDFN, "ErrorChecks");
                // A new display table is built on every call, so rows from an earlier load never
                // mix in.
                DataTable dtDisplay = new DataTable("ErrorChecks");
                dtDisplay.Columns.Add("Type", typeof(string));
                dtDisplay.Columns.Add("Section", typeof(string));
                dtDisplay.Columns.Add("Message", typeof(string));
                foreach (DataRow dr in dt.Rows)
                {
                    // Only TYPE "E" becomes "Error"; every other value, including an empty one,
                    // shows as "Warning". Example: rows with TYPE E, W and empty show as Error,
                    // Warning, Warning.
                    dtDisplay.Rows.Add(iCareUtilities.RowToValStr(dr, "TYPE") == "E" ? "Error" : "Warning",
                        iCareUtilities.RowToValStr(dr, "SECTION"), iCareUtilities.RowToValStr(dr, "MESSAGE"));
                }
                ugdErrorChecks.DataSource = dtDisplay;
                // The widths are set only when the bound band already has a Message column, which
                // exists only after the DataSource assignment above has produced the columns.
                if (ugdErrorChecks.Rows.Band.Columns.Exists("Message"))
                {
                    ugdErrorChecks.Rows.Band.Columns["Type"].Width = 80;
                    ugdErrorChecks.Rows.Band.Columns["Section"].Width = 160;
                    ugdErrorChecks.Rows.Band.Columns["Message"].Width = 460;
                }
                // Errors and warnings are counted together; an empty result shows "0
                // error(s)/warning(s)".
                ustsErrorChecks.Text = dtDisplay.Rows.Count.ToString() + " error(s)/warning(s)";
                // The patient view is refreshed only after the grid has been rebound successfully.
                if (m_PatientView != null)
                    m_PatientView.RefreshErrors();
            }
            catch (Exception err)
            {
                // On failure the grid and the status text keep their previous content.
                MessageBox.Show("Error DErrorChecks refreshdata " + err.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void utbmErrorChecks_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The keys match the ButtonTool keys created in InitializeComponent. Any other key,
            // such as the File popup, does nothing.
            switch (e.Tool.Key)
            {
                case "Refresh":
                    RefreshData(m_strDFN);
                    break;
                case "Close":
                    // Close acts only when the control sits on a form; otherwise nothing happens.
                    if (this.ParentForm != null)
                        this.ParentForm.Close();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ugdErrorChecks = new UltraGrid();
            this.ustsErrorChecks = new UltraStatusBar();
            this.utbmErrorChecks = new UltraToolbarsManager(this.components);
            this.utbMainMenu = new UltraToolbar("MainMenu");
            this.utbErrorCheck = new UltraToolbar("ErrorCheck");
            PopupMenuTool popupFile = new PopupMenuTool("File");
            ButtonTool btnRefresh = new ButtonTool("Refresh");
            ButtonTool btnClose = new ButtonTool("Close");
            ((System.ComponentModel.ISupportInitialize)(this.ugdErrorChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmErrorChecks)).BeginInit();
            this.SuspendLayout();
            // 
            // ugdErrorChecks
            // 
            this.ugdErrorChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugdErrorChecks.Name = "ugdErrorChecks";
            this.ugdErrorChecks.TabIndex = 0;
            // 
            // ustsErrorChecks
            // 
            this.ustsErrorChecks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ustsErrorChecks.Name = "ustsErrorChecks";
            this.ustsErrorChecks.Visible = false;
            // 
            // utbmErrorChecks
            // 
            this.utbmErrorChecks.DockWithinContainer = this;
            this.utbMainMenu.IsMainMenuBar = true;
            this.utbMainMenu.Text = "Main Menu";
            this.utbMainMenu.Visible = false;
            this.utbMainMenu.NonInheritedTools.AddRange(new ToolBase[] { new PopupMenuTool("File") });
            this.utbErrorCheck.Text = "Error Checks";
            this.utbErrorCheck.Visible = false;
            this.utbErrorCheck.NonInheritedTools.AddRange(new ToolBase[] { new ButtonTool("Refresh") });
            this.utbmErrorChecks.Toolbars.AddRange(new UltraToolbar[] { this.utbMainMenu, this.utbErrorCheck });
            popupFile.SharedPropsInternal.Caption = "&File";
            popupFile.Tools.AddRange(new ToolBase[] { new ButtonTool("Refresh"), new ButtonTool("Close") });
            btnRefresh.SharedPropsInternal.Caption = "&Refresh";
            btnClose.SharedPropsInternal.Caption = "&Close";
            this.utbmErrorChecks.Tools.AddRange(new ToolBase[] { popupFile, btnRefresh, btnClose });
            this.utbmErrorChecks.ToolClick += new ToolClickEventHandler(this.utbmErrorChecks_ToolClick);
            // 
            // DErrorChecks
            // 
            this.Controls.Add(this.ugdErrorChecks);
            this.Controls.Add(this.ustsErrorChecks);
            this.Name = "DErrorChecks";
            this.Size = new System.Drawing.Size(744, 394);
            ((System.ComponentModel.ISupportInitialize)(this.ugdErrorChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmErrorChecks)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
