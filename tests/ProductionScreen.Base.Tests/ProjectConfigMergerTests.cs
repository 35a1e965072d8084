/*
 * Exercises ProjectConfigMerger, which merges the projects saved as XML in HOME/ProdScr/config
 * with a setup project passed to ConfigurationCheck. The check returns true where nothing had to
 * change. Otherwise it returns false and flags say what happened: apps moved, duplicates dropped,
 * apps past the maximum removed, widgets that failed to load, or overlapping widgets raised. Each
 * test first replaces the config folder's contents and then builds a fresh merger.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ABB.Robotics.Tps.Windows.Forms;
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class TestWidget : TpsControl, IWidgetForm
	{
	}

	public class ProjectConfigMergerTests : IClassFixture<TestHome>
	{
		static AppInfo App(string type, int index)
		{
			// The index goes in as the third constructor argument, which AppInfoTests calls the
			// sort order. IndexOf reads it back as Index after merging.
			return new AppInfo(type, false, index, "Apps", type, "app.gif", "", "", "");
		}

		static WidgetInfo Widget(Type type, string assembly, string inData, int x)
		{
			// Widgets built here have no control, page 1, y 0 and an empty size. They differ only
			// by type, assembly, x and InData.
			WidgetInfo widget = new WidgetInfo(null, 1, new Point(x, 0), false, 0, Size.Empty, type.Name, assembly, type.FullName);
			widget.InData = inData;
			return widget;
		}

		static ProjectInfo Project(params AppInfo[] apps)
		{
			return new ProjectInfo(new List<AppInfo>(apps), new List<WidgetInfo>(), new List<string>());
		}

		// Puts the given projects, and nothing else, into HOME/ProdScr/config/ as new configurations.
		static void SaveConfigs(params ProjectInfo[] projects)
		{
			// Clears what earlier tests left, since TestHome keeps one config folder for the whole
			// run.
			foreach(string file in Directory.GetFiles(TestHome.ConfigDirectory))
				File.Delete(file);
			for(int i = 0; i < projects.Length; i++)
				Assert.True(projects[i].SaveProjectToFile(Path.Combine(TestHome.ConfigDirectory, "project" + i + ".xml")));
		}

		static int IndexOf(ProjectConfigMerger merger, string type)
		{
			return merger.Apps.Find(delegate(AppInfo app) { return app.TypeName == type; }).Index;
		}

		[Fact]
		public void NewConfigExistsOnlyWithAnXmlFile()
		{
			SaveConfigs();
			File.WriteAllText(Path.Combine(TestHome.ConfigDirectory, "notes.txt"), "not a project");
			Assert.False(new ProjectConfigMerger().NewConfigExists());

			SaveConfigs(Project(App("A", 1)));
			Assert.True(new ProjectConfigMerger().NewConfigExists());
		}

		[Fact]
		public void AppsOnFreeIndexesMergeWithoutConflict()
		{
			SaveConfigs(Project(App("B", 2)));
			ProjectConfigMerger merger = new ProjectConfigMerger();

			// Indexes 1 and 2 don't clash, so both apps keep them and the check reports no change.
			Assert.True(merger.ConfigurationCheck(Project(App("A", 1))));
			Assert.Equal(1, IndexOf(merger, "A"));
			Assert.Equal(2, IndexOf(merger, "B"));
		}

		[Fact]
		public void AppOnATakenIndexMovesItsProjectToTheFirstFreePage()
		{
			SaveConfigs(Project(App("C", 2), App("D", 3)));
			ProjectConfigMerger merger = new ProjectConfigMerger();

			// B and C both want index 2, so the config's project moves as a whole. C and D keep
			// their order and land on 7 and 8, while the setup's apps keep 1 and 2.
			Assert.False(merger.ConfigurationCheck(Project(App("A", 1), App("B", 2))));
			Assert.True(merger.AppPositionChanged);
			Assert.False(merger.DuplicateAppsDetected);
			Assert.Equal(7, IndexOf(merger, "C"));
			Assert.Equal(8, IndexOf(merger, "D"));
		}

		[Fact]
		public void SameAppAgainIsDropped()
		{
			SaveConfigs(Project(App("A", 1)));
			ProjectConfigMerger merger = new ProjectConfigMerger();

			// An app identical to one already merged is dropped, leaving a single app with no
			// index change.
			Assert.False(merger.ConfigurationCheck(Project(App("A", 1))));
			Assert.True(merger.DuplicateAppsDetected);
			Assert.False(merger.AppPositionChanged);
			Assert.Single(merger.Apps);
		}

		[Fact]
		public void AppsPastTheMaximumAreRemoved()
		{
			AppInfo[] apps = new AppInfo[ProductionScreenSettings.MaxNumberOfApps + 1];
			for(int i = 0; i < apps.Length; i++)
				apps[i] = App("App" + i, i + 1);
			SaveConfigs(Project(apps));
			ProjectConfigMerger merger = new ProjectConfigMerger();

			// An empty setup isolates the cap. MaxNumberOfApps + 1 config apps on indexes 1 upward
			// are cut to exactly MaxNumberOfApps.
			Assert.False(merger.ConfigurationCheck(Project()));
			Assert.True(merger.AppRemoved);
			Assert.Equal(ProductionScreenSettings.MaxNumberOfApps, merger.Apps.Count);
		}

		[Fact]
		public void EmptyPageBetweenAppsIsClosedUp()
		{
			SaveConfigs(Project(App("B", 14)));
			ProjectConfigMerger merger = new ProjectConfigMerger();

			// Nothing clashes, so the check passes, yet B moves from 14 to 8 to close the gap
			// behind A.
			Assert.True(merger.ConfigurationCheck(Project(App("A", 1))));
			Assert.Equal(8, IndexOf(merger, "B"));
		}

		[Fact]
		public void WidgetsAreCreatedOnlyFromLoadableWidgetForms()
		{
			ProjectInfo config = Project();
			// This config widget names an assembly that can't be found, so it is kept without a
			// control.
			config.Widgets.Add(Widget(typeof(TestWidget), "No.Such.Assembly", "", 120));
			SaveConfigs(config);
			ProjectInfo setup = Project();
			setup.Widgets.Add(Widget(typeof(TestWidget), typeof(TestWidget).Assembly.FullName, "", 0));
			setup.Widgets.Add(Widget(typeof(TpsControl), typeof(TpsControl).Assembly.FullName, "", 60));
			ProjectConfigMerger merger = new ProjectConfigMerger();

			// Setup widgets come first in the merged list, then config widgets. Only the
			// IWidgetForm type gets a control. The plain TpsControl and the unknown assembly get
			// none and set WidgetLoadError.
			Assert.False(merger.ConfigurationCheck(setup));
			Assert.True(merger.WidgetLoadError);
			Assert.IsType<TestWidget>(merger.Widgets[0].Widget);
			Assert.Null(merger.Widgets[1].Widget);
			Assert.Null(merger.Widgets[2].Widget);
			merger.Widgets.ForEach(delegate(WidgetInfo widget) { widget.Dispose(); });
		}

		[Fact]
		public void SameWidgetIsDroppedAndOverlappingWidgetGoesOnTop()
		{
			string assembly = typeof(TestWidget).Assembly.FullName;
			ProjectInfo config = Project();
			config.Widgets.Add(Widget(typeof(TestWidget), assembly, "same", 0));
			config.Widgets.Add(Widget(typeof(TestWidget), assembly, "other", 50));
			config.Widgets.Add(Widget(typeof(TestWidget), assembly, "apart", 200));
			SaveConfigs(config);
			ProjectInfo setup = Project();
			setup.Widgets.Add(Widget(typeof(TestWidget), assembly, "same", 0));
			// Only the setup widget has a size. Its 100 by 100 area covers 'other' at x 50 but not
			// 'apart' at x 200.
			setup.Widgets[0].Size = new Size(100, 100);
			ProjectConfigMerger merger = new ProjectConfigMerger();

			Assert.False(merger.ConfigurationCheck(setup));
			Assert.True(merger.DuplicateWidgetDetected);
			Assert.True(merger.OverlappingWidgetDetected);
			// The config's copy of 'same' is gone, and the rest follow the setup widget in their
			// saved order.
			Assert.Equal(new[] { "same", "other", "apart" }, merger.Widgets.ConvertAll(delegate(WidgetInfo widget) { return widget.InData; }));
			// 'other' overlaps, so it is lifted above the setup widget, while 'apart' keeps
			// z-index 0.
			Assert.True(merger.Widgets[1].ZIndex > merger.Widgets[0].ZIndex);
			Assert.Equal(0, merger.Widgets[2].ZIndex);
			merger.Widgets.ForEach(delegate(WidgetInfo widget) { widget.Dispose(); });
		}
	}
}
