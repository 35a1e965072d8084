using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Attribute to create a blocked apply relation between widgets or applications.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ProdScreenAttribute : System.Attribute
    {
        /// <summary>
        /// AllowMultiple on the assembly target means one attribute is used per blocked assembly,
        /// repeated as needed.
        /// </summary>
        private string _blockedAssembly; //The assembly that cannot be applied to the current wdiget/application.

        /// <summary>
        /// <para>
        /// Gets or sets the blocked assembly.
        /// </para>
        /// </summary>
        public string BlockedAssembly
        {
            // The setter allows the name to be given as a named argument in the attribute usage.
            get { return _blockedAssembly; }
            set { _blockedAssembly = value; }
        }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        public ProdScreenAttribute() : this(string.Empty) { }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="blockedName">Blocked assembly.</param>
        public ProdScreenAttribute(string blockedName)
        {
            // The parameterless constructor passes an empty string, so the value is null only if
            // null is passed or set explicitly.
            _blockedAssembly = blockedName;
        }
    }

    /// <summary>
    /// <para>
    /// Attribute to describe a widget when creating the dlls for this application.
    /// </para>
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false)]
    public class ProductionScreenWidgetAttribute : System.Attribute
    {
        /// <summary>
        /// Limited to one instance per module. The fields are the same as those in
        /// ProductionScreenAppAttribute; the two attributes differ only in their type.
        /// </summary>
        private string _assembly; // The name of the assembly.
        private string _type; // The type of the assembly.
        private string _about; // The description of the assembly.
        private string _indataHelp; // Description of how to use the indata. 

        /// <summary>
        /// <para>
        /// Gets or sets name of assembly.
        /// </para>
        /// </summary>
        public string Assembly
        {
            // Public setters let any field be given as a named argument instead of through the
            // four-string constructor.
            get { return _assembly; }
            set { _assembly = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets type of assembly.
        /// </para>
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets description of assembly.
        /// </para>
        /// </summary>
        public string About
        {
            get { return _about; }
            set { _about = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets description of the in data.
        /// </para>
        /// </summary>
        public string IndataHelp
        {
            get { return _indataHelp; }
            set { _indataHelp = value; }
        }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        public ProductionScreenWidgetAttribute() : this(string.Empty, string.Empty, string.Empty, string.Empty) { }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="assembly">Name of assembly.</param>
        /// <param name="type">Type of assembly.</param>
        /// <param name="about">Description of assembly.</param>
        /// <param name="indataHelp">Description of the indata.</param>
        public ProductionScreenWidgetAttribute(string assembly, string type, string about, string indataHelp)
        {
            // The parameterless constructor sets all four to empty strings, not null. No value is
            // checked or trimmed.
            _assembly = assembly;
            _type = type;
            _about = about;
            _indataHelp = indataHelp;
        }
    }

    /// <summary>
    /// <para>
    /// Attribute to describe an application when creating the dlls for this application.
    /// </para>
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false)]
    public class ProductionScreenAppAttribute : System.Attribute
    {
        /// <summary>
        /// Limited to one instance per module. This attribute marks an application, while
        /// ProductionScreenWidgetAttribute has the same fields and marks a widget.
        /// </summary>
        private string _assembly; // The name of the assembly.
        private string _type; // The type of the assembly.
        private string _about; // The description of the assembly.
        private string _indataHelp; // Description of how to use the indata. 

        /// <summary>
        /// <para>
        /// Gets or sets name of assembly.
        /// </para>
        /// </summary>
        public string Assembly
        {
            // Public setters let any field be given as a named argument in the attribute usage.
            get { return _assembly; }
            set { _assembly = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets type of assembly.
        /// </para>
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets description of assembly.
        /// </para>
        /// </summary>
        public string About
        {
            get { return _about; }
            set { _about = value; }
        }
        /// <summary>
        /// <para>
        /// Gets or sets description of the in data.
        /// </para>
        /// </summary>
        public string IndataHelp
        {
            get { return _indataHelp; }
            set { _indataHelp = value; }
        }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        public ProductionScreenAppAttribute() : this(string.Empty, string.Empty, string.Empty, string.Empty) { }

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="assembly">Name of assembly.</param>
        /// <param name="type">Type of assembly.</param>
        /// <param name="about">Description of assembly.</param>
        /// <param name="indataHelp">Description of the indata.</param>
        public ProductionScreenAppAttribute(string assembly, string type, string about, string indataHelp)
        {
            // The parameterless constructor sets all four to empty strings, not null. No value is
            // checked.
            _assembly = assembly;
            _type = type;
            _about = about;
            _indataHelp = indataHelp;
        }
    }
}
