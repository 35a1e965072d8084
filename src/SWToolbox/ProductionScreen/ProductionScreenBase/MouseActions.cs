using System.Windows.Forms;
using System.Drawing;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// Click and double-click handlers get the original MouseEventArgs; tap-and-hold always gets
    /// EventArgs.Empty.
    /// </summary>
    internal delegate void MouseActionTapAndHoldHandler(object sender, System.EventArgs e);
    internal delegate void MouseActionSwipeHandler(object sender, MouseActionSwipeEventArgs e);
    internal delegate void MouseActionClickHandler(object sender, MouseEventArgs e);
    internal delegate void MouseActionDoubleClickHandler(object sender, MouseEventArgs e);

    /// <summary>
    /// <para>
    /// Specifies what type of mouse action it is.
    /// </para>
    /// </summary>
    public enum MouseActionType : byte
    {
        /// <summary>
        /// <para>
        /// Normal operation.
        /// </para>
        /// </summary>
        Normal = 0x00,
        /// <summary>
        /// <para>
        /// The mouse operation was a swipe.
        /// </para>
        /// </summary>
        Swipe = 0x01,
        /// <summary>
        /// <para>
        /// The mouse operation was a tap and hold.
        /// </para>
        /// </summary>
        TapAndHold = 0x02,
        /// <summary>
        /// <para>
        /// The mouse operation was a double click.
        /// </para>
        /// </summary>
        DoubleClick = 0x04
    };

    /// <summary>
    /// <para>
    /// This class is responsible for notifying subscribers of different types of mouse actions.
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// Does not support any Clock Classes.
    /// </para>
    /// </remarks>
    public class MouseActions : System.IDisposable
    {
        /// <summary>
        /// <para>
        /// Event that notifies all subcribers that the specified mouse action have been triggered.
        /// </para>
        /// </summary>
        internal event MouseActionTapAndHoldHandler MouseActionTapAndHold;
        private void OnMouseActionTapAndHold(System.EventArgs e)
        {
            if (MouseActionTapAndHold != null)
            {
                MouseActionTapAndHold(this, e);
            }
        }

        /// <summary>
        /// <para>
        /// Event that notifies all subcribers that the specified mouse action have been triggered.
        /// </para>
        /// </summary>
        internal event MouseActionSwipeHandler MouseActionSwipe;
        private void OnMouseActionSwipe(MouseActionSwipeEventArgs e)
        {
            if (MouseActionSwipe != null)
            {
                MouseActionSwipe(this, e);
            }
        }

        /// <summary>
        /// <para>
        /// Event that notifies all subcribers that the specified mouse action have been triggered.
        /// </para>
        /// </summary>
        internal event MouseActionClickHandler MouseActionClick;
        /// <summary>
        /// A null sender is replaced by this object, so subscribers never see a null sender.
        /// </summary>
        private void OnMouseActionClick(object sender, MouseEventArgs e)
        {
            if (MouseActionClick != null)
            {
                if (sender != null)
                {
                    MouseActionClick(sender, e);
                }
                else
                {
                    MouseActionClick(this, e);
                }
            }
        }

        /// <summary>
        /// <para>
        /// Event that notifies all subcribers that the specified mouse action have been triggered.
        /// </para>
        /// </summary>
        internal event MouseActionDoubleClickHandler MouseActionDoubleClick;
        private void OnMouseActionDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseActionDoubleClick != null)
            {
                if (sender != null)
                {
                    MouseActionDoubleClick(sender, e);
                }
                else
                {
                    MouseActionDoubleClick(this, e);
                }
            }
        }

        /// <summary>
        /// Each timer stays null when its action is turned off by a negative time, so each use
        /// either checks for null or runs only while the matching flag is on.
        /// </summary>
        private Timer _tapAndHoldTimer = null; // Timer to supply events.
        private int _tapAndHoldInterval = 0; // Timer interval.
        private bool _tapAndHoldActivated = false; // Trigger value.

        private Point _swipeStartPos = Point.Empty; // Start position of the swipe action.
        private static int _swipeTolerance = 50; // How much x coordinates must differ in order to be considered as a swip.
        private int _doubleClickInterval = 0; // Time to wait for the second click to arrive.
        private Timer _doubleClickTimer = null; // Timer to supply events.
        private System.DateTime _doubleClickLast = System.DateTime.MinValue; // When the last clicked occured.
        private object _lastSender = null; // Sender of the last mouse click event.
        private MouseEventArgs _lastEventArgs; // EventArgs of the last mouse click event.

        private bool _swipeOn = true; // Is swipe functionality activated.
        private bool _tapAndHoldOn = true; // Is tap and hold functionality activated.
        private bool _doubleClickOn = true; // Is double click functionality activated.

        private bool _disposed = false;

        /// <summary>
        /// <para>
        /// Gets how much the x coordinates must differ in order to be considered as a swipe.
        /// </para>
        /// </summary>
        public static int SwipeTolerance
        {
            get { return _swipeTolerance; }
        }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        internal MouseActions()
            : this(1500, 50, 200)
        {
        }

        /// <summary>
        /// <para>
        /// Constructor that can be used to turn off specified mouse actions by specifying a negative value as the correspondning time/tolerance.
        /// </para>
        /// </summary>
        /// <param name="tapAndHoldTime">Specified time in milliseconds.</param>
        /// <param name="swipeTolerance">Negative values turns off swiping. (Only tolerance in x.)</param>
        /// <param name="doubleClickTime">Negative values turns off double clicks.</param>
        public MouseActions(int tapAndHoldTime, int swipeTolerance, int doubleClickTime)
        {
            // A negative value turns the action off, while zero still turns it on. The
            // parameterless constructor passes 1500 ms, 50 px and 200 ms.
            if (swipeTolerance < 0) { _swipeOn = false; }
            else { _swipeTolerance = swipeTolerance; }

            if (tapAndHoldTime < 0) { _tapAndHoldOn = false; }
            else
            {
                // Forms timers raise Tick on the thread that pumps messages, so the tick handlers
                // run on the same thread as handlers called from control mouse events.
                _tapAndHoldTimer = new System.Windows.Forms.Timer();
                _tapAndHoldTimer.Interval = tapAndHoldTime;
                _tapAndHoldTimer.Enabled = false;
                _tapAndHoldTimer.Tick += new System.EventHandler(TapAndHoldTick);
                _tapAndHoldInterval = tapAndHoldTime;
            }

            if (doubleClickTime < 0) { _doubleClickOn = false; }
            else
            {
                _doubleClickTimer = new System.Windows.Forms.Timer();
                _doubleClickTimer.Interval = doubleClickTime;
                _doubleClickTimer.Enabled = false;
                _doubleClickTimer.Tick += new System.EventHandler(DoubleClickTick);
                _doubleClickInterval = doubleClickTime;
            }
        }

        /// <summary>
        /// <para>
        /// Releases any resources allocated by this object.
        /// </para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Timers are disposed and cleared once; later calls do nothing.
            if (!this._disposed)
            {
                if (disposing)
                {
                    // release all resources
                    if (this._tapAndHoldTimer != null)
                    {
                        this._tapAndHoldTimer.Dispose();
                        this._tapAndHoldTimer = null;
                    }
                    if (this._doubleClickTimer != null)
                    {
                        this._doubleClickTimer.Dispose();
                        this._doubleClickTimer = null;
                    }
                }
            }
            this._disposed = true;
        }

        /// <summary>
        /// <para>
        /// Start to track the mouse action.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        public void MouseDown(object sender, MouseEventArgs e)
        {
            MouseActionType typeMask = MouseActionType.Swipe | MouseActionType.TapAndHold | MouseActionType.DoubleClick;

            MouseDown(typeMask, sender, e);
        }

        /// <summary>
        /// <para>
        /// Start to track the mouse action.
        /// </para>
        /// </summary>
        /// <param name="typeMask">Mask that will be used to specify which mouse actions that should be tracked.</param>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        public void MouseDown(MouseActionType typeMask, object sender, MouseEventArgs e)
        {
            // Only Swipe and TapAndHold are started here; the DoubleClick bit is read on mouse up.
            if (_swipeOn && ((typeMask & MouseActionType.Swipe) != 0))
            {
                SwipeStart(e);
            }
            if (_tapAndHoldOn && ((typeMask & MouseActionType.TapAndHold) != 0))
            {
                TapAndHoldStart();
            }
        }

        /// <summary>
        /// <para>
        /// End to track the mouse action.
        /// </para>
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        /// <returns>True if mouse action tracked successfully.</returns>
        public bool MouseUp(object sender, MouseEventArgs e)
        {
            MouseActionType typeMask = MouseActionType.Swipe | MouseActionType.TapAndHold | MouseActionType.DoubleClick;

            return MouseUp(typeMask, sender, e);
        }

        /// <summary>
        /// <para>
        /// End to track the mouse action.
        /// </para>
        /// </summary>
        /// <param name="typeMask">Mask that will be used to specify which mouse actions that should be tracked.</param>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        /// <returns>True if mouse action tracked successfully.</returns>
        public bool MouseUp(MouseActionType typeMask, object sender, MouseEventArgs e)
        {
            // The checks run in order: swipe, tap-and-hold, then double-click. The first one that
            // handles the release returns true and skips the rest, so a swipe or a hold never also
            // raises a click.
            if (_swipeOn && ((typeMask & MouseActionType.Swipe) != 0))
            {
                if (SwipeEnd(e))
                {
                    return true;
                }
            }
            if (_tapAndHoldOn && ((typeMask & MouseActionType.TapAndHold) != 0))
            {
                if (TapAndHoldEnd())
                {
                    return true;
                }
            }
            if (_doubleClickOn && ((typeMask & MouseActionType.DoubleClick) != 0))
            {
                if (HandleDoubleClick(sender, e))
                {
                    return true;
                }
            }
            else
            {
                // When double-click is off or masked out, the click is raised at once. When it is
                // on, a first click is held back and raised later by DoubleClickTick.
                OnMouseActionClick(sender, e);
                return false;
            }
            // Also reached after a first click that is still waiting for a possible second one.
            return false;
        }

        private void TapAndHoldStart()
        {
            // Clears the flag from any earlier press and restarts the countdown; the event fires
            // on release only if the timer ticked first.
            _tapAndHoldActivated = false;

            if (_tapAndHoldTimer != null) { _tapAndHoldTimer.Enabled = true; }
        }

        private bool TapAndHoldEnd()
        {
            // Released before the hold time: the timer is stopped so a later tick cannot mark this
            // press as a hold.
            if (false == _tapAndHoldActivated)
            {
                if (_tapAndHoldTimer != null) { _tapAndHoldTimer.Enabled = false; }
                return false;
            }

            // Cleared before raising the event so that a handler that throws cannot leave the flag
            // set for the next release.
            _tapAndHoldActivated = false;

            try
            {
                OnMouseActionTapAndHold(System.EventArgs.Empty);

                return true;
            }
            catch (System.Exception ex)
            {
                ABB.Robotics.Tps.Resources.ExceptionHandler.GenerateException(this, "TapAndHoldEnd", ex);
            }
            return false;
        }

        private void TapAndHoldTick(object sender, System.EventArgs e)
        {
            try
            {
                // The tick only marks the hold; TapAndHold is raised at mouse up. With 1500 ms,
                // holding for 2 s raises it at release.
                _tapAndHoldActivated = true;

                if (_tapAndHoldTimer != null) { _tapAndHoldTimer.Enabled = false; }
            }
            catch (System.Exception ex)
            {
                ABB.Robotics.Tps.Resources.ExceptionHandler.GenerateException(this, "TapAndHoldTick", ex);
            }
        }

        private void SwipeStart(MouseEventArgs e)
        {
            _swipeStartPos = new Point(e.X, e.Y);
        }

        private bool SwipeEnd(MouseEventArgs e)
        {
            Point currentPos = new Point(e.X, e.Y);

            if (CheckSwipeTolerance(_swipeStartPos, currentPos))
            {
                // A swipe cancels a pending or reached hold, so one release cannot report both.
                _tapAndHoldActivated = false;

                if (_tapAndHoldTimer != null) { _tapAndHoldTimer.Enabled = false; }

                OnMouseActionSwipe(new MouseActionSwipeEventArgs(_swipeStartPos, currentPos));

                _swipeStartPos = Point.Empty;

                return true;
            }
            return false;
        }

        private bool CheckSwipeTolerance(Point startPos, Point endPos)
        {
            // Only the horizontal distance counts, and it must exceed the tolerance. With 50, a
            // move of 51 px is a swipe and 50 px is not; vertical movement is ignored.
            if (System.Math.Abs(startPos.X - endPos.X) > _swipeTolerance)
            {
                return true;
            }
            return false;
        }

        private bool HandleDoubleClick(object sender, MouseEventArgs e)
        {
            System.DateTime startTime = System.DateTime.Now;

            // The second click must come from the same sender within the interval, measured in
            // ticks. 200 ms is 200 * 10,000 = 2,000,000 ticks. _doubleClickLast starts at
            // MinValue, so a first click always falls outside.
            if (sender == _lastSender && (startTime.Ticks - _doubleClickLast.Ticks) < (_doubleClickInterval * System.TimeSpan.TicksPerMillisecond))
            {
                _doubleClickTimer.Enabled = false;
                // Reset so that a third quick click starts a new pair instead of pairing with the
                // second.
                _doubleClickLast = System.DateTime.MinValue;

                OnMouseActionDoubleClick(sender, e);
                return true;
            }
            else
            {
                // The timer restarts from this click; if it ticks before a second click arrives,
                // the held click is raised as a single click.
                _doubleClickLast = startTime;

                _doubleClickTimer.Enabled = true;

                // Kept for DoubleClickTick, which raises the single click with this sender and
                // these arguments.
                _lastSender = sender;
                _lastEventArgs = e;

                return false;
            }
        }

        private void DoubleClickTick(object sender, System.EventArgs e)
        {
            try
            {
                // Did not manage to get another mouse click event within the doubleClickInterval - assume
                // the user wanted a single click.
                _doubleClickLast = System.DateTime.MinValue;

                _doubleClickTimer.Enabled = false;

                // _lastSender can be null here; OnMouseActionClick then passes this object
                // instead.
                OnMouseActionClick(_lastSender, _lastEventArgs);
            }
            catch (System.Exception ex)
            {
                ABB.Robotics.Tps.Resources.ExceptionHandler.GenerateException(this, "DoubleClickTick", ex);
            }
        }

    }
}
