namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;
    using System.Collections.Generic;
    using GooglePlayGames.OurUtils;
    using UnityEngine;

    /// <summary>
    /// Status codes for <c>ISavedGameClient::OpenSavedGame</c>.
    /// </summary>
    public enum SavedGameRequestStatus
    {
#pragma warning disable 1591
        // Values are taken from the Android code.
        Success = 1,
        /// <summary>
        /// Success is the only positive code and every failure is negative. No member is 0, so a
        /// default value is neither success nor a named failure.
        /// </summary>
        TimeoutError = -1,
        /// <summary>
        /// SelectUIStatus uses the same names with InternalError and TimeoutError swapped: -2 and
        /// -1 here, -1 and -2 there. Never convert between the two enums by casting; map by name.
        /// </summary>
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4,
#pragma warning restore 1591
    }

    /// <summary>
    /// Client interface for opening, reading, writing and deleting saved games.
    /// </summary>
    public interface ISavedGameClient
    {
        /// <summary>
        /// Opens the named saved game, resolving any conflict with the given strategy.
        /// </summary>
        /// <param name="filename">The name of the saved game.</param>
        /// <param name="source">The data source to retrieve from.</param>
        /// <param name="resolutionStrategy">How a conflict is resolved.</param>
        /// <param name="callback">Callback to report the result.</param>
        void OpenWithAutomaticConflictResolution(string filename, DataSource source,
                                                 ConflictResolutionStrategy resolutionStrategy,
                                                 Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens the named saved game and hands any conflict to the given callback.
        /// </summary>
        /// <param name="filename">The name of the saved game.</param>
        /// <param name="source">The data source to retrieve from.</param>
        /// <param name="prefetchDataOnConflict">If set to <c>true</c>, the data of both
        /// versions is loaded before the conflict callback is invoked.</param>
        /// <param name="conflictCallback">Callback invoked when there is a conflict.</param>
        /// <param name="completedCallback">Callback to report the result.</param>
        void OpenWithManualConflictResolution(string filename, DataSource source,
                                              bool prefetchDataOnConflict, ConflictCallback conflictCallback,
                                              Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads the binary data of an open saved game.
        /// </summary>
        /// <param name="metadata">The metadata of the open saved game.</param>
        /// <param name="completedCallback">Callback to report the data.</param>
        void ReadBinaryData(ISavedGameMetadata metadata,
                            Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Shows the platform UI for selecting a saved game.
        /// </summary>
        /// <param name="uiTitle">The title of the UI.</param>
        /// <param name="maxDisplayedSavedGames">The largest number of saved games shown.</param>
        /// <param name="showCreateSaveUI">If set to <c>true</c>, the player may create a new save.</param>
        /// <param name="showDeleteSaveUI">If set to <c>true</c>, the player may delete saves.</param>
        /// <param name="callback">Callback to report the selection.</param>
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
                                   bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Writes new data and metadata to an open saved game.
        /// </summary>
        /// <param name="metadata">The metadata of the open saved game.</param>
        /// <param name="updateForMetadata">The changes to the metadata.</param>
        /// <param name="updatedBinaryData">The new data.</param>
        /// <param name="callback">Callback to report the result.</param>
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
                          byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Fetches the metadata of all saved games.
        /// </summary>
        /// <param name="source">The data source to retrieve from.</param>
        /// <param name="callback">Callback to report the saved games.</param>
        void FetchAllSavedGames(DataSource source,
                                Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

        /// <summary>
        /// Deletes the given saved game.
        /// </summary>
        /// <param name="metadata">The metadata of the saved game.</param>
        void Delete(ISavedGameMetadata metadata);
    }
}
