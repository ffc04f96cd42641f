namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The visibility of an event.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event is hidden from the player.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event is revealed to the player
        /// </summary>
        Revealed = 2,
    }
}
