namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Used as a return for when a blink request have been sent to the Shell.
    /// </para>
    /// </summary>
    public enum AttentionRequestReply
    {
        /// <summary>
        /// <para>
        /// The blink request was accepted and will take immediate effect.
        /// </para>
        /// </summary>
        OK,
        /// <summary>
        /// <para>
        /// The blink request was accepted but only to the queue - not visual.
        /// </para>
        /// </summary>
        Queued,
        /// <summary>
        /// <para>
        /// Reason unknown.
        /// </para>
        /// </summary>
        Rejected,
        /// <summary>
        /// <para>
        /// The blink request was rejected as it was not valid.
        /// </para>
        /// </summary>
        RejectedNotValid,
        /// <summary>
        /// <para>
        /// The blink request was rejected as the application is not installed application.
        /// </para>
        /// </summary>
        RejectedNotInstalled,
        /// <summary>
        /// <para>
        /// The blink request was rejected as it already had blinking requested.
        /// </para>
        /// </summary>
        RejectedAlreadyRequested,
        /// <summary>
        /// <para>
        /// The blink request was rejected as the queue for blinking is full.
        /// </para>
        /// </summary>
        RejectedQueueFull,
        /// <summary>
        /// <para>
        /// The blink request failed to be handled.
        /// </para>
        /// </summary>
        Failed
    }

    /// <summary>
    /// <para>
    /// Used as a return for when a focus request have been sent to the Shell.
    /// </para>
    /// </summary>
    public enum ActivationRequestReply
    {
        /// <summary>
        /// <para>
        /// The focus request was accepted and will take immediate effect.
        /// </para>
        /// </summary>
        OK,
        /// <summary>
        /// <para>
        /// The focus request was rejected as they specified widget is not an application.
        /// </para>
        /// </summary>
        Rejected,
        /// <summary>
        /// <para>
        /// The focus request failed to be handled.
        /// </para>
        /// </summary>
        Failed
    }

    /// <summary>
    /// <para>
    /// The priority of an attention request. 
    /// </para>
    /// </summary>
    public enum AttentionRequestPriority
    {
        /// <summary>
        /// <para>
        /// The application item will not be scheduled again.
        /// </para>
        /// </summary>
        Unqueued,
        /// <summary>
        /// <para>
        /// The application item will not blink.
        /// </para>
        /// </summary>
        None,
        /// <summary>
        /// <para>
        /// The application item will blink with a normal rate.
        /// </para>
        /// </summary>
        Normal,
        /// <summary>
        /// <para>
        /// The application item will blink faster than normal but can be queued.
        /// </para>
        /// </summary>
        High,
        /// <summary>
        /// <para>
        /// The application item will blink with the highest rate of blinking and will not be queued.
        /// </para>
        /// </summary>
        Critical,
    }
}
