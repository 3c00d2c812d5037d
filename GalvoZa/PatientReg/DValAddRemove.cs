/*
 * Shows a modal dialog in which the user moves rows between an Available list and a Selected list,
 * and returns the IEN values of the chosen rows. A constructor loads the choices, either by table
 * name through iCareUtilities or from a DataTable the caller supplies. InitializeForm then builds
 * m_dsVal with Available and Selected tables keyed on IEN, moves the caller's current keys into
 * Selected, and binds each table to its ListBox through a BindingSource sorted on Column1. Add and
 * Remove, by button or double-click, copy rows to the other table, delete them from the source,
 * rebind, and highlight a nearby row. When TableOptions is supplied, a combo box lets the user
 * switch the source table; Available is then rebuilt from a per-table cache in m_dsVal and the
 * current selections are matched again. On OK, SelectedArray and, with table options, TableName
 * carry the result back to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;


namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Add/Remove selection dialog
    /// </summary>
    public class DValAddRemove : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both list boxes allow extended multi-selection and are bound through bsAvailable and
        /// bsSelected; double-clicking either one runs the same handler as its Add or Remove
        /// button.
        /// </summary>
        private System.Windows.Forms.ListBox lstAvailable;
        private System.Windows.Forms.ListBox lstSelected;
        private UltraButton ubtnAdd;
        private UltraButton ubtnRemove;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;
        private System.Windows.Forms.Label lblCurrentSelections;
        private System.Windows.Forms.Label lblAvailableSelections;
        /// <summary>
        /// Filled by ubtnOK_Click with the IEN text of every row in lstSelected, in the list's
        /// sorted order; if the dialog is cancelled it stays null, or keeps whatever a caller
        /// assigned.
        /// </summary>
        string[] m_strSelected;
        /// <summary>
        /// Rows of table choices for cboTableOptions, read through DESC for display and TABLE for
        /// the table name; null keeps the combo box hidden and no brace values are added to
        /// Column1.
        /// </summary>
        DataTable m_dtTableOptions;
        /// <summary>
        /// Holds the Available and Selected tables that the lists bind to, plus source tables
        /// cached under their own names, so picking a table again in the combo box reuses it
        /// instead of loading it; disposed with the form.
        /// </summary>
        DataSet m_dsVal = new DataSet();
        private TextBox txtAvailFind;
        private Label lblAvailFind;
        private Label lblCurrFind;
        private TextBox txtCurrFind;
        private BindingSource bsAvailable;
        private BindingSource bsSelected;
        private System.Windows.Forms.ComboBox cboTableOptions;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set by the third constructor and, when table options exist, replaced on OK with the
        /// TABLE value of the chosen option.
        /// </summary>
        private string m_strTableName;
        /// <summary>
        /// Index of the combo option whose table currently fills Available; it is -1 until
        /// InitializeForm binds the combo, and it is used to put the combo back when the user
        /// cancels a switch.
        /// </summary>
        private int m_iTableOptionIndex = -1;

        #region constructors
        /// <summary>
        /// Loads the choices by table name without table options, so the combo box stays hidden.
        /// </summary>
        public DValAddRemove(string strTableName, string[] strCurrValArray)
        {
            InitializeComponent();

            InitializeForm(strTableName, strCurrValArray);
        }

        /// <summary>
        /// Uses a caller-supplied table as the choices; the table is copied, so the caller's rows
        /// are not moved or deleted by the dialog. It needs IEN and Column1 columns, because the
        /// key and the list binding use them.
        /// </summary>
        public DValAddRemove(DataTable dtAvail, string[] strCurrValArray)
        {
            InitializeComponent();

            InitializeForm(dtAvail, strCurrValArray);
        }

        /// <summary>
        /// TableOptions and TableName are assigned before InitializeForm, because that method
        /// checks TableOptions to decide whether to append brace values to Column1 and whether to
        /// bind the combo box; setting them later would leave the lists unformatted and the combo
        /// unbound.
        /// </summary>
        public DValAddRemove(string strTableName, DataTable dtTableOptions, string[] strCurrValArray)
        {
            InitializeComponent();

            this.TableOptions = dtTableOptions;
            this.TableName = strTableName;

            InitializeForm(strTableName, strCurrValArray);
        }
        #endregion

        #region Generated Code
        /// <summary>
        /// Lays out the controls; OK and Cancel carry DialogResult values, so ShowDialog reports OK
        /// or Cancel when they close the form, and the combo box starts hidden until TableOptions
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstAvailable = new System.Windows.Forms.ListBox();
            this.lstSelected = new System.Windows.Forms.ListBox();
            this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ubtnRemove = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblCurrentSelections = new System.Windows.Forms.Label();
            this.lblAvailableSelections = new System.Windows.Forms.Label();
            this.txtAvailFind = new System.Windows.Forms.TextBox();
            this.lblAvailFind = new System.Windows.Forms.Label();
            this.lblCurrFind = new System.Windows.Forms.Label();
            this.txtCurrFind = new System.Windows.Forms.TextBox();
            this.bsAvailable = new System.Windows.Forms.BindingSource(this.components);
            this.bsSelected = new System.Windows.Forms.BindingSource(this.components);
            this.cboTableOptions = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.bsAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // lstAvailable
            // 
            this.lstAvailable.Location = new System.Drawing.Point(12, 60);
            this.lstAvailable.Name = "lstAvailable";
            this.lstAvailable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailable.Size = new System.Drawing.Size(340, 160);
            this.lstAvailable.TabIndex = 1;
            this.lstAvailable.DoubleClick += new System.EventHandler(this.ubtnAdd_Click);
            // 
            // lstSelected
            // 
            this.lstSelected.Location = new System.Drawing.Point(441, 60);
            this.lstSelected.Name = "lstSelected";
            this.lstSelected.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelected.Size = new System.Drawing.Size(340, 160);
            this.lstSelected.TabIndex = 5;
            this.lstSelected.DoubleClick += new System.EventHandler(this.ubtnRemove_Click);
            // 
            // ubtnAdd
            // 
            this.ubtnAdd.Location = new System.Drawing.Point(358, 91);
            this.ubtnAdd.Name = "ubtnAdd";
            this.ubtnAdd.Size = new System.Drawing.Size(75, 23);
            this.ubtnAdd.TabIndex = 2;
            this.ubtnAdd.Text = "Add >>";
            this.ubtnAdd.Click += new System.EventHandler(this.ubtnAdd_Click);
            // 
            // ubtnRemove
            // 
            this.ubtnRemove.Location = new System.Drawing.Point(358, 120);
            this.ubtnRemove.Name = "ubtnRemove";
            this.ubtnRemove.Size = new System.Drawing.Size(75, 23);
            this.ubtnRemove.TabIndex = 3;
            this.ubtnRemove.Text = "<< Remove";
            this.ubtnRemove.Click += new System.EventHandler(this.ubtnRemove_Click);
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(625, 229);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 6;
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(706, 229);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 7;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // lblCurrentSelections
            // 
            this.lblCurrentSelections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentSelections.Location = new System.Drawing.Point(441, 8);
            this.lblCurrentSelections.Name = "lblCurrentSelections";
            this.lblCurrentSelections.Size = new System.Drawing.Size(162, 23);
            this.lblCurrentSelections.TabIndex = 6;
            this.lblCurrentSelections.Text = "Current Selections";
            this.lblCurrentSelections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAvailableSelections
            // 
            this.lblAvailableSelections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableSelections.Location = new System.Drawing.Point(12, 8);
            this.lblAvailableSelections.Name = "lblAvailableSelections";
            this.lblAvailableSelections.Size = new System.Drawing.Size(133, 23);
            this.lblAvailableSelections.TabIndex = 7;
            this.lblAvailableSelections.Text = "Available Selections";
            this.lblAvailableSelections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAvailFind
            // 
            this.txtAvailFind.Location = new System.Drawing.Point(53, 37);
            this.txtAvailFind.Name = "txtAvailFind";
            this.txtAvailFind.Size = new System.Drawing.Size(121, 20);
            this.txtAvailFind.TabIndex = 0;
            this.txtAvailFind.TextChanged += new System.EventHandler(this.txtAvailFind_TextChanged);
            // 
            // lblAvailFind
            // 
            this.lblAvailFind.AutoSize = true;
            this.lblAvailFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailFind.Location = new System.Drawing.Point(12, 40);
            this.lblAvailFind.Name = "lblAvailFind";
            this.lblAvailFind.Size = new System.Drawing.Size(35, 13);
            this.lblAvailFind.TabIndex = 9;
            this.lblAvailFind.Text = "Find:";
            // 
            // lblCurrFind
            // 
            this.lblCurrFind.AutoSize = true;
            this.lblCurrFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrFind.Location = new System.Drawing.Point(441, 40);
            this.lblCurrFind.Name = "lblCurrFind";
            this.lblCurrFind.Size = new System.Drawing.Size(35, 13);
            this.lblCurrFind.TabIndex = 11;
            this.lblCurrFind.Text = "Find:";
            // 
            // txtCurrFind
            // 
            this.txtCurrFind.Location = new System.Drawing.Point(482, 37);
            this.txtCurrFind.Name = "txtCurrFind";
            this.txtCurrFind.Size = new System.Drawing.Size(121, 20);
            this.txtCurrFind.TabIndex = 4;
            this.txtCurrFind.TextChanged += new System.EventHandler(this.txtCurrFind_TextChanged);
            // 
            // cboTableOptions
            // 
            this.cboTableOptions.FormattingEnabled = true;
            this.cboTableOptions.Location = new System.Drawing.Point(151, 10);
            this.cboTableOptions.Name = "cboTableOptions";
            this.cboTableOptions.Size = new System.Drawing.Size(201, 21);
            this.cboTableOptions.TabIndex = 12;
            this.cboTableOptions.Visible = false;
            this.cboTableOptions.SelectedIndexChanged += new System.EventHandler(this.cboTableOptions_SelectedIndexChanged);
            // 
            // DValAddRemove
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(790, 264);
            this.Controls.Add(this.cboTableOptions);
            this.Controls.Add(this.lblCurrFind);
            this.Controls.Add(this.txtCurrFind);
            this.Controls.Add(this.lblAvailFind);
            this.Controls.Add(this.txtAvailFind);
            this.Controls.Add(this.lblAvailableSelections);
            this.Controls.Add(this.lblCurrentSelections);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnRemove);
            this.Controls.Add(this.ubtnAdd);
            this.Controls.Add(this.lstSelected);
            this.Controls.Add(this.lstAvailable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DValAddRemove";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Add/Remove Selections";
            ((System.ComponentModel.ISupportInitialize)(this.bsAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSelected)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region properties
        public string[] SelectedArray
        {
            get { return m_strSelected; }
            set { m_strSelected = value; }
        }

        public DataTable TableOptions
        {
            get { return m_dtTableOptions; }
            // A non-null table makes the combo box visible; assigning null afterwards does not
            // hide it again.
            set
            {
                m_dtTableOptions = value;
                if (m_dtTableOptions != null)
                    cboTableOptions.Visible = true;
            }
        }

        public string TableName
        {
            get { return m_strTableName; }
            set { m_strTableName = value; }
        }

        #endregion

        /// <summary>
        /// Disposes the container, which owns both BindingSource objects, and the DataSet with all
        /// its tables.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (m_dsVal != null)
                {
                    m_dsVal.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region private methods

        /// <summary>
        /// Builds the dialog from the table named strTableName: sets the caption, loads and keys
        /// the rows, fills Available and Selected, binds both lists and, with table options, the
        /// combo box. strCurrValArray must not be null; an empty array leaves every row in
        /// Available.
        /// </summary>
        private void InitializeForm(string strTableName, string[] strCurrValArray)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                string strType = "Selections";

                // Known table names get a readable plural for the caption and the empty-list
                // warning; any other name is shown as it is, e.g. "Providers" gives the caption
                // "Add/Remove Providers".
                switch (strTableName)
                {
                    case "ClinicStops":
                        strType = "Visit Clinics";
                        break;
                    case "DxCats":
                        strType = "Diagnostic Tags";
                        break;
                    case "HospitalLocations":
                        strType = "Scheduling Clinics";
                        break;
                    case "ApptStatuses":
                        strType = "Appointment Statuses";
                        break;
                    case "SpecialtyProviderTypes":
                        strType = "Specialty Provider Types";
                        break;
                    case "EHRPersonalList":
                        strType = "EHR Personal Lists";
                        break;
                    default:
                        strType = strTableName;
                        break;
                }

                this.Text = "Add/Remove " + strType;

                // Works on a copy, so the filtering, the key and the Column1 edits below do not
                // change the table that RPMSGetGlobalTable returned.
                DataTable dtEntities = iCareUtilities.RPMSGetGlobalTable(strTableName, false).Copy();

                if (strTableName == "SpecialtyProviderTypes")
                {
                    // remove 'Designated Primary Provider'.  This can only be set within the "DPP" Warn/Remind
                    dtEntities.DefaultView.RowFilter = "Column1 <> 'Designated Primary Provider'";
                    // ToTable turns the filtered view into a new table that holds only the rows
                    // passing the filter, so the excluded row never reaches either list.
                    dtEntities = dtEntities.DefaultView.ToTable();
                }

                DataColumn dc = dtEntities.Columns["IEN"];
                DataColumn[] dcarr = new DataColumn[1];
                dcarr[0] = dc;

                // The IEN primary key lets Rows.Find look up rows by the key strings from
                // strCurrValArray and from the list rows.
                dtEntities.PrimaryKey = dcarr;

                dtEntities.TableName = strTableName;

                // Only with table options, and only when a third column exists, Column1 gets that
                // column's value appended in braces, e.g. "Clinic A" with 12 in the third column
                // shows as "Clinic A {12}"; AcceptChanges then commits the edits.
                if (this.TableOptions != null)
                {
                    if (dtEntities.Columns.Count > 2)
                    {
                        // format list box string with appropriate values
                        string strIntVal = dtEntities.Columns[2].ColumnName.ToString();

                        foreach (DataRow dr in dtEntities.Rows)
                        {
                            dr["Column1"] = dr["Column1"] + " {" + iCareUtilities.RowToValStr(dr, strIntVal) + "}";
                        }

                        dtEntities.AcceptChanges();
                    }
                }

                // using Clone creates the same structure with the same contraints and data maps
                DataTable dt = dtEntities.Clone();
                // Selected gets Available's columns but no rows; it is keyed on IEN as well, so
                // Remove can find rows in it.
                dc = dt.Columns["IEN"];
                dcarr[0] = dc;
                dt.PrimaryKey = dcarr;

                dt.TableName = "Selected";

                // This copy is cached under the real table name;
                // cboTableOptions_SelectedIndexChanged finds it with IndexOf and copies it,
                // instead of loading the table again, when the user picks this option back.
                DataTable dtEntitiesReference = dtEntities.Copy();
                dtEntitiesReference.TableName = strTableName;

                m_dsVal.Tables.Add(dtEntitiesReference);
                
                // The handlers look up the working tables only by the names Available and
                // Selected, while the cached copy keeps the real name.
                dtEntities.TableName = "Available";
                m_dsVal.Tables.Add(dtEntities);
                m_dsVal.Tables.Add(dt);

                DataRow dr1;

                // Each current key found in Available is copied into Selected and deleted from
                // Available; keys with no matching row are skipped. GetUpperBound of an empty
                // array is -1, so the loop then runs zero times.
                for (int i = 0; i <= strCurrValArray.GetUpperBound(0); i++)
                {
                    string strKey = strCurrValArray[i].ToString();

                    dr1 = m_dsVal.Tables["Available"].Rows.Find(strKey);
                    if (dr1 != null)
                    {
                        m_dsVal.Tables["Selected"].ImportRow(dr1);
                        dr1.Delete();
                    }
                }

                // Both sources sort on Column1, so the list order, and with it the order of
                // SelectedArray, follows the display text and not the key.
                bsAvailable.DataSource = m_dsVal.Tables["Available"];
                bsAvailable.Sort = "Column1";

                lstAvailable.DataSource = bsAvailable;
                lstAvailable.DisplayMember = "Column1";
                lstAvailable.ValueMember = "IEN";

                bsSelected.DataSource = m_dsVal.Tables["Selected"];
                bsSelected.Sort = "Column1";

                lstSelected.DataSource = bsSelected;
                lstSelected.DisplayMember = "Column1";
                lstSelected.ValueMember = "IEN";

                // Clears any selection left by binding, so nothing is highlighted when the dialog
                // opens.
                lstAvailable.SelectedIndex = -1;
                lstSelected.SelectedIndex = -1;

                txtAvailFind.Select();


                if (this.TableOptions != null)
                {
                    // The Tag marker makes cboTableOptions_SelectedIndexChanged return at once;
                    // binding the DataSource and setting SelectedIndex below both raise that event
                    // and would otherwise rebuild the lists during setup.
                    cboTableOptions.Tag = "Initializing";

                    // combobox needs "Desc" for display and "Table" for ValueMember
                    cboTableOptions.DisplayMember = "DESC";
                    cboTableOptions.ValueMember = "TABLE";

                    cboTableOptions.DataSource = this.TableOptions;

                    // Picks the option whose TABLE equals strTableName; if several match, the last
                    // one wins, and if none match the combo keeps the index it got from binding.
                    for (int i = 0; i < cboTableOptions.Items.Count; i++)
                    {
                        DataRowView drv = (DataRowView)cboTableOptions.Items[i];
                        if (drv["TABLE"].ToString() == strTableName)
                        {
                            cboTableOptions.SelectedIndex = i;
                        }
                    }

                    // Recorded so that a cancelled switch can restore this option.
                    m_iTableOptionIndex = cboTableOptions.SelectedIndex;

                    // Set it back to null so the cboTableOptions_SelectedIndexChanged event is fired for the user
                    cboTableOptions.Tag = null;
                }

                // Warns, but still shows the dialog, when Available has no rows.
                if (dtEntities.Rows.Count == 0)
                    System.Windows.Forms.MessageBox.Show("There are no " + strType + " for selection.", "Warning: No Selections Available");
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Same setup as the table-name overload, but for a caller-supplied table and without the
        /// caption mapping, row filtering, brace formatting, combo box or cached reference copy;
        /// the caption and the warning use dtAvail.TableName.
        /// </summary>
        private void InitializeForm(DataTable dtAvail, string[] strCurrValArray)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                DataTable dtEntities = dtAvail.Copy();

                this.Text = "Add/Remove " + dtAvail.TableName;

                DataColumn dc = dtEntities.Columns["IEN"];
                DataColumn[] dcarr = new DataColumn[1];
                dcarr[0] = dc;

                dtEntities.PrimaryKey = dcarr;

                dtEntities.TableName = "Available";
                m_dsVal.Tables.Add(dtEntities);

                // using Clone creates the same structure with the same contraints and data maps
                DataTable dt = dtEntities.Clone();
                dc = dt.Columns["IEN"];
                dcarr[0] = dc;
                dt.PrimaryKey = dcarr;

                dt.TableName = "Selected";
                m_dsVal.Tables.Add(dt);

                // As in the other overload, keys are matched against IEN and unmatched keys are
                // ignored; a null array throws at GetUpperBound.
                for (int i = 0; i <= strCurrValArray.GetUpperBound(0); i++)
                {
                    string strKey = strCurrValArray[i].ToString();

                    DataRow dr = m_dsVal.Tables["Available"].Rows.Find(strKey);
                    if (dr != null)
                    {
                        m_dsVal.Tables["Selected"].ImportRow(dr);
                        dr.Delete();
                    }
                }

                bsAvailable.DataSource = m_dsVal.Tables["Available"];
                bsAvailable.Sort = "Column1";

                lstAvailable.DataSource = bsAvailable;
                lstAvailable.DisplayMember = "Column1";
                lstAvailable.ValueMember = "IEN";

                bsSelected.DataSource = m_dsVal.Tables["Selected"];
                bsSelected.Sort = "Column1";

                lstSelected.DataSource = bsSelected;
                lstSelected.DisplayMember = "Column1";
                lstSelected.ValueMember = "IEN";

                lstAvailable.SelectedIndex = -1;
                lstSelected.SelectedIndex = -1;

                txtAvailFind.Select();

                if (dtEntities.Rows.Count == 0)
                    System.Windows.Forms.MessageBox.Show("There are no " + dtAvail.TableName + " for selection.", "Warning: No Selections Available");
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the result from the Selected list rather than from the table, so SelectedArray
        /// follows the sorted display order; e.g. rows showing "B" (IEN 7) and "A" (IEN 3) give
        /// {"3", "7"}.
        /// </summary>
        private void ubtnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                this.SelectedArray = new string[lstSelected.Items.Count];
                for (int i = 0; i < lstSelected.Items.Count; i++)
                {
                    DataRow dr = ((DataRowView)lstSelected.Items[i]).Row;
                    this.SelectedArray[i] = dr["IEN"].ToString();
                }

                // With table options, TableName becomes the table chosen in the combo box, so it
                // matches the table the returned IEN values came from.
                if (TableOptions != null)
                {
                    DataRowView drv = (DataRowView)cboTableOptions.SelectedItem;
                    this.TableName = drv["TABLE"].ToString();
                }

                this.Close();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, and SelectedArray is left as it was.
        /// </summary>
        private void ubtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Moves every highlighted row from Available to Selected, then highlights the row that
        /// followed the moved block in Available and all the moved rows in Selected. When no row is
        /// highlighted, it only toggles the layout and list-change flags.
        /// </summary>
        private void ubtnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                this.lstAvailable.SuspendLayout();
                this.lstSelected.SuspendLayout();

                // With list-change events off, the binding sources do not push each single row
                // change to the lists during the bulk move; the SuspendBinding and ResumeBinding
                // pairs below resync the lists once the tables are final.
                this.bsAvailable.RaiseListChangedEvents = false;
                this.bsSelected.RaiseListChangedEvents = false;

                if (lstAvailable.SelectedIndex != -1)
                {
                    ArrayList alSelected = new ArrayList();

                    int iSelected = lstAvailable.SelectedItems.Count;    // save to reduce calls and improve performance

                    int iNextSelected = 0;
                    // The last entry of SelectedIndices is taken as the bottom of the selection.
                    int iLastSelected = lstAvailable.SelectedIndices[iSelected - 1];

                    #region Determine Next Visible Selection on Remove

                    // Determine the index of the item that needs to follow the current selection(s) post Add
                    // This follows the same process as use with the Users AddSelected/RemoveSelected.

                    if (iLastSelected == lstAvailable.Items.Count - 1)
                    {
                        // Last Items Selected
                        for (int i = lstAvailable.Items.Count - 1; i > -1; i--)   // find 1st unselected working from bottom.
                        {
                            // Example with five rows and rows 3 and 4 selected: the scan upward
                            // from 4 stops at 2, so row 2 is highlighted after the move. If every
                            // row is selected, no row is found, iNextSelected stays 0 (a row that
                            // itself moves), and nothing ends up highlighted in Available.
                            if (!lstAvailable.SelectedIndices.Contains(i))
                            {
                                iNextSelected = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the row just below the bottom selection follows, e.g. rows 1
                        // and 2 selected gives row 3.
                        iNextSelected = iLastSelected + 1;
                    }

                    // The IEN of the follow-on row is read now, before rows move and indices
                    // shift, and it is matched by key afterwards.
                    DataRow drNextI = ((DataRowView)lstAvailable.Items[iNextSelected]).Row;
                    string strNextI = iCareUtilities.RowToValStr(drNextI, "IEN");

                    #endregion

                    // Rows are copied and their keys collected first; the Available rows are
                    // deleted in a separate pass, so SelectedItems is not read while its rows are
                    // being removed.
                    for (int i = 0; i < iSelected; i++)
                    {
                        DataRow dr = ((DataRowView)lstAvailable.SelectedItems[i]).Row;
                        m_dsVal.Tables["Selected"].ImportRow(dr);
                        alSelected.Add(iCareUtilities.RowToValStr(dr, "IEN"));
                    }

                    m_dsVal.Tables["Selected"].AcceptChanges();

                    foreach (string strKey in alSelected)
                    {
                        DataRow dr = m_dsVal.Tables["Available"].Rows.Find(strKey);
                        if (dr != null)
                        {
                            dr.Delete();
                        }
                    }

                    // AcceptChanges after the deletes removes those rows from Available, so they
                    // no longer count in Rows or match Find.
                    m_dsVal.Tables["Available"].AcceptChanges();

                    // SuspendBinding followed by ResumeBinding makes the list pick up the changed
                    // table, because list-change events are off.
                    bsAvailable.SuspendBinding();
                    bsAvailable.ResumeBinding();
                    lstAvailable.Refresh();
                    lstAvailable.SelectedIndices.Clear();

                    // Finds the follow-on row by key, because sorting means its new index may
                    // differ from iNextSelected.
                    for (int i = 0; i < lstAvailable.Items.Count; i++)
                    {
                        DataRow dr = ((DataRowView)lstAvailable.Items[i]).Row;
                        if (dr != null)
                        {
                            if (iCareUtilities.RowToValStr(dr, "IEN") == strNextI)
                            {
                                lstAvailable.SetSelected(i, true);
                                break;
                            }
                        }
                    }

                    bsSelected.SuspendBinding();
                    bsSelected.ResumeBinding();
                    lstSelected.Refresh();
                    lstSelected.SelectedIndices.Clear();
                    lstSelected.SelectedIndex = -1;

                    // Highlights every row just added, so pressing Remove straight away would move
                    // them back.
                    for (int i = 0; i < lstSelected.Items.Count; i++)
                    {
                        DataRow dr = ((DataRowView)lstSelected.Items[i]).Row;
                        if (dr != null)
                        {
                            if (alSelected.Contains(iCareUtilities.RowToValStr(dr, "IEN")))
                            {
                                lstSelected.SetSelected(i, true);
                            }
                        }
                    }
                }
            }
            finally
            {
                this.lstAvailable.ResumeLayout(true);
                this.lstSelected.ResumeLayout(true);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of ubtnAdd_Click with the two lists and tables swapped: highlighted Selected rows
        /// move back to Available, the row after them is highlighted in Selected, and the returned
        /// rows are highlighted in Available.
        /// </summary>
        private void ubtnRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                this.lstAvailable.SuspendLayout();
                this.lstSelected.SuspendLayout();

                this.bsAvailable.RaiseListChangedEvents = false;
                this.bsSelected.RaiseListChangedEvents = false;

                if (lstSelected.SelectedIndex != -1)
                {
                    ArrayList alUnSelected = new ArrayList();

                    int iSelected = lstSelected.SelectedItems.Count;    // save to reduce calls and improve performance

                    int iNextSelected = 0;
                    int iLastSelected = lstSelected.SelectedIndices[iSelected - 1];

                    #region Determine Next Visible Selection on Remove

                    // Determine the index of the item that needs to follow the current selection(s) post Remove
                    // This follows the same process as use with the Users AddSelected/RemoveSelected.

                    if (iLastSelected == lstSelected.Items.Count - 1)
                    {
                        // Last Items Selected
                        for (int i = lstSelected.Items.Count - 1; i > -1; i--)   // find 1st unselected working from bottom.
                        {
                            if (!lstSelected.SelectedIndices.Contains(i))
                            {
                                iNextSelected = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        iNextSelected = iLastSelected + 1;
                    }

                    DataRow drNextI = ((DataRowView)lstSelected.Items[iNextSelected]).Row;
                    string strNextI = iCareUtilities.RowToValStr(drNextI, "IEN");

                    #endregion

                    // Keys are gathered before the Selected rows are deleted, for the same reason
                    // as in ubtnAdd_Click.
                    for (int i = 0; i < iSelected; i++)
                    {
                        DataRow dr = ((DataRowView)lstSelected.SelectedItems[i]).Row;
                        m_dsVal.Tables["Available"].ImportRow(dr);
                        alUnSelected.Add(iCareUtilities.RowToValStr(dr, "IEN"));
                    }

                    m_dsVal.Tables["Available"].AcceptChanges();

                    foreach (string strKey in alUnSelected)
                    {
                        DataRow dr = m_dsVal.Tables["Selected"].Rows.Find(strKey);
                        if (dr != null)
                        {
                            dr.Delete();
                        }
                    }

                    // After this AcceptChanges the deleted rows are gone from Selected, so
                    // ubtnOK_Click and a later table switch no longer see them.
                    m_dsVal.Tables["Selected"].AcceptChanges();

                    bsSelected.SuspendBinding();
                    bsSelected.ResumeBinding();
                    lstSelected.Refresh();
                    lstSelected.SelectedIndices.Clear();

                    for (int i = 0; i < lstSelected.Items.Count; i++)
                    {
                        DataRow dr = ((DataRowView)lstSelected.Items[i]).Row;
                        if (dr != null)
                        {
                            if (iCareUtilities.RowToValStr(dr, "IEN") == strNextI)
                            {
                                lstSelected.SetSelected(i, true);
                                break;
                            }
                        }
                    }

                    bsAvailable.SuspendBinding();
                    bsAvailable.ResumeBinding();
                    lstAvailable.Refresh();
                    lstAvailable.SelectedIndices.Clear();
                    lstAvailable.SelectedIndex = -1;

                    for (int i = 0; i < lstAvailable.Items.Count; i++)
                    {
                        DataRow dr = ((DataRowView)lstAvailable.Items[i]).Row;
                        if (dr != null)
                        {
                            if (alUnSelected.Contains(iCareUtilities.RowToValStr(dr, "IEN")))
                            {
                                lstAvailable.SetSelected(i, true);
                            }
                        }
                    }
                }
            }
            finally
            {
                this.lstAvailable.ResumeLayout(true);
                this.lstSelected.ResumeLayout(true);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the selection, then scrolls to and selects the first item whose text starts with
        /// the typed text, using ListBox.FindString, which ignores case; e.g. typing "ca" with
        /// items "Apple" and "Cardio" selects "Cardio". An empty box or no match leaves nothing
        /// selected.
        /// </summary>
        private void txtAvailFind_TextChanged(object sender, EventArgs e)
        {
            lstAvailable.ClearSelected();
            lstAvailable.SelectedIndex = -1;

            if (txtAvailFind.Text != null && txtAvailFind.Text != "")
            {
                int index = lstAvailable.FindString(txtAvailFind.Text);
                if (index != -1)
                {
                    lstAvailable.TopIndex = index;                    
                    lstAvailable.SetSelected(index, true);
                }
            }
        }

        /// <summary>
        /// The same search, applied to the Selected list.
        /// </summary>
        private void txtCurrFind_TextChanged(object sender, EventArgs e)
        {
            lstSelected.ClearSelected();
            lstSelected.SelectedIndex = -1;

            if (txtCurrFind.Text != null && txtCurrFind.Text != "")
            {
                int index = lstSelected.FindString(txtCurrFind.Text);
                if (index != -1)
                {
                    lstSelected.TopIndex = index;
                    lstSelected.SetSelected(index, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds Available from the chosen option's table and matches the current selections
        /// against it again. Returns at once while the Tag marker is set, which is the case during
        /// InitializeForm and while a cancelled change is being reverted.
        /// </summary>
        private void cboTableOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTableOptions.Tag != null)
                return;

            DataRowView drv = (DataRowView)cboTableOptions.SelectedItem;

            string strTable = drv["TABLE"].ToString();
            string strDesc = drv["DESC"].ToString();

            // For any option other than "All", warn when a selected row has COUNT zero, since that
            // row is taken to be missing from the filtered table. Cancel leaves the lists
            // unchanged and puts the combo box back on the table they hold.
            if (strDesc != "All")
            {
                // See if anything already selected would be removed by this change...
                if (lstSelected.Items.Count > 0)
                {
                    bool boolRemovingItems = false;
                    for (int i = 0; i < lstSelected.Items.Count; i++)
                    {
                        DataRow dr = ((DataRowView)lstSelected.Items[i]).Row;
                        if (iCareUtilities.RowToValInt(dr, "COUNT") == 0)
                        {
                            boolRemovingItems = true;
                            break;
                        }
                    }

                    if (boolRemovingItems == true)
                    {
                        if (MessageBox.Show("The table option selected will exclude some previously selected items that no longer meet the filter.\nDo you wish to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        {
                            // Tag is set before the index is restored, so the event that fires
                            // again returns early and the revert does not rebuild the lists;
                            // m_iTableOptionIndex keeps its value.
                            cboTableOptions.Tag = "Reverting";
                            cboTableOptions.SelectedIndex = m_iTableOptionIndex;
                            cboTableOptions.Tag = null;
                            return;
                        }
                    }
                }
            }

            // Stored once the change is accepted, so a later cancel returns to this option.
            m_iTableOptionIndex = cboTableOptions.SelectedIndex;

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // The first pick of a table loads it, appends the third column's value to Column1
                // in braces as InitializeForm does, and caches it under its own name; later picks
                // find it here and do not load it again.
                if (m_dsVal.Tables.IndexOf(strTable) == -1)
                {
                    DataTable dtEntities = iCareUtilities.RPMSGetGlobalTable(strTable, false).Copy();

                    if (dtEntities.Columns.Count > 2)
                    {
                        // format list box string with appropriate values
                        string strIntVal = dtEntities.Columns[2].ColumnName.ToString();

                        foreach (DataRow dr in dtEntities.Rows)
                        {
                            dr["Column1"] = dr["Column1"] + " {" + iCareUtilities.RowToValStr(dr, strIntVal) + "}";
                        }

                        dtEntities.AcceptChanges();
                    }

                    m_dsVal.Tables.Add(dtEntities);
                }

                // Available is rebuilt from a copy, so deletes from it do not touch the cached
                // table, which stays complete for later switches.
                DataTable dtNewSet = m_dsVal.Tables[strTable].Copy();

                DataColumn dc = dtNewSet.Columns["IEN"];
                DataColumn[] dcarr = new DataColumn[1];
                dcarr[0] = dc;

                dtNewSet.PrimaryKey = dcarr;
                dtNewSet.TableName = "Available";

                // Both sources are suspended while the Available table is swapped in the DataSet,
                // and each is resumed only after it points at its new table.
                bsAvailable.SuspendBinding();
                bsSelected.SuspendBinding();

                m_dsVal.Tables.Remove("Available");

                m_dsVal.Tables.Add(dtNewSet);

                // The current selections are captured as IEN strings from the list; Selected is
                // then cleared and refilled only with keys found in the new table, so other keys
                // drop out of Selected. Re-imported rows take the new table's values, including
                // its Column1 text.
                string[] strCurrValArray = new string[lstSelected.Items.Count];

                for (int i = 0; i < lstSelected.Items.Count; i++)
                {
                    DataRow dr = ((DataRowView)lstSelected.Items[i]).Row;
                    strCurrValArray[i] = dr["IEN"].ToString();
                }

                m_dsVal.Tables["Selected"].Clear();

                for (int i = 0; i <= strCurrValArray.GetUpperBound(0); i++)
                {
                    string strKey = strCurrValArray[i].ToString();

                    // Empty keys are skipped before Find.
                    if (strKey.Length > 0)
                    {
                        DataRow dr1 = m_dsVal.Tables["Available"].Rows.Find(strKey);
                        if (dr1 != null)
                        {
                            m_dsVal.Tables["Selected"].ImportRow(dr1);
                            dr1.Delete();
                        }
                    }
                }

                // Committing both tables removes the deleted rows from Available and marks the
                // imported rows in Selected as unchanged.
                m_dsVal.Tables["Available"].AcceptChanges();
                m_dsVal.Tables["Selected"].AcceptChanges();

                bsAvailable.DataSource = m_dsVal.Tables["Available"];
                bsAvailable.Sort = "Column1";

                lstAvailable.DataSource = bsAvailable;
                lstAvailable.DisplayMember = "Column1";
                lstAvailable.ValueMember = "IEN";

                lstAvailable.SelectedIndex = -1;

                bsAvailable.ResumeBinding();
                lstAvailable.Refresh();

                bsSelected.DataSource = m_dsVal.Tables["Selected"];
                bsSelected.Sort = "Column1";

                lstSelected.DataSource = bsSelected;
                lstSelected.DisplayMember = "Column1";
                lstSelected.ValueMember = "IEN";

                lstSelected.SelectedIndex = -1;

                bsSelected.ResumeBinding();
                lstSelected.Refresh();

                // Focus returns to the Available find box after each switch.
                txtAvailFind.Select();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        #endregion
    }
}
