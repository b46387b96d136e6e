namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// How to resolve conflicts when opening saved games.  See
    /// <c>ISavedGameClient::Open</c> for more details.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// If there is a conflict, pick the version with the longest playtime.
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// If there is a conflict, pick the original version.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        /// If there is a connect, pick the unmerged version.
        /// </summary>
        UseUnmerged = 2,

        /// <summary>
        /// If there is a conflict, prompt the user.  This option is more relevant
        /// to platforms that don't support callbacks (e.g., Android), so on
        /// other platforms it's not very meaningful.
        /// </summary>
        UseManual = 3,

        /// <summary>
        /// If there is a conflict, pick the last known good version.
        /// </summary>
        UseLastKnownGood = 4,

        /// <summary>
        /// If there is a conflict, pick the most recently saved
        /// version, by timestamp.
        /// </summary>
        UseMostRecentlySaved = 5,
    }
}
