/*
 * Keeps the most recent error entries as an XML file named ProdScr.log under the controller's HOME
 * root directory. On a real controller the file is downloaded to the local temp folder and
 * deserialized; after each added item it is serialized locally and uploaded back. When running
 * virtual, the local path is the controller path itself and no copy is made. Load and save
 * failures are swallowed and reported only through the bool results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using ABB.Robotics.Controllers;
using ABB.Robotics.Tps.Resources;

namespace ABB.Robotics.ProductionScreen.Base
{
	public class ErrorLog
	{
		private const int MAX_NUMBER_OF_ITEMS = 25;
		private const string FILE_NAME = "ProdScr.log";

		/// <summary>
		/// XmlSerializer runs the public constructor when it builds the deserialized ErrorLog; this
		/// per-thread flag stops that constructor from starting another load from inside
		/// LoadLogFromFile.
		/// </summary>
		[ThreadStatic]
		private static bool _deserializing;

		private List<ErrorLogItem> _items;

		[XmlArray("ErrorItems")]
		[XmlArrayItem("ErrorItem")]
		public List<ErrorLogItem> Items 
		{
			get { return _items; }
			set { _items = value; }
		}

		private string _localFile = string.Empty;
		private string _remoteFile = string.Empty;

		#region Construction
		public ErrorLog()
		{
			_items = new List<ErrorLogItem>();
			if(!_deserializing)
				LoadLogFromFile();
		}
		#endregion

		#region Public Methods
		internal void AddErrorItem(ErrorLogItem item)
		{
			if(_items == null)
				return;

			// Sorts oldest first so that, once 25 items are held, RemoveAt(0) drops the oldest
			// before the new item is appended.
			_items.Sort(delegate(ErrorLogItem x, ErrorLogItem y) { return x.ErrorTime.CompareTo(y.ErrorTime); });

			if(_items.Count >= MAX_NUMBER_OF_ITEMS)
				_items.RemoveAt(0);

			_items.Add(item);

			SaveLogToFile();
		}

		/// <summary>
		/// Serializes to the local file, then uploads it; any exception returns false.
		/// </summary>
		private bool SaveLogToFile()
		{
			try
			{
				string localFile = GetLocalFileName();
				string remoteFile = GetRemoteFileName();

				XmlSerializer s = new XmlSerializer(typeof(ErrorLog));
				using(StreamWriter swr = new StreamWriter(localFile))
					s.Serialize(swr, this);

				UploadFile(localFile, remoteFile);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Any failure replaces the items with an empty list and returns false. This covers a
		/// failed download, which is turned into an exception, and a document that is not an
		/// ErrorLog, which leaves log null.
		/// </summary>
		public bool LoadLogFromFile()
		{
			ErrorLog log = null;

			try
			{
				string localFile = GetLocalFileName();
				string remoteFile = GetRemoteFileName();

				if(!DownloadFile(remoteFile, localFile))
					throw new Exception();

				XmlSerializer s = new XmlSerializer(typeof(ErrorLog));
				_deserializing = true;
				try
				{
					using(FileStream fs = new FileStream(localFile, FileMode.Open))
						log = s.Deserialize(fs) as ErrorLog;
				}
				finally
				{
					_deserializing = false;
				}

				_items = log.Items;
			}
			catch
			{
				_items = new List<ErrorLogItem>();
				return false;															 
			}

			return true;
		}

		/// <summary>
		/// Builds HOME/RootDirectory/ProdScr.log on the controller once and caches it for later
		/// calls.
		/// </summary>
		private string GetRemoteFileName()
		{
			if(!string.IsNullOrEmpty(_remoteFile))
				return _remoteFile;


			using(Controller cont = new Controller())
			{
				_remoteFile = cont.FileSystem.GetEnvironmentVariableValue("HOME");
				_remoteFile = Path.Combine(_remoteFile, ProductionScreenSettings.RootDirectory);
				_remoteFile = Path.Combine(_remoteFile, FILE_NAME);

				return _remoteFile;
			}
		}

		private string GetLocalFileName()
		{
			if(!string.IsNullOrEmpty(_localFile))
				return _localFile;

			try
			{
				// On a real controller the working copy lives in the temp folder; when virtual,
				// the remote path is used directly.
				if(!ProductionScreenSettings.RunningVirtual)
				{
					_localFile = Path.GetTempPath();
					_localFile = Path.Combine(_localFile, FILE_NAME);
					
					return _localFile;
				}
				else
				{
					_localFile = GetRemoteFileName();
					return _localFile;
				}
			}
			catch
			{
				// Nothing is cached on failure, so the next call tries again; the empty name makes
				// the following file access fail, and the caller then returns false.
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns true without copying when virtual, since local and remote paths are then the
		/// same file; UploadFile follows the same rule.
		/// </summary>
		private bool DownloadFile(string remote, string local)
		{
			try
			{
				if(!ProductionScreenSettings.RunningVirtual)
				{
					using(Controller cont = new Controller())
						cont.FileSystem.GetFile(remote, local);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}
		private bool UploadFile(string local, string remote)
		{
			try
			{
				if(!ProductionScreenSettings.RunningVirtual)
				{
					using(Controller cont = new Controller())
						cont.FileSystem.PutFile(local, remote);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion
	}

	public class ErrorLogItem
	{
		private DateTime _time;
		private string _module;
		private string _message;
		private string _exception;

		[XmlElement("Time")]
		public DateTime ErrorTime
		{
			get { return _time; }
			set { _time = value; }
		}		
		[XmlElement("Module")]
		public string Module
		{
			get { return _module; }
			set { _module = value; }
		}

		[XmlElement("Message")]
		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		[XmlElement("Exception")]
		public string Exception
		{
			get { return _exception; }
			set { _exception = value; }
		}

		#region Public Methods
		/// <summary>
		/// Produces text such as "time: 'Module', message," followed by a newline and the
		/// exception, leaving out the message or exception part when it is empty.
		/// </summary>
		override public string ToString()
		{
			StringBuilder result = new StringBuilder();

			result.Append(ErrorTime);
			result.Append(": '");
			result.Append(Module);
			result.Append("'");
			if(!string.IsNullOrEmpty(Message))
			{
				result.Append(", ");
				result.Append(Message);
			}

			if(!string.IsNullOrEmpty(Exception))
			{
				result.Append(",\n");
				result.Append(Exception);
			}

			return result.ToString();
		}		
		#endregion
	}

}
