using System.Collections.Concurrent;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Used to indicate the type of listener.
    /// </para>
    /// </summary>
    public enum OpListenerTypes
    {
        /// <summary>
        /// <para>
        /// Error - no type specified.
        /// </para>
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// <para>
        /// Listener is of type MessageBox.
        /// </para>
        /// </summary>
        MessageBox = 1,
        /// <summary>
        /// <para>
        /// Listener is of type Write.
        /// </para>
        /// </summary>
        Write = 2,
        /// <summary>
        /// <para>
        /// Listener is of type Erase.
        /// </para>
        /// </summary>
        Erase = 3,
        /// <summary>
        /// <para>
        /// Listener is of type Abort.
        /// </para>
        /// </summary>
        Abort = 4
    }

    /// <summary>
    /// <para>
    /// Interface for OpListener API
    /// </para>
    /// </summary>
    internal interface IProdScrOpListenerAPI
    {
        /// <summary>
        /// <para>
        /// Gets the number of specified listeners.
        /// </para>
        /// </summary>
        /// <param name="type">The type of listener to get number of listeners of.</param>
        /// <returns>Number of registered listeners of the specifed type.</returns>
        int GetNumberOfListeners(OpListenerTypes type);

        /// <summary>
        /// <para>
        /// Kills all references. Should be called when shutting down the application.
        /// </para>
        /// </summary>
        void TearDown();
    }
}
