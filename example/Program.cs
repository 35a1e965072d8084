/*
 * Builds a project with two apps and one widget, saves it to the setup file under the root folder,
 * then loads that file into a second project and prints each app and widget with its validity. It
 * then adds an app with an empty name, tries to load a file that was never written, and prints the
 * error log items.
 */
using System;
using System.Drawing;
using System.IO;
using ABB.Robotics.ProductionScreen.Base;

namespace ABB.Robotics.ProductionScreen.Example
{
	/// <summary>
	/// Saves and loads a Production Screen project as a caller of the library does, then shows the error log.
	/// </summary>
	class Program
	{
		static void Main()
		{
			// The Production Screen keeps its files in HOME/ProdScr on the controller.
			string root = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ProductionScreenSettings.RootDirectory);
			// CreateDirectory does nothing when the folder already exists, so repeated runs still
			// work and saving finds a folder.
			Directory.CreateDirectory(root);
			string setupFile = Path.Combine(root, ProductionScreenSettings.SetupFileName);

			ProjectInfo project = new ProjectInfo();
			project.Apps.Add(new AppInfo("Production", false, 1, "ProdApps", "ProdApps.Production", "production.gif", "diAlert", "diError", ""));
			project.Apps.Add(new AppInfo("Service", true, 2, "ProdApps", "ProdApps.Service", "service.gif", "", "", ""));
			project.Widgets.Add(new WidgetInfo(null, 1, new Point(60, 60), false, 0, new Size(120, 60), "Counter", "ProdWidgets", "ProdWidgets.Counter"));
			project.SaveProjectToFile(setupFile);

			// Loading into a new ProjectInfo shows what the file holds, not what the first project
			// still has in memory.
			ProjectInfo loaded = new ProjectInfo();
			loaded.LoadProjectFromFile(setupFile);
			foreach(AppInfo app in loaded.Apps)
				Console.WriteLine("App: {0} (valid: {1})", app, app.IsValid);
			foreach(WidgetInfo widget in loaded.Widgets)
				Console.WriteLine("Widget: {0} (valid: {1})", widget, widget.IsValid);

			AppInfo unnamed = new AppInfo(string.Empty, false, 3, "ProdApps", "ProdApps.Unnamed", "unnamed.gif", "", "", "");
			loaded.Apps.Add(unnamed);
			Console.WriteLine("App without a name: {0} (valid: {1})", unnamed, unnamed.IsValid);

			string missingFile = Path.Combine(root, "Missing.xml");
			// Prints the load call's return value for a file that was never written.
			Console.WriteLine("Loading {0}: {1}", missingFile, new ProjectInfo().LoadProjectFromFile(missingFile));
			Console.WriteLine("Error log:");
			foreach(ErrorLogItem item in new ErrorLog().Items)
				Console.WriteLine(item);
		}
	}
}
