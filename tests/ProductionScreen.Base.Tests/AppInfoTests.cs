/*
 * Checks which AppInfo values make an app invalid and how an AppInfo becomes text. The theory
 * changes one argument of a valid app at a time and expects each change to fail IsValid: an empty
 * name, assembly, type or image, or a sort order of zero or below. The fact expects AppInfo.Empty
 * to count as empty yet valid, and ToString to join all nine constructor values with semicolons.
 */
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class AppInfoTests
	{
		[Theory]
		[InlineData("", 1, "Apps", "Apps.App", "app.gif")]
		[InlineData("App", 0, "Apps", "Apps.App", "app.gif")]
		[InlineData("App", -1, "Apps", "Apps.App", "app.gif")]
		[InlineData("App", 1, "", "Apps.App", "app.gif")]
		[InlineData("App", 1, "Apps", "", "app.gif")]
		[InlineData("App", 1, "Apps", "Apps.App", "")]
		public void AppMissingARequiredValueIsInvalid(string name, int sortOrder, string assembly, string type, string image)
		{
			// The same app with every value filled in and sort order 1 must pass, so a failure on
			// the next line comes from the one changed argument.
			Assert.True(new AppInfo("App", false, 1, "Apps", "Apps.App", "app.gif", "", "", "").IsValid);
			Assert.False(new AppInfo(name, false, sortOrder, assembly, type, image, "", "", "").IsValid);
		}

		[Fact]
		public void EmptyAppIsValidAndToldApartByToString()
		{
			Assert.True(AppInfo.Empty.IsEmpty);
			Assert.True(AppInfo.Empty.IsValid);
			Assert.Equal("Empty App::Index=-1", AppInfo.Empty.ToString());
			Assert.Equal("App;False;4;Apps;Apps.App;app.gif;alert;error;in",
				new AppInfo("App", false, 4, "Apps", "Apps.App", "app.gif", "alert", "error", "in").ToString());
		}
	}
}
