/*
 * Shows a dialog that turns each row of a DataTable into a radio button, or into a check box when
 * MultiSelect is set, inside a layout panel. Each control's text comes from the table's second
 * column, and its Tag holds its row. On OK, the "IEN" values of the selected rows are gathered
 * into Result. A multi-select result joins them with the '\x1D' character. The dialog will not
 * close with OK until something is selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;

namespace GalvoZa.PatientReg
{
  public class DChoiceDlg : System.Windows.Forms.Form
  {
    private DataTable m_dtChoices;
    private Infragistics.Win.Misc.UltraButton ubtnOK;
    private Infragistics.Win.Misc.UltraButton ubtnCancel;
    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.Label lblPrompt;
    private System.ComponentModel.IContainer components = null;
    private bool m_bMultiSelect = false;
    private String m_strResult = String.Empty;
    private DBLayoutPanel dblpChoices;

    public DChoiceDlg(String Title, String Header, String Prompt, DataTable Choices, bool MultiSelect)
    {
      InitializeComponent();
      this.Title       = Title;
      this.Header      = Header;
      this.Prompt      = Prompt;
      // Choices and MultiSelect must be set before InitializeForm, because InitializeForm reads
      // both to build the controls.
      this.Choices     = Choices;
      this.MultiSelect = MultiSelect;
      InitializeForm();
    }

    public String Title
    {
      set { this.Text = value; }
    }

    public String Header
    {
      set { lblHeader.Text = value; }
    }

    public String Prompt
    {
      set { lblPrompt.Text = value; }
    }

    public System.Data.DataTable Choices
    {
      get    { return m_dtChoices;  }
      set    { m_dtChoices = value; }
    }

    public bool MultiSelect
    {
      get { return m_bMultiSelect;  }
      set { m_bMultiSelect          = value; }
    }

    public String Result
    {
      get { return m_strResult; }
      set { m_strResult = value; }
    }

    /// <summary>
    /// Adds one control per row in row order, numbering each control by its row index so every name
    /// is unique. An empty table leaves the panel empty, so OK can never succeed.
    /// </summary>
    public void InitializeForm()
    {
      dblpChoices.SuspendLayout();
      int ii = 0;
      Control c = null;
      foreach (DataRow dr in Choices.Rows)
      {
        if (MultiSelect) { c = CreateCheckBox(dr, ii); }
                    else { c = CreateRadioButton(dr, ii); }
        if (c != null) dblpChoices.Controls.Add(c);
        ii++;
      }
      dblpChoices.ResumeLayout();
    }

    private RadioButton CreateRadioButton(DataRow drChoice, int iItem)
    {
      RadioButton rb = new RadioButton();
      rb = new RadioButton();
      rb.Name = "radioButton" + iItem.ToString();
      // Columns[1] requires the table to have at least two columns, and the second one supplies
      // the label.
      rb.Text = iCareUtilities.RowToValStr(drChoice,drChoice.Table.Columns[1].ColumnName);
      rb.Tag = drChoice;
      rb.AutoSize = true;
      rb.Anchor = AnchorStyles.Left;
      return rb;
    }

    private CheckBox CreateCheckBox(DataRow drChoice,int iItem)
    {
      CheckBox cb = new CheckBox();
      cb          = new CheckBox();
      cb.Name     = "checkBox" + iItem.ToString();
      cb.Text     = iCareUtilities.RowToValStr(drChoice, drChoice.Table.Columns[1].ColumnName);
      cb.Tag      = drChoice;
      cb.AutoSize = true;
      cb.Anchor = AnchorStyles.Left;
      return cb;
    }

    private void ubtnOK_Click(object sender, EventArgs e)
    {
      CheckBox cb;
      RadioButton rb;

      // The casts assume the panel holds only the controls built by InitializeForm for the current
      // MultiSelect value.
      foreach (Control c in dblpChoices.Controls)
      {
        if (MultiSelect)
        {
          cb = (CheckBox)c;
          if (cb.Checked) 
          {
            // A separator goes in only between values. For example, if checked rows have IEN 5 and
            // 9, Result becomes "5", then "5\x1D9".
            if (Result.Length > 0) Result += '\x1D';
            Result += iCareUtilities.RowToValStr((DataRow)cb.Tag, "IEN");
          }
        }
        else
        {
          rb = (RadioButton)c;
          if (rb.Checked) 
          { 
            // Single-select takes the first checked radio button and stops looking.
            Result = iCareUtilities.RowToValStr((DataRow)rb.Tag, "IEN");
            break; 
          }
        }
      }

      // An empty Result, meaning nothing checked or an empty IEN value, keeps the dialog open
      // after the message.
      if (Result.Length == 0)
      {
        MessageBox.Show("Please select at least one item before clicking 'OK'.");
      }
      else
      {
        this.DialogResult = DialogResult.OK;
        Close();
      }
    }

    private void ubtnCancel_Click(object sender, EventArgs e)
    {
      // Cancel leaves Result as it was.
      this.DialogResult = DialogResult.Cancel;
      Close();
    }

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
      this.components = new System.ComponentModel.Container();
      this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
      this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
      this.lblHeader = new System.Windows.Forms.Label();
      this.lblPrompt = new System.Windows.Forms.Label();
      this.dblpChoices = new GalvoZa.PatientReg.DBLayoutPanel(this.components);
      this.SuspendLayout();
      // 
      // ubtnOK
      // 
      this.ubtnOK.AccessibleDescription = "OK button to commit user input";
      this.ubtnOK.AccessibleName = "OK button";
      this.ubtnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.ubtnOK.Location = new System.Drawing.Point(166, 232);
      this.ubtnOK.Name = "ubtnOK";
      this.ubtnOK.Size = new System.Drawing.Size(75, 23);
      this.ubtnOK.TabIndex = 0;
      this.ubtnOK.Text = "OK";
      this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
      // 
      // ubtnCancel
      // 
      this.ubtnCancel.AccessibleDescription = "Cancel button to cancel user input";
      this.ubtnCancel.AccessibleName = "Cancel button";
      this.ubtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubtnCancel.Location = new System.Drawing.Point(247, 232);
      this.ubtnCancel.Name = "ubtnCancel";
      this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
      this.ubtnCancel.TabIndex = 1;
      this.ubtnCancel.Text = "Cancel";
      this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
      // 
      // lblHeader
      // 
      this.lblHeader.AccessibleDescription = "";
      this.lblHeader.AccessibleName = "";
      this.lblHeader.Location = new System.Drawing.Point(12, 9);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(310, 23);
      this.lblHeader.TabIndex = 3;
      this.lblHeader.Text = "Header";
      // 
      // lblPrompt
      // 
      this.lblPrompt.AccessibleDescription = "Title Label";
      this.lblPrompt.AccessibleName = "Title";
      this.lblPrompt.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
      this.lblPrompt.Location = new System.Drawing.Point(12, 32);
      this.lblPrompt.Name = "lblPrompt";
      this.lblPrompt.Size = new System.Drawing.Size(310, 23);
      this.lblPrompt.TabIndex = 4;
      this.lblPrompt.Text = "Prompt";
      // 
      // dblpChoices
      // 
      this.dblpChoices.AutoSize = true;
      this.dblpChoices.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.dblpChoices.ColumnCount = 1;
      this.dblpChoices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.dblpChoices.Location = new System.Drawing.Point(15, 58);
      this.dblpChoices.Name = "dblpChoices";
      this.dblpChoices.RowCount = 2;
      this.dblpChoices.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.dblpChoices.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.dblpChoices.Size = new System.Drawing.Size(0, 0);
      this.dblpChoices.TabIndex = 6;
      // 
      // DChoiceDlg
      // 
      this.AccessibleDescription = "Used to gather user input";
      this.AccessibleName = "Input Box";
      this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(334, 267);
      this.Controls.Add(this.dblpChoices);
      this.Controls.Add(this.lblPrompt);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.ubtnCancel);
      this.Controls.Add(this.ubtnOK);
      this.Name = "DChoiceDlg";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "DChoiceDlg";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
