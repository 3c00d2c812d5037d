/*
 * Declares delegate types for lookup change, lookup edit and toast click events, each receiving
 * the sender and a typed event-args object.
 */
namespace GalvoZa.PatientReg
{
    public delegate void LabelLookupKeyValueChangedEventHandler(object sender, LabelLookupKeyValueEventArgs e);
    public delegate void LabelLookupValueEditedEventHandler(object sender, LabelLookupValueEditedEventArgs e);
    /// <summary>
    /// Reuses the label lookup event-args type, so one method signature fits both delegates.
    /// </summary>
    public delegate void PatientLookupKeyValueChangedEventHandler(object sender, LabelLookupKeyValueEventArgs e);
    public delegate void PatientLookupValueEditedEventHandler(object sender, LabelLookupValueEditedEventArgs e);
    public delegate void ToastTargetClickHandler(object sender, ToastSelectEventArgs args);
}
