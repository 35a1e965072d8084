using System;
using System.IO;
using ABB.Robotics.ProductionScreen.Base;
using Xunit;

// HOME is process-wide and Windows Forms wants one thread at a time: no test runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	/// <summary>
	/// Points HOME at one temp folder holding ProdScr/config/ for the whole run: the error log keeps its path once known.
	/// A test class that uses HOME takes it as its class fixture.
	/// </summary>
	public class TestHome
	{
		internal static readonly string RootDirectory;
		internal static readonly string ConfigDirectory;

		static TestHome()
		{
			// A random folder name starts every run with an empty log and an empty config folder.
			string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			RootDirectory = Path.Combine(home, ProductionScreenSettings.RootDirectory);
			ConfigDirectory = Path.Combine(RootDirectory, ProductionScreenSettings.ConfigDirectory);
			Directory.CreateDirectory(ConfigDirectory);
			// HOME is set only after the folders exist, so anything that reads it finds
			// ProdScr/config/ already there.
			Environment.SetEnvironmentVariable("HOME", home);
		}
	}
}
