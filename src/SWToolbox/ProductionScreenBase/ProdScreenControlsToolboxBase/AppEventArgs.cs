/*
 * Declares two internal delegate types and the argument object that the button-state delegate
 * carries: three flags fixed at construction, plus a summary flag derived from two of them.
 */
using System;
using System.Windows.Forms;

namespace ABB.Robotics.ProductionScreen.Base
{
    internal delegate void ButtonStateChangedHandler(object sender, ButtonStateEventArgs e);

    internal delegate void CloseAppMenuHandler(object sender, EventArgs e);

    internal class ButtonStateEventArgs
    {
        private bool _hasErrors = false;
        internal bool HasErrors
        {
            get { return _hasErrors; }
            private set { _hasErrors = value; }
        }
        private bool _hasAlerts = false;
        internal bool HasAlerts
        {
            get { return _hasAlerts; }
            private set { _hasAlerts = value; }
        }
        private bool _hasFocuses = false;
        internal bool HasFocuses
        {
            get { return _hasFocuses; }
            private set { _hasFocuses = value; }
        }

        /// <summary>
        /// True only when there are neither errors nor focuses; alerts are ignored, so
        /// errors=false, alerts=true, focuses=false still gives true.
        /// </summary>
        internal bool AllOK
        {
            get { return (!HasErrors && !HasFocuses); }
        }

        /// <summary>
        /// Leaves all three flags false, so AllOK is true.
        /// </summary>
        internal ButtonStateEventArgs()
        {
        }

        internal ButtonStateEventArgs(bool errors, bool alerts, bool focuses)
        {
            HasErrors = errors;
            HasAlerts = alerts;
            HasFocuses = focuses;
        }

    }
}
