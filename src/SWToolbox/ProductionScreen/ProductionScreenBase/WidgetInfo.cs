using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using ABB.Robotics.Tps.Windows.Forms;
using ABB.Robotics.ScreenMaker.Windows.Forms;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Used to get and set information about a widget.
    /// </para>
    /// </summary>
    [XmlRoot("Widget")]
    public class WidgetInfo : System.IDisposable
    {
        /// <summary>
        /// The ZIndex setter does not clamp to this value.
        /// </summary>
        public static readonly int MaxZIndex = 99;
        private bool _disposed = false;

        /// <summary>
        /// Not serialized; after deserialization Widget is null until a control is assigned.
        /// </summary>
        private TpsControl _widget; // The Widget control.
        /// <summary>
        /// <para>
        /// Gets and sets the widget.
        /// </para>
        /// </summary>
        [XmlIgnore]
        public TpsControl Widget
        {
            get { return _widget; }
            set { _widget = value; }
        }

        private string _widgetName; // Name of the widget.
        /// <summary>
        /// <para>
        /// Gets and sets the name of the widget.
        /// </para>
        /// </summary>
        [XmlElement("Name")]
        public string WidgetName
        {
            get { return _widgetName; }
            set { _widgetName = value; }
        }

        /// <summary>
        /// Written as an XML attribute. DefaultValue(false) makes XmlSerializer leave it out when
        /// false, and a missing attribute reads as false.
        /// </summary>
        private bool _positionLocked = false; // Is the position of a widget locked.
        /// <summary>
        /// <para>
        /// Gets and sets whether a widget's position is locked or not.
        /// </para>
        /// </summary>
        [XmlAttribute("Locked")]
        [DefaultValue(false)]
        public bool PositionLocked
        {
            get { return _positionLocked; }
            set { _positionLocked = value; }
        }

        private int _pageId = 0; // The page id of the widget.
        /// <summary>
        /// <para>
        /// Gets and sets the page id of the widget.
        /// </para>
        /// </summary>
        [XmlElement("Page")]
        public int PageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }

        private string _assemblyName = null; // The name of the assembly that the widget is in.
        /// <summary>
        /// <para>
        /// Gets and sets the name of the assembly that the widget is in.
        /// </para>
        /// </summary>
        [XmlElement("Assembly")]
        public string AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }

        private string _typeName = null; // The type name of the widget.
        /// <summary>
        /// <para>
        /// Gets and sets the type name of the widget.
        /// </para>
        /// </summary>
        [XmlElement("Type")]
        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        private Point _position = new Point(); // The position.
        /// <summary>
        /// <para>
        /// Gets and sets the widget's position.
        /// </para>
        /// </summary>
        [XmlElement("Position")]
        public Point Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private int _zIndex = 0; // The z index.
        /// <summary>
        /// <para>
        /// Gets and sets the widget's z-index.
        /// </para>
        /// </summary>
        [XmlElement("ZIndex")]
        public int ZIndex
        {
            get { return _zIndex; }
            set { _zIndex = value; }
        }

        /// <summary>
        /// Not serialized, so after deserialization Size is empty.
        /// </summary>
        private Size _size; // The size
        /// <summary>
        /// <para>
        /// Gets and sets the widget's size.
        /// </para>
        /// </summary>
        [XmlIgnore]
        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        private string _inData; // Data that can be sent to the widget application at start.
        /// <summary>
        /// <para>
        /// Gets and sets the widget's indata.
        /// </para>
        /// </summary>
        [XmlElement("InData")]
        public string InData
        {
            get { return _inData; }
            set { _inData = value; }
        }

        /// <summary>
        /// Null by default. The copy constructor does not copy this list or InData.
        /// </summary>
        private List<BindingInfo> _controllerBindings = null; // The list of Controller bindings.
        /// <summary>
        /// <para>
        /// Gets and sets the widget's list of controller bindings.
        /// </para>
        /// </summary>
        [XmlArrayItem("Binding")]
        [XmlArray("Bindings")]
        public List<BindingInfo> ControllerBindings
        {
            get { return _controllerBindings; }
            set { _controllerBindings = value; }
        }

        /// <summary>
        /// <para>
        /// Gets a value indicating whether this widget information object is valid or not.
        /// </para>
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                if (string.IsNullOrEmpty(WidgetName)) { return false; }
                if (string.IsNullOrEmpty(AssemblyName)) { return false; }
                if (string.IsNullOrEmpty(TypeName)) { return false; }
                // PageId from 0 up to NumberOfWidgetPages (3) inclusive passes, so four values are
                // accepted.
                if ((PageId < 0) || (PageId > ProductionScreenSettings.NumberOfWidgetPages)) { return false; }
                return true;
            }
        }

        /// <summary>
        /// <para>
        /// Constructor
        /// </para>
        /// </summary>
        private WidgetInfo() { }

        /// <summary>
        /// <para>
        /// Constructor
        /// </para>
        /// </summary>
        /// <param name="widgetInfo">A widget information object used as a template.</param>
        public WidgetInfo(WidgetInfo widgetInfo)
            : this(widgetInfo.Widget, widgetInfo.PageId, widgetInfo.Position, widgetInfo.PositionLocked, widgetInfo.ZIndex, widgetInfo.Size, widgetInfo.WidgetName, widgetInfo.AssemblyName, widgetInfo.TypeName)
        {
        }

        /// <summary>
        /// <para>
        /// Constructor
        /// </para>
        /// </summary>
        /// <param name="widget">Widget.</param>
        /// <param name="pageId">The page on which the widget resides.</param>
        /// <param name="position">The position of the widget on the page.</param>
        /// <param name="positionLocked">Flags if the widget can be moved or if it is locked.</param>
        /// <param name="zIndex">The widgets view level.</param>
        /// <param name="size">The size of the widget</param>
        /// <param name="widgetName">Name of the widget.</param>
        /// <param name="assemblyName">Name of the assembly the widget is defined in.</param>
        /// <param name="typeName">Type name of the widget.</param>
        public WidgetInfo(TpsControl widget, int pageId, Point position, bool positionLocked, int zIndex,
            Size size, string widgetName, string assemblyName, string typeName)
        {
            // Copies the control reference, not the control itself. Disposing either WidgetInfo
            // disposes the shared control. InData and ControllerBindings stay null, and a null
            // widgetInfo throws NullReferenceException before this body runs.
            PageId = pageId;
            Position = position;
            PositionLocked = positionLocked;
            ZIndex = zIndex;
            Size = size;
            Widget = widget;
            WidgetName = widgetName;
            AssemblyName = assemblyName;
            TypeName = typeName;
        }

        /// <summary>
        /// <para>
        /// Releases any resources allocated by this object.
        /// </para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only the control is released; the flag is set on every call, so a second Dispose
            // does nothing.
            if ((!this._disposed) && (disposing))
            {
                if (Widget != null)
                {
                    Widget.Dispose();
                    Widget = null;
                }
            }
            this._disposed = true;
        }

        /// <summary>
        /// <para>
        /// Converts the value of the WidgetInfo object to its equivalent string representation.
        /// The format is "Name;Assembly;Type;Assembly;Type;(X,Y);ZIndex;(Width,Height);InData". 
        /// </para>
        /// </summary>
        /// <returns>The string representation of the WidgetInfo value.</returns>
        public override string ToString()
        {
            // The assembly and type appear twice. Example: name Clock, assembly A.dll, type T,
            // position (10,20), z-index 1, size (120,60) and null InData give
            // "Clock;A.dll;T;A.dll;T;(10,20);1;(120,60);", since string.Format writes null as
            // empty.
            string s = string.Format("{0};{1};{2};{3};{4};({5},{6});{7};({8},{9});{10}",
                WidgetName, AssemblyName, TypeName,
                AssemblyName, TypeName, Position.X, Position.Y, ZIndex,
                Size.Width, Size.Height, InData);
            return s;
        }
    }
}
