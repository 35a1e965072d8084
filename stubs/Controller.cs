// Stand-in for the FlexPendant SDK's Controller: this machine acting as a virtual robot controller.
using System;
using ABB.Robotics.Controllers.FileSystemDomain;

namespace ABB.Robotics.Controllers
{
	public class Controller : IDisposable
	{
		private FileSystem _fileSystem = new FileSystem();

		// The controller's clock is this machine's clock.
		public DateTime DateTime
		{
			get { return DateTime.Now; }
		}

		public FileSystem FileSystem
		{
			get { return _fileSystem; }
		}

		public void Dispose()
		{
		}
	}
}
