/*
 * Enumerates the kinds of display section a patient registration window can show, such as
 * addresses, next of kin, Medicaid and veteran data; the nested enum is the whole content.
 */
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    public class ObviviaWindowDisplayTypes
    {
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
