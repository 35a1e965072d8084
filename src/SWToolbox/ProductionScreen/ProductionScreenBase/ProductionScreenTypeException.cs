using System;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Used when a type exception related to ProductionScreen occurs.
    /// </para>
    /// </summary>
    public class ProductionScreenTypeException : Exception
    {
        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        public ProductionScreenTypeException() { }
        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ProductionScreenTypeException(string message) : base(message) { }
    }
}
