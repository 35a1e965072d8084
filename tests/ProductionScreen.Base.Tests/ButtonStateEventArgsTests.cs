/*
 * Checks that AllOK holds when the first and third constructor flags are false, and fails when
 * either one is set.
 */
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class ButtonStateEventArgsTests
	{
		[Fact]
		public void AllOkOnlyWithoutErrorsAndFocuses()
		{
			Assert.True(new ButtonStateEventArgs(false, true, false).AllOK);
			Assert.False(new ButtonStateEventArgs(true, false, false).AllOK);
			Assert.False(new ButtonStateEventArgs(false, false, true).AllOK);
		}
	}
}
