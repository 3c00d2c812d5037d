using System.Collections;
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

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new FieldCollection(this);
        }

        /// <summary>
        /// On Mono an ErrorProvider puts its icon beside the control as a child of the panel; the
        /// layout, which takes the cells from this list, leaves the icons out so they take no cell.
        /// </summary>
        private class FieldCollection : TableLayoutControlCollection
        {
            public FieldCollection(TableLayoutPanel container)
                : base(container)
            {
            }

            public override IEnumerator GetEnumerator()
            {
                ArrayList fields = new ArrayList();
                IEnumerator all = base.GetEnumerator();
                while (all.MoveNext())
                {
                    if (all.Current.GetType().DeclaringType != typeof(ErrorProvider))
                        fields.Add(all.Current);
                }
                return fields.GetEnumerator();
            }
        }
    }
}
