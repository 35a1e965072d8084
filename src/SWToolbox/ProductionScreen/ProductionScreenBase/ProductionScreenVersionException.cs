using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Used when a version problem with ProductionScreen occurs.
    /// </para>
    /// </summary>
    public class ProductionScreenVersionException : Exception
    {
        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        public ProductionScreenVersionException() { }
        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ProductionScreenVersionException(string message)
            : base(message) { }
    }
}
