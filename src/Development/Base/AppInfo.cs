/*
 * Describes one app slot of the production screen as an XML-serializable record: a name, the
 * assembly and type to load, an image, alert and error signal names and an InData string. The
 * persisted position is written as the XML element "Index" through SortOrder, while the runtime
 * Index stays out of XML and is set from SortOrder after loading. The int constructor and the
 * shared Empty instance mark placeholder slots, which IsValid always accepts.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ABB.Robotics.ProductionScreen.Base
{
	[XmlRoot("App")]
	public class AppInfo
	{
		#region Private Fields
		private string _applicationName;
		private bool _systemApp;
		private bool _autoLaunch;
		private int _sortOrder;
		private int _index;
		private string _assemblyName;
		private string _typeName;
		private string _imageName;
		private string _alertSignalName;
		private string _errorSignalName;
		private string _appInData;
		private bool _emptyApp;
		#endregion

		#region Xml-Properties
		[XmlElement("Name")]
		public string ApplicationName 
		{
			get { return _applicationName; }
			set { _applicationName = value; } 
		}

		[XmlElement("SystemApp")]
		public bool IsSystemApp 
		{
			get { return _systemApp; }
			set { _systemApp = value; } 
		}

		/// <summary>
		/// DefaultValue(false) lets XmlSerializer omit the element when it is false, and a missing
		/// element leaves the field false.
		/// </summary>
		[DefaultValue(false)]
		[XmlElement("AutoLaunch")]
		public bool AutoLaunch
		{
			get { return _autoLaunch; }
			set { _autoLaunch = value; }
		}
		/// <summary>
		/// Despite the XML name "Index", this is the persisted order; the runtime Index below is a
		/// separate value.
		/// </summary>
		[XmlElement("Index")]
		public int SortOrder 
		{
			get { return _sortOrder; }
			set { _sortOrder = value; } 
		}
		/// <summary>
		/// Not serialized, so a freshly deserialized app has Index 0 until a loader copies
		/// SortOrder into it, as ProjectInfo.LoadProjectFromFile does.
		/// </summary>
		[XmlIgnore]
		public int Index 
		{
			get { return _index; }
			set { _index = value; } 
		}
		[XmlElement("Assembly")]
		public string AssemblyName 
		{
			get { return _assemblyName; }
			set { _assemblyName = value; } 
		}
		[XmlElement("Type")]
		public string TypeName 
		{
			get { return _typeName; }
			set { _typeName = value; } 
		}
		[XmlElement("Image")]
		public string ImageName 
		{
			get { return _imageName; }
			set { _imageName = value; } 
		}
		[XmlElement("AlertSignal")]
		public string AlertSignalName 
		{
			get { return _alertSignalName; }
			set { _alertSignalName = value; } 
		}
		[XmlElement("ErrorSignal")]
		public string ErrorSignalName 
		{
			get { return _errorSignalName; }
			set { _errorSignalName = value; } 
		}
		[XmlElement("InData")]
		public string InData 
		{
			get { return _appInData; }
			set { _appInData = value; } 
		}
		#endregion
		#region Public Properties
		[XmlIgnore]
		public bool IsEmpty
		{
			get { return _emptyApp; }
			private set { _emptyApp = value; }
		}

		/// <summary>
		/// Placeholders pass; any other app needs a non-empty name, assembly, type and image and a
		/// SortOrder of at least 1. Signal names and InData are not checked.
		/// </summary>
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				if(IsEmpty)
					return true;
				if(string.IsNullOrEmpty(ApplicationName))
					return false;
				if(SortOrder <= 0)
					return false;
				if(string.IsNullOrEmpty(AssemblyName))
					return false;
				if(string.IsNullOrEmpty(TypeName))
					return false;
				if(string.IsNullOrEmpty(ImageName))
					return false;

				return true;
			}
		}

		/// <summary>
		/// Created on first access and reused afterwards, so every caller shares one instance with
		/// Index -1, and changing its Index changes it for all of them.
		/// </summary>
		private static AppInfo _emptyAppInfo = null;
		[XmlIgnore]
		public static AppInfo Empty
		{
			get
			{
				if(_emptyAppInfo == null)
					_emptyAppInfo = new AppInfo(-1);
				return _emptyAppInfo;
			}
		}
		#endregion

		#region Construction
		/// <summary>
		/// Leaves every field at its default: IsEmpty false and Index 0.
		/// </summary>
		private AppInfo()
		{}
		public AppInfo(string applicationName,
					   bool systemApp,
					   int index, 
					   string assembly, 
					   string type,
					   string image,
					   string alertSignalName,
					   string errorSignalName,
					   string indata)
		{
			ApplicationName = applicationName;
			IsSystemApp = systemApp;
			Index = index;
			SortOrder = index;
			AssemblyName = assembly;
			TypeName = type;
			ImageName = image;
			AlertSignalName = alertSignalName;
			ErrorSignalName = errorSignalName;
			InData = indata;
			IsEmpty = false;
		}

		/// <summary>
		/// Builds a placeholder with empty strings at the given slot; IsEmpty is set here, after
		/// the chained constructor has set it false.
		/// </summary>
		public AppInfo(int index) :
			this(String.Empty, false, index, String.Empty, String.Empty, String.Empty, String.Empty, string.Empty, String.Empty)
		{
			IsEmpty = true;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// A placeholder at slot 3 prints "Empty App::Index=3"; other apps print nine
		/// semicolon-separated fields.
		/// </summary>
		public override String ToString()
		{
			if(IsEmpty)
				return "Empty App::Index=" + Index;

			string result = string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8}", ApplicationName, IsSystemApp, Index, AssemblyName, TypeName, ImageName, AlertSignalName, ErrorSignalName, InData);

			return result;
		}
		#endregion
	}
}
