using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// The page number is passed through as given, with no range check.
    /// </summary>
    internal delegate void WidgetPageSelectedHandler(object sender, WidgetPageSelectedEventArgs e);

    /// <summary>
    /// <para>
    /// Contains the selected widget page's id.
    /// </para>
    /// </summary>
    internal class WidgetPageSelectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// <para>
        /// Gets the selected widget page's id.
        /// </para>
        /// </summary>
        internal int PageNumber
        {
            get { return _pageId; }
        }

        /// <summary>
        /// The initial value of 1 is always replaced by the constructor argument.
        /// </summary>
        private int _pageId = 1; // The selected widget page's id.

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="pageNumber">The selected widget page's id.</param>
        internal WidgetPageSelectedEventArgs(int pageNumber)
        {
            _pageId = pageNumber;
        }
    }
}
