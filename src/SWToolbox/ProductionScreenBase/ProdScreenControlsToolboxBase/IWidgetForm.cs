namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Interface that a widget control must implement to be loaded by the Production Screen.
    /// </para>
    /// </summary>
    public interface IWidgetForm
    {
    }
}
