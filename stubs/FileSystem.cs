// Stand-in for the FlexPendant SDK's controller file system: the files of this machine,
// with the controller's environment taken from this process's environment.
using System;
using System.IO;

namespace ABB.Robotics.Controllers.FileSystemDomain
{
	public class FileSystem
	{
		private string _remoteDirectory;

		public FileSystem()
		{
			_remoteDirectory = GetEnvironmentVariableValue("HOME");
		}

		public string RemoteDirectory
		{
			get { return _remoteDirectory; }
			set { _remoteDirectory = value; }
		}

		public string GetEnvironmentVariableValue(string name)
		{
			return Environment.GetEnvironmentVariable(name);
		}

		public ControllerFileSystemInfo[] GetFilesAndDirectories(string searchPattern)
		{
			FileSystemInfo[] infos = new DirectoryInfo(RemoteDirectory).GetFileSystemInfos(searchPattern);
			return Array.ConvertAll(infos, delegate(FileSystemInfo info) { return new ControllerFileSystemInfo(info); });
		}

		public void GetFile(string remote, string local)
		{
			File.Copy(remote, local, true);
		}

		public void PutFile(string local, string remote)
		{
			File.Copy(local, remote, true);
		}

		public void RemoveFile(string path)
		{
			File.Delete(path);
		}
	}

	public class ControllerFileSystemInfo
	{
		private FileSystemInfo _info;

		internal ControllerFileSystemInfo(FileSystemInfo info)
		{
			_info = info;
		}

		public string Name
		{
			get { return _info.Name; }
		}

		public string FullName
		{
			get { return _info.FullName; }
		}

		public FileAttributes Attributes
		{
			get { return _info.Attributes; }
		}
	}
}
