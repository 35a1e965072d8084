using System;
using System.Drawing;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// Raised on a double click on the widget panel.
    /// </summary>
    internal delegate void WidgetPanelDoubleClickHandler(object sender, WidgetPanelEventArgs e);

    /// <summary>
    /// <para>
    /// Contains information about the widget pane.
    /// </para>
    /// </summary>
    internal class WidgetPanelEventArgs : System.EventArgs
    {
        /// <summary>
        /// <para>
        /// Gets the widget coordinates.
        /// </para>
        /// </summary>
        internal Point WidgetCoordinates
        {
            get { return _widgetCoordinates; }
        }

        private Point _widgetCoordinates; // The widget coordinates.

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="coordinates">The widget coordinates.</param>
        internal WidgetPanelEventArgs(Point coordinates)
        {
            // The coordinates are stored exactly as given, with no conversion between coordinate
            // systems.
            _widgetCoordinates = coordinates;
        }
    }
}
