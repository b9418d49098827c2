namespace ZaldaNo.Udi.Protocol
{
    /// <summary>
    /// Message receive operation state.
    /// </summary>
    public enum MessageReceiveState
    {
        /// <summary>Message is received.</summary>
        Received = 0,

        /// <summary>The device is in time-out. </summary>
        Timeout = 1,

        /// <summary>The connection is closed.</summary>
        Closed = 2,
    }
}
