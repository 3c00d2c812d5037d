using System.Windows.Forms;
using Infragistics.Win.Misc;
using Xunit;

namespace GalvoZa.PatientReg.Tests
{
    public class ControlLibraryTests
    {
        // The main window shows a patient view by adding it to ultraPanel1.ClientArea
        // (DPatientRegMain.Patients.cs); the view must then live inside the panel and fill it.
        [Fact]
        public void PanelHostsAndSizesItsClientArea()
        {
            using (var form = new Form())
            {
                var panel = new UltraPanel();
                panel.SetBounds(0, 0, 300, 200);
                form.Controls.Add(panel);
                var view = new UserControl { Dock = DockStyle.Fill };
                panel.ClientArea.Controls.Add(view);

                panel.Size = new System.Drawing.Size(400, 250);
                form.PerformLayout();

                Assert.Same(panel, panel.ClientArea.Parent);
                Assert.Same(panel.ClientArea, view.Parent);
                Assert.Equal(panel.ClientRectangle.Size, panel.ClientArea.Size);
                Assert.Equal(panel.ClientArea.ClientSize, view.Size);
            }
        }
    }
}
