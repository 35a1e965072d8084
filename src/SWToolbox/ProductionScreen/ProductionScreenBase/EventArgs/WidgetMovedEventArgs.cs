using System;
using System.Drawing;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// Raised with the widget and the position it was moved to.
    /// </summary>
    internal delegate void WidgetMovedHandler(object sender, WidgetMovedEventArgs e);

    /// <summary>
    /// <para>
    /// Contains information about the moved widget
    /// </para>
    /// </summary>
    internal class WidgetMovedEventArgs : System.EventArgs
    {
        /// <summary>
        /// <para>
        /// Gets the moved widget.
        /// </para>
        /// </summary>
        internal WidgetInfo Widget
        {
            get { return _widget; }
        }

        /// <summary>
        /// <para>
        /// Gets the position of the moved widget.
        /// </para>
        /// </summary>
        internal Point Position
        {
            get { return _position; }
        }

        private WidgetInfo _widget; // The moved widget.
        /// <summary>
        /// Position is a struct copy held apart from the widget, so it keeps the value passed in
        /// even if the WidgetInfo changes later.
        /// </summary>
        private Point _position = Point.Empty; // The position of the moved widget.

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="widget">The widget that has been moved.</param>
        /// <param name="position">The position of the moved widget.</param>
        internal WidgetMovedEventArgs(WidgetInfo widget, Point position)
        {
            // Neither argument is checked; Widget can be null.
            _widget = widget;
            _position = position;
        }
    }
}
