namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Initialization status values returned from
    /// <c>NearbyConnectionClient.TryInitialize</c>.  Use these values to determine
    /// if initialization succeeded.  If it fails, use the value
    /// to determine a course of action.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization successful.  The local device is advertising or
        /// discovering.
        /// </summary>
        Success,

        /// <summary>
        /// Initialization failed because the device needs to update its version of Google Play services.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// Initialization failed because there was an internal (possibly transient) error.  It can
        /// be retried after a delay.
        /// </summary>
        InternalError
    }
}
