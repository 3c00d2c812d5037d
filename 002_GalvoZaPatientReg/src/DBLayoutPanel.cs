using System.ComponentModel;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// A double-buffered table layout panel: the generated edit fields and choice lists are laid
    /// out in it without flicker.
    /// </summary>
    public class DBLayoutPanel : TableLayoutPanel
    {
        public DBLayoutPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }

        /// <summary>Adds the panel to the container, as designer code does for components.</summary>
        public DBLayoutPanel(IContainer container)
            : this()
        {
            container.Add(this);
        }
    }
}
