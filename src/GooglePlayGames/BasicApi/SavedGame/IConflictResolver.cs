namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Interface for conflict resolvers; these are intended to be used
    /// as callbacks and are passed as parameters to
    /// <c>OpenSavedGame</c>.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Choose which metadata object to use to resolve the conflict.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        /// <summary>
        /// Resolves the conflict by combining the given metadata and updated
        /// data.  If the metadata you pass in does not correspond to one
        /// of the two metadata objects provided in the original callback,
        /// this pair will be used to resolve the conflict.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        /// <param name="metadataUpdate">Metadata update.</param>
        /// <param name="updatedData">Updated data.</param>
        void ResolveConflict(ISavedGameMetadata chosenMetadata,
                             SavedGameMetadataUpdate metadataUpdate,
                             byte[] updatedData);
    }
}
