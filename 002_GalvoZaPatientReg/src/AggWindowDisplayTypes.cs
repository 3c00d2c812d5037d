using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using iCare;

namespace GalvoZa.PatientReg
{
    public class AggWindowDisplayTypes
    {
        /// <summary>
        /// Members take implicit values from zero in listed order, so inserting one shifts the
        /// values of those after it.
        /// </summary>
        public enum DisplayTypes
        {
            Address,
            DeathInformation,
            Documents,
            EmergencyContact,
            FamilyDetails,
            LegalNames,
            Medicaid,
            NextOfKin,
            OtherPatientData,
            PersonalDetails,
            RegistrationNotes,
            TribalMembership,
            Veteran,
            AltResources
        }
    }
}
