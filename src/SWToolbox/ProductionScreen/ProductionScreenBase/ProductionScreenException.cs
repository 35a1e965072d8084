using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Used when a base exception related to ProductionScreen occurs.
    /// </para>
    /// </summary>
    public class ProductionScreenException : Exception
    {
        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        public ProductionScreenException() { }
        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ProductionScreenException(string message)
            : base(message) { }
    }
}
