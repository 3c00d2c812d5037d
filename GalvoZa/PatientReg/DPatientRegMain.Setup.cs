/*
 * Sets up the main registration window and runs its server-driven menus and reports.
 * InitializeForm stores the document manager, builds the window title and then fills the Recent
 * Patients and Reports ribbon menus from RPC result tables, keeping copies in the shared
 * m_dsPatRegMain dataset. DisplayReport may first collect parameters in a generated form and
 * append them to the report's RPC text. It then runs the call on a BackgroundWorker with a pooled
 * session, while a modal wait dialog blocks. The worker's completion handler stores the table in
 * m_dtReportOutput and closes that dialog, and DisplayReport then reads the table. Other methods
 * move the Flags and CommunityAlerts tabs for split view and open the error-check dialog for the
 * visible patient.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;

using GalvoZa.BMXNet;
using GalvoZa.BMXNet.Ado;
#endregion

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Main MDI window for patient registration.
	/// </summary>
	public partial class DPatientRegMain : System.Windows.Forms.Form
	{
		#region Private variables needed to track over all form status
		/// <summary>
		/// Holds copies of RPC result tables by name; a refresh removes any older table with the
		/// same name first.
		/// </summary>
		private DataSet m_dsPatRegMain = new DataSet();
		/// <summary>
		/// Starts at DateTime.MinValue and changes only when a caller sets LastRefresh.
		/// </summary>
		private DateTime m_DTLastRefresh = DateTime.MinValue;
		/// <summary>
		/// Backs ReportGenCancelForm, which ReportFuture_Returned closes when a report future comes
		/// back.
		/// </summary>
		private DReportMsgCancel m_ReportGenCancel = null;
		/// <summary>
		/// Written by bwReport_RunWorkerCompleted and read by DisplayReport once the wait dialog
		/// returns; null means there is no usable report table.
		/// </summary>
		private DataTable m_dtReportOutput = null;
		/// <summary>
		/// The wait dialog of the report in progress, kept so the completion handler can close it.
		/// </summary>
		private DReportMsgCancel m_drmc = null;
		/// <summary>
		/// Sent as the first parameter of AGG SAVE PAT LIST.
		/// </summary>
		private int intMaxOpenPatients = 7; // Hard-coded

		#endregion

		#region Constructors/Destructors
		/// <summary>
		/// Builds only the designer controls; InitializeForm must run afterwards, because the menu
		/// refreshes call the server through DocManager.
		/// </summary>
		public DPatientRegMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Form level event handlers
		// Private method to handle a key up event on the form
		private void DPatientRegMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		// Private method to handle a preview key down event on the form
		private void DPatientRegMain_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			string str = e.KeyCode.ToString();

		}

		// Private method to handle a key down event on the toolbar
		private void utbmDiCareMain_ToolKeyDown(object sender, ToolKeyEventArgs e)
		{
		}


		// Private method to process keystrokes of the open patient look up control.
		private void patientLookup1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every key down on the lookup control is marked handled, so no key is passed on for
			// further processing.
			e.Handled = true;
		}
		#endregion

		#region Class Properties
		/// <summary>
		/// Set by InitializeForm; RefreshRecentPatientsMenu and RefreshReportsMenu call
		/// RPMSDataTable through it, so it must be set before they run.
		/// </summary>
		public PatientRegDocumentManager DocManager
		{
			get { return this.m_DocManager; }
			set { this.m_DocManager = value; }
		}

		public UltraExplorerBar Testing
		{
			get { return this.ultraExplorerBar1; }
		}

		#endregion


		// The LAST time data was refreshed.
		// This can be used to determine the staleness of data.
		public DateTime LastRefresh
		{
			get { return this.m_DTLastRefresh; }
			set { this.m_DTLastRefresh = value; }
		}

		private DReportMsgCancel ReportGenCancelForm
		{
			get { return this.m_ReportGenCancel; }
			set { this.m_ReportGenCancel = value; }
		}

		#region Class Methods

		// Returns the window handle of this form
		public override string ToString()
		{
			// Reading Handle forces the window handle to be created if it does not exist yet.
			return Handle.ToString();
		}

		// Re-initialize a patient view control.
		private void InitPatientView(DPatientViewControl dpv)
		{
			dpv.InitializeForm();
		}

		// Re-initialize a patient view control, showing the wait cursor on it.
		private void InitPatientView_New(DPatientViewControl dpv, bool bMaximize)
		{
			// The wait cursor is set on the control before it is re-initialized and is not reset
			// here.
			dpv.Cursor = Cursors.WaitCursor;
			dpv.InitializeForm();
		}

		/// <summary>
		/// Each title part is appended only when its value is non-null, giving "RPMS Patient
		/// Registration - &lt;user&gt; - &lt;title&gt; - &lt;division&gt; (&lt;namespace&gt;)". Any
		/// exception is reported in a message box with its source and stack trace, and the rest of
		/// the setup is skipped.
		/// </summary>
		public void InitializeForm( PatientRegDocumentManager docMgr, string strTitleText )
		{
			try
			{
				this.MinimumSize = new Size(1024, 768);
				this.DocManager = docMgr; 
				this.Text = "RPMS Patient Registration - " + this.DocManager.RemoteSession.User.Name ;

				if( strTitleText != null ) this.Text +=  " - " + strTitleText;	

				if( this.DocManager.Framework.LocalSession.User.Division.Name != null ) this.Text += " - " + this.DocManager.Framework.LocalSession.User.Division.Name;
				if( this.DocManager.Framework.Login.ConnectionSpec.NameSpace != null ) this.Text += " (" + this.DocManager.Framework.Login.ConnectionSpec.NameSpace + ")";

				// The ribbon caption repeats the full window title.
				this.utbmDiCareMain.Ribbon.Caption = this.Text;

				// Times AddDiCareMaintoOpenList and writes the elapsed TimeSpan to the debug log.
				DateTime dt1 = DateTime.Now;
				this.DocManager.AddDiCareMaintoOpenList();
				iCareUtilities.UpdateDebugLogText( "AddDiCareMaintoOpenList duration " + DateTime.Now.Subtract( dt1 ) );


				// Refresh the explorer bar to get styles and colors set
				ultraExplorerBar1.Groups["Patient Workspace"].Selected = true;
				this.ultraExplorerBar1.Refresh();

				// These calls come after DocManager is set, because the menu refreshes fetch their
				// rows through it.
				RefreshRecentPatientsMenu();
				RefreshReportsMenu();
				RefreshAvailableMenuItemsBasedonUserAccess();

				// Lets pending paint and layout messages run before the method returns.
				Application.DoEvents();
			}

			catch ( System.Exception exc )
			{
				MessageBox.Show( "Error: " + exc.Message + "\n" + exc.Source + "\n" + exc.StackTrace, "Error" );
			}
		}

		private void ultraMDIDiCareMain_TabSelected(object sender, MdiTabEventArgs e)
		{
		}

		public void PostLoadInit()
		{
			try
			{

			}
			catch ( System.Exception exc )
			{
				throw exc;
			}
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Reads the RPC, DEFINITION, REPORT_NAME and DISPLAY_TYPE columns of the report row. When
		/// DEFINITION is non-empty, the user fills in parameters before the call, and the report
		/// text is shown only for DISPLAY_TYPE "T".
		/// </summary>
		private void DisplayReport( DataRow drReport )
		{
			Cursor.Current = Cursors.WaitCursor;
			string strRPCCallText = iCareUtilities.RowToValStr( drReport, "RPC" );
			string strDefinition = iCareUtilities.RowToValStr( drReport, "DEFINITION" );
			string strRptName = iCareUtilities.RowToValStr ( drReport, "REPORT_NAME" );


			// If we have selection criteria (window definition) present the selection form
			if ( strDefinition.Length > 0 )
			{
				DGenEditForm dgeForm = new DGenEditForm();
				
				dgeForm.Text = strRptName;
				dgeForm.GenEditControl.FormEditMode = 
					DGenEdit.FormEditModes.ReportParameterEntry;
                dgeForm.GenEditControl.ExternalRPCText.FormType = strRptName;
				// For example, a DEFINITION of "D1" gives the call "AGG GET WINDOW
				// DEFINITION^D1^O".
				dgeForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = 
					"AGG GET WINDOW DEFINITION^" + strDefinition + "^O";

				// Adjust some layout settings for this form
				switch ( strRptName )
				{
					case "Dup Pat Report":
						DRepDuplicatePatient ddp = new DRepDuplicatePatient();
						dgeForm.GenEditControl.LayoutControl = ddp;
						break;
					case "Daily Report":
						dgeForm.GenEditControl.NumberOfColumns = 1;
						// One field column gives two table columns, and the inserted styles give
						// them 20 and 80 percent of the width.
						dgeForm.GenEditControl.TableLayoutPanel.ColumnCount = 
							2 * dgeForm.GenEditControl.NumberOfColumns;
						dgeForm.GenEditControl.TableLayoutPanel.ColumnStyles.Insert( 0, new ColumnStyle( SizeType.Percent, 20F ) );
						dgeForm.GenEditControl.TableLayoutPanel.ColumnStyles.Insert( 1, new ColumnStyle( SizeType.Percent, 80F ) );
						dgeForm.Size = new Size( 800, 310 );
						break;
					case "Community Report":
						dgeForm.GenEditControl.NumberOfColumns = 1;
						dgeForm.GenEditControl.TableLayoutPanel.ColumnCount = 
							2 * dgeForm.GenEditControl.NumberOfColumns;
						dgeForm.GenEditControl.TableLayoutPanel.ColumnStyles.Insert( 0, new ColumnStyle( SizeType.Percent, 20F ) );
						dgeForm.GenEditControl.TableLayoutPanel.ColumnStyles.Insert( 1, new ColumnStyle( SizeType.Percent, 80F ) );
						dgeForm.Size = new Size( 600, 275 );
						break;
				}
				// Builds the parameter controls, so the lookup of the TYPE control below must come
				// after it.
				dgeForm.GenEditControl.InitializeForm();
				
				// Fill out any combo box columns with the largest possible width
				ComboBox cbt = null;
				switch ( strRptName )
				{
					case "Dup Pat Report":
						break;
					case "Daily Report":
						// The TYPE control must exist and be a ComboBox; this runs outside the try
						// below, so a failure here reaches the caller.
						cbt = ( (ComboBox) dgeForm.GenEditControl.TableLayoutPanel.Controls["TYPE"] );
						cbt.Width = 500;
						break;
					case "Community Report":
						cbt = ( (ComboBox) dgeForm.GenEditControl.TableLayoutPanel.Controls["TYPE"] );
						cbt.Width = 325;
						break;
					default:
						break;
				}

				DialogResult dRes = dgeForm.ShowDialog();
				// Cancelling the parameter form returns before any server session is taken.
				if( dRes == DialogResult.Cancel ) {
					return;
				}
				Cursor.Current = Cursors.WaitCursor;
				DataTable dtVals = dgeForm.GenEditControl.FormDataTable;

				// Tack on the parameters properly
				foreach ( System.Data.DataColumn dc in dtVals.Columns )
				{
					// Each column except VALIDATED and MODIFIED is appended in column order from
					// the first row. For example, RPC "R" with values "1" and "2" becomes "R^1^2",
					// and an empty value still adds a "^".
					if ( dc.ColumnName.ToString() != "VALIDATED" && dc.ColumnName.ToString() != "MODIFIED" )
					{
						string strVal = iCareUtilities.RowToValStr( dtVals.Rows[0], dc.ColumnName.ToString() );
						strRPCCallText += "^" + strVal;
					}
				}
			}

			DataTable dt = null;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
                dt = null;
				this.m_dtReportOutput = null;
				this.m_drmc = null;
				BMXNet.RemoteSession session = null;

				// A session is taken from the pool only when one is available; otherwise the user
				// is told, and the null session leads to the return below.
				if( PatientRegDocumentManager.Current.Framework.RemoteSessionPool.HasAvailableSession )
				{
					session = PatientRegDocumentManager.Current.Framework.RemoteSessionPool.OpenSession();
					iCareUtilities.UpdateDebugLogText( "Async Job Scheduled:  Session Job# " + session.Job );
				}
				else
				{
					MessageBox.Show( "Unable to establish connection to retrieve report.  Please try again, and if the problem persists contact the help desk." );
				}

				ProgressiveLoadBWStartArgs plbw_args = new ProgressiveLoadBWStartArgs();

				if( session != null )
				{
					plbw_args = new ProgressiveLoadBWStartArgs();
					// The worker reads only RemoteSession and RPCCallText from these arguments.
					plbw_args.RemoteSession = session;
					plbw_args.RPCCallText = strRPCCallText;
					plbw_args.TargetDataTable = dt;
				}
				else
				{
					return;
				}

                System.ComponentModel.BackgroundWorker bwReport = null;
				bwReport = new System.ComponentModel.BackgroundWorker();
				bwReport.WorkerReportsProgress = false; // Some levels of loading won't report
				bwReport.WorkerSupportsCancellation = true;
				bwReport.DoWork += new System.ComponentModel.DoWorkEventHandler( bwReport_DoWork );
				bwReport.RunWorkerCompleted += 
					new System.ComponentModel.RunWorkerCompletedEventHandler( bwReport_RunWorkerCompleted );

				DReportMsgCancel drmc;
				drmc = new DReportMsgCancel(
					"Retrieving report from RPMS.\n\nPlease wait..", bwReport );

				// Stored so the completion handler, which runs on the UI thread, can close this
				// dialog.
				m_drmc = drmc;
				// The worker starts before ShowDialog, so the modal dialog blocks until the
				// completion handler closes it with OK or the dialog returns Cancel.
				bwReport.RunWorkerAsync( plbw_args );


				DialogResult dr = drmc.ShowDialog();
				drmc.Update();
				if ( dr == DialogResult.Cancel )
				{
					// CancelAsync only sets CancellationPending; the running RPC goes on, and
					// DoWork drops its result when it finishes.
					bwReport.CancelAsync();
				}

				// After a cancel the flag is set, so the loop ends at once. Otherwise it pumps
				// messages while the worker is busy, so the completion handler can run.
				while ( bwReport.IsBusy && ! bwReport.CancellationPending )
				{
					Application.DoEvents();
				}

				// Null after a cancel, an error or a non-table result; the error message appears
				// only when the user did not cancel.
				if ( this.m_dtReportOutput == null )
				{
					if ( dr != DialogResult.Cancel )
					{
						MessageBox.Show(
							"There was an error retrieving the report from the RPMS server. \n\n" +
							"Please try again and if the problem persists, please contact the help desk.",
							"Report status",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}
					return;

				}

				drmc.Close();
				drmc.Dispose();

				dt = this.m_dtReportOutput;
			}

			catch ( System.Exception e )
			{
				string msg;
				if ( e.Message.StartsWith( "RPC Call Failed:" ) )
				{
					// "RPC Call Failed:" is 16 characters, so "RPC Call Failed: bad date" is shown
					// as " bad date".
					msg = e.Message.Substring( 16 );
					MessageBox.Show( msg );
					return;
				}
				else
				{
					msg = "There was an error generating the report.  Please contact the help desk.";
					MessageBox.Show( msg );
					return;
				}
			}

			// REPORT_TEXT values are joined with no separator, and text that is only whitespace
			// counts as no data.
			if ( dt.Rows.Count > 0 )
			{
				if( iCareUtilities.RowToValStr( drReport, "DISPLAY_TYPE" ) == "T" )
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					foreach ( System.Data.DataRow dr in dt.Rows )
					{
						if ( iCareUtilities.RowToValStr( dr, "REPORT_TEXT" ) != "" )
						{
							sb.Append( iCareUtilities.RowToValStr( dr, "REPORT_TEXT" ) );
						}
					}

					if ( sb.ToString().Trim().Length > 0 )
					{
						string strTitle = "Patient Reg - " + strRptName;
						DTextView dtv = new DTextView( strTitle, sb.ToString(), false );

						// Adding 200 pixels gives us room for the title bar, some paddaing
						// and the horizontal scroll bar...
						dtv.Height = dtv.Height + 200;

						dtv.ShowDialog(this);
					}
					else
						MessageBox.Show( "No Data Available", "RPMS Patient Registration" );
				}
				else
				{
					MessageBox.Show( "No Data Available", "RPMS Patient Registration" );
				}
			}
			else
				MessageBox.Show( "No Data Available", "RPMS Patient Registration" );

		}


		/// <summary>
		/// Cancelled and Error are checked before Result, because reading Result throws when the
		/// work was cancelled or failed. Only an exact DataTable type is accepted. The dialog is
		/// closed with OK in every case, so DisplayReport tells success from failure by
		/// m_dtReportOutput, not by the dialog result.
		/// </summary>
		private void bwReport_RunWorkerCompleted(
			object sender,
			System.ComponentModel.RunWorkerCompletedEventArgs e )
		{
			if ( !e.Cancelled && e.Error == null && e.Result != null && e.Result.GetType() == typeof( System.Data.DataTable ) )
			{
				this.m_dtReportOutput = ( System.Data.DataTable ) e.Result;
			}
			else
			{
				this.m_dtReportOutput = null;
			}

			this.m_drmc.DialogResult = DialogResult.OK;
			this.m_drmc.Close();
		}


		/// <summary>
		/// Runs on a worker thread with the pooled session. Setting e.Cancel on a null session or
		/// on any exception makes the completion handler see Cancelled and store null, so
		/// DisplayReport shows its error message unless the user cancelled.
		/// </summary>
		private void bwReport_DoWork ( object sender, System.ComponentModel.DoWorkEventArgs e )
		{
			ProgressiveLoadBWStartArgs plbw_args =
				( ProgressiveLoadBWStartArgs ) e.Argument;
			try 
			{
				plbw_args = ( ProgressiveLoadBWStartArgs ) e.Argument;
				if ( plbw_args.RemoteSession == null )
				{
					( ( BackgroundWorker ) sender ).CancelAsync();
					e.Cancel = true;
					e.Result = null;
					return;
				}
				// 600000 ms is ten minutes for the reply and 40000 ms is forty seconds for
				// sending; the application context is set before the command runs.
				plbw_args.RemoteSession.ReceiveTimeout = 600000; // 10 minutes...
				plbw_args.RemoteSession.SendTimeout = 40000;
				plbw_args.RemoteSession.AppContext = "AGGRPC";
				DataTable dtResult = plbw_args.RemoteSession.TableFromCommand( ( ( ProgressiveLoadBWStartArgs ) e.Argument ).RPCCallText );
				dtResult.TableName = "tmp_Item";
				// If the user cancelled while the call ran, the table is dropped and the result
				// stays null.
				if ( !( ( BackgroundWorker ) sender ).CancellationPending )
				{
					e.Result = dtResult;
				}
				else
				{
					e.Result = null;
				}

			}
			catch ( Exception )
			{
				e.Cancel = true;
				e.Result = null;
				return;
			}
			finally
			{
				// The pooled session is closed after the call, whether it succeeded or threw.
				plbw_args.RemoteSession.Close();
			}
		}

		/// <summary>
		/// Closes the report wait form when the future was not cancelled and the form is still
		/// open.
		/// </summary>
		private void ReportFuture_Returned( object sender, DataTableFutureEventArgs e )
		{
			if ( !e.Future.WasCancelled )
			{
				if ( this.InvokeRequired )
				{
					if ( this.ReportGenCancelForm != null &&
						!this.ReportGenCancelForm.IsDisposed )
					{
						this.ReportGenCancelForm.Close();
					}
				}
				else
				{
					if ( this.ReportGenCancelForm != null &&
						!this.ReportGenCancelForm.IsDisposed )
					{
						this.ReportGenCancelForm.Close();
					}
				}
			}
		} 


		// Save a patient to the recent patient list on the server
		private void SaveRecentPatient( string strHRN, string strPatientMenuDisplay )
		{
			// With the limit at 7, HRN "123" and display "TEXT", the call is "AGG SAVE PAT
			// LIST^7^123^TEXT".
			try
			{
				// pass this information to the RPC to update the database
				string strRPCCallText = "AGG SAVE PAT LIST^" + this.intMaxOpenPatients +
					"^" + strHRN + "^" + strPatientMenuDisplay;
				DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable( strRPCCallText, "tmp_RecentPatient" );

				if( this.m_dsPatRegMain.Tables.IndexOf( "tmp_RecentPatient" ) != -1 )
					this.m_dsPatRegMain.Tables.Remove( "tmp_RecentPatient" );

				// A copy is added, so the shared dataset keeps its own table under
				// tmp_RecentPatient in place of any earlier one.
				this.m_dsPatRegMain.Tables.Add( dt.Copy() );

				if( dt.Rows.Count == 1 )
				{
					Debug.Assert( dt.Rows.Count == 1 );
					DataRow dr = dt.Rows[0];
					// The RESULT column must hold a boxed Int32, or this cast throws.
					Int32 i1 = ( Int32 ) dr["RESULT"];
					if ( i1 == 1 )
					{
					}
				}
			}

			finally
			{

			}
		}

		/// <summary>
		/// Clears the Recent Patients popup and rebuilds it from AGG GET PAT LIST. Each row becomes
		/// a button keyed "RP" plus DIEN, with INFO as its caption; DIEN 42 gives the key "RP42".
		/// </summary>
		public void RefreshRecentPatientsMenu()
		{


			try
			{
				Cursor.Current = Cursors.WaitCursor;
				PopupMenuTool pmt = ( PopupMenuTool ) this.utbmDiCareMain.Tools["Recent Patients"];
				pmt.Tools.Clear();
				ButtonTool bt ;

				string strRPCCallText = "AGG GET PAT LIST";
				if( this.m_dsPatRegMain.Tables.IndexOf( "tmp_RecentPatients" ) != -1 )
					this.m_dsPatRegMain.Tables.Remove( "tmp_RecentPatients" );

				DataTable dt = DocManager.RPMSDataTable( strRPCCallText, "tmp_RecentPatients" );

				foreach ( DataRow dr in dt.Rows )
				{
					pmt = ( PopupMenuTool ) this.utbmDiCareMain.Tools["Recent Patients"];
					bt = new ButtonTool ( "RP" + iCareUtilities.RowToValStr( dr, "DIEN" ) );
					bt.SharedProps.Caption = iCareUtilities.RowToValStr( dr, "INFO" );
					// When a tool with that key already exists in the manager, the existing one is
					// used as is, and the new button with its caption is not added.
					if (!utbmDiCareMain.Tools.Exists( "RP" + iCareUtilities.RowToValStr( dr, "DIEN" ) ))
					{
						utbmDiCareMain.Tools.Add(bt);
					}
					
					// The popup gets an instance of the tool by its key.
					pmt.Tools.AddTool( bt.Key.ToString() );
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Rebuilds the Reports ribbon group from AGG REPORT LIST. A row with a REPORT_TYPE puts
		/// its report button into a popup for that type, and a row without one puts the button
		/// straight into the group. Keys are the raw type and name strings, and each new tool's Tag
		/// holds its row.
		/// </summary>
		public void RefreshReportsMenu()
		{
			RibbonGroup rg;
            
            rg = this.utbmDiCareMain.Ribbon.Tabs["Main"].Groups["Reports"];
            
            // Removing from the end keeps the lower indexes valid while the loop runs.
            for ( int i = rg.Tools.Count - 1; i >= 0; i-- )
			{
				ToolBase tb = rg.Tools[i];
				rg.Tools.Remove(tb);
				// The tool is also removed from the manager, so the IndexOf checks below create
				// group-level tools again.
				this.utbmDiCareMain.Tools.Remove( tb );
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				ButtonTool bt;
				string strRPCCallText = "AGG REPORT LIST";
				if( this.m_dsPatRegMain.Tables.IndexOf( "tmp_RegReportTypes" ) != -1 )
					this.m_dsPatRegMain.Tables.Remove( "tmp_RegReportTypes" );

				DataTable dt = DocManager.RPMSDataTable( strRPCCallText, "tmp_RegReportTypes" );

				// Menu Items in Patient Actions Menu
				foreach ( DataRow dr in dt.Rows )
				{
					if ( iCareUtilities.RowToValStr( dr, "REPORT_TYPE" ) != "" )
					{
						PopupMenuTool mt;

						// Category
						if ( this.utbmDiCareMain.Tools.IndexOf( iCareUtilities.RowToValStr( dr, "REPORT_TYPE" ) ) == -1 )
						{
							mt = new PopupMenuTool( iCareUtilities.RowToValStr( dr, "REPORT_TYPE" ) );
							mt.SharedProps.Caption = iCareUtilities.RowToValStr( dr, "REPORT_TYPE" );
							mt.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
							mt.SharedProps.Tag = dr;
							mt.SharedProps.Visible = true;
							this.utbmDiCareMain.Tools.Add(mt);
							rg.Tools.AddTool( mt.Key.ToString() );
						}
						else
						{
							// The type popup already exists from an earlier row, so it is added to
							// the group only if it is not there yet.
							if ( !rg.Tools.Exists( iCareUtilities.RowToValStr( dr, "REPORT_TYPE" ) ) )
							{
								rg.Tools.AddTool( iCareUtilities.RowToValStr( dr, "REPORT_TYPE" ) );
							}
						}

						// Fetched by key so the code below works with the same popup whether it
						// was just created or already existed.
						mt =(PopupMenuTool) this.utbmDiCareMain.Tools[
							iCareUtilities.RowToValStr( dr, "REPORT_TYPE" )];

						// Menu Item
						if ( this.utbmDiCareMain.Tools.IndexOf( iCareUtilities.RowToValStr( dr, "REPORT_NAME" ) ) == -1 )
						{
							bt = new ButtonTool( iCareUtilities.RowToValStr( dr, "REPORT_NAME" ) );
							bt.SharedProps.Caption = iCareUtilities.RowToValStr( dr, "REPORT_NAME" );
							bt.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
							bt.SharedProps.Tag = dr;
							this.utbmDiCareMain.Tools.Add(bt);
						}
						else
							bt = (ButtonTool) this.utbmDiCareMain.Tools[
								iCareUtilities.RowToValStr( dr, "REPORT_NAME" )];

						mt.Tools.AddTool( bt.Key.ToString() );

					}
					else
					{
						ButtonTool btx;
						// Menu Item under report category
						if ( this.utbmDiCareMain.Tools.IndexOf( iCareUtilities.RowToValStr( dr, "REPORT_NAME" ) ) == -1 )
						{
							btx = new ButtonTool( iCareUtilities.RowToValStr( dr, "REPORT_NAME" ) );
							btx.SharedProps.Caption = iCareUtilities.RowToValStr( dr, "REPORT_NAME" );
							btx.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
							btx.SharedProps.Tag = dr;
							this.utbmDiCareMain.Tools.Add(btx);
						}
						else
							btx = (ButtonTool) this.utbmDiCareMain.Tools[
								iCareUtilities.RowToValStr( dr, "REPORT_NAME" )];
						rg.Tools.AddTool( btx.Key.ToString() );
					}
				}
			}
			finally
			{
			}
		}

		public void RefreshAvailableMenuItemsBasedonUserAccess()
		{
			// Shown on the ribbon only to holders of the manager key.
			this.utbmDiCareMain.Tools["Package Manager"].SharedProps.Visible = this.utbmDiCareMain.Tools["Package Manager"].SharedProps.Enabled = 
			iCareUtilities.CurrentUserHasPackageManagerKey();
		}

		private void LoadDefaultForms()
		{
		}

		public void SetStartupScreen()
		{
		}

		private void SplitViewToggle()
		{
			bool bIsFlagsActive = false;
			// Flags counts as active when the PanelList tab exists and its form is active;
			// selecting Flags is then skipped.
			if ( PatientRegDocumentManager.DPatRegMain.ultraMDIDiCareMain.TabFromKey( "PanelList" ) != null )
			{
				if ( PatientRegDocumentManager.DPatRegMain.ultraMDIDiCareMain.TabGroups["Main"].Tabs["PanelList"].IsFormActive == true )
				{
					bIsFlagsActive = true;
				}
			}

			if ( ( bool ) ( ( StateButtonTool ) this.utbmDiCareMain.Tools["Split View"] ).Checked )
			{
				MdiTab mtab;
				mtab = this.ultraMDIDiCareMain.TabGroups["Main"].Tabs["Flags"];
				this.ultraMDIDiCareMain.Orientation = System.Windows.Forms.Orientation.Vertical;
				// Moves Flags into a new last group. Index 1 assumes only the Main group existed
				// before, and that group is keyed "Right" so later lookups can find it.
				mtab.MoveToNewGroup( MdiTabGroupPosition.Last );
				this.ultraMDIDiCareMain.TabGroups[1].Key = "Right";
				mtab = this.ultraMDIDiCareMain.TabGroups["Main"].Tabs["CommunityAlerts"];
				mtab.MoveToGroup( MdiTabGroupPosition.Last );

				// Lets the new tab layout be processed before Flags is selected.
				Application.DoEvents();
				if ( ! bIsFlagsActive )
				{
					this.ultraMDIDiCareMain.TabGroups["Right"].SelectedTab =
						this.ultraMDIDiCareMain.TabGroups["Right"].Tabs["Flags"];
					this.ultraMDIDiCareMain.TabGroups["Right"].Tabs["Flags"].Activate();
				}
			}
			else
			{
				// it's already moved, make sure it's not in some random state...
				if ( !this.ultraMDIDiCareMain.TabGroups["Main"].Tabs.Contains( "Flags" ) )
				{
					MdiTab mtab;
					mtab = this.ultraMDIDiCareMain.TabGroups["Right"].Tabs["Flags"];
					mtab.MoveToGroup( MdiTabGroupPosition.First );
					mtab = this.ultraMDIDiCareMain.TabGroups["Right"].Tabs["CommunityAlerts"];
					mtab.MoveToGroup( MdiTabGroupPosition.First );

					Application.DoEvents();
					if ( !bIsFlagsActive )
					{
						this.ultraMDIDiCareMain.TabGroups["Main"].SelectedTab =
							this.ultraMDIDiCareMain.TabGroups["Main"].Tabs["Flags"];
						this.ultraMDIDiCareMain.TabGroups["Main"].Tabs["Flags"].Activate();
					}
				}
			}
		}

		/// <summary>
		/// Uses the last visible DPatientViewControl in ultraPanel1's client area. The exact type
		/// check means subclasses of that control are not matched.
		/// </summary>
		public void DisplayErrorChecks()
		{
            string strDFN = "";

            // Find the current open DPatient view tab...
            foreach (Control ctrl in this.ultraPanel1.ClientArea.Controls)
            {
                if (ctrl.GetType() == typeof(DPatientViewControl) && ctrl.Visible)
                {
                    strDFN = ((DPatientViewControl)ctrl).Patient.DFN.ToString();
                }
            }

            // Make sure we found a patient...                
            if (strDFN == String.Empty)
            {
                MessageBox.Show(this, "Display Error Checks requires an open patient record.");
                return;
            }
            else
            {
                try
                {
                    Application.DoEvents();
                    DDisplayAllErrors dlg = new DDisplayAllErrors(strDFN);
                    Application.DoEvents();
                    if (dlg.ShowDialog(this) == DialogResult.Cancel)
                    {
                    }
                }
                catch (Exception exc)
                {
                    // Errors from building or showing the dialog are shown as a warning and not
                    // passed on.
                    MessageBox.Show(this, exc.Message, "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
		#endregion
	}
}
