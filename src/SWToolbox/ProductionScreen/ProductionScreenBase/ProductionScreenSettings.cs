using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Class that contains settings for ProductionScreen's internal layout.
    /// </para>
    /// </summary>
    public class ProductionScreenSettings
    {
        /// <summary>
        /// With 30 applications at most and 6 per page, the applications fill at most 30 / 6 = 5
        /// pages.
        /// </summary>
        private const int _numberOfAppsPerPage = 6; // Number of applications one page can display.
        /// <summary>
        /// 25 widgets at most per page, while the largest grid, 10 columns by 4 rows, holds 40
        /// cells.
        /// </summary>
        private const int _maxNumberOfWidgets = 25; // Maximum number of widgets per widget-page.
        private const int _maxNumberOfApps = 30; // Maximum number of applications.
        /// <summary>
        /// Fewer applications can run at the same time (12) than can be installed (30).
        /// </summary>
        private const int _maxNumberOfRunningApps = 12; // Maximum number of applications that can be active at the same time.
        private const int _numberOfWidgetPages = 3; // Number of widget pages.
        private const int _minColumnNumber = 1; // Minimum number of columns on a widget page.
        /// <summary>
        /// Column and row limits are inclusive. At 60 px per cell, the largest grid measures 10 *
        /// 60 = 600 by 4 * 60 = 240 px.
        /// </summary>
        private const int _maxColumnNumber = 10; // Maximum number of columns on a widget page.
        private const int _minRowNumber = 1; // Minimum number of rows on a widget page.
        private const int _maxRowNumber = 4; // Maximum number of rows on a widget page.
        private const int _widgetCellWidth = 60; // Each widget use one or more cells depending on gridsize. This sets the cell width.
        private const int _widgetCellHeight = 60; // Each widget use one or more cells depending on gridsize. This sets the cell height.
        /// <summary>
        /// These are plain names, not paths; callers combine them with a base location.
        /// </summary>
        private const string _rootDirectory = "ProdScr"; // Root directory name.
        private const string _configDirectory = "config"; // Config directory name.
        private const string _setupFileName = "ProductionSetup.xml"; // Filename of the application's configuration file.

        /// <summary>
        /// <para>
        /// Gets a value indicating whether PC or controller application is running.
        /// </para>
        /// </summary>
        public static bool RunningVirtual
        {
            get
            {
                // Returns true on every platform except Windows CE.
                if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// <para>
        /// Gets the maximum number of applications per page.
        /// </para>
        /// </summary>
        public static int NumberOfAppsPerPage
        {
            get { return _numberOfAppsPerPage; }
        }

        /// <summary>
        /// <para>
        /// Gets the maximum number of widgets.
        /// </para>
        /// </summary>
        public static int MaxNumberOfWidgets
        {
            get { return _maxNumberOfWidgets; }
        }

        /// <summary>
        /// <para>
        /// Gets the maximum number of applications.
        /// </para>
        /// </summary>
        public static int MaxNumberOfApps
        {
            get { return _maxNumberOfApps; }
        }

        /// <summary>
        /// <para>
        /// Gets the maximum number of applications that is allowed to run simultaneously.
        /// </para>
        /// </summary>
        public static int MaxNumberOfRunningApps
        {
            get { return _maxNumberOfRunningApps; }
        }

        /// <summary>
        /// <para>
        /// Gets the number of widget pages.
        /// </para>
        /// </summary>
        public static int NumberOfWidgetPages
        {
            get { return _numberOfWidgetPages; }
        }

        /// <summary>
        /// <para>
        /// Gets the minimum number of columns.
        /// </para>
        /// </summary>
        public static int MinColumnNumber
        {
            get { return _minColumnNumber; }
        }

        /// <summary>
        /// <para>
        /// Gets the maximum number of columns.
        /// </para>
        /// </summary>
        public static int MaxColumnNumber
        {
            get { return _maxColumnNumber; }
        }

        /// <summary>
        /// <para>
        /// Gets the minimum number of rows.
        /// </para>
        /// </summary>
        public static int MinRowNumber
        {
            get { return _minRowNumber; }
        }

        /// <summary>
        /// <para>
        /// Gets the maximum number of rows.
        /// </para>
        /// </summary>
        public static int MaxRowNumber
        {
            get { return _maxRowNumber; }
        }

        /// <summary>
        /// <para>
        /// Gets the width of each cell.
        /// </para>
        /// </summary>
        public static int WidgetCellWidth
        {
            get { return _widgetCellWidth; }
        }

        /// <summary>
        /// <para>
        /// Gets the height of each cell.
        /// </para>
        /// </summary>
        public static int WidgetCellHeight
        {
            get { return _widgetCellHeight; }
        }

        /// <summary>
        /// <para>
        /// Gets the name of the root directory.
        /// </para>
        /// </summary>
        public static string RootDirectory
        {
            get { return _rootDirectory; }
        }

        /// <summary>
        /// <para>
        /// Gets the name of the configuration directory.
        /// </para>
        /// </summary>
        public static string ConfigDirectory
        {
            get { return _configDirectory; }
        }

        /// <summary>
        /// <para>
        /// Gets the name of the setup file.
        /// </para>
        /// </summary>
        public static string SetupFileName
        {
            get { return _setupFileName; }
        }
    }
}
