// Stand-in for the FlexPendant SDK's ExceptionHandler: reports the exception with its location on standard error.
using System;

namespace ABB.Robotics.Tps.Resources
{
	public static class ExceptionHandler
	{
		public static void HandleException(object sender, string location, Exception exception)
		{
			Console.Error.WriteLine("{0}: {1}", location, exception);
		}

		public static void GenerateException(object sender, string location, Exception exception)
		{
			HandleException(sender, location, exception);
		}
	}
}
