namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Interface that controls to be shown in the Production Screen must implement to
    /// receive better performance. A control that implements this interface can be pre-loaded
    /// by the Production Screen so no delay is seen when showing the actual control.
    /// </para>
    /// </summary>
    public interface IProdScrAsync
    {
        /// <summary>
        /// <para>
        /// Interface method that shows controls to be preloaded asynchronously by the Production Screen.
        /// </para>
        /// </summary>
        /// <param name="sender">The control that is calling this method.</param>
        /// <param name="data">The data that can be transfered when calling the method.</param>
        /// <returns>True if preload is started.</returns>
        bool PreloadAsync(object sender, object data);

        /// <summary>
        /// <para>
        /// Interface method that shows controls that have been preloaded by the Production Screen.
        /// </para>
        /// </summary>
        /// <param name="sender">The control that is calling this method.</param>
        /// <param name="data">The data that can be transfered when calling the method.</param>
        void PreloadAsyncDone(object sender, object data);
    }
}
