/*
 * Saves a ProjectInfo with two apps and a widget to the setup file in the test HOME's root folder,
 * then loads it into a fresh instance. It compares the apps by ToString and the widget by name,
 * page and position. A second test loads a file that doesn't exist and expects false, no apps, the
 * three default page names and a ProjectSettings entry in the error log.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class ProjectInfoTests : IClassFixture<TestHome>
	{
		[Fact]
		public void SavedProjectLoadsBackWithAppsWidgetAndDefaultPages()
		{
			string file = Path.Combine(TestHome.RootDirectory, ProductionScreenSettings.SetupFileName);
			AppInfo first = new AppInfo("First", true, 2, "Apps", "Apps.First", "first.gif", "alert", "error", "in");
			first.Index = 5;
			ProjectInfo saved = new ProjectInfo();
			saved.Apps.Add(first);
			saved.Apps.Add(new AppInfo("Second", false, 3, "Apps", "Apps.Second", "second.gif", "", "", ""));
			saved.Widgets.Add(new WidgetInfo(null, 2, new Point(60, 120), false, 0, Size.Empty, "Clock", "Widgets", "Widgets.Clock"));
			Assert.True(saved.SaveProjectToFile(file));

			ProjectInfo loaded = new ProjectInfo();
			Assert.True(loaded.LoadProjectFromFile(file));

			// Second's three empty trailing values come back as empty fields, hence the closing
			// semicolons.
			Assert.Equal(new[] { "First;True;2;Apps;Apps.First;first.gif;alert;error;in", "Second;False;3;Apps;Apps.Second;second.gif;;;" },
				loaded.Apps.ConvertAll(delegate(AppInfo app) { return app.ToString(); }));
			WidgetInfo widget = Assert.Single(loaded.Widgets);
			Assert.Equal("Clock", widget.WidgetName);
			Assert.Equal(2, widget.PageId);
			Assert.Equal(new Point(60, 120), widget.Position);
			// No pages were added before saving, yet the loaded project holds three default names.
			Assert.Equal(new List<string> { "- 1 -", "- 2 -", "- 3 -" }, loaded.WidgetPages);
		}

		[Fact]
		public void LoadingMissingFileFailsWithDefaultsAndLogsTheFailure()
		{
			ProjectInfo project = new ProjectInfo();
			// An app is added first so the test can see the failed load clear the list.
			project.Apps.Add(AppInfo.Empty);

			Assert.False(project.LoadProjectFromFile(Path.Combine(TestHome.RootDirectory, "missing.xml")));

			Assert.False(project.HasApps);
			Assert.Equal(new List<string> { "- 1 -", "- 2 -", "- 3 -" }, project.WidgetPages);
			// FindLast takes this test's entry, since the shared log can hold older ones from the
			// same module.
			ErrorLogItem logged = new ErrorLog().Items.FindLast(delegate(ErrorLogItem item) { return item.Module == "ProjectSettings"; });
			Assert.Equal("Failed to load project settings.", logged.Message);
			Assert.Contains("missing.xml", logged.Exception);
		}
	}
}
