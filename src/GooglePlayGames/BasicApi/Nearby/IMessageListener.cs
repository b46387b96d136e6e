namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Listener for message events.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Triggered when a message is received.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint identifier.</param>
        /// <param name="data">Message data.</param>
        /// <param name="isReliableMessage">
        /// If set to <c>true</c> is reliable message.
        /// </param>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
                               bool isReliableMessage);

        /// <summary>
        /// Triggered when a remote client disconnects.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint identifier.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
