/*
 * Event handlers for the generated edit form's combo boxes, check boxes, date editors and
 * multiple-item grids. Each field control carries its form-definition DataRow in Tag, and the
 * handlers read columns such as REQ_OPT, UNIQUE_VAL, VALIDATION, VALID_RPC, VFILE_NAME,
 * VALID_INPUT, CLEAR_FIELDS, CODE and USERMOD from it. Change handlers clear dependent fields,
 * mark the current record modified, validate and run triggers. Validation checks required and
 * unique values, then builds a server call from the field's token list and acts on the returned
 * RESULT, HANDLER, MSG and REVALIDATE. The flags blnInitializeForm, blnSavingForm,
 * blnPreventRevalidate and blnProcessTriggers decide which of these steps run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using TelleRix;

namespace GalvoZa.PatientReg
{
	public partial class DGenEdit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Checks run in this order: required, unique, then server. The first failure sets the
		/// error text, sets e.Cancel and returns, so later checks do not run. Passing blnValidate
		/// as false skips the REVALIDATE step, and this method itself calls ValidatingControl with
		/// false.
		/// </summary>
		public void ValidatingComboBox(object sender, System.ComponentModel.CancelEventArgs e, bool blnValidate)
		{
			ComboBox cboControl = (ComboBox)sender;

			try
			{
				// A disabled combo box never fails, and any error shown on it is cleared.
				if (!cboControl.Enabled)
				{
					errorProvider1.SetError(cboControl, null);
					return;
				}
				DataRow dr = (DataRow)cboControl.Tag;
				// A field is required when REQ_OPT is "R"; a null SelectedValue or one whose text
				// is empty then fails.
				if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R" && (cboControl.SelectedValue == null || String.IsNullOrEmpty(cboControl.SelectedValue.ToString())))
				{
					errorProvider1.SetError(cboControl, "A value is required in this field");
                    e.Cancel = true;
                    return;
				}
                errorProvider1.SetError(cboControl, null);

                // Uniqueness is checked only in the two multiple-record modes and only when
                // FormDataTable has a column named by CODE. Any row of FormDataTable holding the
                // selected value makes the check fail.
                if (iCareUtilities.RowToValStr(dr, "UNIQUE_VAL") == "Y" && 
                    (FormEditMode == FormEditModes.MultipleRecordAddEdit || FormEditMode == FormEditModes.MultipleRecordEditOnly) &&
                    this.FormDataTable.Columns.Contains(iCareUtilities.RowToValStr(dr, "CODE")))
                {
                    bool blnFound = false;
                    foreach (DataRow drs in FormDataTable.Rows)
                    {
                        if (cboControl.SelectedValue != null && iCareUtilities.RowToValStr(drs, iCareUtilities.RowToValStr(dr, "CODE")) == cboControl.SelectedValue.ToString())
                        {
                            blnFound = true;
                        }
                        if (blnFound)
                        {
                            break;
                        }
                    }
                    if (blnFound)
                    {
                        errorProvider1.SetError(cboControl, "A record with this value already exists in the list and it must be unique.");
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        errorProvider1.SetError(cboControl, null);
                    }
                }

                // Server validation is skipped while the form is initializing or saving.
                if (!this.blnInitializeForm && !this.blnSavingForm)
                {
                    if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "VALIDATION")))
                    {
                        StringBuilder strb = new StringBuilder(iCareUtilities.RowToValStr(dr, "VALID_RPC") + "^");
                        strb.Append(iCareUtilities.RowToValStr(dr, "VFILE_NAME") + "^");
                        string[] arrValTokens = iCareUtilities.RowToValStr(dr, "VALIDATION").Split(';');

                        int intValTokenCount = 0;
                        string strError = string.Empty;
                        string strValue = string.Empty;

                        foreach (string strValToken in arrValTokens)
                        {
                            string strValName = strValToken.Replace("*", "");
                            bool blnRequired = strValToken.Contains("*");

                            strValName = strValName.Replace("+", "");
                            bool blngetDescription = strValToken.Contains("+");

                            // The counter rises in both branches, so the separator goes before
                            // every token except the first.
                            if (intValTokenCount > 0) strb.Append('\u001C');
                            Control valControl = GetControl(strValName);
                            if (valControl != null)
                            {
                                if (blngetDescription)
                                {
                                    strValue = GetMIEValueforValidation(valControl);
                                }
                                else
                                {
                                    strValue = GetControlValue(valControl);
                                }
                                
                                // An empty value from a token without '*' adds that control's
                                // DISPLAY_COLUMN to a single comma-joined message. Example: empty
                                // A and C give "Please enter values for the following fields: "
                                // followed by the display names of A and C, separated by a comma.
                                if (string.IsNullOrEmpty(strValue) && !blnRequired)
                                {
                                    if (strError == string.Empty)
                                    {
                                        strError = "Please enter values for the following fields: " + iCareUtilities.RowToValStr((DataRow)valControl.Tag, "DISPLAY_COLUMN");
                                    }
                                    else
                                    {
                                        strError = strError + "," + iCareUtilities.RowToValStr((DataRow)valControl.Tag, "DISPLAY_COLUMN");
                                    }
                                }
                                strb.Append(strValName + "=" + strValue);
                                intValTokenCount++;
                            }
                            else
                                //get document manager's tokens
                            {
                                // A token that names no control is resolved by ReplaceTokenValues,
                                // and its braces are removed from the name sent to the server.
                                strValue = ReplaceTokenValues(strValName);
                                strb.Append(strValName.Replace("{", "").Replace("}", "") + "=" + strValue);
                                intValTokenCount++;
                            }
                        }

                        // Missing values fail before any server call is made.
                        if (strError != string.Empty)
                        {
                            errorProvider1.SetError(cboControl, strError);
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            errorProvider1.SetError(cboControl, null);
                        }


                        // The server is called only when VALID_INPUT is set. A null result or any
                        // row count other than exactly one fails.
                        if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "VALID_INPUT")))
                        {
                            DataTable dtVal = PatientRegDocumentManager.Current.RPMSDataTable(strb.ToString(), "dtValidate");
                            if (dtVal == null || dtVal.Rows.Count != 1)
                            {
                                errorProvider1.SetError(cboControl, "There was a problem validating the value in this field");
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                errorProvider1.SetError(cboControl, null);
                            }
                            DataRow drVal = dtVal.Rows[0];
                            // REVALIDATE names another control to check again. It is followed only
                            // when blnValidate is true and blnPreventRevalidate is false, and the
                            // recheck is called with false.
                            if (blnValidate)
                            {
                                if (!this.blnPreventRevalidate)
                                {
                                    string revalidateControl = iCareUtilities.RowToValStr(drVal, "REVALIDATE");
                                    if (revalidateControl != "")
                                    {
                                        this.ValidatingControl(revalidateControl, false);
                                    }
                                }
                            }
                            // RESULT "1" passes. Otherwise an empty HANDLER fails with MSG, or
                            // with the control's tooltip, or with a fixed text, in that order of
                            // preference. HANDLER "O" passes but stores MSG in WarningText. Any
                            // other HANDLER passes without a message.
                            string valResult = iCareUtilities.RowToValStr(drVal, "RESULT");
                            if (valResult == "1")
                            {
                                errorProvider1.SetError(cboControl, null);
                            }
                            else
                            {
                                if (iCareUtilities.RowToValStr(drVal, "HANDLER") == "")//Normal validation
                                {
                                    if (iCareUtilities.RowToValStr(drVal, "MSG") != "")
                                    {
                                        errorProvider1.SetError(cboControl, iCareUtilities.RowToValStr(drVal, "MSG"));
                                    }
                                    else
                                    {
                                        errorProvider1.SetError(cboControl, ttGenEdit.GetToolTip(cboControl) == string.Empty ? "RPMS validation failed." : ttGenEdit.GetToolTip(cboControl));
                                    }
                                    e.Cancel = true;
                                    return;
                                }
                                else if (iCareUtilities.RowToValStr(drVal, "HANDLER") == "O")
                                {
                                    this.WarningText = iCareUtilities.RowToValStr(drVal, "MSG");
                                }
                            }
                        }
                    }
                }

			}
			catch (Exception)
			{
				throw;
			}
        }

        /// <summary>
        /// Handles a new combo selection: updates help text, clears dependent fields, marks the
        /// record, validates, commits the edit and runs triggers, in that order.
        /// </summary>
        public void OnComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;


				ComboBox cbo = (ComboBox)sender;
				string strCode = cbo.Name;
				DataRowView drSelected = (DataRowView)cbo.SelectedItem;
				// With no selected row there is nothing to do; the finally block still restores
				// the cursor.
				if (drSelected == null) return;
				DataTable dt = drSelected.Row.Table;
				string strChoiceCode = string.Empty;
				string strChoiceHelp = string.Empty;
				string strHelpAssoc = string.Empty;

				// Only choice lists with a CHOICE_CODE column carry help. In them, HELP_ASSOC
				// names the control whose tooltip becomes CHOICE_HELP, and an empty HELP_ASSOC
				// changes no tooltip.
				if (dt.Columns.Contains("CHOICE_CODE"))
				{
					strChoiceCode = drSelected["CHOICE_CODE"].ToString();
					strChoiceHelp = drSelected["CHOICE_HELP"].ToString();
					strHelpAssoc = drSelected["HELP_ASSOC"].ToString();
				}
				if (strHelpAssoc != string.Empty)
				{
					// Without LayoutControl the fields sit directly in tblpGenEditPanel, so the
					// panel is searched by name, skipping controls without a Tag; otherwise
					// GetControl finds the control.
					if (LayoutControl == null)
					{
						foreach (Control contControl in tblpGenEditPanel.Controls)
						{
							if (contControl.Tag != null)
							{
								if (contControl.Name == strHelpAssoc)
								{
									ttGenEdit.SetToolTip(contControl, strChoiceHelp);
									break;
								}
							}
						}
					}
					else
					{
						Control ctlHelpControl = GetControl(strHelpAssoc);
						if (ctlHelpControl != null)
						{
							ttGenEdit.SetToolTip(ctlHelpControl, strChoiceHelp);
						}
					}
				}
				if (cbo.Tag != null && cbo.Tag.GetType() == typeof(DataRow))
				{
					// Fields listed in this field's CLEAR_FIELDS are cleared on every change of
					// selection.
					ClearFields(iCareUtilities.RowToValStr((DataRow)(cbo.Tag), "CLEAR_FIELDS"));
				}
				// While the bound record itself is changing, the selection change is not counted
				// as an edit and the record is not marked.
				if (!IsBoundRecordChanging)
				{
					MarkCurrentModified();
				}

				// The CancelEventArgs passed here is never read afterwards, so a failed check does
				// not undo the selection.
				OnComboBox_Validating(cbo, new System.ComponentModel.CancelEventArgs());

				// The pending edit on bsGenEdit is ended before triggers run.
				bsGenEdit.EndEdit();

				if (blnProcessTriggers)
				{
					DataRow dr = null;

					if (cbo.Tag.GetType() == typeof(DataRow))
					{
						dr = (DataRow)cbo.Tag;
					}

					if (dr == null) return;
					// Triggers come from GetTriggerTable for this field's definition row; when it
					// returns null, nothing more happens.
					DataTable dtTriggerTable = GetTriggerTable(dr);

					if (dtTriggerTable == null) return;

					ProcessTriggers(dtTriggerTable);
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void OnUltraButton_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				MessageBox.Show("Clicked");
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void OnCheckBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The wrapper passes true, so a server REVALIDATE reply is followed.
			ValidatingCheckBox(sender, e, true);
		}

		/// <summary>
		/// Follows the same pattern as ValidatingComboBox but has no required or unique check. It
		/// uses the same token rules, the same separator and the same handling of RESULT, HANDLER,
		/// MSG and REVALIDATE.
		/// </summary>
		public void ValidatingCheckBox(object sender,
						System.ComponentModel.CancelEventArgs e,
						bool blnValidate)
		{

			try
			{
				CheckBox cbo = (CheckBox)sender;
				// A disabled check box never fails, and any error shown on it is cleared.
				if (!cbo.Enabled)
				{
					errorProvider1.SetError(cbo, null);
					return;
				}
				DataRow dr = (DataRow)cbo.Tag;

				// Server validation is skipped while the form is initializing or saving.
				if (!this.blnInitializeForm && !this.blnSavingForm)
				{
					if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "VALIDATION")))
					{
						StringBuilder strb = new StringBuilder(iCareUtilities.RowToValStr(dr, "VALID_RPC") + "^");
						strb.Append(iCareUtilities.RowToValStr(dr, "VFILE_NAME") + "^");
						string[] arrValTokens = iCareUtilities.RowToValStr(dr, "VALIDATION").Split(';');

						int intValTokenCount = 0;
						string strError = string.Empty;
						string strValue = string.Empty;

						foreach (string strValToken in arrValTokens)
						{
							string strValName = strValToken.Replace("*", "");
							bool blnRequired = strValToken.Contains("*");

							strValName = strValName.Replace("+", "");
							bool blngetDescription = strValToken.Contains("+");

							if (intValTokenCount > 0) strb.Append('\u001C');
							Control valControl = GetControl(strValName);
							if (valControl != null)
							{
								if (blngetDescription)
								{
									strValue = GetMIEValueforValidation(valControl);
								}
								else
								{
									strValue = GetControlValue(valControl);
								}
                                
								// An empty value from a token without '*' is collected into the
								// missing-fields message, as in the combo handler.
								if (string.IsNullOrEmpty(strValue) && !blnRequired)
								{
									if (strError == string.Empty)
									{
										strError = "Please enter values for the following fields: " + iCareUtilities.RowToValStr((DataRow)valControl.Tag, "DISPLAY_COLUMN");
									}
									else
									{
										strError = strError + "," + iCareUtilities.RowToValStr((DataRow)valControl.Tag, "DISPLAY_COLUMN");
									}
								}
								strb.Append(strValName + "=" + strValue);
								intValTokenCount++;
							}
							else
								//get document manager's tokens
							{
								strValue = ReplaceTokenValues(strValName);
								strb.Append(strValName.Replace("{", "").Replace("}", "") + "=" + strValue);
								intValTokenCount++;
							}
						}

						if (strError != string.Empty)
						{
							errorProvider1.SetError(cbo, strError);
							e.Cancel = true;
							return;
						}
						else
						{
							errorProvider1.SetError(cbo, null);
						}


						// The server call is made only when VALID_INPUT is set, and it needs
						// exactly one result row.
						if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "VALID_INPUT")))
						{
							DataTable dtVal = PatientRegDocumentManager.Current.RPMSDataTable(strb.ToString(), "dtValidate");
							if (dtVal == null || dtVal.Rows.Count != 1)
							{
								errorProvider1.SetError(cbo, "There was a problem validating the value in this field");
								e.Cancel = true;
								return;
							}
							else
							{
								errorProvider1.SetError(cbo, null);
							}
							DataRow drVal = dtVal.Rows[0];

							if (blnValidate)
							{
								if (!this.blnPreventRevalidate)
								{
									string revalidateControl = iCareUtilities.RowToValStr(drVal, "REVALIDATE");
									if (revalidateControl != "")
									{
										this.ValidatingControl(revalidateControl, false);
									}
								}

							}
							string valResult = iCareUtilities.RowToValStr(drVal, "RESULT");
							if (valResult == "1")
							{
								errorProvider1.SetError(cbo, null);
							}
							else
							{
								// An empty HANDLER is a hard failure and sets e.Cancel; HANDLER
								// "O" only sets WarningText.
								if (iCareUtilities.RowToValStr(drVal, "HANDLER") == "")//Normal validation
								{
									if (iCareUtilities.RowToValStr(drVal, "MSG") != "")
									{
										errorProvider1.SetError(cbo, iCareUtilities.RowToValStr(drVal, "MSG"));
									}
									else
									{
										errorProvider1.SetError(cbo, ttGenEdit.GetToolTip(cbo) == string.Empty ? "RPMS validation failed." : ttGenEdit.GetToolTip(cbo));
									}
									e.Cancel = true;
									return;
								}
                                else if (iCareUtilities.RowToValStr(drVal, "HANDLER") == "O")
                                {
                                    this.WarningText = iCareUtilities.RowToValStr(drVal, "MSG");
                                }
							}
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Handles a check box change: clears the fields in CLEAR_FIELDS and marks the record
		/// unless the bound record is changing. Validation and triggers run only when
		/// blnProcessTriggers is on; with it off, no validation happens here.
		/// </summary>
		private void OnCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				CheckBox cbo = (CheckBox)sender;
				string strCode = cbo.Name;

				if (cbo.Tag != null && cbo.Tag.GetType() == typeof(DataRow))
				{
					ClearFields(iCareUtilities.RowToValStr((DataRow)(cbo.Tag), "CLEAR_FIELDS"));
				}

				if (!IsBoundRecordChanging)
				{
					MarkCurrentModified();
				}

                if (blnProcessTriggers)
                {
                    DataRow dr = null;

                    if (cbo.Tag.GetType() == typeof(DataRow))
                    {
                        dr = (DataRow)cbo.Tag;
                    }

                    if (dr == null) return;

                    // Validation runs before the triggers, and its cancel result is not read.
                    OnCheckBox_Validating(cbo, new System.ComponentModel.CancelEventArgs());

                    DataTable dtTriggerTable = GetTriggerTable(dr);

					if (dtTriggerTable == null) return;

					ProcessTriggers(dtTriggerTable);

				}

			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void OnDateTimeEditor_AfterCloseUp(object sender, System.EventArgs e)
		{
			// Validates once the drop-down calendar closes. The returned flag is unused, so only
			// the error icon reflects the result.
			bool blnCancel = ValidatingDateTimeEditor(sender, true);
		}

		public void OnDateTimeEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A true return, which means invalid, becomes e.Cancel.
			bool blnCancel = ValidatingDateTimeEditor(sender, true);
			if (blnCancel)
			{
				e.Cancel = true;
			}
			else
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Returns true when the date field is invalid and false otherwise. Unlike the combo and
		/// check box handlers, it also runs the field's triggers, before any server validation.
		/// </summary>
		public bool ValidatingDateTimeEditor(object sender,
						bool blnValidate)
		{
			UltraDateTimeEditor dte = (UltraDateTimeEditor)sender;
			if (!dte.Enabled)
			{
				errorProvider1.SetError(dte, null);
				return false;
			}
			DataRow dr = (DataRow)dte.Tag;
			// With REQ_OPT "R", a null Value fails.
			if (iCareUtilities.RowToValStr(dr, "REQ_OPT") == "R" && dte.Value == null)
			{
				errorProvider1.SetError(dte, "A value is required in this field");
				return true;
			}
			errorProvider1.SetError(dte, null);
			if (!blnInitializeForm)
			{
				// Triggers run only outside initialization, only while USERMOD is "Y" and only
				// when blnProcessTriggers is on. TextChanged sets that flag and Validated clears
				// it.
				if (iCareUtilities.RowToValStr((DataRow)(dte.Tag), "USERMOD") == "Y")
				{
					if (blnProcessTriggers)
					{
						DataRow drTrigger = null;

						if (dte.Tag.GetType() == typeof(DataRow))
						{
							drTrigger = (DataRow)dte.Tag;
						}
						if (drTrigger != null)
						{
							DataTable dtTriggerTable = GetTriggerTable(drTrigger);
							if (dtTriggerTable != null)
							{
								ProcessTriggers(dtTriggerTable);
							}
						}
					}
				}
			}

			if (!this.blnInitializeForm && !this.blnSavingForm)
			{
				if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "VALIDATION")))
				{
					// The request has the same VALID_RPC^VFILE_NAME^name=value format as above,
					// built by string concatenation.
					string strValidation = iCareUtilities.RowToValStr(dr, "VALID_RPC") + "^";
					strValidation += iCareUtilities.RowToValStr(dr, "VFILE_NAME") + "^";

					string[] arrValTokens = iCareUtilities.RowToValStr(dr, "VALIDATION").Split(';');

					int intValTokenCount = 0;
					string strError = string.Empty;
					string strValue = string.Empty;

					foreach (string strValToken in arrValTokens)
					{
						string strValName = strValToken.Replace("*", "");
						bool blnRequired = strValToken.Contains("*");

						strValName = strValName.Replace("+", "");
						bool blngetDescription = strValToken.Contains("+");

						if (intValTokenCount > 0) strValidation += '\u001C';
						Control valControl = GetControl(strValName);
						if (valControl != null)
						{
							// The value is reset for each token so that a value from an earlier
							// token is never reused.
							strValue = string.Empty;
							if (blngetDescription)
							{
								strValue = GetMIEValueforValidation(valControl);
							}
							else
							{
								strValue = GetControlValue(valControl);
							}
							if (string.IsNullOrEmpty(strValue) && !blnRequired)
							{
								if (strError == string.Empty)
								{
									strError = "Please enter values for the following fields: " + iCareUtilities.RowToValStr((DataRow)valControl.Tag, "DISPLAY_COLUMN");
								}
								else
								{
									strError = strError + "," + iCareUtilities.RowToValStr((DataRow)valControl.Tag, "DISPLAY_COLUMN");
								}
							}
							strValidation = strValidation + strValName + "=" + strValue;
							intValTokenCount++;
						}
						else
							//get document manager's tokens
						{

							strValue = ReplaceTokenValues(strValName);
							strValidation = strValidation + strValName.Replace("{", "").Replace("}", "") + "=" + strValue;
							intValTokenCount++;
						}
					}

					// Missing values fail before the server is asked.
					if (strError != string.Empty)
					{
						errorProvider1.SetError(dte, strError);
						return true;
					}
					else
					{
						errorProvider1.SetError(dte, null);
					}


					if (!string.IsNullOrEmpty(iCareUtilities.RowToValStr(dr, "VALID_INPUT")))
					{
						DataTable dtVal = PatientRegDocumentManager.Current.RPMSDataTable(strValidation, "dtValidate");
						// Anything but exactly one result row fails.
						if (dtVal == null || dtVal.Rows.Count != 1)
						{
							errorProvider1.SetError(dte, "There was a problem validating the value in this field");
							return true;
						}
						else
						{
							errorProvider1.SetError(dte, null);
						}
						DataRow drVal = dtVal.Rows[0];

						// REVALIDATE is followed only when blnValidate is true and
						// blnPreventRevalidate is false.
						if (blnValidate)
						{
							if (!this.blnPreventRevalidate)
							{
								string revalidateControl = iCareUtilities.RowToValStr(drVal, "REVALIDATE");
								if (revalidateControl != "")
								{
									this.ValidatingControl(revalidateControl, false);
								}
							}
						}
						string valResult = iCareUtilities.RowToValStr(drVal, "RESULT");
						if (valResult == "1")
						{
							errorProvider1.SetError(dte, null);
						}
						else
						{

							// An empty HANDLER fails with MSG, the tooltip or a fixed text;
							// HANDLER "O" stores a warning and still counts as valid.
							if (iCareUtilities.RowToValStr(drVal, "HANDLER") == "")//Normal validation
							{
								if (iCareUtilities.RowToValStr(drVal, "MSG") != "")
								{
									errorProvider1.SetError(dte, iCareUtilities.RowToValStr(drVal, "MSG"));
								}
								else
								{
									errorProvider1.SetError(dte, ttGenEdit.GetToolTip(dte) == string.Empty ? "RPMS validation failed." : ttGenEdit.GetToolTip(dte));
								}
								return true;
							}
							else if (iCareUtilities.RowToValStr(drVal, "HANDLER") == "O")
							{
                                this.WarningText = iCareUtilities.RowToValStr(drVal, "MSG");
							}
						}
					}
				}
			}
			// Reaching here means the date is valid.
			return false;
		}


		private void OnDateTimeEditor_Validated(Object sender, System.EventArgs e)
		{
			UltraDateTimeEditor uteDate = (UltraDateTimeEditor)sender;
			// Acts only after a user edit (USERMOD "Y"), and resets the flag so later validations
			// skip triggers until the text changes again.
			if (iCareUtilities.RowToValStr((DataRow)(uteDate.Tag), "USERMOD") == "Y")
			{
				((DataRow)(uteDate.Tag))["USERMOD"] = "";
				MarkCurrentModified();

				if (uteDate.Tag != null && uteDate.Tag.GetType() == typeof(DataRow))
				{
					// Fields listed in CLEAR_FIELDS are cleared after the date changes.
					ClearFields(iCareUtilities.RowToValStr((DataRow)uteDate.Tag, "CLEAR_FIELDS"));
				}
				// Every field whose DEFAULT contains this field's CODE in braces gets a copy of
				// this date when it is empty. Example: with this CODE "D1" and another field's
				// DEFAULT "{D1}", an empty field takes the same date, and a filled one keeps its
				// value.
				foreach (DataRow dr in this.FormDefTable.Rows)
				{
					if (iCareUtilities.RowToValStr(dr, "DEFAULT").Contains("{" + iCareUtilities.RowToValStr((DataRow)uteDate.Tag, "CODE") + "}"))
					{
						Control ctrl = GetControl(iCareUtilities.RowToValStr(dr, "CODE"));
						if (ctrl != null)
						{
							if (string.IsNullOrEmpty(GetControlValue(ctrl)))
							{
								SetControlValue(ctrl, GetControlValue(GetControl(iCareUtilities.RowToValStr((DataRow)uteDate.Tag, "CODE"))));
							}

						}
					}
				}


			}
		}

		private void OnDateTimeEditor_TextChanged(System.Object sender, System.EventArgs e)
		{
			// Every text change flags USERMOD "Y" on the definition row and marks the record
			// modified.
			UltraDateTimeEditor uteControl = (UltraDateTimeEditor)sender;
			((DataRow)(uteControl.Tag))["USERMOD"] = "Y";
			MarkCurrentModified();

		}

		/// <summary>
		/// Blocks leaving a MultipleItemEditor while one of its grid rows has errors.
		/// </summary>
		public void OnMultiItem_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MultipleItemEditor mie = (MultipleItemEditor)sender;
            UltraGrid u = mie.UltraGrid;

            // When UpdateList has rows, every added or modified grid row is first passed through
            // UltraGrid_AfterRowUpdate, and only then are the rows checked for errors.
            if (mie.UpdateList != null && mie.UpdateList.Rows.Count > 0)
            {
                foreach (UltraGridRow ugr in u.Rows)
                {
                    if (((DataRowView)ugr.ListObject).Row.RowState == DataRowState.Added ||
                        ((DataRowView)ugr.ListObject).Row.RowState == DataRowState.Modified)
                    {
                        this.UltraGrid_AfterRowUpdate(u, new RowEventArgs(ugr));
                    }
                }
            }


			bool blnGridErrors = false;
			UltraGridRow ugrError = null;
			// The first row with HasErrors ends the search; it becomes the only selected row, a
			// message names the field, and validation is cancelled.
			foreach (UltraGridRow ugr in u.Rows)
			{
				DataRow dr = ((DataRowView)ugr.ListObject).Row;
				if (dr.HasErrors)
				{
					blnGridErrors = true;
					ugrError = ugr;
					break;
				}
			}
			if (blnGridErrors)
			{
				MessageBox.Show("Errors were found in the " + iCareUtilities.RowToValStr((DataRow)mie.Tag, "DISPLAY_COLUMN") + " field.  Please correct before saving.");
				u.Selected.Rows.Clear();
				u.Selected.Rows.Add(ugrError);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Marks the record modified on any cell edit in a multiple-item grid.
		/// </summary>
		private void UltraGrid_CellChange(object sender, CellEventArgs e)
		{
			MarkCurrentModified();
			DataRow dr = ((DataRowView)bsGenEdit.Current).Row;

			// Writing "Y" to the column named after the MultipleItemEditor moves an unchanged
			// current record to Modified. Once the record is Added or Modified it is left alone.
			// The editor is the grid's parent's parent.
			if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
			{
				MultipleItemEditor mie = ((UltraGrid)sender).Parent.Parent as MultipleItemEditor;
				dr[mie.Name] = "Y";
			}
		}

		private void UltraGrid_AfterCellUpdate(object sender, CellEventArgs e)
		{
			MarkCurrentModified();

			// Triggers for the changed cell come from the column's definition row in Tag; with
			// none, only the modified mark is set.
			DataTable dtTriggers = GetMIETriggerTable((DataRow)e.Cell.Column.Tag, e.Cell);

			if (dtTriggers != null)
			{
				ProcessMIETriggers(e.Cell, ((DataRowView)e.Cell.Row.ListObject).Row, dtTriggers, sender as UltraGrid);
			}
		}

        private void UltraGrid_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            // For combo cells that have a right-side button, the built-in list is cancelled and
            // the first right-side button's drop-down opens instead.
            if (e.Cell.EditorResolved.GetType() == typeof(EditorWithCombo))
            {
                if (((EditorWithCombo)e.Cell.EditorResolved).ButtonsRight.Count > 0)
                {
                    e.Cancel = true;
                    EditorWithCombo uts = (EditorWithCombo)e.Cell.EditorResolved;
                    DropDownEditorButton dedb1 = (DropDownEditorButton)uts.ButtonsRight[0];
                    dedb1.DropDown();
                }
            }
        }

		private void uteControl_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// The column's definition row gives TABLE_SCREEN and TABLE, and the header caption
			// names the lookup dialog.
			string strTable = iCareUtilities.RowToValStr((DataRow)(((UltraGridCell)e.Context).Column.Tag), "TABLE_SCREEN");
			string strFile = iCareUtilities.RowToValStr((DataRow)(((UltraGridCell)e.Context).Column.Tag), "TABLE");
			string strDesc = ((UltraGridCell)e.Context).Column.Header.Caption;

            // When TABLE is "9000001", a patient picker opens instead of the table lookup.
            if (strFile == "9000001")
            {
                DSelectPatient dsp = new DSelectPatient(true);
                if (dsp.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                ArrayList alResults = dsp.DFNs;
                if (alResults.Count == 1)
                {
                    string strDFN = alResults[0].ToString();
                    int intDFN = (int)alResults[0];
                    string strText = "BQI GET PATIENT DEMOGRAPHICS^" + strDFN;
                    DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(strText, "Patient");
                    DataRow dr = dt.Rows[0];
                    string strLookupDisplay = dr["PATIENT_NAME"].ToString();
                }
            }
            else
            {
                DTableLookup dtl = new DTableLookup(strTable, strFile, string.Empty, false, "Select " + strDesc);

                // The lookup dialog is shown with its clear button enabled; any result other than
                // OK leaves the cell unchanged.
                dtl.EnableClearButton = true;

                if (dtl.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                ArrayList alResults = dtl.LookupResults;
                // Only a single non-null result is applied. Its IEN and display text, taken from
                // LOOK_DISPLAY or else the second column, are added to the column's ValueList
                // before the cell gets the IEN, so the cell shows the text.
                if (alResults.Count == 1)
                {
                    if (alResults[0] != null)
                    {
                        UltraGridRow ugr = (UltraGridRow)alResults[0];
                        if (ugr.Band.Columns.Exists("LOOK_DISPLAY"))
                        {
                            ((ValueList)((UltraGridCell)e.Context).Column.ValueList).ValueListItems.Add(iCareUtilities.UGCToStr(ugr, "IEN"), iCareUtilities.UGCToStr(ugr, "LOOK_DISPLAY"));
                        }
                        else
                        {
                            ((ValueList)((UltraGridCell)e.Context).Column.ValueList).ValueListItems.Add(iCareUtilities.UGCToStr(ugr, "IEN"), iCareUtilities.UGCToStr(ugr, ugr.Band.Columns[1].Key));
                        }
                        ((UltraGridCell)e.Context).Value = iCareUtilities.UGCToStr(ugr, "IEN");
                        ugr.Update();
                        ugr.Refresh();
                    }
                    else
                    {
                    }
                }
            }
		}

		private void UltraGrid_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The row-update handling runs on the active row before the grid moves off it.
			UltraGrid_AfterRowUpdate(sender, new RowEventArgs(((UltraGrid)sender).ActiveRow));
		}
	}
}
