/*
 * Builds, and later rebinds, the WinForms editing controls of a data-driven entry form, with one
 * field described by each definition DataRow. CreateControl reads a row's CODE, ACTION and
 * CODE_TYPE values and makes sure the shared form-data table has a column for the field. It then
 * appends a caption label and an editor to the tblpGenEditPanel layout and returns a running count
 * of placed fields. The Create helpers build new controls. The Update helpers find an existing
 * control by name through GetControl and reattach the row, the data binding and the event
 * handlers. Every editor keeps its definition row in Tag and binds to the bsGenEdit binding source
 * under the field's CODE column. Combobox option tables are fetched remotely and cached in the
 * m_dsGenEdit DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TelleRix;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.FormattedLinkLabel;
using System.Net.NetworkInformation;
using System.Linq;

//We will use a component to edit data
namespace GalvoZa.PatientReg
{
    public partial class DGenEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Adds one field's controls and returns the updated iCount, which the caller passes into
        /// the next call. iCount goes up by one for each caption-plus-control pair, and by one for
        /// each pair of padding labels. It is also used as the TabIndex of the new editor, so tab
        /// order follows the order of the definition rows. Rows with an empty ACTION, or with
        /// COL_TYPE_PEND "H", only get their data column and return iCount unchanged.
        /// </summary>
        private int CreateControl(DataRow dr, int iCount, DataTable dtGenFormData)
        {
            string code = iCareUtilities.RowToValStr(dr, "CODE");
            string action = iCareUtilities.RowToValStr(dr, "ACTION");
            string codeType = iCareUtilities.RowToValStr(dr, "CODE_TYPE");
            string colTypePend = iCareUtilities.RowToValStr(dr, "COL_TYPE_PEND");

            // Add a column to the DataTable for the control, if it does not yet exist
            if (!dtGenFormData.Columns.Contains(code))
            {
                // Only CODE_TYPE "D" gets a DateTime column; every other type is stored as a
                // string. If a column with this name already exists, it is kept with whatever type
                // it has.
                dtGenFormData.Columns.Add(code, codeType == "D" ? typeof(DateTime) : typeof(string));
            }

            // Create the visible controls for this GenTable field
            Label objSCLabel;
            string strLabel;
            bool bRequired = false;
            // ACTION "D" makes a read-only display field, ACTION "L" makes a hyperlink, and any
            // other non-empty ACTION makes a data-entry field chosen by CODE_TYPE.
            if ((action.Length > 0) && (colTypePend != "H"))
            {
                if (action == "D") // display column control
                {
                    #region Create the display column control
                    // The caption comes from DISPLAY_COLUMN and is named "lbl" plus CODE. This
                    // keeps it from clashing with the value label below, which is named CODE
                    // itself.
                    strLabel = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN") + ":";
                    objSCLabel = CreateLabel(code, strLabel);
                    tblpGenEditPanel.Controls.Add(objSCLabel);

                    strLabel = code;
                    // The three-argument overload builds the value label from the row's DEFAULT
                    // text and keeps the row in Tag. Because the label's name is exactly CODE,
                    // UpdateLabel can find it later by name.
                    objSCLabel = CreateLabel(code, strLabel, dr);
                    tblpGenEditPanel.Controls.Add(objSCLabel);
                    this.ttGenEdit.SetToolTip(objSCLabel, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));

                    // A display field takes two panel cells, the caption and the value label, but
                    // counts as a single field.
                    iCount += 1;
                    #endregion
                }
                else if (action == "L") // hyperlink
                {
                    #region Create a hyperlink control
                    strLabel = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN") + ":";
                    objSCLabel = CreateLabel(code, strLabel);
                    tblpGenEditPanel.Controls.Add(objSCLabel);

                    // The link label is bound to the form data under CODE, so its text follows
                    // that column's value rather than keeping DISPLAY_COLUMN.
                    UltraFormattedLinkLabel objULabel = CreateUltraFormattedLinkLabel(iCount, dr);
                    tblpGenEditPanel.Controls.Add(objULabel);
                    this.ttGenEdit.SetToolTip(objULabel, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                    iCount += 1;
                    #endregion
                }
                else // otherwise, creating data entry fields
                {
                    // A multiple-checkbox field ("M") has to start on a fresh row, so blank pairs
                    // are added until iCount is a multiple of NumberOfColumns. For example, with
                    // NumberOfColumns 2 and iCount 5, iBlank is 1, one blank pair is added and
                    // iCount becomes 6. When iCount is already a multiple, nothing is added.
                    if ((iCount % NumberOfColumns != 0) && (codeType == "M")) // add blank labels
                    {
                        int iBlank = iCount % NumberOfColumns;
                        for (int i = 0; i < NumberOfColumns - iBlank; i++)
                        {
                            // Two empty labels fill the caption cell and the editor cell of one
                            // field slot.
                            tblpGenEditPanel.Controls.Add(CreateLabel("Blank", ""));
                            tblpGenEditPanel.Controls.Add(CreateLabel("Blank", ""));
                            iCount += 1;
                        }
                    }

                    strLabel = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN");
                    // REQ_OPT "R" marks the caption with an asterisk and sets bRequired. That flag
                    // is passed to the button, combobox, checkbox and multiple-item builders.
                    if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R")
                    {
                        strLabel += "*";
                        bRequired = true;
                    }
                    strLabel += ":";
                    // The caption is named "lbl" plus CODE. The editor created next takes the bare
                    // CODE as its name.
                    objSCLabel = this.CreateLabel(iCareUtilities.RowToValStr(dr, "CODE"), strLabel);
                    tblpGenEditPanel.Controls.Add(objSCLabel);

                    switch (codeType)
                    {
                        case "B": // Button
                            #region Create a button
                            // The button carries the definition row in Tag and receives the
                            // current iCount as its TabIndex.
                            UltraButton objButton = this.CreateButton(iCount, bRequired, dr);
                            tblpGenEditPanel.Controls.Add(objButton);
                            this.ttGenEdit.SetToolTip(objButton, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                            #endregion
                            break;
                        case "C": // ComboBox
                            #region Create a combobox control
                            // Type "C" combos, and "T" combos that are not lookups, share
                            // CreateComboBox. The options source is chosen inside that method by
                            // the row's TABLE and TABLE_PRELOAD values.
                            ComboBox objCombo = CreateComboBox(iCount, bRequired, dr);

                            tblpGenEditPanel.Controls.Add(objCombo);
                            this.ttGenEdit.SetToolTip(objCombo, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));

                            #endregion
                            break;
                        case "K": // CheckBox
                            #region Create a checkbox control
                            // The checkbox is a CheckBoxYN, bound through its YesNo property
                            // rather than Checked.
                            CheckBox objCheckBox = CreateCheckBox(iCount, bRequired, dr);
                            tblpGenEditPanel.Controls.Add(objCheckBox);
                            this.ttGenEdit.SetToolTip(objCheckBox, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));

                            #endregion
                            break;
                        case "D": // DateTime
                            #region Create a datetime editor
                            UltraDateTimeEditor objDateEdit = CreateUltraDateTimeEditor(iCount, DateTime.Now, DateTime.MinValue,
                                DateTime.Now, true, dr);

                            // The column type is set to DateTime again here because an existing
                            // column may have been created as a string. DataColumn.DataType can
                            // only be changed while the table holds no rows, so this must run
                            // before dtGenFormData is filled.
                            tblpGenEditPanel.Controls.Add(objDateEdit);
                            ((DataTable)(dtGenFormData)).Columns[code].DataType = typeof(System.DateTime);
                            this.ttGenEdit.SetToolTip(objDateEdit, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                            #endregion
                            break;
                        case "X": // Text (cut and paste error checking)
                            #region Create a text box
                            // The second argument of CreateTextBox is the multiline flag, not the
                            // required flag. So types "X", "P" and "N" get single-line boxes,
                            // while "W" passes true and gets a 40-pixel-high multiline box.
                            TextBox objText1 = CreateTextBox(iCount, false, dr);
                            tblpGenEditPanel.Controls.Add(objText1);
                            this.ttGenEdit.SetToolTip(objText1, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                            #endregion
                            break;
                        case "P": // Password
                            #region Create a password textbox
                            TextBox objText2 = CreateTextBox(iCount, false, dr);
                            // The masking character only changes what is displayed. The bound
                            // column still receives the plain text.
                            objText2.PasswordChar = '*';
                            tblpGenEditPanel.Controls.Add(objText2);
                            this.ttGenEdit.SetToolTip(objText2, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                            #endregion
                            break;
                        case "T": // Table lookup combobox
                            #region Create a table lookup
                            // TABLE_LOOKUP "Y" builds a LabelLookup control. Any other value falls
                            // through to a combobox built the same way as type "C".
                            if (iCareUtilities.RowToValStr(dr, "TABLE_LOOKUP") == "Y") // RPMS event code lookup
                            {
                                #region RPMS event code lookup
                                LabelLookup objLookup = CreateLabelLookup(iCount, dr);

                                tblpGenEditPanel.Controls.Add(objLookup);
                                this.ttGenEdit.SetToolTip(objLookup, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                                #endregion
                            }
                            else if (iCareUtilities.RowToValStr(dr, "TABLE_LOOKUP") != "Y") // File combobox lookup
                            {
                                #region File combobox lookup
                                ComboBox objCombo2 = CreateComboBox(iCount, bRequired, dr);
                                
                                tblpGenEditPanel.Controls.Add(objCombo2);
                                this.ttGenEdit.SetToolTip(objCombo2, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));

                                #endregion
                            }
                            #endregion
                            break;
                        case "N": // Numeric (just has input editing)
                            #region Create a numeric editor
                            // The numeric field is built as an ordinary single-line text box.
                            TextBox objNum = CreateTextBox(iCount, false, dr);

                            tblpGenEditPanel.Controls.Add(objNum);
                            this.ttGenEdit.SetToolTip(objNum, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                            #endregion
                            break;
                        case "W": // Word processing
                            #region Create a word processing field
                            TextBox objWord = this.CreateTextBox(iCount, true, dr);

                            tblpGenEditPanel.Controls.Add(objWord);
                            this.ttGenEdit.SetToolTip(objWord, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));
                            #endregion
                            break;
                        case "M": // multiple checkboxes
                            // The multiple-item editor takes four columns of the layout panel and
                            // fills them. iCount still advances by only one for it.
                            TelleRix.MultipleItemEditor objMIE = CreateMIE(iCount, bRequired, dr);

                            tblpGenEditPanel.Controls.Add(objMIE);
                            tblpGenEditPanel.SetColumnSpan(objMIE, 4);
                            ((System.Windows.Forms.Control)objMIE).Dock = DockStyle.Fill;
                            this.ttGenEdit.SetToolTip(objMIE, iCareUtilities.RowToValStr(dr, "HELP_TEXT"));

                            break;
                        default:
                            #region Label Only
                            // Unknown CODE_TYPE values get an empty placeholder label named "lbl"
                            // plus CODE, so that the panel cells stay aligned.
                            Label objLabel = this.CreateLabel(iCareUtilities.RowToValStr(dr, "CODE"), string.Empty);
                            tblpGenEditPanel.Controls.Add((System.Windows.Forms.Control)objLabel);
                            #endregion
                            break;
                    }

                    // There is one increment per data-entry field, whichever branch of the switch
                    // produced the control.
                    iCount += 1;
                }
            }

            return iCount;
        }
        /// <summary>
        /// Makes the action button for a type "B" field. It is named after CODE so it can be found
        /// by name, and it keeps the definition row in Tag. Clicks go to OnUltraButton_Click.
        /// </summary>
        private UltraButton CreateButton(int iCount, bool bRequired, DataRow dr)
        {
            string name = iCareUtilities.RowToValStr(dr, "CODE");
            string strLabel = iCareUtilities.RowToValStr(dr, "DISPLAY_COLUMN");

            UltraButton objButton = new UltraButton();

            objButton.Name = name;
            objButton.TabIndex = iCount;
            objButton.Tag = dr;
            objButton.Anchor = ((AnchorStyles)(AnchorStyles.Left));

            objButton.Click += new EventHandler(OnUltraButton_Click);

            return objButton;
        }
        /// <summary>
        /// Removes every error mark that errorProvider1 has set on the controls of this editor.
        /// </summary>
        public void ClearErrors()
        {
            this.errorProvider1.Clear();
        }
        #region Hyperlink
        public void ulblUltraLink_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Create Control
        /// <summary>
        /// Builds a bold caption label. The "lbl" prefix keeps caption names apart from editor
        /// names, which are the bare field CODE. AutoSize lets the label grow to fit long captions.
        /// </summary>
        private Label CreateLabel(string strName, string strLabel)
        {
            Label lbl;

            lbl = new Label();
            lbl.Name = "lbl" + strName;
            lbl.AutoSize = true;
            lbl.Height = 20;
            lbl.Text = strLabel;
            lbl.Anchor = AnchorStyles.Left;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            return lbl;
        }
        /// <summary>
        /// Builds a display-value label named exactly by the field CODE, with its text taken from
        /// the row's DEFAULT value. Unlike UpdateLabel, it adds no data binding, so its text stays
        /// fixed.
        /// </summary>
        private Label CreateLabel(string strName, string strLabel, DataRow drVFile)
        {
            Label lbl;

            lbl = new Label();
            lbl.Name = strName;

            string strDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");
            string[] spDefault = strDefault.Split(new char[] { '\u001C' });
            // DEFAULT is split on the separator character. Exactly two parts (upper bound 1) shows
            // the second part. One part, or three or more, passes the whole DEFAULT string through
            // ReplaceTokenValues instead. For example, "A" plus separator plus "B" displays "B".
            if (spDefault.GetUpperBound(0) == 1)
            {
                lbl.Text = spDefault[1];
            }
            else
            {
                lbl.Text = this.ReplaceTokenValues(strDefault);
            }
            lbl.Font = new Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            lbl.AutoSize = true;
            lbl.Height = 20;
            lbl.Anchor = AnchorStyles.Left;
            lbl.BackColor = Color.Transparent;
            lbl.Tag = drVFile;

            return lbl;
        }
        /// <summary>
        /// Appends an asterisk to the text of the control named strName. Each call adds another
        /// asterisk. If the control is missing, it shows a message box and returns null.
        /// </summary>
        private Control UpdateCustomizedRequiredLabel(string strName)
        {
            Control ctrl = GetControl(strName);
            if (ctrl == null)
            {
                MessageBox.Show("Could not find a label named: " + strName);
                return null;
            }

            ctrl.Text += "*";

            return ctrl;
        }

        /// <summary>
        /// Refreshes an existing display label from a new definition row. It returns null with no
        /// message if the name is not found. If the control found is not a Label, the cast throws
        /// InvalidCastException.
        /// </summary>
        private Label UpdateLabel(string strName, string strLabel, DataRow drVFile)
        {
            Control ctrl = GetControl(strName);
            if (ctrl == null) return null;

            Label lbl = (Label)ctrl;

            string strDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");
            string[] spDefault = strDefault.Split(new char[] { '\u001C' });
            if (spDefault.GetUpperBound(0) == 1)
            {
                lbl.Text = spDefault[1];
            }
            else
            {
                lbl.Text = this.ReplaceTokenValues(strDefault);
            }
            lbl.Tag = drVFile;
            // Once bound, the label's Text is pushed from bsGenEdit's current row under CODE,
            // which replaces the default text set just above. The label must not already have a
            // Text binding, since WinForms rejects a second binding on the same property.
            lbl.DataBindings.Add("Text", bsGenEdit, iCareUtilities.RowToValStr(drVFile, "CODE"));

            return lbl;
        }

        /// <summary>
        /// Builds a fixed-size 180 by 20 checkbox named CODE, bound to bsGenEdit through the YesNo
        /// property. Change and validation handlers are attached after the binding.
        /// </summary>
        private CheckBox CreateCheckBox(int iTabIndex, bool bRequired, DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strLabel = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            CheckBox chk = new CheckBoxYN();

            chk.Name = strName;
            chk.Size = new System.Drawing.Size(180, 20);
            chk.TabIndex = iTabIndex;
            chk.Tag = drVFile;
            chk.Anchor = AnchorStyles.Left;
            chk.DataBindings.Add("YesNo", bsGenEdit, iCareUtilities.RowToValStr(drVFile, "CODE"));

            chk.CheckedChanged += new EventHandler(OnCheckBox_CheckedChanged);
            chk.Validating += new CancelEventHandler(OnCheckBox_Validating);

            return chk;
        }
        /// <summary>
        /// Rebinds an existing CheckBoxYN found by CODE to a new definition row. A missing control
        /// shows a message box and returns null.
        /// </summary>
        private CheckBox UpdateCheckBox(DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strLabel = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            Control ctrl = GetControl(strName);
            if (ctrl == null)
            {
                MessageBox.Show("Could not find a checkbox control named: " + strName);
                return null;
            }

            CheckBoxYN chk = (CheckBoxYN)ctrl;
            chk.Tag = drVFile;
            chk.DataBindings.Add("YesNo", bsGenEdit, iCareUtilities.RowToValStr(drVFile, "CODE"));

            // In report-parameter entry, inside a parent form, the checkbox is returned after
            // binding but without the change and validation handlers. In every other case, each
            // call subscribes both handlers again.
            if (FormEditMode == FormEditModes.ReportParameterEntry && this.ParentForm != null)
            {
                return chk;
            }

            chk.CheckedChanged += new EventHandler(OnCheckBox_CheckedChanged);
            chk.Validating += new CancelEventHandler(OnCheckBox_Validating);

            return chk;
        }

        /// <summary>
        /// Builds a drop-down list combo for the field, with options from one of three table
        /// sources selected by TABLE. When TABLE is empty, it uses a per-form choice list fetched
        /// by form type and field name. In every case a blank choice is added when no row has an
        /// empty first column, a primary key is set if none exists, and the list is sorted by its
        /// display column.
        /// </summary>
        private ComboBox CreateComboBox(int iTabIndex, bool bRequired, DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strTable = iCareUtilities.RowToValStr(drVFile, "TABLE");
            string strDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            ComboBox cbo = new ComboBox();
            cbo.Name = strName;
            cbo.Size = new System.Drawing.Size(180, 20);
            cbo.TabIndex = iTabIndex;
            cbo.Tag = drVFile;
            cbo.Anchor = AnchorStyles.Left;
            cbo.AutoCompleteMode = AutoCompleteMode.Append;
            cbo.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            DataTable dt;
            if (strTable != string.Empty)
            {
                #region Retrieve the combobox options for field multiple values
                // The "Users" table is fetched once and a copy is cached in m_dsGenEdit. Each
                // combobox then works on its own copy, so a provider filter set on one combo's
                // DefaultView does not affect other combos using the same source.
                if (strTable == "200") // pull table data from users global
                {
                    if (this.m_dsGenEdit.Tables.IndexOf("Users") == -1)
                    {
                        dt = iCareUtilities.RPMSGetGlobalTable("Users", false).Copy();
                        this.m_dsGenEdit.Tables.Add(dt.Copy());
                    }
                    else
                    {
                        dt = this.m_dsGenEdit.Tables["Users"].Copy();
                    }
                    if (iCareUtilities.RowToValStr(drVFile, "PROV_SCREEN") == "Y")
                    {
                        dt.DefaultView.RowFilter = "PROVIDER = 'P'";
                    }
                }
                else if (iCareUtilities.RowToValStr(drVFile, "TABLE_PRELOAD") == "N") // table contents from lookup file, will not have table preloaded.
                {
                    // When TABLE_PRELOAD is "N", an empty table with only IEN and Column1 is made.
                    // Any cached table of the same name is removed and disposed, and replaced by a
                    // copy. The combo is bound to dt, not to that copy, so it starts with just the
                    // blank row added below.
                    dt = new DataTable(strTable);
                    dt.Columns.Add("IEN");
                    dt.Columns["IEN"].AllowDBNull = true;
                    dt.Columns.Add("Column1");

                    if (m_dsGenEdit.Tables.Contains(strTable))
                    {
                        System.Data.DataTable temp = m_dsGenEdit.Tables[strTable];
                        m_dsGenEdit.Tables.Remove(strTable);
                        temp.Dispose();
                    }
                    m_dsGenEdit.Tables.Add(dt.Copy());
                }
                else // pull table data from preloaded global
                {
                    // A preloaded table is fetched on first use and keyed on IEN when that column
                    // exists. If m_dsGenEdit already holds the table, that same DataTable instance
                    // is used, so the blank row and sort below apply to the cached table itself.
                    if (this.m_dsGenEdit.Tables.IndexOf(strTable) == -1)
                    {
                        string strRPMS = "OBVIVIA GET WINDOW DEF TABLE^" + strTable;
                        dt = PatientRegDocumentManager.Current.RPMSDataTable(strRPMS, "Window Def-" + strTable, true);
                        if (dt.Columns.Contains("IEN"))
                        {
                            DataColumn myDataColumn = dt.Columns["IEN"];
                            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                            PrimaryKeyColumns[0] = myDataColumn;
                            dt.PrimaryKey = PrimaryKeyColumns;
                        }
                    }
                    else
                    {
                        dt = this.m_dsGenEdit.Tables[strTable];
                    }
                }
                // Inclusion of a blank value on the combobox
                if (!BlankRowAdded(dt))
                {
                    // The blank row lets the user clear a selection. Its IEN is DBNull, so
                    // choosing it stores a null value in the bound column.
                    DataRow drBlank = dt.NewRow();
                    drBlank["Column1"] = String.Empty;
                    drBlank.Table.Columns["IEN"].AllowDBNull = true;
                    drBlank["IEN"] = DBNull.Value;
                    if (drBlank.Table.Columns.Contains("PROVIDER"))
                    {
                        // The blank row is marked as a provider so that it still shows when the
                        // "PROVIDER = 'P'" filter is applied.
                        drBlank["PROVIDER"] = "P";
                    }
                    dt.Rows.Add(drBlank);
                }

                // When no key was set above, Column1, the display text, becomes the key. Duplicate
                // display texts in the table would then violate that key.
                if (dt.PrimaryKey == null)
                {
                    DataColumn keyColumn = dt.Columns["Column1"];
                    DataColumn[] keys = new DataColumn[1];
                    keys[0] = keyColumn;
                    dt.PrimaryKey = keys;
                }

                // The combo shows Column1 and stores IEN as the selected value. The data source is
                // the table's DefaultView, so the sort and any provider filter apply to the list.
                dt.DefaultView.Sort = "Column1";
                cbo.DisplayMember = "Column1";
                cbo.ValueMember = "IEN";
                cbo.DataSource = dt.DefaultView;
                #endregion
            }
            else
            {
                #region New field choices.
                // not sure RPMS protected variable can handle the number of characters in the table name
                string strRPMS = "OBVIVIA GET WINDOW CHOICE^" + this.ExternalRPCText.FormType + "^" + strName;
                // Per-form choices are requested by form type and field CODE. They use CHOICE_TEXT
                // as the display text and CHOICE_CODE as the stored value.
                dt = PatientRegDocumentManager.Current.RPMSDataTable(strRPMS, "Window Choice-" + this.ExternalRPCText.FormType + "-" + strName);

                // Inclusion of a blank value on the combobox
                if (!BlankRowAdded(dt))
                {
                    DataRow drBlank = dt.NewRow();
                    drBlank["CHOICE_TEXT"] = "";
                    drBlank.Table.Columns["CHOICE_CODE"].AllowDBNull = true;
                    drBlank["CHOICE_CODE"] = DBNull.Value;
                    dt.Rows.Add(drBlank);
                }

                if (dt.PrimaryKey == null)
                {
                    DataColumn keyColumn = dt.Columns["CHOICE_CODE"];
                    DataColumn[] keys = new DataColumn[1];
                    keys[0] = keyColumn;
                    dt.PrimaryKey = keys;
                }

                dt.DefaultView.Sort = "CHOICE_TEXT";
                cbo.DisplayMember = "CHOICE_TEXT";
                cbo.ValueMember = "CHOICE_CODE";
                cbo.DataSource = dt.DefaultView;
                #endregion
            }

            // The SelectedValue binding is added after DataSource and ValueMember are set, so the
            // stored code can be matched to a list item. setWidthForDropDown then measures the
            // loaded items.
            cbo.DataBindings.Add("SelectedValue", bsGenEdit, iCareUtilities.RowToValStr(drVFile, "CODE"));

            this.setWidthForDropDown(cbo);

            // The handlers are attached last. As a result, the SelectedIndexChanged events raised
            // while the data source and binding were being set are not delivered to them.
            cbo.SelectedIndexChanged += new EventHandler(OnComboBox_SelectedIndexChanged);
            cbo.Validating += new CancelEventHandler(OnComboBox_Validating);

            return cbo;
        }

        /// <summary>
        /// Rebinds an existing combobox found by CODE, using the same three option sources as
        /// CreateComboBox. It differs in three ways: it skips the blank row when a cached preloaded
        /// table is reused, it has a special sort for one field, and it always passes true when
        /// requesting choice lists. A missing control shows a message box and returns null.
        /// </summary>
        private ComboBox UpdateComboBox(DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strTable = iCareUtilities.RowToValStr(drVFile, "TABLE");
            string strDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            Control ctrl = GetControl(strName);
            if (ctrl == null)
            {
                MessageBox.Show("Could not find a combobox control named: " + strName);
                return null;
            }

            ComboBox cbo = (ComboBox)ctrl;
            cbo.Tag = drVFile;
            cbo.AutoCompleteMode = AutoCompleteMode.Append;
            cbo.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            DataTable dt;
            bool blNoAdd = false;
            if (strTable != string.Empty)
            {
                #region Retrieve the combobox options for field multiple values
                if (strTable == "200") // pull table data from users global
                {
                    if (this.m_dsGenEdit.Tables.IndexOf("Users") == -1)
                    {
                        dt = iCareUtilities.RPMSGetGlobalTable("Users", false).Copy();
                        this.m_dsGenEdit.Tables.Add(dt.Copy());
                    }
                    else
                    {
                        dt = this.m_dsGenEdit.Tables["Users"].Copy();
                    }
                    if (iCareUtilities.RowToValStr(drVFile, "PROV_SCREEN") == "Y")
                    {
                        dt.DefaultView.RowFilter = "PROVIDER = 'P'";
                    }
                }
                else if (iCareUtilities.RowToValStr(drVFile, "TABLE_PRELOAD") == "N") // table contents from lookup file, will not have table preloaded.
                {
                    dt = new DataTable(strTable);
                    dt.Columns.Add("IEN");
                    dt.Columns["IEN"].AllowDBNull = true;
                    dt.Columns.Add("Column1");
                    
                    if (m_dsGenEdit.Tables.Contains(strTable))
                    {
                        System.Data.DataTable temp = m_dsGenEdit.Tables[strTable];
                        m_dsGenEdit.Tables.Remove(strTable);
                        temp.Dispose();
                    }
                    m_dsGenEdit.Tables.Add(dt.Copy());
                    
                }
                else // pull table data from preloaded global
                {
                    if (this.m_dsGenEdit.Tables.IndexOf(strTable) == -1)
                    {
                        string strRPMS = "OBVIVIA GET WINDOW DEF TABLE^" + strTable;
                        dt = PatientRegDocumentManager.Current.RPMSDataTable(strRPMS, strTable + "-" + strName, true);
                        if (dt.Columns.Contains("IEN"))
                        {
                            DataColumn myDataColumn = dt.Columns["IEN"];
                            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                            PrimaryKeyColumns[0] = myDataColumn;
                            dt.PrimaryKey = PrimaryKeyColumns;
                        }
                    }
                    else
                    {
                        dt = this.m_dsGenEdit.Tables[strTable];
                        // blNoAdd marks a table taken from the m_dsGenEdit cache, so no further
                        // blank row is appended to it.
                        blNoAdd = true;
                    }
                }
                // Inclusion of a blank value on the combobox
                if (!blNoAdd && !BlankRowAdded(dt))
                {
                    DataRow drBlank = dt.NewRow();
                    drBlank["Column1"] = String.Empty;
                    drBlank.Table.Columns["IEN"].AllowDBNull = true;
                    drBlank["IEN"] = DBNull.Value;
                    if (drBlank.Table.Columns.Contains("PROVIDER"))
                    {
                        drBlank["PROVIDER"] = "P";
                    }
                    dt.Rows.Add(drBlank);
                }

                if (dt.PrimaryKey == null)
                {
                    DataColumn keyColumn = dt.Columns["Column1"];
                    DataColumn[] keys = new DataColumn[1];
                    keys[0] = keyColumn;
                    dt.PrimaryKey = keys;
                }

                // Only the AGGPICOV field on the CV9999999.65 table, and only when an AGGIINS
                // column is present, is sorted by AGGIINS instead of by display text.
                if (strName == "AGGPICOV" && strTable == "CV9999999.65" && dt.Columns.Contains("AGGIINS"))
                {
                    // Sort by Priority First
                    dt.DefaultView.Sort = "AGGIINS";
                }
                else
                {
                    dt.DefaultView.Sort = "Column1";
                }
                cbo.DisplayMember = "Column1";
                cbo.ValueMember = "IEN";
                cbo.DataSource = dt.DefaultView;
                #endregion
            }
            else
            {
                #region New field choices.
                // not sure RPMS protected variable can handle the number of characters in the table name
                string strRPMS = "OBVIVIA GET WINDOW CHOICE^" + this.ExternalRPCText.FormType + "^" + strName;
                // The fetched choice table is given a blank row and key in the same way as in
                // CreateComboBox.
                dt = PatientRegDocumentManager.Current.RPMSDataTable(strRPMS, "Window Choice-" + this.ExternalRPCText.FormType + "-" + strName, true);

                // Inclusion of a blank value on the combobox
                if (!BlankRowAdded(dt))
                {
                    DataRow drBlank = dt.NewRow();
                    drBlank["CHOICE_TEXT"] = "";
                    drBlank.Table.Columns["CHOICE_CODE"].AllowDBNull = true;
                    drBlank["CHOICE_CODE"] = DBNull.Value;
                    dt.Rows.Add(drBlank);
                }

                if (dt.PrimaryKey == null)
                {
                    DataColumn keyColumn = dt.Columns["CHOICE_CODE"];
                    DataColumn[] keys = new DataColumn[1];
                    keys[0] = keyColumn;
                    dt.PrimaryKey = keys;
                }

                dt.DefaultView.Sort = "CHOICE_TEXT";
                cbo.DisplayMember = "CHOICE_TEXT";
                cbo.ValueMember = "CHOICE_CODE";
                cbo.DataSource = dt.DefaultView;
                #endregion
            }

            cbo.DataBindings.Add("SelectedValue", bsGenEdit, iCareUtilities.RowToValStr(drVFile, "CODE"));

            this.setWidthForDropDown(cbo);
            
            cbo.SelectedIndexChanged += new EventHandler(OnComboBox_SelectedIndexChanged);
            cbo.Validating += new CancelEventHandler(OnComboBox_Validating);

            return cbo;
        }

        /// <summary>
        /// Checks whether the table already holds a row whose first column is empty
        /// </summary>
        /// <param name="dtTable"></param>
        private bool BlankRowAdded(DataTable dtTable)
        {
            // An empty table returns false at once, so the caller always adds a blank row to it.
            if (dtTable.Rows.Count <= 0) return false;

            bool bBlankFound = false;
            foreach (DataRow drRow in dtTable.Rows)
            {
                // Only the first column (index 0) is tested, whatever its name. The first row
                // found whose value is null, DBNull or an empty string ends the search.
                if (drRow[0] == null || drRow.ItemArray[0] == DBNull.Value || drRow[0].ToString() == string.Empty)
                {
                    bBlankFound = true;
                    break;
                }
            }

            return bBlankFound;
        }

        /// <summary>
        /// solves an issue that is seen when drop down lists are very long
        /// </summary>
        /// <param name="cboSizeCheck"></param>
        private void setWidthForDropDown(ComboBox cboSizeCheck)
        {        
            // Check to see if combobox is set with a DataSource
            if (!(cboSizeCheck.DataSource is IList)) return;

            //create a graphics object of the combobox create graphics method
            using (Graphics g = cboSizeCheck.CreateGraphics())
            {
                // The widest item text is found, then 20 pixels are added for the scrollbar, then
                // the result is clamped. For example, a widest item of 250 pixels gives 270. If
                // the working area is 1280 wide and this control starts at screen X 1100, the
                // width is clamped to 180. DropDownWidth then becomes the larger of that value and
                // the combo's own width.
                int longestWidth = 0;
                // The DataView set as DataSource implements IList, so its DataRowView items are
                // measured through GetItemText, which uses DisplayMember.
                var items = cboSizeCheck.DataSource as IList;
                int totalItems = items.Count;
                //go through all items in the listbox datasource and get the widest one
                for (int i = 0; i < totalItems; i++)
                {
                    longestWidth = Math.Max(longestWidth, (int)g.MeasureString(cboSizeCheck.GetItemText(items[i]), cboSizeCheck.Font).Width);
                }
                
                //add room for vertical scrollbar on the left side of the list
                longestWidth += 20;

                // The X value is the screen position of this user control's left edge. It limits
                // the drop-down so the list does not run past the right side of the primary
                // screen.
                var parentFormLeft = this.PointToScreen(new Point(0, this.Left)).X;
                
                if (longestWidth > Screen.PrimaryScreen.WorkingArea.Width - parentFormLeft)
                    longestWidth = Screen.PrimaryScreen.WorkingArea.Width - parentFormLeft;

                //set the width of the dropdown list
                //no smaller than the combobox width, if longest string is not that wide
                cboSizeCheck.DropDownWidth = Math.Max(longestWidth, cboSizeCheck.Width);
            }
        }

        /// <summary>
        /// Builds a text box named CODE, 180 pixels wide, 20 pixels high or 40 when multiline. Its
        /// Text starts as DEFAULT and is then bound to bsGenEdit under CODE. Once the binding is
        /// added it follows that column. The key, change and validation handlers are attached after
        /// the binding.
        /// </summary>
        private TextBox CreateTextBox(int iTabIndex, bool bMultiLine, DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            TextBox txt = new TextBox();
            txt.Name = strName;
            if (!bMultiLine)
            {
                txt.Size = new System.Drawing.Size(180, 20);
            }
            else
            {
                txt.Size = new System.Drawing.Size(180, 40);
            }
            txt.TabIndex = iTabIndex;
            txt.Tag = drVFile;
            txt.Multiline = bMultiLine;
            //Text contains a value to change later
            txt.Text = strDefault;
            txt.Anchor = AnchorStyles.Left;

            // A non-empty UPPER becomes the MaxLength, read through RowToValInt.
            if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(drVFile, "UPPER") ))
            {
                txt.MaxLength = iCareUtilities.RowToValInt(drVFile, "UPPER");
                // A text field ("X") with UPPER of 80 or more is turned into a 40-pixel
                // word-wrapping box. For example, UPPER 120 gives MaxLength 120 and multiline.
                // Because AcceptsReturn and AcceptsTab are false, Enter and Tab still act on the
                // form instead of entering characters.
                if (iCareUtilities.RowToValStr(drVFile, "CODE_TYPE") == "X" && iCareUtilities.RowToValInt(drVFile, "UPPER") >= 80)
                {
                    txt.Multiline = true;
                    txt.Height = 40;
                    txt.AcceptsReturn = false;
                    txt.AcceptsTab = false;
                    txt.WordWrap = true;
                }
            }
            // The binding uses the same CODE name as the column that CreateControl added to the
            // form-data table.
            txt.DataBindings.Add("Text", bsGenEdit, strName);

            txt.KeyPress += new KeyPressEventHandler(OnTextBox_KeyPress);
            txt.Validating += new CancelEventHandler(OnTextBox_Validating);
            txt.TextChanged += new EventHandler(OnTextBox_TextChanged);
            txt.Validated += new EventHandler(OnTextBox_Validated);

            return txt;
        }

        /// <summary>
        /// Rebinds an existing text box found by CODE, resetting its Text from DEFAULT and its
        /// MaxLength from UPPER. It does not change the multiline settings. It returns null with no
        /// message if the control is missing, and each call subscribes the four handlers again.
        /// </summary>
        private TextBox UpdateTextBox(DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strDefault = iCareUtilities.RowToValStr(drVFile, "DEFAULT");

            Control ctrl = GetControl(strName);
            if (ctrl == null) return null;
            TextBox txt = (TextBox)ctrl;

            txt.Tag = drVFile;
            //Text contains a value to change later
            txt.Text = strDefault;

            if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(drVFile, "UPPER")))
            {
                txt.MaxLength = iCareUtilities.RowToValInt(drVFile, "UPPER");
            }

            txt.DataBindings.Add("Text", bsGenEdit, strName);

            txt.KeyPress += new KeyPressEventHandler(OnTextBox_KeyPress);
            txt.Validating +=new CancelEventHandler(OnTextBox_Validating);
            txt.TextChanged += new EventHandler(OnTextBox_TextChanged); ;
            txt.Validated += new EventHandler(OnTextBox_Validated);

            return txt;
        }

        /// <summary>
        /// Builds a bold, underlined link label whose initial text is DISPLAY_COLUMN. After
        /// binding, its text comes from the form data under CODE. Clicks go to ulblUltraLink_Click.
        /// </summary>
        private UltraFormattedLinkLabel CreateUltraFormattedLinkLabel(int iTabIndex, DataRow drVFile)
        {
            string name = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strLabel = iCareUtilities.RowToValStr(drVFile, "DISPLAY_COLUMN");

            UltraFormattedLinkLabel objULabel = new UltraFormattedLinkLabel();

            objULabel.Text = strLabel;
            objULabel.Appearance.FontData.Underline = DefaultableBoolean.True;
            objULabel.Appearance.FontData.Bold = DefaultableBoolean.True;
            objULabel.Name = name;
            objULabel.Tag = drVFile;
            objULabel.Anchor = AnchorStyles.Left;
            objULabel.AutoSize = true;
            objULabel.Appearance.BackColor = Color.Transparent;
            // This binding targets the field CODE column of bsGenEdit, so its value replaces the
            // DISPLAY_COLUMN text set above.
            objULabel.DataBindings.Add("Text", bsGenEdit, name);

            objULabel.Click += new System.EventHandler(ulblUltraLink_Click);

            return objULabel;
        }

        /// <summary>
        /// Rebinds an existing link label found by CODE. It returns null if the control is missing,
        /// and each call adds another click subscription.
        /// </summary>
        private UltraFormattedLinkLabel UpdateUltraFormattedLinkLabel(DataRow drVFile)
        {
            string strName = iCareUtilities.RowToValStr(drVFile, "CODE");
            string strLabel = iCareUtilities.RowToValStr(drVFile, "DISPLAY_COLUMN");

            Control ctrl = GetControl(strName);
            if (ctrl == null) return null;

            UltraFormattedLinkLabel objULabel = (UltraFormattedLinkLabel)ctrl;
            objULabel.Text = strLabel;
            objULabel.Tag = drVFile;
            objULabel.DataBindings.Add("Text", bsGenEdit, strName);

            objULabel.Click += new System.EventHandler(ulblUltraLink_Click);

            return objULabel;
        }
        #endregion
    }
}
