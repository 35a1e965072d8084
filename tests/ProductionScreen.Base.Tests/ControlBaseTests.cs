/*
 * Raises Selected on a minimal ControlBase subclass and expects the app itself as sender.
 * Disposing it twice must not throw and must leave IsDisposed set.
 */
using System;
using Xunit;

namespace ABB.Robotics.ProductionScreen.Base.Tests
{
	public class ControlBaseTests
	{
		class SampleApp : ControlBase
		{
			public override bool Install(object sender, object data) { return true; }
			public override void Uninstall() { }
			public override void Activate() { }
			public override void Deactivate() { }
			/// <summary>
			/// Exposes the protected raiser so the test can fire Selected.
			/// </summary>
			public void RaiseSelected() { OnSelected(EventArgs.Empty); }
		}

		[Fact]
		public void AppRaisesSelectedAndDisposesCleanly()
		{
			SampleApp app = new SampleApp();
			object selectedBy = null;
			app.Selected += delegate(object sender, EventArgs e) { selectedBy = sender; };

			app.RaiseSelected();
			app.Dispose();
			app.Dispose();

			Assert.Same(app, selectedBy);
			Assert.True(app.IsDisposed);
		}
	}
}
