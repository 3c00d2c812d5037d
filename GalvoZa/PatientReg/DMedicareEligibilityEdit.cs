/*
 * The constructor builds the coverage, date, name, ID, gender and plan fields laid out in the
 * DMedicareEligibilityEdit.Designer.cs partial class; nothing else runs.
 */
namespace GalvoZa.PatientReg
{
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.EmbeddableEditors;

    public partial  class DMedicareEligibilityEdit : System.Windows.Forms.UserControl
    {



        public DMedicareEligibilityEdit()
        {
            InitializeComponent();
        }
    }
}
