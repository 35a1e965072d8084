/*
 * Merges the production setup with extra project XML files found in the controller's configuration
 * directory. ConfigurationCheck loads those files as ProjectInfo objects, then GetApps and
 * GetWidgets combine them with the setup and store the results in Apps and Widgets. During
 * merging, flags are raised for clashing app slots, duplicates, apps cut by the maximum count,
 * overlapping widgets and widget load failures, and HasConflicts ORs them. The flags are only ever
 * set to true, so they accumulate over the instance's lifetime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ABB.Robotics.Controllers;
using ABB.Robotics.Controllers.FileSystemDomain;
using ABB.Robotics.Tps.Resources;
using ABB.Robotics.Tps.Windows.Forms;

namespace ABB.Robotics.ProductionScreen.Base
{
	class ProjectConfigMerger
	{
		#region Properties

		internal bool HasConflicts 
		{
			get 
			{
				return DuplicateAppsDetected ||
					AppPositionChanged ||
					AppRemoved ||
					DuplicateWidgetDetected ||
					OverlappingWidgetDetected ||
					WidgetLoadError;
			}
		}
		internal bool DuplicateAppsDetected 
		{
			get;
			private set;
		}
		internal bool AppPositionChanged 
		{
			get;
			private set;
		}
		internal bool AppRemoved 
		{
			get;
			private set;
		}
		internal bool DuplicateWidgetDetected 
		{
			get;
			private set;
		}
		internal bool OverlappingWidgetDetected 
		{
			get;
			private set;
		}
		internal bool WidgetLoadError 
		{
			get;
			private set;
		}
		internal List<AppInfo> Apps
		{
			get
			{
				return _apps;
			}
		}
		internal List<WidgetInfo> Widgets
		{
			get
			{
				return _widgets;
			}
		}

		#endregion

		#region General Methods

		#region Get Config Files
		private List<string> GetConfigFiles()
		{
			return GetConfigFiles(true);
		}

		/// <summary>
		/// Points the controller's RemoteDirectory at HOME/RootDirectory/ConfigDirectory to list
		/// *.xml files, skips directories, and restores the previous directory in finally. On WinCE
		/// each file is copied to a relative "temp" folder and that local path is returned;
		/// elsewhere the controller path is returned.
		/// </summary>
		private List<string> GetConfigFiles(bool deleteFiles)
		{
			const string TEMP_FOLDER = "temp";
			List<string> configFiles = new List<string>();

			string cRemoteDir = string.Empty;

			using (Controller controller = new Controller())
			{
				try
				{
					cRemoteDir = controller.FileSystem.RemoteDirectory;
					string configDir = controller.FileSystem.GetEnvironmentVariableValue("HOME");
					configDir = Path.Combine(configDir, ProductionScreenSettings.RootDirectory);
					configDir = Path.Combine(configDir, ProductionScreenSettings.ConfigDirectory);

					controller.FileSystem.RemoteDirectory = configDir;

					ControllerFileSystemInfo[] confFiles = controller.FileSystem.GetFilesAndDirectories("*.xml");

					foreach(ControllerFileSystemInfo fi in confFiles)
					{
						if((fi.Attributes & FileAttributes.Directory) != 0)
							continue;

						string localFile = Path.Combine(TEMP_FOLDER, fi.Name);

						//if the controller is CE, download the files and remove them from the controller directory
						if(Environment.OSVersion.Platform == PlatformID.WinCE)
						{
							controller.FileSystem.GetFile(fi.FullName, localFile);
							// With deleteFiles true the controller copy is consumed, so a later
							// scan no longer sees it.
							if(deleteFiles)
								controller.FileSystem.RemoveFile(fi.FullName);
							configFiles.Add(localFile);
						}
						else
							configFiles.Add(fi.FullName);
					}
					
				}
				catch (Exception exc)
                {
                    // Logged, and the files gathered so far are still returned.
                    ErrorHandler.AddErrorMessage(CURRENT_MODULE, exc);
                }
				finally
	            {
					if(!string.IsNullOrEmpty(cRemoteDir))
			            controller.FileSystem.RemoteDirectory = cRemoteDir;
				}

			}

			return configFiles;
		}
		#endregion
		#region Get Projects
		/// <summary>
		/// Files that fail to load are skipped; LoadProjectFromFile has already logged them.
		/// </summary>
		private List<ProjectInfo> GetConfigurations()
		{
			List<ProjectInfo> projects = new List<ProjectInfo>();
			List<string> configFiles = GetConfigFiles();

			foreach (string file in configFiles)
			{
				ProjectInfo project = new ProjectInfo();
				if (project.LoadProjectFromFile(file))
					projects.Add(project);
				

			}

			return projects;
		}
		#endregion
		#region Get Apps
		/// <summary>
		/// Setup apps come first and keep their indices. A project clashes when any of its apps
		/// uses an index already held by an app with a different assembly, type or InData.
		/// </summary>
		private List<AppInfo> GetApps(ProjectInfo productionSetup, List<ProjectInfo> projects)
		{
			List<AppInfo> apps = new List<AppInfo>();

			foreach (AppInfo app in productionSetup.Apps)
			{
				apps.Add(app);
			}

			foreach (ProjectInfo project in projects)
			{
				bool isDuplicate = false;

				project.Apps.ForEach(delegate(AppInfo projectApp)
				{
					if (!isDuplicate)
						isDuplicate = apps.Exists(delegate(AppInfo curApp)
						{
							return curApp.Index == projectApp.Index && (
							curApp.AssemblyName != projectApp.AssemblyName
							|| curApp.TypeName != projectApp.TypeName
							|| curApp.InData != projectApp.InData);
						});
				});



				// On a clash, the project's new apps are numbered consecutively from the first
				// index of the page after the highest used one; for example, with 6 per page and a
				// highest index of 8 they start at 13.
				if (isDuplicate)
				{
					//Add Apps to the first free page
					int startIndex =
						GetFirstFreePageIndex(apps);
					foreach (AppInfo app in project.Apps)
					{
						if (!AppAlreadyExists(app, apps))
						{
							app.Index = startIndex++;
							apps.Add(app);
						}
						else
						{
							DuplicateAppsDetected = true;
						}
					}
					AppPositionChanged = true;
				}
				else
					foreach (AppInfo app in project.Apps)
					{
						// An app whose assembly, type and InData match an app already merged is
						// dropped and flagged, whatever its name or index.
						if (!AppAlreadyExists(app, apps))
						{
							apps.Add(app);
						}
						else
						{
							DuplicateAppsDetected = true;
						}
					}
			}
			// Apps past MaxNumberOfApps in list order are cut, so the last-merged project apps go
			// first.
			if (apps.Count > ProductionScreenSettings.MaxNumberOfApps)
			{
				apps.RemoveRange(ProductionScreenSettings.MaxNumberOfApps, apps.Count - ProductionScreenSettings.MaxNumberOfApps);
				AppRemoved = true;
			}

			RemoveEmptyPages(apps);

			return apps;
		}

		/// <summary>
		/// Indices are 1-based, so page p holds p*N+1 through p*N+N. When a page has no app, every
		/// higher index moves down by N and the same page is checked again; for example, with N=6,
		/// indices 2 and 14 become 2 and 8.
		/// </summary>
		private bool RemoveEmptyPages(List<AppInfo> apps)
		{
			bool emptyPageRemoved = false;
			bool needExtraPass = false;
			int maxIdx = -1;

			apps.ForEach(delegate(AppInfo a) { maxIdx = (a.Index > maxIdx ? a.Index : maxIdx); });

			if (maxIdx == -1)
				return false;

			for (int page = 0; page <= maxIdx / ProductionScreenSettings.NumberOfAppsPerPage; page++)
			{
				needExtraPass = false;
				int minIdx = (page * ProductionScreenSettings.NumberOfAppsPerPage) + 1;
				int maxIdxPage = minIdx + ProductionScreenSettings.NumberOfAppsPerPage - 1;

				if (!(apps.Exists(delegate(AppInfo temp) { return (temp.Index >= minIdx && temp.Index <= maxIdxPage); })))
				{
					apps.ForEach(delegate(AppInfo temp)
					{
						if (temp.Index > maxIdxPage)
						{
							temp.Index -= ProductionScreenSettings.NumberOfAppsPerPage;
							needExtraPass = true;
						}
					});
				}

				if (needExtraPass)
				{
					page--;
					emptyPageRemoved = true;
				}
			}

			return emptyPageRemoved;
		}

		/// <summary>
		/// Returns the lowest index from 1 to MaxNumberOfApps that is not in use, or 0 if all are
		/// taken.
		/// </summary>
		private int GetFreeIndex(List<AppInfo> apps)
		{
			for (int i = 1; i <= ProductionScreenSettings.MaxNumberOfApps; i++)
			{
				if (!apps.Exists(delegate(AppInfo x) { return x.Index == i; }))
					return i;
			}
			return 0;
		}

		private int GetFirstFreePageIndex(List<AppInfo> apps)
		{
			int maxIdx = GetMaxIndex(apps);

			
			// Rounds maxIdx up to the end of its page and adds one: with N=6, 8 gives 8+6-2+1=13,
			// 12 gives 13, and an empty list (0) gives 1.
			int firstFreePageIdx = maxIdx +
				ProductionScreenSettings.NumberOfAppsPerPage -
				(maxIdx % ProductionScreenSettings.NumberOfAppsPerPage == 0 ? ProductionScreenSettings.NumberOfAppsPerPage
					: maxIdx % ProductionScreenSettings.NumberOfAppsPerPage) + 1;

			return firstFreePageIdx;
		}

		private int GetMaxIndex(List<AppInfo> apps)
		{
			int maxIdx = 0;
			apps.ForEach(delegate(AppInfo x)
			{
				if (x.Index > maxIdx) maxIdx = x.Index;
			});
			return maxIdx;
		}

		private bool AppAlreadyExists(AppInfo app, List<AppInfo> apps)
		{
			return apps.Exists(delegate(AppInfo x)
			{
				return x.AssemblyName == app.AssemblyName &&
					x.TypeName == app.TypeName && x.InData == app.InData;
			});
		}
		#endregion
		#region Get Widgets
		/// <summary>
		/// Setup widgets are all kept. A project widget matching a kept one by assembly, type and
		/// InData is dropped and flagged. Any other project widget is added; if it shares a PageId
		/// with a kept widget whose rectangle meets it, touching edges included, its ZIndex becomes
		/// that widget's plus one and the overlap is flagged.
		/// </summary>
		private List<WidgetInfo> GetWidgets(ProjectInfo productionSetup, List<ProjectInfo> projects)
		{
			List<WidgetInfo> widgets = new List<WidgetInfo>();

			foreach (WidgetInfo wi in productionSetup.Widgets)
				widgets.Add(wi);

			widgets.ForEach(delegate(WidgetInfo x)
			{
				// Widget stays null when loading fails or the type is not an IWidgetForm.
				x.Widget = LoadWidget(x) as TpsControl;
			});

			foreach (ProjectInfo p in projects)
			{
				foreach (WidgetInfo wi in p.Widgets)
				{
					wi.Widget = LoadWidget(wi) as TpsControl;
					if (!widgets.Exists(delegate(WidgetInfo x)
					{
						return x.AssemblyName == wi.AssemblyName
							&& x.TypeName == wi.TypeName && x.InData == wi.InData;
					}))

						if (widgets.Exists(delegate(WidgetInfo x)
						{
							if (x.PageId == wi.PageId)
								if (x.Position.X <= wi.Position.X + wi.Size.Width)
									if ((x.Size.Width + x.Position.X) >= wi.Position.X)
										if (x.Position.Y <= wi.Position.Y + wi.Size.Height)
											if ((x.Size.Height + x.Position.Y >= wi.Position.Y))
											{
												wi.ZIndex = x.ZIndex + 1;
												return true;
											}

							return false;
						}))
						{
							widgets.Add(wi);
							OverlappingWidgetDetected = true;
						}
						else
							widgets.Add(wi);
					else
						DuplicateWidgetDetected = true;
				}

			}



			return widgets;
		}


		/// <summary>
		/// A missing assembly or type surfaces as an exception from GetType or CreateInstance and
		/// sets WidgetLoadError; an instance that is not an IWidgetForm is discarded without
		/// setting it.
		/// </summary>
		private object LoadWidget(WidgetInfo wi)
		{
			object result = null;
			Assembly asm = null;
			Type type = null;
			try
			{
				asm = LoadAssembly(wi.AssemblyName);
				type = asm.GetType(wi.TypeName, false);
				result = Activator.CreateInstance(type);
				if (result is IWidgetForm == false)
				{
					result = null;
				}
			}
			catch
			{
				WidgetLoadError = true;
			}

			return result;
		}

		/// <summary>
		/// On WinCE the name is used as a file path for LoadFrom, elsewhere as an assembly name for
		/// Load; any failure gives null.
		/// </summary>
		private Assembly LoadAssembly(string assemblyName)
		{
			Assembly result;

			try
			{
				//We are running on the Controller
				if (Environment.OSVersion.Platform == PlatformID.WinCE)
					result = Assembly.LoadFrom(assemblyName);
				else
					result = Assembly.Load(assemblyName);
			}
			catch
			{
				return null;
			}

			return result;
		}
		#endregion
		#endregion

		#region Public Methods

		/// <summary>
		/// Scans with deletion, so on WinCE the controller's config files are consumed; returns
		/// true when no conflict flag is set.
		/// </summary>
		internal bool ConfigurationCheck(ProjectInfo setup)
		{
			List<ProjectInfo> projects = GetConfigurations();

			_apps = GetApps(setup, projects);
			_widgets = GetWidgets(setup, projects);

			return !HasConflicts;
		}

		/// <summary>
		/// Lists without deleting, so it can be called before ConfigurationCheck without consuming
		/// anything.
		/// </summary>
		internal bool NewConfigExists()
		{
			List<string> configFiles = GetConfigFiles(false);

			return configFiles.Count > 0;
		}

		#endregion
		#region Private Fields
		List<AppInfo> _apps = new List<AppInfo>();
		List<WidgetInfo> _widgets = new List<WidgetInfo>();
		internal const string CURRENT_MODULE = "ProjectConfigMerger";
		#endregion
	}
}
