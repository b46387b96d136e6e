namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Listener for endpoint discovery.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Triggered when a remote endpoint is discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Triggered when a remote endpoint is lost. A lost endpoint will send no
        /// messages until it is discovered again by a call to
        /// <c>OnEndpointFound</c>.
        /// </summary>
        /// <param name="lostEndpointId">Lost endpoint identifier.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
