using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Notifies subscribers that something has been selected.
    /// </para>
    /// </summary>
    public delegate void SelectedHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Unlike SelectedHandler, which takes plain EventArgs, this handler receives the selected
    /// WidgetInfo.
    /// </summary>
    internal delegate void WidgetSelectedHandler(object sender, WidgetSelectedEventArgs e);

    /// <summary>
    /// <para>
    /// Contains the selected widget.
    /// </para>
    /// </summary>
    internal class WidgetSelectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// <para>
        /// Gets the selected widget.
        /// </para>
        /// </summary>
        internal WidgetInfo Widget
        {
            get { return _widget; }
        }

        private WidgetInfo _widget; // The selected widget

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="widget">The selected widget.</param>
        internal WidgetSelectedEventArgs(WidgetInfo widget)
        {
            // The widget is not checked, so Widget can return null.
            _widget = widget;
        }
    }
}
