/*
 * Exposes a check box's state as a "Y"/"N" string through YesNo and raises PropertyChanged for it
 * when the box changes. Both the YesNo setter and OnCheckedChanged raise the event. Entering the
 * control paints it blue with padding, and leaving restores a transparent background.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalvoZa.PatientReg
{
  public class CheckBoxYN : System.Windows.Forms.CheckBox
  {
    public string YesNo
    {
      get { if (Checked) return "Y"; else return "N"; }
      // Only the exact string "Y" checks the box; any other value, including null, unchecks it.
      set
      {
        bool bChanged = false;
        // bChanged records whether Checked differed before the assignment, so this setter raises
        // the event only on a real change.
        if (value == "Y") { if (!Checked) bChanged = true; Checked = true; if (bChanged) OnPropertyChanged ("YesNo"); }
                     else { if (Checked) bChanged = true; Checked = false; if (bChanged) OnPropertyChanged("YesNo"); }
      }
    }

        // Create the OnPropertyChanged method to raise the event
    private void OnPropertyChanged(string name)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(name));
      }
    }

    protected override void OnCheckedChanged(EventArgs e)
    {
      OnPropertyChanged("YesNo");
      base.OnCheckedChanged(e);
    }

    /// <summary>
    /// The focus highlight set here is undone by OnLeave.
    /// </summary>
    protected override void OnEnter(System.EventArgs e)
    {
      BackColor  = System.Drawing.Color.Blue;
      Padding    = new System.Windows.Forms.Padding(2, 2, 1, 1);
    }

    protected override void OnLeave(System.EventArgs e)
    {
      BackColor = System.Drawing.Color.Transparent;
      Padding   = new System.Windows.Forms.Padding(0, 0, 0, 0);
    }

        public event PropertyChangedEventHandler PropertyChanged;
  }
}
