/*
 * Event arguments carrying one untyped payload, fixed at construction and read back through
 * ToastArgs.
 */
using System;

namespace GalvoZa.PatientReg
{
    public class ToastSelectEventArgs : System.EventArgs
    {
        private readonly object _toastArgs;
        public object ToastArgs
        {
            get { return _toastArgs; }
        }
        /// <summary>
        /// No null check, so a null payload is stored as given.
        /// </summary>
        public ToastSelectEventArgs(object ToastArgs)
        {
            _toastArgs = ToastArgs;
        }
    }
}
