/*
 * Declares a token client that sets a rationale, requests an ID token by callback, and reads the
 * email, both directly and by callback, and the access token.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal interface TokenClient
    {
        void SetRationale (string rationale);

        void GetIdToken (string serverClientId, Action<string> idTokenCallback);

        void GetEmail (System.Action<CommonStatusCodes, string> callback);

        string GetEmail();

        string GetAccessToken();
    };

}
