/*
 * Writes through the static ErrorHandler and reads the result back in two ways: as the raw text of
 * ProdScr.log in the test HOME's root folder, and as items parsed by a new ErrorLog. Both tests
 * share one log file for the whole run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class ErrorLogTests : IClassFixture<TestHome>
	{
		/// <summary>
		/// Returns the first item for a module. Each test uses its own module names, so entries
		/// from other tests don't match.
		/// </summary>
		static ErrorLogItem Find(List<ErrorLogItem> items, string module)
		{
			return items.Find(delegate(ErrorLogItem item) { return item.Module == module; });
		}

		[Fact]
		public void MessagesLandInTheLogFileAndAreReadBack()
		{
			ErrorHandler.AddErrorMessage("ModuleA", "message only");
			ErrorHandler.AddErrorMessage("ModuleB", new InvalidOperationException("exception only"));
			ErrorHandler.AddErrorMessage("ModuleC", "message and exception", new ArgumentException("both"));

			string text = File.ReadAllText(Path.Combine(TestHome.RootDirectory, "ProdScr.log"));
			Assert.Contains("<Module>ModuleC</Module>", text);
			Assert.Contains("<Message>message and exception</Message>", text);
			Assert.Contains("System.ArgumentException: both", text);

			List<ErrorLogItem> items = new ErrorLog().Items;
			Assert.Equal("message only", Find(items, "ModuleA").Message);
			// An overload given no exception, or no message, reads back an empty string for it.
			Assert.Equal(string.Empty, Find(items, "ModuleA").Exception);
			Assert.Equal(string.Empty, Find(items, "ModuleB").Message);
			Assert.Contains("System.InvalidOperationException: exception only", Find(items, "ModuleB").Exception);
			string shown = Find(items, "ModuleC").ToString();
			Assert.Contains("'ModuleC', message and exception,\nSystem.ArgumentException: both", shown);
		}

		[Fact]
		public void LogKeepsTheNewest25Messages()
		{
			for(int i = 0; i < 30; i++)
				ErrorHandler.AddErrorMessage("Flood", "message " + i);

			List<ErrorLogItem> items = new ErrorLog().Items;

			// Thirty writes pass the cap, so only flood entries remain: 25 items, with the newest
			// last.
			Assert.Equal(25, items.Count);
			Assert.Equal("message 29", items[24].Message);
		}
	}
}
