namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Visibility state for an event.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event will not be shown to the player.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event will be shown normally.
        /// </summary>
        Revealed = 2,
    }

    /// <summary>
    /// Client interface for accessing and submitting events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches the specified event.
        /// </summary>
        /// <param name="source">The data source to retrieve from.</param>
        /// <param name="eventId">The identifier of the event to fetch.</param>
        /// <param name="callback">Callback to report the events.</param>
        void FetchEvent(DataSource source, string eventId,
                        Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Fetches all available events.
        /// </summary>
        /// <param name="source">The data source to retrieve from.</param>
        /// <param name="callback">Callback to report the events.</param>
        void FetchAllEvents(DataSource source,
                            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Set an event to have a value increment of the specified amount.  This
        /// will mutate the locally cached value for future fetches.
        /// </summary>
        /// <param name="eventId">The identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">The amount to increment by.  If the event is
        /// {@link #TYPE_INCREMENT}, only positive values are valid.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
