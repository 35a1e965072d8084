using System;
using System.Drawing;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Contains information about the swipe mouse action.
    /// </para>
    /// </summary>
    internal class MouseActionSwipeEventArgs : System.EventArgs
    {
        /// <summary>
        /// <para>
        /// Gets x and y movements.
        /// </para>
        /// </summary>
        internal Point Delta
        {
            // Delta is start minus end, so a swipe from (100,20) to (30,25) gives (70,-5); a
            // leftward move has a positive X.
            get { return new Point(_start.X - _end.X, _start.Y - _end.Y); }
        }

        /// <summary>
        /// <para>
        /// Gets start position of the mouse action movement.
        /// </para>
        /// </summary>
        internal Point Start
        {
            get { return _start; }
        }

        /// <summary>
        /// <para>
        /// Gets end position of the mouse action movement.
        /// </para>
        /// </summary>
        internal Point End
        {
            get { return _end; }
        }

        /// <summary>
        /// Both points are set only by the constructors and have no setters, so the values never
        /// change after construction.
        /// </summary>
        private Point _start = Point.Empty; // Start point of the mouse action movement.
        private Point _end = Point.Empty; // End point of the mouse action movement.

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="start">Start position of the mouse action movement.</param>
        /// <param name="end">End position of the mouse action movement.</param>
        internal MouseActionSwipeEventArgs(Point start, Point end)
        {
            _start = start;
            _end = end;
        }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="startX">Start x coordinate.</param>
        /// <param name="startY">Start y coordinate.</param>
        /// <param name="endX">End x coordinate.</param>
        /// <param name="endY">End y coordinate.</param>
        internal MouseActionSwipeEventArgs(int startX, int startY, int endX, int endY)
        {
            _start = new Point(startX, startY);
            _end = new Point(endX, endY);
        }
    }
}
