/*
 * XML-serializable project settings: display flags, the app and widget lists, and the widget page
 * names. SaveProjectToFile and LoadProjectFromFile convert between this object and a file. Both
 * fill in three default page names when none exist, and loading also copies each app's SortOrder
 * into its runtime Index. Errors are logged through ErrorHandler and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;

namespace ABB.Robotics.ProductionScreen.Base
{
	[XmlRoot("ProjectSettings")]
	public class ProjectInfo
	{
		#region Private Data
		private bool _grid;
		private bool _separator;
		private bool _noEmptyAppSlots;
		private List<AppInfo> _apps;
		private List<WidgetInfo> _widgets;
		private List<string> _pages;
		#endregion

		#region Construction
		public ProjectInfo()
		{
			_grid = false;
			_separator = false;
			_noEmptyAppSlots = true;
			_apps = new List<AppInfo>();
			_widgets = new List<WidgetInfo>();
			_pages = new List<string>();
		}
		/// <summary>
		/// Keeps the given lists without copying them; the Has* properties need them to be
		/// non-null.
		/// </summary>
		public ProjectInfo(List<AppInfo> apps,
						   List<WidgetInfo> widgets,
						   List<string> pages)
		{
			_grid = false;
			_separator = false;
			_noEmptyAppSlots = true;
			_apps = apps;
			_widgets = widgets;
			_pages = pages;
		}
		#endregion

		#region Xml-Properties
		[XmlAttribute("Grid")]
		public bool Grid
		{
			get { return _grid; }
			set { _grid = value; }
		}

		[XmlAttribute("Separator")]
		public bool Separator
		{
			get { return _separator; }
			set { _separator = value; }
		}

		/// <summary>
		/// The default of true matches the constructor, so a missing attribute reads as true and a
		/// true value is not written.
		/// </summary>
		[DefaultValue(true)]
		[XmlAttribute("RemoveEmptyAppSlots")]
		public bool NoEmptyAppSlots
		{
			get { return _noEmptyAppSlots; }
			set { _noEmptyAppSlots = value; }
		}

		[XmlArray("Apps"),
		XmlArrayItem("App")]
		public List<AppInfo> Apps 
		{
			get { return _apps; }
			set { _apps = value; }
		}

		[XmlArray("Widgets"),
		XmlArrayItem("Widget")]
		public List<WidgetInfo> Widgets 
		{
			get { return _widgets; }
			set { _widgets = value; }
		}

		[XmlArray("WidgetPages"),
		XmlArrayItem("Page")]
		public List<string> WidgetPages
		{
			get { return _pages; }
			set { _pages = value; }
		}

		[XmlIgnore]
		public bool HasWidgets
		{
			get { return Widgets.Count > 0; }
		}

		[XmlIgnore]
		public bool HasApps
		{
			get { return Apps.Count > 0; }
		}
		[XmlIgnore]
		public bool HasPages
		{
			get { return WidgetPages.Count > 0; }
		}
		#endregion

		#region Public Methods


		public bool SaveProjectToFile(String file)
		{
			try
			{
				// The default page names are stored in this object as well as in the file.
				if(!HasPages)
					WidgetPages = new List<string>(new string[] { "- 1 -", "- 2 -", "- 3 -" });

				XmlSerializer xmlSer = new XmlSerializer(typeof(ProjectInfo));
				using(StreamWriter sw = new StreamWriter(file))
					xmlSer.Serialize(sw, this);
			}
			catch(Exception exc)
			{
				ErrorHandler.AddErrorMessage("ProjectSettings", "Failed to save project settings.", exc);
				return false;
			}

			return true;
		}

		public bool LoadProjectFromFile(String file)
		{
			ProjectInfo info = null;
			try
			{
				
				XmlSerializer xmlSer = new XmlSerializer(typeof(ProjectInfo));
				using(FileStream fs = new FileStream(file, FileMode.Open))
					info = xmlSer.Deserialize(fs) as ProjectInfo;
				
				_grid = info.Grid;
				_separator = info.Separator;
				_noEmptyAppSlots = info.NoEmptyAppSlots;
				_apps = info.Apps;
				// Index is not serialized, so without this every loaded app would sit at Index 0.
				_apps.ForEach(delegate(AppInfo app) { app.Index = app.SortOrder; });
				_widgets = info.Widgets;
				_pages = info.WidgetPages;

				if(!HasPages)
					WidgetPages = new List<string>(new string[] { "- 1 -", "- 2 -", "- 3 -" });

			}
			catch(Exception exc)
			{
				// Resets to the constructor defaults plus three default pages, so the object stays
				// usable after a failed load.
				_grid = false;
				_separator = false;
				_noEmptyAppSlots = true;
				_apps = new List<AppInfo>();
				_widgets = new List<WidgetInfo>();
				_pages = new List<string>(new string[] {"- 1 -", "- 2 -", "- 3 -"});

				ErrorHandler.AddErrorMessage("ProjectSettings", "Failed to load project settings.", exc);
				return false; 
			}

			return true;
		}

		#endregion
	}
}
