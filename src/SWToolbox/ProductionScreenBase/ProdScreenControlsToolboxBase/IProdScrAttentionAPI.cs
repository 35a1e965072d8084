/*
 * Declares the internal contract for counting, enabling and disabling attention requests,
 * releasing focus, and teardown.
 */
namespace ABB.Robotics.ProductionScreen.Base
{
    internal interface IProdScrAttentionAPI
    {
        int GetNumberOfFocusRequests();
        int GetNumberOfBlinkRequests();

        AttentionRequestReply EnableButtonBlink(object sender);
        AttentionRequestReply DisableButtonBlink(object sender);
        void ReleaseFocus(object sender);

        void TearDown();
    }
}
