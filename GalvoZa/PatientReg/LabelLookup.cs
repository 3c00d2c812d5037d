/*
 * A user control that shows one lookup value as text beside a search button. A DataTable given as
 * DataSource is wrapped in an internal BindingSource, and the current row of that source drives
 * the label text. Setting KeyValue moves that row to the one whose ValueMember column matches.
 * Pressing the button runs ExecuteLookup, which opens a patient selection dialog or a table lookup
 * dialog. It then adds the chosen item to the table if needed, sets KeyValue and raises
 * Value_Edited, while Refresh sizes label and control so that long text trims with an ellipsis
 * within MaximumSize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Summary description for LabelLookup.
    /// </summary>
    [LookupBindingProperties("DataSource", "DisplayMember", "ValueMember", "LookupMember")]
    public partial class LabelLookup : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Passed to DTableLookup; the literal "9000001" instead sends ExecuteLookup to the patient
        /// selection dialog.
        /// </summary>
        private string m_strTableName;
        /// <summary>
        /// Handed to TokenParseMethodDelegate to build the parameter string for the lookup dialog.
        /// </summary>
        private string m_strTableScreen;

        /// <summary>
        /// Column sort order for the lookup dialog; null or empty falls back to the constructor
        /// chosen by the Tag row's TABLE_LOOKUP_TYPE.
        /// </summary>
        private string[] m_strLookupColSort;
        private string m_ValueMember;
        private string m_DisplayMember;
        private string m_LookupMember;
        /// <summary>
        /// Current key; it can hold a value that matches no row, and in that case the binding
        /// position stays where it was.
        /// </summary>
        private string m_strKeyValue;
        private bool m_bReadOnly = false;
        /// <summary>
        /// Wraps DataSource; lblLabel.Text is bound to it, so its Position decides which row's text
        /// the label shows.
        /// </summary>
        private BindingSource m_bs = new BindingSource();
        /// <summary>
        /// Optional; ExecuteLookup sets an error on this control when token parsing throws
        /// ArgumentException and clears it otherwise.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_ParentErrorProvider;

        /// <summary>
        /// Receives TableScreen and returns the parameter string; throwing ArgumentException aborts
        /// the lookup and shows the message through ParentErrorProvider.
        /// </summary>
        public delegate string delTokenParseMethod(string strParse);
        private delTokenParseMethod m_delTokenParseMathod = null;

        #region events

        /// <summary>
        /// Raised only by the KeyValue setter, and only when the new key is found in a row.
        /// </summary>
        public event LabelLookupKeyValueChangedEventHandler KeyValue_Changed;
        protected virtual void OnKeyValueChanged(LabelLookupKeyValueEventArgs e)
        {
            if(KeyValue_Changed != null)
                KeyValue_Changed(this, e);
        }

        /// <summary>
        /// Raised by ExecuteLookup after the user picks or clears a value, not when KeyValue is set
        /// from code.
        /// </summary>
        public event LabelLookupValueEditedEventHandler Value_Edited;
        protected virtual void OnValueEdited(LabelLookupValueEditedEventArgs e)
        {
            if (Value_Edited != null)
                Value_Edited(this, e);
        }

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LabelLookup()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public LabelLookup(System.Windows.Forms.ErrorProvider epParentErrorProvider)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            ParentErrorProvider = epParentErrorProvider;
        }

        /// <summary>
        /// Both collaborators can also be set later through their properties.
        /// </summary>
        public LabelLookup(System.Windows.Forms.ErrorProvider epParentErrorProvider, delTokenParseMethod TokenParseMethod)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            ParentErrorProvider = epParentErrorProvider;
            TokenParseMethodDelegate = TokenParseMethod;
        }

        public UltraLabel Label
        {
            get { return lblLabel; }
        }

        public UltraButton UltraButton
        {
            get { return ubtnButton; }
        }

        public System.Windows.Forms.ErrorProvider ParentErrorProvider
        {
            get { return m_ParentErrorProvider; }
            set { m_ParentErrorProvider = value; }
        }

        public delTokenParseMethod TokenParseMethodDelegate
        {
            get { return m_delTokenParseMathod; }
            set { m_delTokenParseMathod = value; }
        }
        #region Data binding

        /// <summary>
        /// Must be a DataTable, because tryDataBinding and AddListItem cast it, and the label
        /// binding needs at least two columns.
        /// </summary>
        [TypeConverterAttribute("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [DefaultValue(null)]
        [Category("Data")]
        public object DataSource
        {
            get { return m_bs.DataSource; }
            set
            {
                // Same reference: nothing to do, and existing bindings are left intact.
                if (m_bs.DataSource == value)
                    return;

                // On null the bindings are removed before the source is detached, so the label
                // stops following m_bs.
                if (value == null)
                {
                    lblLabel.DataBindings.Clear();
                    m_bs.DataSource = value;
                }
                else
                {
                    m_bs.DataSource = value;
                    // Binds the label now; OnBindingContextChanged redoes this when the control
                    // gets a new binding context.
                    tryDataBinding();
                }
            }
        }

        /// <summary>
        /// Used only by AddListItem when writing a new row; the label binding uses column index 1
        /// instead.
        /// </summary>
        [DefaultValue("")]
        [Category("Data")]
        public string DisplayMember
        {
            get { return this.m_DisplayMember; }
            set { this.m_DisplayMember = value; }
        }

        /// <summary>
        /// Column compared against KeyValue and written as the key by AddListItem.
        /// </summary>
        [DefaultValue("")]
        [Category("Data")]
        public string ValueMember
        {
            get { return this.m_ValueMember; }
            set { this.m_ValueMember = value; }
        }

        [DefaultValue("")]
        [Category("Data")]
        public string LookupMember
        {
            get { return this.m_LookupMember; }
            set { this.m_LookupMember = value; }
        }

        public string KeyValue
        {
            get { return this.m_strKeyValue; }
            set
            {
                string strOldValue = m_strKeyValue;
                // Assigning the current value again does nothing, so no event fires.
                if (this.m_strKeyValue != value)
                {
                    // The new key is stored before the search, so it is kept even when no row
                    // matches.
                    this.m_strKeyValue = value;
                    try
                    {
                        // iterate thru all current data rows trying to find a match.
                        for (int i = 0; i < m_bs.List.Count; i++)
                        {
                            // Items must be DataRowView. Example: for keys "5","7","9" and value
                            // "7", Position moves to 1, KeyValue_Changed fires and the loop stops.
                            DataRowView rv = (DataRowView)m_bs.List[i];
                            DataRow dr = rv.Row;
                            if (iCareUtilities.RowToValStr(dr, this.ValueMember) == this.m_strKeyValue)
                            {
                                // we found the item so set the position and pass control back to parent form.
                                m_bs.Position = i;
                                // A null old key is reported as an empty string, so handlers of
                                // this event never see null.
                                if (strOldValue == null) strOldValue = "";
                                LabelLookupKeyValueEventArgs e = new LabelLookupKeyValueEventArgs(strOldValue, this.m_strKeyValue);
                                OnKeyValueChanged(e);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, such as an item that is not a DataRowView, is shown to the
                        // user, and the stored key is kept.
                        MessageBox.Show("Error in LabelLookup " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Setting this fires lblLabel_TextChanged, which updates the tooltip and resizes the
        /// control.
        /// </summary>
        public string DisplayText
        {
            get { return this.lblLabel.Text; }
            set { this.lblLabel.Text = value; }
        }

        public string TableName
        {
            get { return this.m_strTableName; }
            set { this.m_strTableName = value; }
        }
        public string TableScreen
        {
            get { return this.m_strTableScreen; }
            set { this.m_strTableScreen = value; }
        }

        public string[] LookupColSortOrder
        {
            get { return this.m_strLookupColSort; }
            set { this.m_strLookupColSort = value; }
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set
            {
                if (m_bReadOnly == value)
                    return;

                // Only the search button is disabled; the label offers no editing either way.
                applyReadOnlySetting(value);
                m_bReadOnly = value;
            }
        }

        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Forwards designer initialization to bindingSource1, not to the m_bs used for binding.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
        }

        #endregion

        protected override void OnBindingContextChanged(EventArgs e)
        {
            try
            {
                // Binding is redone on every binding context change; an exception from the base
                // handler is shown in a message box instead of propagating.
                tryDataBinding();
                base.OnBindingContextChanged(e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"OnBindingContextChanged Error: " + ex.Message);
            }
        }
        private void tryDataBinding()
        {
            try
            {
                if (DataSource == null) return;
                if (lblLabel.DataBindings.Count != 0)
                {
                    lblLabel.DataBindings.Clear();
                }
                // The label's Text follows column index 1 through m_bs, so it shows the current
                // row's second column; a table with fewer columns ends in the catch block.
                lblLabel.DataBindings.Add("Text", m_bs, ((DataTable)DataSource).Columns[1].ColumnName);
            }
            catch (Exception e)
            {
                MessageBox.Show("LabelLookup Error: " + e.Message);
            }
        }

        public override void Refresh()
        {
            // this block is to properly set the size of the lblLabel object.
            // The reason we are doing all this nonsense is because the label won't properly resize 
            // to allow for the ellipsis as long as the "Autosize" property is set to true.
            lblLabel.AutoSize = true;
            lblLabel.Refresh();
            int nNewWidth = lblLabel.Width;
            lblLabel.AutoSize = false;
            lblLabel.Height = ubtnButton.Height;
            // The limit is MaximumSize.Width minus the button width and 7. With the 200 wide
            // maximum and a 26 wide button it is 167: text 250 wide gets a 167 wide label, the
            // button moves to x 169 and the control becomes 200 by 28.
            if (nNewWidth > (this.MaximumSize.Width - (ubtnButton.Width + 7)))
            {
                lblLabel.Width = this.MaximumSize.Width - (ubtnButton.Width + 7);
                lblLabel.Refresh();
                lblLabel.Location = new System.Drawing.Point(0, 0);
                ubtnButton.Location = new System.Drawing.Point(lblLabel.Width + 2, 0);
                this.Height = this.MaximumSize.Height;
                this.Width = this.MaximumSize.Width;
            }
            else
            {
                // Example: text 100 wide keeps width 100, the button goes to x 102, and the
                // control shrinks to 128 wide and to the button's height.
                lblLabel.Width = nNewWidth;
                lblLabel.Refresh();
                lblLabel.Location = new System.Drawing.Point(0, 0);
                ubtnButton.Location = new System.Drawing.Point(lblLabel.Width + 2, 0);
                this.Height = ubtnButton.Height;
                this.Width = lblLabel.Width + ubtnButton.Width + 2;
            }
            base.Refresh();
        }

        private void ExecuteLookup()
        {
            LabelLookup oCaller = (LabelLookup)this;
            // Stays empty when no delegate is set, and the dialogs then receive an empty
            // parameter.
            string strRPCParam = String.Empty;
            string strTableName = oCaller.TableName;

                // call the client defined delegate TokenParseMethod to build the string which will be sent through 
                // the ArrayList parameter of the RPC to the Server.
                if (TokenParseMethodDelegate != null)
                {
                    try
                    {
                        // Only ArgumentException is handled; any other exception from the delegate
                        // reaches the click handler.
                        strRPCParam = TokenParseMethodDelegate(oCaller.TableScreen);
                    }
                    catch (ArgumentException exAE)
                    {
                        if (ParentErrorProvider != null)
                        {
                            ParentErrorProvider.SetError(this, exAE.Message);
                        }
                        return;
                    }
            }
            if (ParentErrorProvider != null)
            {
                // A previous parse error is cleared once parsing succeeds or is skipped.
                ParentErrorProvider.SetError(this, null);
            }
            // This literal table name switches to the patient selection dialog instead of the
            // generic table lookup.
            if (strTableName == "9000001")
            {
                DSelectPatient pf = new DSelectPatient(true);

                if (pf.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                ArrayList arrDFNs = pf.DFNs;
                // Only exactly one selected patient is used; zero or several leave the value
                // unchanged and raise no event.
                if (arrDFNs.Count == 1)
                {
                    string strIEN = arrDFNs[0].ToString();
                    // Caret-separated request string for RPMSDataTable; the displayed name is read
                    // from PTNAME in the first returned row.
                    string strLookupNameScreenName = "AGG BUILD WINDOW DISPLAY^Personal Detail^" + strIEN;
                    DataTable dtblResults = PatientRegDocumentManager.Current.RPMSDataTable(strLookupNameScreenName, "Patient");
                    DataRow drPatient = dtblResults.Rows[0];
                    string strName = drPatient["PTNAME"].ToString();
                   // The item is added before KeyValue is set so the setter finds its row, moves
                   // the position and raises KeyValue_Changed.
                   this.AddListItem(strIEN, strName);
                   string strOldKeyValue = this.KeyValue;
                   this.KeyValue = strIEN;

                   // The old key is passed exactly as read and can be null, unlike in
                   // KeyValue_Changed.
                   OnValueEdited(new LabelLookupValueEditedEventArgs(strOldKeyValue, strIEN));
                }
            }
            else
            {
                DTableLookup TableLookup;
                // A non-empty sort order uses the sort-order constructor with its own title. A
                // null or empty sort order decides by the Tag row's TABLE_LOOKUP_TYPE, where "A"
                // adds a final true argument. Every path enables the clear button.
                if (this.LookupColSortOrder != null) // if we have the default sort order for the lookup table build config then use it.
                {
                    if (LookupColSortOrder.Length > 0)
                    {
                        TableLookup = new DTableLookup(strRPCParam, strTableName, string.Empty, false, "Select Lookup Value", this.LookupColSortOrder);
                        TableLookup.EnableClearButton = true;
                    }
                    else
                    {
                        // Tag must hold a DataRow here, since it is cast before TABLE_LOOKUP_TYPE
                        // is read.
                        if (iCareUtilities.RowToValStr((DataRow)this.Tag, "TABLE_LOOKUP_TYPE") != "A")
                        {
                            TableLookup = new DTableLookup(strRPCParam, strTableName, string.Empty, false);
                        }
                        else
                        {
                            TableLookup = new DTableLookup(strRPCParam, strTableName, string.Empty, false, true);
                        }
                        TableLookup.EnableClearButton= true;
                    }
                }
                else
                {
                    if (iCareUtilities.RowToValStr((DataRow)this.Tag, "TABLE_LOOKUP_TYPE") != "A")
                    {
                        TableLookup = new DTableLookup(strRPCParam, strTableName, string.Empty, false);
                    }
                    else
                    {
                        TableLookup = new DTableLookup(strRPCParam, strTableName, string.Empty, false, true);
                    }
                    TableLookup.EnableClearButton = true;
                }
                // Any result other than OK leaves the value untouched.
                if (TableLookup.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                ArrayList arrSelectedRows = TableLookup.LookupResults;
                // Only a single result is processed; other counts are ignored.
                if (arrSelectedRows.Count == 1)
                {
                    // a cleared selection comes back as null, so check for a non empty selection each time.
                    if (arrSelectedRows[0] != null)
                    {
                        UltraGridRow grdRow = (UltraGridRow)arrSelectedRows[0];
                        // LOOK_DISPLAY is preferred as display text; without it the value of the
                        // grid's second column is used. IEN is the key either way.
                        if (grdRow.Band.Columns.Exists("LOOK_DISPLAY"))
                        {
                            this.AddListItem(iCareUtilities.UGCToStr(grdRow, "IEN"), iCareUtilities.UGCToStr(grdRow, "LOOK_DISPLAY"));
                        }
                        else
                        {
                            this.AddListItem(iCareUtilities.UGCToStr(grdRow, "IEN"), iCareUtilities.UGCToStr(grdRow, grdRow.Band.Columns[1].Key));
                        }
                        // The old key is captured before the setter replaces it.
                        string strOldKeyValue = this.KeyValue;
                        this.KeyValue = iCareUtilities.UGCToStr(grdRow, "IEN");
                        OnValueEdited(new LabelLookupValueEditedEventArgs(strOldKeyValue, iCareUtilities.UGCToStr(grdRow, "IEN")));
                    }
                    else
                    {
                        // For a cleared selection Value_Edited fires first with the old key and an
                        // empty new key. KeyValue then becomes empty, which raises
                        // KeyValue_Changed only if some row's ValueMember is empty.
                        OnValueEdited(new LabelLookupValueEditedEventArgs(KeyValue, // old KeyValue
                            string.Empty)); // new KeyValue
                        this.KeyValue = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// A linear scan on ValueMember prevents duplicate keys. A new row gets only its key and
        /// display columns, and the other columns take their column defaults. Because m_bs wraps
        /// the same table, the row appears in its list at once.
        /// </summary>
        internal void AddListItem(string strKeyVal, string strDisplayVal)
        {
            bool itemAlreadyInList = false;
            foreach (DataRow dr in ((DataTable)this.DataSource).Rows)
            {
                if (iCareUtilities.RowToValStr(dr, this.ValueMember) == strKeyVal)
                {
                    itemAlreadyInList = true;
                    break;
                }
            }
            if (!itemAlreadyInList)
            {
                // add a data row to the table
                DataRow drTableRow = ((DataTable)this.DataSource).NewRow();
                drTableRow[this.ValueMember] = strKeyVal;
                drTableRow[this.DisplayMember] = strDisplayVal;
                ((DataTable)this.DataSource).Rows.Add(drTableRow);
            }
        }

        private void applyReadOnlySetting(bool value)
        {
            this.ubtnButton.Enabled = !value;
        }

        /// <summary>
        /// Runs on every text change, including binding updates when m_bs moves, so the tooltip
        /// shows the full text that the ellipsis may cut.
        /// </summary>
        private void lblLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ttpLabel.SetToolTip(this.lblLabel, this.lblLabel.Text);
                // Resizes label and control to fit the new text.
                this.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Being public, it can also be called directly to open the lookup.
        /// </summary>
        public void ubtnButton_Click(object sender, EventArgs e)
        {
            this.ExecuteLookup();
        }
    }

    /// <summary>
    /// Data for KeyValue_Changed; when raised from the KeyValue setter the old value is never null.
    /// </summary>
    public class LabelLookupKeyValueEventArgs : EventArgs
    {
        string m_strOldValue;
        string m_strNewValue;
        public LabelLookupKeyValueEventArgs(string strOldValue, string strNewValue)
        {
            m_strOldValue = strOldValue;
            m_strNewValue = strNewValue;
        }

        public string OldKeyValue
        {
            get { return this.m_strOldValue; }
        }

        public string NewKeyValue
        {
            get { return this.m_strNewValue; }
        }
    }

    /// <summary>
    /// Data for Value_Edited; ExecuteLookup may pass a null old value.
    /// </summary>
    public class LabelLookupValueEditedEventArgs : EventArgs
    {
        string m_strOldValue;
        string m_strNewValue;
        public LabelLookupValueEditedEventArgs(string strOldValue, string strNewValue)
        {
            m_strOldValue = strOldValue;
            m_strNewValue = strNewValue;
        }

        public string OldKeyValue
        {
            get { return this.m_strOldValue; }
        }

        public string NewKeyValue
        {
            get { return this.m_strNewValue; }
        }
    }

    /// <summary>
    /// Holds an old and new key pair, like the LabelLookup event arguments.
    /// </summary>
    public class PatientLookupKeyValueEventArgs : EventArgs
    {
        string m_strOldValue;
        string m_strNewValue;
        public PatientLookupKeyValueEventArgs(string strOldValue, string strNewValue)
        {
            m_strOldValue = strOldValue;
            m_strNewValue = strNewValue;
        }

        public string OldKeyValue
        {
            get { return this.m_strOldValue; }
        }

        public string NewKeyValue
        {
            get { return this.m_strNewValue; }
        }
    }

    public class PatientLookupValueEditedEventArgs : EventArgs
    {
        string m_strOldValue;
        string m_strNewValue;
        public PatientLookupValueEditedEventArgs(string strOldValue, string strNewValue)
        {
            m_strOldValue = strOldValue;
            m_strNewValue = strNewValue;
        }

        public string OldKeyValue
        {
            get { return this.m_strOldValue; }
        }

        public string NewKeyValue
        {
            get { return this.m_strNewValue; }
        }
    }

}
