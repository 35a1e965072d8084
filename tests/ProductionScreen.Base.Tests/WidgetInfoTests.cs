/*
 * Checks what WidgetInfo accepts as valid, the text its ToString produces, and that Dispose
 * releases the control it holds. The theory changes one value of a valid widget at a time.
 */
using System.Drawing;
using ABB.Robotics.Tps.Windows.Forms;
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class WidgetInfoTests
	{
		static WidgetInfo Widget(string name, string assembly, string type, int page)
		{
			return new WidgetInfo(null, page, new Point(10, 20), false, 3, new Size(60, 120), name, assembly, type);
		}

		[Theory]
		[InlineData("", "Widgets", "Widgets.Clock", 1)]
		[InlineData("Clock", "", "Widgets.Clock", 1)]
		[InlineData("Clock", "Widgets", "", 1)]
		[InlineData("Clock", "Widgets", "Widgets.Clock", -1)]
		[InlineData("Clock", "Widgets", "Widgets.Clock", 4)]
		public void WidgetMissingAValueOrOutsideThePagesIsInvalid(string name, string assembly, string type, int page)
		{
			// Pages 0 and NumberOfWidgetPages are both valid ends of the range, while -1 and 4 are
			// expected to fall outside it.
			Assert.True(Widget("Clock", "Widgets", "Widgets.Clock", 0).IsValid);
			Assert.True(Widget("Clock", "Widgets", "Widgets.Clock", ProductionScreenSettings.NumberOfWidgetPages).IsValid);
			Assert.False(Widget(name, assembly, type, page).IsValid);
		}

		[Fact]
		public void ToStringGivesTheDocumentedFormat()
		{
			WidgetInfo widget = Widget("Clock", "Widgets", "Widgets.Clock", 1);
			widget.InData = "in";

			// The fields come out as name, assembly, type, then assembly and type again, position,
			// the fifth constructor argument, size and InData. The page and the flag are left out.
			Assert.Equal("Clock;Widgets;Widgets.Clock;Widgets;Widgets.Clock;(10,20);3;(60,120);in", widget.ToString());
		}

		[Fact]
		public void DisposeDisposesTheWidgetControl()
		{
			TpsControl control = new TpsControl();
			WidgetInfo widget = new WidgetInfo(control, 1, Point.Empty, false, 0, Size.Empty, "Clock", "Widgets", "Widgets.Clock");

			widget.Dispose();

			Assert.True(control.IsDisposed);
			// Dispose also drops the reference, so Widget reads null rather than a disposed
			// control.
			Assert.Null(widget.Widget);
		}
	}
}
