namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        /// <summary>
        /// ReadCacheOrNetwork is 0, so it is what a default DataSource reads as.
        /// </summary>
        ReadCacheOrNetwork = 0,

        ReadNetworkOnly = 1
    }

    public enum LeaderboardStart
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 matches no member; the same holds for the
        /// time span and collection enums.
        /// </summary>
        TopScores = 1,

        PlayerCentered = 2,
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1,

        Weekly = 2,

        AllTime = 3
    }

    public enum LeaderboardCollection
    {
        Public = 1,

        Social = 2
    }

    public enum VideoCaptureMode
    {
        /// <summary>
        /// Unknown is -1, not 0, so a default value of 0 means File rather than Unknown.
        /// </summary>
        Unknown = -1,

        File = 0,

        Stream = 1
    }

    public enum VideoQualityLevel
    {
        Unknown = -1,

        SD = 0,

        HD = 1,

        XHD = 2,

        FullHD = 3
    }

    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// No member is 0, so a default value of this enum matches no named state.
        /// </summary>
        Unknown = -1,

        Shown = 1,

        Started = 2,

        Stopped = 3,

        Dismissed = 4
    }

    public enum Gravity
    {
        /// <summary>
        /// The values are not sequential, so never index an array with them or loop over a range of
        /// them.
        /// </summary>
        TOP = 0x30,

        BOTTOM = 0x50,

        LEFT = 3,

        RIGHT = 5,

        CENTER_HORIZONTAL = 1
    }

    /// <summary>
    /// Callback for new invitations.
    /// This method is called whenever the Google Play games service has received
    /// an invitation while the game is running. The invitation allows
    /// a player to join a real-time multiplayer session with one or more friends.
    /// If there is another real-time multiplayer session already in progress and
    /// the player in the other session accepts this invitation, then this
    /// callback method is called. The implementation of this method is required
    /// to decline the invitation if a real-time multiplayer session is already
    /// in progress.
    /// </summary>
    /// <param name="invitation">New invitation that allows a player to join
    /// a real-time multiplayer session with one or more friends</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c>, the application
    /// should auto-accept an invitation, bypassing the matchmaking wait room.</param>
    public delegate void InvitationReceivedDelegate(
        BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
