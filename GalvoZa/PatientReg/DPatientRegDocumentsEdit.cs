/*
 * Each Today button, wired to its handler in InitializeComponent, sets its paired date editor to
 * today's date at midnight, but only while that editor is enabled.
 */
using System.Windows.Forms;

namespace GalvoZa.PatientReg {
	public partial class DPatientRegDocumentsEdit : UserControl {

		public DPatientRegDocumentsEdit() {
			InitializeComponent();
		}

		private void btnAGGPTNPDToday_Click(object sender, System.EventArgs e) {
			// A disabled editor keeps its current value, so a locked date cannot be overwritten by
			// the button.
			if (AGGPTNPD.Enabled == true) {
				AGGPTNPD.Value = System.DateTime.Today;
			}
		}

		private void btnAGGPTRLSToday_Click(object sender, System.EventArgs e) {
			if (AGGPTRLS.Enabled == true) {
				AGGPTRLS.Value = System.DateTime.Today;
			}
		}

		private void btnAGGRHIDToday_Click(object sender, System.EventArgs e) {
			if (AGGRHIDT.Enabled == true) {
				AGGRHIDT.Value = System.DateTime.Today;
			}
		}
	}
}
