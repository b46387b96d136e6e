/*
 * Turns off missing-documentation warnings while declaring the status codes of the saved game
 * selection UI, the conflict callback and the read-only metadata of a saved game.
 */
#pragma warning disable 1591

namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    /// <summary>
    /// Non-error outcomes are positive and errors are negative, so checking the sign separates
    /// them.
    /// </summary>
    public enum SelectUIStatus
    {
        SavedGameSelected = 1,
        UserClosedUI = 2,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4,
    }

    /// <summary>
    /// Receives a resolver together with both conflicting versions, each as metadata plus its byte
    /// data.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver,
                                          ISavedGameMetadata original,
                                          byte[] originalData,
                                          ISavedGameMetadata unmerged,
                                          byte[] unmergedData);

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }

        string Filename { get; }

        string Description { get; }

        string CoverImageURL { get; }

        TimeSpan TotalTimePlayed { get; }

        DateTime LastModifiedTimestamp { get; }
    }
}
#pragma warning restore 1591
