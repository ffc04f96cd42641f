/*
 * Declares platform hooks. They fetch player stats through a native client pointer with a status
 * callback, build a platform configuration and create a player's token client.
 */
using System;
using GooglePlayGames.BasicApi;


namespace GooglePlayGames
{
    using GooglePlayGames.Native.PInvoke;

    internal interface IClientImpl
    {
        void GetPlayerStats(IntPtr apiClientPtr,
                            Action<CommonStatusCodes, PlayerStats> callback);

        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(string playerId, bool reset);
    };
}
