/*
 * Feeds synthetic left-button downs and ups into MouseActions and counts the swipe, tap-and-hold,
 * click and double-click events it raises. A pending click and a tap and hold finish on a Windows
 * Forms timer, so Pump runs the message loop for a set time. The tests give Pump a condition that
 * never turns true, so it always waits out that time. MouseUp is expected to return true when the
 * up completes a gesture and false for a plain click.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class MouseActionsTests
	{
		int _swipes, _tapAndHolds, _clicks, _doubleClicks;
		Point _delta;

		// Mono starts a Windows Forms timer only on a thread that already has a message queue:
		// the test's thread gets one here, before a gesture enables a timer.
		MouseActions Track(MouseActions actions)
		{
			Application.DoEvents();
			actions.MouseActionSwipe += delegate(object sender, MouseActionSwipeEventArgs e) { _swipes++; _delta = e.Delta; };
			actions.MouseActionTapAndHold += delegate(object sender, EventArgs e) { _tapAndHolds++; };
			actions.MouseActionClick += delegate(object sender, MouseEventArgs e) { _clicks++; };
			actions.MouseActionDoubleClick += delegate(object sender, MouseEventArgs e) { _doubleClicks++; };
			return actions;
		}

		static MouseEventArgs At(int x, int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		/// <summary>
		/// Runs DoEvents in 10 ms steps until done returns true or the time is up. A timer tick is
		/// only handled inside DoEvents on this thread.
		/// </summary>
		static void Pump(Func<bool> done, int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while(!done() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		[Fact]
		public void SwipeNeedsMoreThanTheToleranceInX()
		{
			using(MouseActions actions = Track(new MouseActions()))
			{
				actions.MouseDown(this, At(10, 20));
				Assert.True(actions.MouseUp(this, At(100, 25)));
				// The delta is the down point minus the up point: (10 - 100, 20 - 25).
				Assert.Equal(new Point(-90, -5), _delta);

				actions.MouseDown(this, At(10, 20));
				// A move of exactly SwipeTolerance in X is no swipe, so a swipe has to exceed the
				// tolerance.
				Assert.False(actions.MouseUp(this, At(10 + MouseActions.SwipeTolerance, 20)));
				Assert.Equal(1, _swipes);
			}
		}

		[Fact]
		public void HoldingPastTheTimeIsATapAndHoldAndNoClick()
		{
			using(MouseActions actions = Track(new MouseActions(100, 50, 200)))
			{
				actions.MouseDown(this, At(0, 0));
				// Holding for 400 ms outlasts the times this instance was built with. The up then
				// reports a tap and hold, and another 400 ms of pumping brings no click.
				Pump(delegate { return false; }, 400);
				Assert.True(actions.MouseUp(this, At(0, 0)));
				Pump(delegate { return false; }, 400);

				Assert.Equal(1, _tapAndHolds);
				Assert.Equal(0, _clicks);
			}
		}

		[Fact]
		public void TwoQuickClicksMakeADoubleClickAndOneAloneAClick()
		{
			using(MouseActions actions = Track(new MouseActions()))
			{
				// No MouseDown is needed. The first up only starts a pending click, and a second
				// up straight after completes a double click.
				Assert.False(actions.MouseUp(this, At(0, 0)));
				Assert.True(actions.MouseUp(this, At(0, 0)));
				Assert.Equal(1, _doubleClicks);

				// A third up starts a new pending click, which is raised only after the message
				// loop has run out its wait.
				actions.MouseUp(this, At(0, 0));
				Assert.Equal(0, _clicks);
				Pump(delegate { return false; }, 600);

				Assert.Equal(1, _clicks);
				Assert.Equal(1, _doubleClicks);
			}
		}

		[Fact]
		public void NegativeTimeOrToleranceSwitchesTheGestureOff()
		{
			using(MouseActions actions = Track(new MouseActions(-1, -1, -1)))
			{
				actions.MouseDown(this, At(0, 0));
				// With negative settings a 200 pixel move is an ordinary click, and the down left
				// unreleased below raises no tap and hold.
				Assert.False(actions.MouseUp(this, At(200, 0)));
				Assert.Equal(1, _clicks);
				actions.MouseDown(this, At(0, 0));
				Pump(delegate { return false; }, 300);

				Assert.Equal(0, _swipes + _tapAndHolds + _doubleClicks);
			}
		}

		[Fact]
		public void TypeMaskLimitsWhatIsTracked()
		{
			using(MouseActions actions = Track(new MouseActions(50, 50, 200)))
			{
				// The down tracks swipes only, so holding raises no tap and hold. The up is passed
				// Normal, so it treats the 200 pixel move as a click.
				actions.MouseDown(MouseActionType.Swipe, this, At(0, 0));
				Pump(delegate { return false; }, 300);
				Assert.False(actions.MouseUp(MouseActionType.Normal, this, At(200, 0)));

				Assert.Equal(0, _swipes + _tapAndHolds + _doubleClicks);
				Assert.Equal(1, _clicks);
			}
		}
	}
}
