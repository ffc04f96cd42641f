namespace GooglePlayGames.BasicApi
{
    using UnityEngine;


    /// <summary>
    /// Data source, used for specifying cache behavior.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from cache, if possible. If data is not in cache, a read will be performed. If result
        /// is not found the result will be in an appropriate state.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Ensures a read from network is performed. Note that this call will reset the cache entry
        /// with the value obtained from the server.
        /// </summary>
        ReadNetworkOnly,
    }

    /// <summary>
    /// Leaderboard start.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// For top scores leardboards.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// For player centered leaderboards.
        /// </summary>
        PlayerCentered = 2,
    }

    /// <summary>
    /// Leaderboard time span.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Daily leaderboard time span.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly leaderboard time span.
        /// </summary>
        Weekly =  2,

        /// <summary>
        /// All time leaderboard time span.
        /// </summary>
        AllTime = 3
    }

    /// <summary>
    /// Leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public leaderboard collection.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Social leaderboard collection.
        /// </summary>
        Social = 2
    }
}
